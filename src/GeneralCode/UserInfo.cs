using System;

namespace Privilege.GeneralCode
{
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// 用户金币数
        /// </summary>
        public int coins { get; set; }
    }
}
