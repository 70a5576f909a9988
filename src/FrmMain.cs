using System;
using System.Linq;
using System.Windows.Forms;
using Privilege.Controls;
using Privilege.GeneralCode;

namespace Privilege
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 管家完成任务后发回的消息，wParam为任务id
        /// </summary>
        const int WM_TASKDONE = 0x0400 + 1;

        private static FrmMain instance;
        public static FrmMain Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new FrmMain();
                return instance;
            }
        }

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 错误上报：上报服务不在此处，报告写入日志
        /// </summary>
        public void AvatarPush(string type, string code, string title, string detail)
        {
            LogHelper.Info(string.Format("上报 {0} {1} {2} {3}", type, code, title, detail));
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            TokenInfo token = API.GetToken();
            if (token == null)
            {
                new FrmDialog("服务连接失败，请稍后重试。", MessageBoxButtons.OK).ShowDialog();
                return;
            }
            Session.Instance.API_TOKEN = token.apitoken;
            Session.Instance.Lenovoid = API.GetLenovoid();
            if (Session.Instance.Lenovoid == string.Empty)
            {
                new FrmDialog("未能获取到账号信息，请先登录。", MessageBoxButtons.OK).ShowDialog();
                return;
            }
            UserInfoPlus user = API.GetUserLoginInfo();
            if (user == null)
            {
                new FrmDialog("未能获取到用户登录数据，请稍后重试。", MessageBoxButtons.OK).ShowDialog();
                return;
            }
            Session.Instance.UID = user.uid;
            ShowUser(user);
            LoadCoins();
            LoadSign();
            foreach (TaskInfo info in API.GetTask())
            {
                UCTask task = new UCTask() { AppId = info.appid, taskid = info.taskid, id = info.id, title = info.title, bonus = info.bonus, status = info.status, exefile = info.exefile };
                task.OnBtnStateClick += Task_OnBtnStateClick;
                this.pnlTask.Controls.Add(task);
            }
            foreach (GoldHelp help in API.GetGoldHelpList())
            {
                this.lvGoldHelp.Items.Add(new ListViewItem(new string[] { help.TaskName, help.TaskReward, help.TaskType, help.TaskRequirement }));
            }
        }

        private void ShowUser(UserInfoPlus user)
        {
            this.lblNickname.Text = user.nickname;
            this.picAvatar.ImageLocation = user.headimgurl;
        }

        /// <summary>
        /// 重新读取用户信息和金币
        /// </summary>
        private void ReloadUser()
        {
            UserInfoPlus user = API.GetUserInfoPlus();
            if (user != null)
                ShowUser(user);
            LoadCoins();
        }

        /// <summary>
        /// 等级：金币数达到的最高等级
        /// </summary>
        internal static int GetLevel(int coins)
        {
            return API.GetLevelDescription().Where(l => l.djjl <= coins).Max(l => l.level);
        }

        private void LoadCoins()
        {
            UserInfo info = API.GetUserInfo();
            if (info == null)
                return;
            this.lblCoins.Text = "金币：" + info.coins;
            this.lblLevel.Text = "等级：LV" + GetLevel(info.coins);
        }

        private void LoadSign()
        {
            SignData sign = API.GetSign();
            if (sign == null)
                return;
            this.lblSign.Text = string.Format("累计签到{0}天，连续签到{1}天", sign.days_all, sign.days_continue);
            this.btnSign.Enabled = sign.today == 0;
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            if (API.Sign())
            {
                LoadSign();
                ReloadUser();
            }
        }

        private void Task_OnBtnStateClick(object sender, EventArgs e)
        {
            UCTask task = (UCTask)sender;
            API.ExecuteTask(API.GetAppInstallPath(task.AppId), task.exefile, task.id, task.taskid, this.Handle);
        }

        /// <summary>
        /// 管家回调：任务完成。Mono的X11驱动也以0x0401发送自己的鼠标进入消息（WM_MOUSE_ENTER），
        /// 其wParam是之前消息遗留的值，所以只接受界面上已有任务的id。
        /// </summary>
        private void TaskDone(string id)
        {
            if (!this.pnlTask.Controls.Cast<UCTask>().Any(t => t.id == id))
                return;
            ChangeTaskStatu result = API.ChangeTaskState(int.Parse(id));
            if (result != null)
            {
                foreach (UCTask task in this.pnlTask.Controls)
                {
                    if (task.id == result.task_id)
                        task.status = result.status;
                }
                ReloadUser();
            }
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            Program.Hide();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_TASKDONE)
                TaskDone(m.WParam.ToString());
            base.WndProc(ref m);
        }
    }
}
