using System;
using System.Web.Script.Serialization;

namespace Privilege.GeneralCode
{
    public class JSON
    {
        /// <summary>
        /// 反序列化，不是JSON时返回默认值
        /// </summary>
        public static T ConvertFromJson<T>(string json)
        {
            try
            {
                return new JavaScriptSerializer().Deserialize<T>(json);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
