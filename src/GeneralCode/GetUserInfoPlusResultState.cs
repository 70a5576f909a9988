/*
 * Wrapper for the login and user responses; GetUserLoginInfo and GetUserInfoPlus return its data,
 * which the constructor presets to a new UserInfoPlus.
 */
using System;

namespace Privilege.GeneralCode
{
    [Serializable]
    public class GetUserInfoPlusResultState
    {
        public string errorNum { get; set; }
        public string message { get; set; }
        public UserInfoPlus data { get; set; }
        public GetUserInfoPlusResultState()
        {
            errorNum = string.Empty;
            message = string.Empty;
            data = new UserInfoPlus();
        }
    }
}
