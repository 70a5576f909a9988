using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Privilege.Controls;
using Xunit;
using static Privilege.Tests.Helpers;

namespace Privilege.Tests
{
    public class FrmMainTests
    {
        static FrmMain Open(string ticket)
        {
            Write(PrivilegeKey, "St", ticket);
            FrmMain form = new FrmMain();
            form.Show();
            return form;
        }

        static string Text(FrmMain form, string label)
        {
            return Get<Control>(form, label).Text;
        }

        static List<UCTask> Tasks(FrmMain form)
        {
            return Get<FlowLayoutPanel>(form, "pnlTask").Controls.Cast<UCTask>().ToList();
        }

        [Fact]
        public void Load_ShowsUserCoinsLevelSignTasksAndGoldHelp()
        {
            using (new Portal())
            using (FrmMain form = Open("ST-alice"))
            {
                Assert.Equal("Alice", Text(form, "lblNickname"));
                Assert.NotNull(Get<PictureBox>(form, "picAvatar").Image);
                Assert.Equal("金币：25", Text(form, "lblCoins"));
                Assert.Equal("等级：LV2", Text(form, "lblLevel"));
                Assert.Equal("累计签到3天，连续签到1天", Text(form, "lblSign"));
                Assert.True(Get<Button>(form, "btnSign").Enabled);
                Assert.Equal(new[] { "访问管家首页", "垃圾清理", "启动特权" }, Tasks(form).Select(t => t.title));
                Assert.Equal(new[] { "5", "10", "5" }, Tasks(form).Select(t => t.bonus));
                Assert.All(Tasks(form), t => Assert.Equal("0", t.status));
                Assert.Equal(10, Get<ListView>(form, "lvGoldHelp").Items.Count);
            }
        }

        [Fact]
        public void Load_StopsAtTheFirstFailingStepAndSaysSo()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                using (new Portal())
                using (FrmMain form = Open("ST-nobody"))
                {
                    Assert.Equal(new[] { "未能获取到账号信息，请先登录。" }, dialogs.Said);
                    Assert.Empty(Tasks(form));
                    Assert.Equal("", Text(form, "lblCoins"));
                    Assert.Empty(Get<ListView>(form, "lvGoldHelp").Items);
                }
                dialogs.Said.Clear();
                using (FrmMain form = Open("ST-alice"))
                {
                    Assert.Equal(new[] { "服务连接失败，请稍后重试。" }, dialogs.Said);
                    Assert.Equal("", Text(form, "lblNickname"));
                }
            }
        }

        [Fact]
        public void Sign_AddsCoinsAndCountsOnceADay()
        {
            using (Dialogs dialogs = new Dialogs())
            using (new Portal())
            using (FrmMain form = Open("ST-alice"))
            {
                Get<Button>(form, "btnSign").PerformClick();
                Assert.Equal("累计签到4天，连续签到1天", Text(form, "lblSign"));
                Assert.Equal("金币：30", Text(form, "lblCoins"));
                Assert.False(Get<Button>(form, "btnSign").Enabled);

                Assert.False(GeneralCode.API.Sign());
                Assert.Equal(new[] { "签到失败,请稍后重试。" }, dialogs.Said);
            }
        }

        [Fact]
        public void OpenTask_StartsTheHost_WhoseCallbackMarksItDoneAndRaisesCoins()
        {
            string log = Path.Combine(Dir, "PcManager.log");
            File.Delete(log);
            Write(@"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\pcmanager", "EvritraInstallPath", Dir.TrimEnd('/'));
            using (Dialogs dialogs = new Dialogs())
            using (new Portal())
            using (FrmMain form = Open("ST-alice"))
            {
                UCTask cleanup = Tasks(form)[1];
                // Mono's own 0x0401 (mouse enter) carries no task id: it changes nothing.
                form.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { Message.Create(form.Handle, 0x0401, IntPtr.Zero, IntPtr.Zero) });
                Assert.Empty(dialogs.Said);

                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Get<PictureBox>(cleanup, "btnStatu"), new object[] { EventArgs.Empty });
                Assert.True(Pump(() => cleanup.status == "1"));
                Assert.Equal("金币：35", Text(form, "lblCoins"));
                Assert.Equal("等级：LV3", Text(form, "lblLevel"));
                Assert.Equal(new[] { "0", "1", "0" }, Tasks(form).Select(t => t.status));
                Assert.Contains("/id:2 /docmd:cleanup /cbhandle:" + form.Handle.ToInt32().ToString("X8"), File.ReadAllText(log));
                Assert.Empty(dialogs.Said);
            }
        }

        [Fact]
        public void Minimise_GoesThroughProgramHide()
        {
            using (new Portal())
            using (FrmMain form = Open("ST-alice"))
            {
                // Program.Hide calls User32, which only Windows has.
                Exception e = Record.Exception(() => Get<Button>(form, "btnMin").PerformClick());
                Assert.IsAssignableFrom<TypeLoadException>(e);
                Assert.Contains("Privilege.Program.Hide", e.StackTrace);
            }
        }
    }
}
