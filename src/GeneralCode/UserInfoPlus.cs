using System;

namespace Privilege.GeneralCode
{
    [Serializable]
    public class UserInfoPlus
    {
        public string uid { get; set; }
        public string nickname { get; set; }
        public string headimgurl { get; set; }
    }
}
