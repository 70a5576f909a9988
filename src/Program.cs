/*
 * Starts a single-instance Windows Forms program, or, when given any command-line argument, stores
 * a fetched notice in the registry and exits. Main first installs exception handlers that log,
 * report through FrmMain.Instance.AvatarPush, show a dialog and end the process through
 * ExitSystem. With no arguments it clears a machine-wide "update" flag and uses SearchProcess to
 * look for another copy of the same executable. If it finds one, it brings that copy's window
 * forward and exits. Otherwise it may check the signatures of two files, then runs
 * FrmMain.Instance.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace Privilege
{
    static class Program
    {
        #region Win32 API Stuff

        /// <summary>
        /// Show commands passed to ShowWindowAsync; the values match the Win32 SW_ constants.
        /// </summary>
        const int SW_HIDE = 0;
        const int SW_SHOWNORMAL = 1;
        const int SW_SHOWMINIMIZED = 2;
        const int SW_SHOWMAXIMIZED = 3;
        const int SW_SHOWNOACTIVATE = 4;
        const int SW_RESTORE = 9;
        const int SW_SHOWDEFAULT = 10;

        [DllImport("User32.dll")]
        private static extern bool OpenIcon(IntPtr hWnd);
        [DllImport("User32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);
        [DllImport("User32.dll")]
        private static extern int SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        #endregion

        #region 应用程序的主入口点。

        /// <summary>
        /// 查找进程
        /// </summary>
        internal static Process SearchProcess()
        {
            // Candidates are first narrowed by process name and then by full executable path. A
            // same-named copy started from another folder is therefore not treated as the running
            // instance.
            Process current = Process.GetCurrentProcess();
            Process[] allProcess = Process.GetProcessesByName(current.ProcessName);
            foreach (Process p in allProcess)
            {
                if (p.Id != current.Id)
                {
                    try
                    {
                        // Slashes are turned into backslashes so the text can be compared with
                        // MainModule.FileName; Equals is an ordinal, case-sensitive comparison.
                        string location = Assembly.GetExecutingAssembly().Location.Replace("/", "\\");
                        // Reading MainModule of another process can throw, for example when access
                        // is denied, which sends control to the catch below.
                        if (location.Equals(p.MainModule.FileName))
                        {
                            return p;
                        }
                    }
                    catch (Exception ex)
                    {
                        GeneralCode.LogHelper.Info(ex.ToString());
                        // A same-named process whose main module cannot be read is terminated
                        // where this user may; where not (another user's copy), this one starts.
                        try
                        {
                            p.Kill();
                        }
                        catch (Exception killEx)
                        {
                            GeneralCode.LogHelper.Log(killEx);
                        }
                    }

                }
            }
            // Null means no other copy of this executable path was found, and Main then starts its
            // own window.
            return null;
        }
        private static void HandleProcess(Process process)
        {
            // A minimized window needs SW_RESTORE to return to its previous size and position; any
            // other state uses SW_SHOWNORMAL.
            IntPtr hWnd = process.MainWindowHandle;
            bool isIconic = IsIconic(hWnd);
            bool show;
            if (isIconic)
                show = ShowWindowAsync(hWnd, SW_RESTORE);
            else
                show = ShowWindowAsync(hWnd, SW_SHOWNORMAL);
            // If the show request fails, only this Process handle is released and the other
            // program keeps running; otherwise its window is moved to the foreground.
            if (!show)
                process.Close();
            else
                SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            GeneralCode.LogHelper.Info("特权 main args.length" + args.Length);
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);

                // CatchException sends exceptions on the UI thread to ThreadException instead of
                // the default dialog; it has to be set before any form is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += Application_ThreadException;

                // This handler covers exceptions raised on threads other than the UI thread.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                string fullpath = Process.GetCurrentProcess().MainModule.FileName;
                GeneralCode.LogHelper.Info("fullpath=" + fullpath);
                string basePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\').Replace("\\", "/") + "/";
                // The working directory is set to the executable's folder so relative paths
                // resolve there however the program was launched.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                GeneralCode.LogHelper.Info("basePath=" + basePath);
                GeneralCode.LogHelper.Info("启动");
                // Adds the privilege subfolder to the folders searched when loading assemblies.
                AppDomain.CurrentDomain.AppendPrivatePath(AppDomain.CurrentDomain.BaseDirectory + "\\privilege\\");
                GeneralCode.LogHelper.Info("启动参数" + args.Length.ToString() + " " + args.ToString());

                // Any argument selects notice mode, whatever its value; the UI is never shown in
                // this mode.
                if (args.Length > 0)
                {
                    GeneralCode.LogHelper.Info("启动参数" + args.Length.ToString() + " " + args[0]);
                    var path = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\pcmanager\", "EvritraInstallPath", null);
                    string arg = "EvritraPrivilege.exe";
                    // The expiry is Unix time one day from now: if now is 1,000,000 seconds past
                    // the epoch, ts is 1,086,400.
                    TimeSpan ts1 = DateTime.UtcNow.AddDays(1) - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    long ts = Convert.ToInt64(ts1.TotalSeconds);
                    //请求通告内容
                    GeneralCode.NewItem item = GeneralCode.API.GetNewItem();
                    // Values are written only when a notice item comes back. All writes share one
                    // try, so a failure, such as missing rights on the HKEY_LOCAL_MACHINE key,
                    // stops the writes after it.
                    if (item != null)
                    {
                        try
                        {
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\MessageCenter\privilege\", "Expired", ts, RegistryValueKind.DWord);
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\MessageCenter\privilege\", "MessageTitle", item.activity_title);
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Evritra\pcmanager\home\Privilege", "MessageTitle", item.activity_title);
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\MessageCenter\privilege\", "Command", arg);
                            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\EvritraPrivilege\", "taskid", item.activity_id);
                            // Setting update to 1 here is the counterpart of UpdatePrivilege,
                            // which writes 0 on a normal start.
                            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\pcmanager\home\Privilege", "update", 1, RegistryValueKind.DWord);
                        }
                        catch (Exception ex)
                        {
                            GeneralCode.LogHelper.Log(ex);
                        }
                    }
                    // Notice mode ends the process whether or not an item was found.
                    ExitSystem();
                    return;
                }

                // The null argument is ignored; the call only resets the machine-wide update flag
                // before the instance check.
                UpdatePrivilege(null);

                // 查找进程，存在则返回该进程
                Process process = SearchProcess();
                if (process == null)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The check runs only when the "sign" app setting is exactly "1"; a missing
                    // setting reads as null and skips it.
                    if (ConfigurationManager.AppSettings["sign"] == "1")
                    {
                        if (!CheckAllFilesSignature())
                        {
                            FrmDialog4 dialog = new FrmDialog4();
                            DialogResult result = dialog.ShowDialog();
                            // A failed check can still be overridden: answering the dialog with OK
                            // lets the program continue.
                            if (result != DialogResult.OK)
                            {
                                ExitSystem();
                                return;
                            }
                        }
                    }
                    GeneralCode.LogHelper.Info("应用程序开始运行");
                    // Run blocks until the main form closes.
                    Application.Run(FrmMain.Instance);
                }
                else
                {
                    try
                    {
                        // ExitSystem in finally makes this second copy end whether or not
                        // activating the first one worked.
                        HandleProcess(process);
                    }
                    catch (Exception ex)
                    {
                        GeneralCode.LogHelper.Log(ex);
                        process.Close();
                    }
                    finally
                    {
                        ExitSystem();
                    }
                }
            }
            catch (Exception ex)
            {
                // The last-resort path reports the error the same way the event handlers do, then
                // ends the process.
                GeneralCode.LogHelper.Info("全局异常捕获3");
                GeneralCode.LogHelper.Log(ex);
                FrmMain.Instance.AvatarPush("err", "E0006", "特权出现异常", ex.ToString());
                FrmDialog dialog = new FrmDialog("特权出现异常，重启试试啦。", MessageBoxButtons.OK);
                dialog.ShowDialog();
                ExitSystem();
            }
        }

        /// <summary>
        /// 结束特权线程
        /// </summary>
        private static void ExitSystem()
        {
            // Environment.Exit(0) ends the process even if other foreground threads are still
            // running; the two Application calls close the message loop and forms first.
            Application.Exit();
            Application.ExitThread();
            Environment.Exit(0);
        }

        private static void UpdatePrivilege(object obj)
        {
            try
            {
                // An int value is stored as a DWORD. Failures, such as lacking write access to
                // HKEY_LOCAL_MACHINE, are logged and otherwise ignored.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\pcmanager\home\Privilege", "update", 0);
            }
            catch (Exception ex)
            {
                GeneralCode.LogHelper.Info("全局异常捕获");
                GeneralCode.LogHelper.Log(ex);
            }
        }

        /// <summary>
        /// 隐藏窗体
        /// </summary>
        internal static void Hide()
        {
            // Hide minimizes the current main window with SW_SHOWMINIMIZED rather than hiding it.
            Process current = Process.GetCurrentProcess();
            IntPtr mainWindowHandle = current.MainWindowHandle;
            ShowWindowAsync(mainWindowHandle, SW_SHOWMINIMIZED);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            // Logging is guarded against a null exception, and every path ends with ExitSystem
            // after the dialog closes.
            GeneralCode.LogHelper.Info("全局异常捕获2");
            if (ex != null)
            {
                GeneralCode.LogHelper.Log(ex);
            }
            FrmMain.Instance.AvatarPush("err", "E0006", "特权出现异常", ex.ToString());
            FrmDialog dialog = new FrmDialog("特权出现异常，重启试试啦。", MessageBoxButtons.OK);
            dialog.ShowDialog();
            ExitSystem();
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, so the as-cast can give null and logging
            // is skipped.
            Exception ex = e.ExceptionObject as Exception;
            GeneralCode.LogHelper.Info("全局异常捕获1");
            if (ex != null)
            {
                GeneralCode.LogHelper.Log(ex);
            }
            FrmMain.Instance.AvatarPush("err", "E0006", "特权出现异常", ex.ToString());
            FrmDialog dialog = new FrmDialog("特权出现异常，重启试试啦。", MessageBoxButtons.OK);
            dialog.ShowDialog();
            ExitSystem();
        }
        //校验
        #region checksignature
        private static EvritraDriverMgr.Helper.Validation.CertificateValidator certificateValidator = new EvritraDriverMgr.Helper.Validation.CertificateValidator();

        //验证方法
        private static bool CheckSignature(string path)
        {
            bool result = false;

            try
            {
                // Any exception from the validator counts as an invalid signature, so this method
                // never throws.
                result = certificateValidator.AssertDigitalSignatureIsValid(path);
            }
            catch(Exception)
            {
                result = false;
            }
            return result;
        }
        
        private static List<string> GetSignatureFileList()
        {
            // BaseDirectory ends with a separator, so the names are appended straight to it; the
            // second entry keeps a forward slash inside the path.
            string directoryPath = AppDomain.CurrentDomain.BaseDirectory;
            List<string> resultList = new List<string>();
            resultList.Add(string.Format("{0}{1}", directoryPath, "dllwrap2.dll"));
            resultList.Add(string.Format("{0}{1}", directoryPath, "privilege/pdata.dll"));
            return resultList;
        }

        private static bool CheckAllFilesSignature()
        {
            try
            {
                var filePathList = GetSignatureFileList();
                // Any stops at the first file that fails. If dllwrap2.dll fails, pdata.dll is
                // never checked and the result is false.
                if (filePathList.Any(filePath => !CheckSignature(filePath)))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralCode.LogHelper.Log(ex);
                return false;
            }
            return true;
        }
        #endregion
    }
}
#endregion
