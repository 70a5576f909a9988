using System;

namespace Privilege.GeneralCode
{
    [Serializable]
    public class TokenInfo
    {
        public string apitoken { get; set; }
    }
}
