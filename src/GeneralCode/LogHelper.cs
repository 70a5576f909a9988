using System;
using System.IO;

namespace Privilege.GeneralCode
{
    /// <summary>
    /// 日志，写在程序所在目录
    /// </summary>
    public class LogHelper
    {
        private static readonly object locker = new object();

        public static void Info(string message)
        {
            lock (locker)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvritraPrivilege.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
            }
        }

        public static void Log(Exception ex)
        {
            Info(ex.ToString());
        }
    }
}
