/*
 * Checks rules of the program's controls, its level table, its API calls and its HTTP helper, all
 * inside the test process. The API tests choose the answers by setting the process-wide proxy
 * through Portal or SignInPage. They use Dialogs so that message dialogs are closed and their
 * texts recorded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Privilege.Controls;
using Privilege.GeneralCode;
using Xunit;
using static Privilege.Tests.Helpers;

namespace Privilege.Tests
{
    public class RuleTests
    {
        [Fact]
        public void UCTask_OnlyZeroIsOpen_OnlyKnownTaskIdsSwapTheIcon()
        {
            using (UCTask task = new UCTask())
            {
                // Only "0" leaves the status button enabled; setting "2" disables it and reads
                // back as "1".
                task.status = "0";
                Assert.True(Get<PictureBox>(task, "btnStatu").Enabled);
                task.status = "2";
                Assert.False(Get<PictureBox>(task, "btnStatu").Enabled);
                Assert.Equal("1", task.status);

                Image icon = Get<PictureBox>(task, "picTask").Image;
                // An unknown task id keeps the current icon object, while "cleanup" replaces it.
                task.taskid = "other";
                Assert.Same(icon, Get<PictureBox>(task, "picTask").Image);
                task.taskid = "cleanup";
                Assert.NotSame(icon, Get<PictureBox>(task, "picTask").Image);
            }
        }

        [Fact]
        public void Level_IsTheHighestWhoseCoinsAreReached()
        {
            // The edges are 9 coins giving level 1 and 10 coins giving level 2, while 549 gives
            // level 10 and a very large count stays at 11.
            Assert.Equal(1, FrmMain.GetLevel(9));
            Assert.Equal(2, FrmMain.GetLevel(10));
            Assert.Equal(10, FrmMain.GetLevel(549));
            Assert.Equal(11, FrmMain.GetLevel(100000));
        }

        [Fact]
        public void Api_ErrorAnswersGiveNothing_AndSaySoWhereApiDoes()
        {
            using (Dialogs dialogs = new Dialogs())
            using (new Portal())
            {
                // This St value is meant to draw error answers from the portal, and each call
                // below must then give an empty result.
                Write(PrivilegeKey, "St", "ST-nobody");
                Assert.Equal("", API.GetLenovoid());
                Assert.Null(API.GetUserInfo());
                // GetSign, GetTask and ChangeTaskState read the token and UID from the shared
                // Session, so these are set before they run.
                Session.Instance.API_TOKEN = "expired";
                Session.Instance.UID = "u1";
                Assert.Null(API.GetSign());
                Assert.Empty(API.GetTask());
                Assert.Null(API.ChangeTaskState(1));
                // Only GetSign and ChangeTaskState show a message, and the recorded texts follow
                // the order of the calls.
                Assert.Equal(new[] { "签到信息读取，请稍后重试。", "任务已完成，奖励稍后奉上哦。" }, dialogs.Said);
            }
            // The sign-in page answers 200 with HTML. A non-JSON success must give nothing too,
            // and Sign adds its own failure message.
            using (Dialogs dialogs = new Dialogs())
            using (new SignInPage())
            {
                Assert.Equal("", API.GetLenovoid());
                Assert.Null(API.GetUserInfo());
                Assert.Null(API.GetSign());
                Assert.False(API.Sign());
                Assert.Null(API.ChangeTaskState(1));
                Assert.Equal(new[] { "签到信息读取，请稍后重试。", "签到失败,请稍后重试。", "任务已完成，奖励稍后奉上哦。" }, dialogs.Said);
            }
        }

        [Fact]
        public void Api_AddressesWithoutTheirSettingsAreTheDefaults()
        {
            string config = Path.Combine(Dir, "nosettings.config");
            File.WriteAllText(config, "<configuration />");
            // Static fields are created fresh in each application domain. Reading the addresses in
            // a new domain whose config has no settings therefore shows the defaults.
            AppDomain domain = AppDomain.CreateDomain("nosettings", null, new AppDomainSetup() { ApplicationBase = Dir, ConfigurationFile = config });
            try
            {
                domain.DoCallBack(ReadAddresses);
                Assert.Equal(new[] { "http://portal.example/api/v1", "http://portal.example/site/v1", "http://passport.example/interserver/authen/1.2/getaccountid" },
                    (string[])domain.GetData("addresses"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// The callback is static so DoCallBack can run it in the other domain, and it returns the
        /// addresses through the domain's data.
        /// </summary>
        private static void ReadAddresses()
        {
            AppDomain.CurrentDomain.SetData("addresses", new[] { API.SERVER, API.SITE, API.EVRITRA_ID_SERVER });
        }

        [Fact]
        public void Http_EncodesValues_KeepsAnErrorStatus_NoAnswerIsNotOk()
        {
            using (new Portal())
            {
                // The value mixes &, =, +, a space and non-ASCII text; the returned token must end
                // with the ASCII part intact, so the reserved characters did not split the form
                // field.
                HttpResult token = HttpCommProcess.PostRequest(API.SERVER + "/apiAuth", new Hashtable() { { "authStr", "a&b=c+d 中文" } });
                Assert.EndsWith("a&b=c+d ", JSON.ConvertFromJson<GetTokenResult>(token.ResponseContent).data.apitoken);

                HttpResult missing = HttpCommProcess.GetRequest("http://mall.example/nothing", new Hashtable());
                // A 404 keeps both its status and its error body instead of being turned into a
                // failure with no content.
                Assert.Equal(HttpStatusCode.NotFound, missing.Statu);
                Assert.Contains("errorNum", missing.ResponseContent);

                HttpResult image = HttpCommProcess.GetRequest("http://portal.example/avatar/u1.png", new Hashtable());
                // An image body is not JSON, so converting it gives null.
                Assert.Null(JSON.ConvertFromJson<Dictionary<string, object>>(image.ResponseContent));
            }
            // The portal is gone but the default proxy still points at its port, so the request
            // gets no answer and its status must not be OK.
            Assert.NotEqual(HttpStatusCode.OK, HttpCommProcess.GetRequest(API.SERVER + "/activityNotice", new Hashtable()).Statu);
        }
    }
}
