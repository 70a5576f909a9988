using System;
using Microsoft.Win32;

namespace Privilege.GeneralCode
{
    /// <summary>
    /// 当前登录会话
    /// </summary>
    public class Session
    {
        private static readonly Session instance = new Session();
        public static Session Instance { get { return instance; } }

        /// <summary>
        /// 管家登录后写入的票据
        /// </summary>
        public string St
        {
            get { return (string)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\EvritraPrivilege", "St", null); }
        }
        public string GUID { get; private set; }
        public string API_TOKEN { get; set; }
        public string Lenovoid { get; set; }
        public string UID { get; set; }

        private Session()
        {
            GUID = Guid.NewGuid().ToString();
        }
    }
}
