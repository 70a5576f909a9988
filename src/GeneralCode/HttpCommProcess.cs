using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;

namespace Privilege.GeneralCode
{
    public class HttpResult
    {
        public HttpStatusCode Statu { get; set; }
        public string ResponseContent { get; set; }
    }

    public class HttpCommProcess
    {
        public static HttpResult GetRequest(string url, Hashtable parameters)
        {
            string query = Encode(parameters);
            if (query.Length > 0)
                url += (url.Contains("?") ? "&" : "?") + query;
            return Send((HttpWebRequest)WebRequest.Create(url), null);
        }

        public static HttpResult PostRequest(string url, Hashtable parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            return Send(request, Encoding.UTF8.GetBytes(Encode(parameters)));
        }

        private static string Encode(Hashtable parameters)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DictionaryEntry p in parameters)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(Uri.EscapeDataString(p.Key.ToString())).Append('=')
                  .Append(Uri.EscapeDataString(Convert.ToString(p.Value)));
            }
            return sb.ToString();
        }

        private static HttpResult Send(HttpWebRequest request, byte[] body)
        {
            HttpResult result = new HttpResult();
            try
            {
                if (body != null)
                {
                    request.ContentLength = body.Length;
                    using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    Read(response, result);
            }
            catch (WebException ex)
            {
                LogHelper.Info(request.RequestUri + " " + ex.Message);
                if (ex.Response != null)
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                        Read(response, result);
            }
            return result;
        }

        private static void Read(HttpWebResponse response, HttpResult result)
        {
            result.Statu = response.StatusCode;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                result.ResponseContent = reader.ReadToEnd();
        }
    }
}
