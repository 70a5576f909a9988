using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Privilege;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privilege.Tests
{
    /// <summary>
    /// stubs/portal.py on a free port, with a fresh state; this process reaches it as its proxy.
    /// </summary>
    public sealed class Portal : IDisposable
    {
        public readonly int Port;
        private readonly Process process;

        public Portal()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "portal.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "portal.py") + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.StandardOutput.ReadLine(); // printed once it listens
            WebRequest.DefaultWebProxy = new WebProxy(Proxy);
        }

        public string Proxy { get { return "http://127.0.0.1:" + Port; } }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>A proxy that answers every request with 200 and a page that isn't JSON, as a network's sign-in page does.</summary>
    public sealed class SignInPage : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public SignInPage()
        {
            listener.Start();
            new Thread(Answer) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        }

        private void Answer()
        {
            byte[] page = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: 17\r\nConnection: close\r\n\r\n<html><br></html>");
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                        int length = 0;
                        string line;
                        while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                            if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                length = int.Parse(line.Substring(15));
                        reader.Read(new char[length], 0, length);
                        client.GetStream().Write(page, 0, page.Length);
                    }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>Answers every FrmDialog that opens on this thread with OK, keeping their texts.</summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Said = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };

        public Dialogs()
        {
            timer.Tick += delegate
            {
                foreach (FrmDialog dialog in Application.OpenForms.OfType<FrmDialog>().Where(f => f.Visible).ToList())
                {
                    Said.Add(Helpers.Get<Label>(dialog, "lblMessage").Text);
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class Helpers
    {
        public const string PrivilegeKey = @"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\EvritraPrivilege";
        public const string UpdateKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\pcmanager\home\Privilege";

        public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Writes a value and saves it at once: Mono's registry otherwise keeps it in this process
        /// for a while, out of a child's sight.
        /// </summary>
        public static void Write(string key, string name, object value)
        {
            Registry.SetValue(key, name, value);
            using (RegistryKey k = (key.StartsWith("HKEY_LOCAL_MACHINE") ? Registry.LocalMachine : Registry.CurrentUser)
                .OpenSubKey(key.Substring(key.IndexOf('\\') + 1), true))
                k.Flush();
        }

        /// <summary>
        /// Reads a value as stored now: Mono's registry caches keys in each application domain, so
        /// what a child wrote is read in a new one.
        /// </summary>
        public static object Read(string key, string name)
        {
            AppDomain domain = AppDomain.CreateDomain("registry", null, new AppDomainSetup() { ApplicationBase = Dir });
            try
            {
                domain.SetData("key", key);
                domain.SetData("name", name);
                domain.DoCallBack(ReadHere);
                return domain.GetData("value");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ReadHere()
        {
            AppDomain d = AppDomain.CurrentDomain;
            d.SetData("value", Registry.GetValue((string)d.GetData("key"), (string)d.GetData("name"), null));
        }

        /// <summary>Starts the built program the way a user does, from its own folder.</summary>
        public static Process Start(string arguments, string proxy)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "EvritraPrivilege.exe " + arguments)
            {
                UseShellExecute = false,
                WorkingDirectory = Dir,
            };
            info.EnvironmentVariables["http_proxy"] = proxy;
            return Process.Start(info);
        }

        /// <summary>Waits for a shown X window of this exact name and gives its id; null when none comes.</summary>
        public static string WaitForWindow(string name)
        {
            string id = null;
            Pump(() =>
            {
                string line = X("xwininfo", "-root -tree").Split('\n').FirstOrDefault(l => l.Contains(" \"" + name + "\":"));
                id = line == null ? null : line.Trim().Split(' ')[0];
                return id != null && X("xwininfo", "-id " + id).Contains("IsViewable");
            });
            return id;
        }

        /// <summary>Gives the window the keyboard focus and presses the key there.</summary>
        public static void Press(string window, string key)
        {
            X("xdotool", "windowfocus --sync " + window + " key " + key);
        }

        public static string X(string tool, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
