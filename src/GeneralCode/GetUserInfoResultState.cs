using System;

namespace Privilege.GeneralCode
{
    /*
     输出属性说明
    code 		    可选	返回错误码	
    msg 	        可选 	返回错误码对应的文字描述	
    id              可选	用户对应ID	
    user_name       可选	用户名	
    user_email      可选 	用户邮箱	
    mobile_phone    可选	电话	
    avatar          可选 	头像图片链接地址	
    signature       可选	个性签名	
    coins           可选 	用户金币数	
    rank_level      可选	用户等级	
    total_point     可选	竞价积分	
        */
    [Serializable]
    public class GetUserInfoResultState
    {
        /// <summary>
        /// Success here is code 100000, not an errorNum of 0 as in the other envelopes. On failure,
        /// msg holds the text that API.GetUserInfo logs.
        /// </summary>
        public string code { get; set; }
        public string msg { get; set; }
        public UserInfo data { get; set; }
        public GetUserInfoResultState()
        {
            code = string.Empty;
            msg = string.Empty;
            data = new UserInfo();
        }
    }
}
