/*
 * Static gateway between the client and its remote services. Most methods build a Hashtable of
 * parameters, often from Session.Instance, send it through HttpCommProcess, log the status and
 * body, check a result code in the parsed JSON, and return only the typed data part. Failures
 * return null, an empty list or an empty string. Some failures also show a modal FrmDialog and
 * push an error code to FrmMain.Instance. Requests that need an API token read
 * Session.Instance.API_TOKEN; GetUserLoginInfo and GetUserInfoPlus send nothing when it is empty.
 * GetAppInstallPath finds a task program's folder in the registry, and ExecuteTask starts that
 * program with quoted arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using System.Xml;
using Microsoft.Win32;
using System.Windows.Forms;
namespace Privilege.GeneralCode
{
    public class API
    {
        /// <summary>
        /// Sent as the "realm" parameter by GetUserInfo and GetLenovoid.
        /// </summary>
        public const string REALM = "pcassistant.example";
        public const double CLIENT_VERSION = 2.1;//调试改这个参数

        /// <summary>
        /// Base URL of the portal API. It uses the "server" app setting when present and the
        /// built-in default otherwise. The trailing slash is trimmed so callers can append paths
        /// that start with "/": a value ending in "v1/" becomes "v1", and GetSign then builds
        /// "v1/sign".
        /// </summary>
        public static string SERVER
        {
            get
            {
                //默认服务器地址
                string _s = "http://portal.example/api/v1/";
                try
                {
                    _s = ConfigurationManager.AppSettings["server"] ?? _s;
                }
                catch
                {
                    // Reading the configuration can throw, for example on a malformed config file.
                    // The default is restored so this getter never throws.
                    _s = "http://portal.example/api/v1/";
                }
                return _s.TrimEnd('/');
            }
        }


        /// <summary>
        /// Same lookup and trimming as SERVER, but keyed on the "site" app setting.
        /// </summary>
        public static string SITE
        {
            get
            {
                //默认服务器地址
                string _s = "http://portal.example/site/v1/";
                try
                {
                    _s = ConfigurationManager.AppSettings["site"] ?? _s;
                }
                catch
                {
                    _s = "http://portal.example/site/v1/";
                }
                return _s.TrimEnd('/');
            }
        }


        /// <summary>
        /// Same lookup as SERVER, keyed on "evritra_id_server". Its value is a complete endpoint,
        /// and GetLenovoid uses it directly as the request URL.
        /// </summary>
        public static string EVRITRA_ID_SERVER
        {
            get
            {
                //默认服务器地址
                string _s = "http://passport.example/interserver/authen/1.2/getaccountid";
                try
                {
                    _s = ConfigurationManager.AppSettings["evritra_id_server"] ?? _s;
                }
                catch
                {
                    _s = "http://passport.example/interserver/authen/1.2/getaccountid";
                }
                return _s.TrimEnd('/');
            }
        }

        #region 这是新的接口，任务

        /// <summary>
        /// Sends no parameters and no session data. It returns the data object only on HTTP 200
        /// with errorNum 0; every other outcome returns null without a dialog.
        /// </summary>
        public static NewItem GetNewItem()
        {
            string url = API.SERVER + "/activityNotice";
            Hashtable _parameters = new Hashtable();
            HttpResult _result = HttpCommProcess.GetRequest(url, _parameters);
            LogHelper.Info("获取任务信息接口，服务器返回状态：" + _result.Statu.ToString());
            if (_result.Statu == HttpStatusCode.OK)
            {
                string _json = _result.ResponseContent;
                LogHelper.Info("获取任务信息接口，服务器返回JSON：" + _result.ResponseContent);
                // The body is parsed twice: first into a loose dictionary to read the result code,
                // then into the typed wrapper. The JSON methods below follow the same two steps.
                Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                if (_feedback != null && Convert.ToInt32(_feedback["errorNum"]) == 0)
                {
                    GetNewItem _getNewItemResult = JSON.ConvertFromJson<GetNewItem>(_json);
                    NewItem data = _getNewItemResult.data;
                    return data;
                }
            }
            return null;
        }


        /// <summary>
        /// Fetches the sign counters for Session.Instance.UID, authenticated by the API token sent
        /// as a query parameter.
        /// </summary>
        public static SignData GetSign()
        {
            string url = SERVER + "/sign";

            LogHelper.Info(url);
            Hashtable _parameters = new Hashtable();
            _parameters.Add("uid", Session.Instance.UID);
            _parameters.Add("apitoken", Session.Instance.API_TOKEN);
            HttpResult _result = HttpCommProcess.GetRequest(url, _parameters);
            LogHelper.Info("获取签到信息接口，服务器返回状态：" + _result.Statu.ToString());
            if (_result.Statu == HttpStatusCode.OK)
            {
                string _json = _result.ResponseContent;
                LogHelper.Info("获取签到信息接口，服务器返回JSON：" + _result.ResponseContent);
                Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                if (_feedback != null && Convert.ToInt32(_feedback["errorNum"]) == 0)
                {
                    GetSign _getSignResult = JSON.ConvertFromJson<GetSign>(_json);
                    SignData data = _getSignResult.data;
                    return data;
                }
                // On an error response it logs the server message, blocks on a modal dialog until
                // it is closed, and then pushes error E0001 to the main form. A non-200 status
                // skips all of this and only returns null.
                LogHelper.Info(_feedback != null ? _feedback["message"].ToString() : _json);
                FrmDialog frm = new FrmDialog("签到信息读取，请稍后重试。", MessageBoxButtons.OK);
                frm.ShowDialog();
                FrmMain.Instance.AvatarPush("err", "E0001", "未能获取到签到信息", _feedback != null ? _feedback["message"].ToString() : "");
            }
            return null;
        }
        
        internal static bool Sign()
        {
            // The token goes in the query string and uid in the post body. The log line below
            // records only the path, without the token.
            string url = SERVER + "/signOrder?apitoken="+Session.Instance.API_TOKEN;
            LogHelper.Info(SERVER + "/signOrder");
            Hashtable _parameters = new Hashtable();
            _parameters.Add("uid", Session.Instance.UID);
            HttpResult _result = HttpCommProcess.PostRequest(url, _parameters);
            LogHelper.Info("签到接口，服务器返回状态：" + _result.Statu.ToString());
            if (_result.Statu == HttpStatusCode.OK)
            {
                string _json = _result.ResponseContent;
                LogHelper.Info("签到接口，服务器返回JSON：" + _result.ResponseContent);
                Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                // Success needs two things: no "error" key at all, and errorNum equal to 0.
                if (_feedback != null && !_feedback.Keys.Contains("error") && Convert.ToInt32(_feedback["errorNum"]) == 0)
                {
                    return true;
                }
                LogHelper.Info(_json);
                // The message is read only when the key's value is non-null; otherwise an empty
                // string is pushed with E0005.
                FrmMain.Instance.AvatarPush("err", "E0005", "签到失败", _feedback != null && _feedback["message"] != null ? _feedback["message"].ToString() : "");
                FrmDialog frm = new FrmDialog("签到失败,请稍后重试。", MessageBoxButtons.OK);
                frm.ShowDialog();
            }
            return false;
        }



        /// <summary>
        /// Calls a separate host and checks a different schema. Success is 100000 in "code", the
        /// text is in "msg" rather than errorNum/message, and failure shows no dialog.
        /// </summary>
        public static UserInfo GetUserInfo()
        {
            string url = "http://mall.example/tequan/getcoins";
            Hashtable _parameters = new Hashtable();
            _parameters.Add("evritraSt", Session.Instance.St);
            _parameters.Add("realm", API.REALM);
            HttpResult _result = HttpCommProcess.GetRequest(url, _parameters);
            LogHelper.Info("获取用户信息接口，服务器返回状态：" + _result.Statu.ToString());
            if (_result.Statu == HttpStatusCode.OK)
            {
                string _json = _result.ResponseContent;
                LogHelper.Info("获取用户信息接口，服务器返回JSON：" + _result.ResponseContent);
                Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                if (_feedback == null) return null;
                if (Convert.ToInt32(_feedback["code"]) == 100000)
                {
                    GetUserInfoResultState _getUserInfoResult = JSON.ConvertFromJson<GetUserInfoResultState>(_json);
                    UserInfo data = _getUserInfoResult.data;
                    return data;
                }
                LogHelper.Info(_feedback["msg"].ToString());
            }
            return null;
        }

        public static TokenInfo GetToken()
        {
            // Posts Session.Instance.GUID as authStr and returns the TokenInfo from the response.
            // An error response shows a dialog and pushes E0001.
            string url = API.SERVER + "/apiAuth";
            Hashtable _parameters = new Hashtable();
            _parameters.Add("authStr", Session.Instance.GUID);
            HttpResult _result = HttpCommProcess.PostRequest(url, _parameters);
            LogHelper.Info("获取token接口，服务器返回状态：" + _result.Statu.ToString());
            if (_result.Statu == HttpStatusCode.OK)
            {
                string _json = _result.ResponseContent;
                Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                if (_feedback == null) return null;
                if (Convert.ToInt32(_feedback["errorNum"]) == 0)
                {
                    GetTokenResult _result2 = JSON.ConvertFromJson<GetTokenResult>(_json);
                    return _result2.data;
                }
                LogHelper.Info(_feedback["message"].ToString());
                FrmDialog frm = new FrmDialog("服务连接失败，请稍后重试。", MessageBoxButtons.OK);
                frm.ShowDialog();
                FrmMain.Instance.AvatarPush("err", "E0001", "未能获取到token", _feedback["message"].ToString());
            }
            return null;
        }

        /// <summary>
        /// Shared counter of consecutive GetUserLoginInfo failures. A success resets it to 0. An
        /// HTTP failure, an error response or a caught exception adds 1. The early return for a
        /// missing API token leaves it unchanged.
        /// </summary>
        public static int loginFailCount = 0;
        //获取用户信息
        public static UserInfoPlus GetUserLoginInfo()
        {
            // The token is sent twice, in the query string and as the apitoken body parameter.
            string url = API.SERVER + "/login?apitoken=" + Session.Instance.API_TOKEN;
            LogHelper.Info("读取：" + API.SERVER + "/login");
            try
            {
                Hashtable _parameters = new Hashtable();
                _parameters.Add("token", Session.Instance.St);
                _parameters.Add("evritraId", Session.Instance.Lenovoid);

                // A null or empty API token returns null before any request is sent.
                if (Session.Instance.API_TOKEN != "" && Session.Instance.API_TOKEN != null)
                    _parameters.Add("apitoken", Session.Instance.API_TOKEN);
                else
                    return null;//api_token不合法，提前退出界面加载
                HttpResult _result = HttpCommProcess.PostRequest(url, _parameters);
                LogHelper.Info("获取用户信息接口，服务器返回状态：" + _result.Statu.ToString());
                if (_result.Statu == HttpStatusCode.OK)
                {
                    string _json = _result.ResponseContent;
                    LogHelper.Info("获取用户信息接口，服务器返回JSON：" + _result.ResponseContent);
                    Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                    if (Convert.ToInt32(_feedback["errorNum"]) == 0)
                    {
                        loginFailCount = 0;
                        GetUserInfoPlusResultState _getUserInfoResult = JSON.ConvertFromJson<GetUserInfoPlusResultState>(_json);
                        UserInfoPlus data = _getUserInfoResult.data;
                        if (data.headimgurl.IndexOf("http:") == -1) data.headimgurl= "http:" + data.headimgurl;
                        return data;
                    }
                    LogHelper.Info(_feedback["message"].ToString());
                    FrmMain.Instance.AvatarPush("err", "E0003", "未能获取到用户登录数据", _feedback["message"].ToString());
                }
            }
            catch(Exception ex){
                // Any exception, including one from parsing, is logged and then counted as a
                // failure below.
                LogHelper.Log(ex);
            }
            loginFailCount++;
            return null;
        }

        /// <summary>
        /// Shared across calls. Each GetUserInfoPlus call increments it and sends it as "r", so
        /// consecutive requests carry 1, 2, 3 and so on.
        /// </summary>
        static int count = 0;
        public static UserInfoPlus GetUserInfoPlus()
        {
            count++;
            // Session.Instance.Lenovoid becomes part of the URL path rather than a parameter.
            string url = API.SERVER + "/user/" + Session.Instance.Lenovoid;
            try
            {
                Hashtable _parameters = new Hashtable();
                _parameters.Add("token", Session.Instance.St);
                _parameters.Add("r", count);
                if (Session.Instance.API_TOKEN != "" && Session.Instance.API_TOKEN != null)
                    _parameters.Add("apitoken", Session.Instance.API_TOKEN);
                else
                    return null;//api_token不合法，提前退出界面加载
                HttpResult _result = HttpCommProcess.GetRequest(url, _parameters);
                LogHelper.Info("获取用户信息接口，服务器返回状态：" + _result.Statu.ToString());
                if (_result.Statu == HttpStatusCode.OK)
                {
                    string _json = _result.ResponseContent;
                    LogHelper.Info("获取用户信息接口，服务器返回JSON：" + _result.ResponseContent);
                    Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                    if (Convert.ToInt32(_feedback["errorNum"]) == 0)
                    {
                        GetUserInfoPlusResultState _getUserInfoResult = JSON.ConvertFromJson<GetUserInfoPlusResultState>(_json);
                        UserInfoPlus data = _getUserInfoResult.data;
                        if (data.headimgurl.IndexOf("http:") == -1) data.headimgurl = "http:" + data.headimgurl;
                        return data;
                    }
                    LogHelper.Info(_feedback["message"].ToString());
                    // Unlike GetUserLoginInfo, this failure shows the server message in a dialog
                    // and pushes no error code.
                    FrmDialog frm = new FrmDialog("未能获取到用户数据\n" + _feedback["message"].ToString(), MessageBoxButtons.OK);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log(ex);
            }
            return null;
        }
        #endregion

        //获取委托书后，尝试获取lenovoid

        public static string GetLenovoid()
        {
            // Sends Session.Instance.St as "lpsust" with the realm to EVRITRA_ID_SERVER, which
            // answers in XML. Every failure path returns string.Empty rather than null.
            Hashtable _parameters = new Hashtable();
            _parameters.Add("lpsust",Session.Instance.St);
            _parameters.Add("realm", API.REALM);
            HttpResult _result = HttpCommProcess.GetRequest(API.EVRITRA_ID_SERVER, _parameters);
            if (_result.Statu == HttpStatusCode.OK)
            {
                XmlDocument _xml = new XmlDocument();
                try
                {
                    _xml.LoadXml(_result.ResponseContent);
                }
                catch (XmlException ex)
                {
                    LogHelper.Log(ex);
                    // A body that is not well-formed XML is logged and treated like an error
                    // reply.
                    return string.Empty;
                }
                XmlElement xe = _xml.DocumentElement;
                // An "Error" root element means the server refused. Any other root is read by
                // IdentityInfo.GetMode, and only its AccountID is returned.
                if (xe.Name == "Error")
                {
                    return string.Empty;
                }
                else
                {
                    IdentityInfo person = IdentityInfo.GetMode(_xml);
                    return person.AccountID;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        #region 任务处理模块使用的方法
        //获得任务信息
        public static List<TaskInfo> GetTask()
        {
            string url = API.SERVER + "/taskOrder";
            Hashtable _parameters = new Hashtable();
            _parameters.Add("uid", Session.Instance.UID);
            // The token is optional here. Without it the request is still sent, only with uid.
            if (Session.Instance.API_TOKEN != "" && Session.Instance.API_TOKEN != null)
                _parameters.Add("apitoken", Session.Instance.API_TOKEN);
            HttpResult _result = HttpCommProcess.GetRequest(url, _parameters);
            LogHelper.Info("获取任务信息接口，服务器返回状态：" + _result.Statu.ToString());
            if (_result.Statu == HttpStatusCode.OK)
            {
                string _json = _result.ResponseContent;
                LogHelper.Info("获取任务信息接口，服务器返回JSON：" + _result.ResponseContent);
                Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                if (_feedback != null && _feedback.ContainsKey("errorNum") && Convert.ToInt32(_feedback["errorNum"]) == 0)
                {
                    GetTaskInfoResult _getTaskInfoResult = JSON.ConvertFromJson<GetTaskInfoResult>(_json);
                    List<TaskInfo> data = _getTaskInfoResult.data.task;
                    return data;
                }
                else
                {
                    LogHelper.Info(_json);
                    // An error response or a non-200 status both yield a new empty list, so these
                    // branches never return null.
                    return new List<TaskInfo>();
                }
            }
            else return new List<TaskInfo>();
        }

        /// <summary>
        /// Looks up HKLM\SOFTWARE\Evritra\{appid} and reads its EvritraInstallPath value; appid
        /// "abc" opens SOFTWARE\Evritra\abc. It returns string.Empty when the key is missing or
        /// reading fails.
        /// </summary>
        public static string GetAppInstallPath(string appid)
        {
            string outputpath = string.Empty;

            try
            {
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(string.Format(@"SOFTWARE\Evritra\{0}", appid));
                if (regKey != null)
                {
                    // When the value is absent, GetValue returns null and ToString throws. The
                    // catch below turns that into an empty string.
                    outputpath = regKey.GetValue("EvritraInstallPath").ToString();
                    regKey.Close();
                }
                else
                {
                    LogHelper.Info("未找到注册表项");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log(ex);
                outputpath = string.Empty;
            }
            return outputpath;
        }

        /// <summary>
        /// Starts exefilename from exefilepath with three switches: the context id, the command and
        /// the callback handle.
        /// </summary>
        public static void ExecuteTask(string exefilepath, string exefilename, string contextid, string docmd, IntPtr cbhandle)
        {
            string exepath = string.Format("{0}\\{1}", exefilepath, exefilename);

            // Logs the handle three ways, each as 8 hex digits.
            LogHelper.Info(string.Format("{0:X8}", cbhandle));
            LogHelper.Info(cbhandle.ToString("X8"));

            LogHelper.Info(string.Format("{0:X8}", cbhandle.ToInt32()));
            // With contextid "42", docmd "run now" and handle 0x1A2B, the arguments are ` /id:42
            // /docmd:"run now" /cbhandle:00001A2B`.
            string _args = string.Format(" /id:{0} /docmd:{1} /cbhandle:{2}", QuoteArgument(contextid), QuoteArgument(docmd), cbhandle.ToInt32().ToString("X8"));
            try
            {
                // Both paths are resolved to full form before comparing. The appended separator
                // keeps a sibling folder from matching: with base "C:\App\", "C:\App2\x.exe" is
                // rejected. A name of "..\x.exe" resolves to "C:\x.exe" and is rejected too.
                string basePath = Path.GetFullPath(exefilepath + "\\");
                string fullExePath = Path.GetFullPath(exepath);
                if (!fullExePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    LogHelper.Info("task调用命令不在安装目录内：" + exepath);
                    return;
                }
                LogHelper.Info("task调用命令：" + exepath);
                LogHelper.Info("task调用命令参数：" + _args);
                Process p = new Process();
                p.StartInfo.FileName = exepath;
                p.StartInfo.Arguments = _args;
                // Close releases this Process object right after starting. The method does not
                // wait, and the child keeps running.
                p.Start();
                p.Close();
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so the caller gets no signal that the
                // program did not start.
                LogHelper.Log(ex);
            }

        }

        /// <summary>
        /// Quotes one argument so that a Windows command-line parser reads it back as the same
        /// single value.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Null, empty, or text with no whitespace or double quote is returned as is, so "42"
            // stays unquoted.
            if (string.IsNullOrEmpty(value) || value.IndexOfAny(new char[] { ' ', '\t', '\n', '\v', '"' }) < 0)
                return value;
            StringBuilder sb = new StringBuilder();
            sb.Append('"');
            int backslashes = 0;
            foreach (char c in value)
            {
                // Backslashes are only counted at first, because their meaning depends on what
                // follows them.
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Before a quote, each pending backslash is doubled and one more escapes the
                // quote: `a\"b` becomes `a\\\"b`. Before any other character they are copied
                // unchanged.
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                sb.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so the closing quote is not escaped: `dir x\`
            // becomes `"dir x\\"`.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        internal static ChangeTaskStatu ChangeTaskState(int taskid)
        {
            // Same pattern as Sign: the token is in the query string, and only the path is logged.
            string url = API.SERVER + "/taskOrder?apitoken=" + Session.Instance.API_TOKEN;
            LogHelper.Info(API.SERVER + "/taskOrder");
            Hashtable _parameters = new Hashtable();
            _parameters.Add("uid", Session.Instance.UID);
            _parameters.Add("evritraId", Session.Instance.Lenovoid);
            _parameters.Add("token", Session.Instance.St);
            // The task id is posted together with uid, Lenovoid and the session St token.
            _parameters.Add("task_id", taskid);
            HttpResult _result = HttpCommProcess.PostRequest(url, _parameters);
            LogHelper.Info("更改任务状态接口，服务器返回状态：" + _result.Statu.ToString());
            if (_result.Statu == HttpStatusCode.OK)
            {
                string _json = _result.ResponseContent;
                LogHelper.Info("更改任务状态接口，服务器返回JSON：" + _result.ResponseContent);
                Dictionary<string, object> _feedback = JSON.ConvertFromJson<Dictionary<string, object>>(_json);
                if (_feedback != null && !_feedback.Keys.Contains("error") && Convert.ToInt32(_feedback["errorNum"]) == 0)
                {
                    ChangeTaskStatuResult _ChangeTaskStatuResult = JSON.ConvertFromJson<ChangeTaskStatuResult>(_json);
                    ChangeTaskStatu data = _ChangeTaskStatuResult.data;
                    return data;
                }
                LogHelper.Info(_json);
                FrmMain.Instance.AvatarPush("err", "E0005", "更新任务状态失败", _feedback != null && _feedback["message"] != null ? _feedback["message"].ToString():"" );
                // On an error response it pushes E0005 and then shows this fixed OK dialog; a
                // non-200 status just returns null.
                FrmDialog frm = new FrmDialog("任务已完成，奖励稍后奉上哦。", MessageBoxButtons.OK);
                frm.ShowDialog();
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Account fields read from the XML reply in GetLenovoid. Every property starts as
        /// string.Empty, so an element the reply lacks reads as empty rather than null.
        /// </summary>
        public class IdentityInfo
        {
            #region 实体属性
            public string AccountID { get; set; }
            public string Username { get; set; }
            public string DeviceID { get; set; }
            public string verified { get; set; }
            #endregion

            public IdentityInfo()
            {
                AccountID = string.Empty;
                Username = string.Empty;
                DeviceID = string.Empty;
                verified = string.Empty;
            }

            /// <summary>
            /// Scans only the direct children of the root element and matches names
            /// case-sensitively. Unmatched names are ignored, and if a name repeats, the last one
            /// wins.
            /// </summary>
            internal static IdentityInfo GetMode(XmlDocument xml)
            {
                IdentityInfo info = new IdentityInfo();
                for (int i = 0; i < xml.DocumentElement.ChildNodes.Count; i++)
                {
                    XmlNode node = xml.DocumentElement.ChildNodes[i];
                    if (node.Name== "AccountID")
		            {
			            info.AccountID= node.InnerText;
		            }
                    if (node.Name == "Username")
                    {
                        info.Username = node.InnerText;
                    }
                    if (node.Name == "DeviceID")
                    {
                        info.DeviceID = node.InnerText;
                    }
                    if (node.Name == "verified")
                    {
                        info.verified = node.InnerText;
                    }
                }
                return info;
            }

        }

        /// <summary>
        /// Holds a code and a timestamp, both starting as string.Empty.
        /// </summary>
        public class Error
        {
            public string Code { get; set; }
            public string Timestamp { get; set; }

            public Error()
            {
                Code = string.Empty;
                Timestamp = string.Empty;
            }
        }

        /// <summary>
        /// Builds a new list of ten fixed entries on every call, so one caller's changes never
        /// reach another caller.
        /// </summary>
        public static List<GoldHelp> GetGoldHelpList()
        {
            List<GoldHelp> lstrtn = new List<GoldHelp>();
            lstrtn.AddRange(new List<GoldHelp>() {
                    new GoldHelp(){ TaskName="社区签到", TaskReward="5金币", TaskType="单次", TaskRequirement="特权应用中点击去签到，跳转到社区完成签到"},
                    new GoldHelp(){ TaskName="电脑签到", TaskReward="5金币", TaskType="单次", TaskRequirement="用户每天在系统管家中完成体检"},
                    new GoldHelp(){ TaskName="垃圾检测", TaskReward="5金币", TaskType="单次", TaskRequirement="用户每天在系统管家中完成垃圾检测"},
                    new GoldHelp(){ TaskName="木马扫描", TaskReward="5金币", TaskType="单次", TaskRequirement="用户每天在系统杀毒中完成木马扫描"},
                    new GoldHelp(){ TaskName="首次兑换", TaskReward="10金币", TaskType="单次", TaskRequirement="首次在特权专区中兑换礼品"},
                    new GoldHelp(){ TaskName="兑换实物", TaskReward="10金币", TaskType="单次", TaskRequirement="兑换实物后，用户维护地址信息"},
                    new GoldHelp(){ TaskName="首次收藏", TaskReward="50金币", TaskType="单次", TaskRequirement="完成主题收藏操作即可完成"},
                    new GoldHelp(){ TaskName="首次评分", TaskReward="50金币", TaskType="单次", TaskRequirement="第一次评分即可获得奖励"},
                    new GoldHelp(){ TaskName="首次签到", TaskReward="50金币", TaskType="单次", TaskRequirement="第一次签到即可领取奖励"},
                    new GoldHelp(){ TaskName="好友任务", TaskReward="50金币", TaskType="单次", TaskRequirement="拥有 3 个好友获得相应的奖励"}
            });
            return lstrtn;
        }

        #region 好友定制分享新增加方法

        /// <summary>
        /// Returns a new list of eleven fixed levels on every call. djjl goes 0, 10, 30, 60 and so
        /// on up to 550, with steps of 10, 20, 30 growing to 100.
        /// </summary>
        internal static List<LevelDescription> GetLevelDescription()
        {
            List<LevelDescription> lstrtn = new List<LevelDescription>();
            lstrtn.AddRange(new List<LevelDescription>() { 
                    new LevelDescription(){ level =1, levelname="100", djjl = 0},
                    new LevelDescription(){ level =2, levelname="1000", djjl = 10},
                    new LevelDescription(){ level =3, levelname="1000", djjl = 30},
                    new LevelDescription(){ level =4, levelname="1000", djjl = 60},
                    new LevelDescription(){ level =5, levelname="1000", djjl = 100},
                    new LevelDescription(){ level =6, levelname="1000", djjl = 150},
                    new LevelDescription(){ level =7, levelname="1000", djjl = 210},
                    new LevelDescription(){ level =8, levelname="1000", djjl = 280},
                    new LevelDescription(){ level =9, levelname="1000", djjl = 360},
                    new LevelDescription(){ level =10, levelname="1000", djjl = 450},
                    new LevelDescription(){ level =11, levelname="1000", djjl = 550}
            });
            return lstrtn;
        }
        #endregion

       

    }
}
