/*
 * Shows one task row (icon, title, bonus label and a status picture used as a button) and exposes
 * its state as string properties that write straight into the child controls. Setting status
 * toggles the button's Enabled flag and background, and a click on the button is passed on through
 * OnBtnStateClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Script.Serialization;
namespace Privilege.Controls
{
    public partial class UCTask : UserControl
    {
        public string AppId { get; set; }
        string _taskid = "";
        /// <summary>
        /// Only "homepage", "cleanup" and "launchPrivilege" swap the icon; any other value, null
        /// included, leaves the image already shown.
        /// </summary>
        public string taskid
        {
            get { return _taskid; }
            set
            {
                _taskid = value;
                if (value == "homepage")
                {
                    this.picTask.Image = Properties.Resources.icon_quest_1_undo;
                }
                if (value == "cleanup")
                {
                    this.picTask.Image = Properties.Resources.icon_quest_5_undo;    
                }
                if (value == "launchPrivilege")
                {
                    this.picTask.Image = Properties.Resources.icon_quest_6_undo;
                }

            }
        }
        public string bonus
        {
            // The setter adds one '+' and the getter strips every leading '+': setting "5" shows
            // "+5" and reads "5", and setting "+5" shows "++5" but still reads "5".
            get { return this.lblbonus.Text.TrimStart('+'); }
            set { this.lblbonus.Text = "+" + value;}
        }
        public string exefile { get; set; }
        public string title
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }
        public string status
        {
            get
            {
                // State lives only in Enabled, so any value other than "0" given to the setter
                // reads back as "1".
                return this.btnStatu.Enabled ? "0" :"1";
            }
            set
            {
                this.btnStatu.Enabled =  value == "0" ;
                if (this.btnStatu.Enabled)
                {
                    this.btnStatu.BackgroundImage = Properties.Resources.btn_quest_bg_normal;
                }
                else
                {
                    this.btnStatu.BackgroundImage = Properties.Resources.yiwancheng;
                }
            }
        }
        public string id { get; set; }

        private void btnStatu_Click(object sender, EventArgs e)
        {
            // Sends this control as sender, so a handler can read its id, taskid or bonus.
            if (OnBtnStateClick != null)
                OnBtnStateClick(this, e);
        }

        public UCTask()
        {
            InitializeComponent();
        }
        public event EventHandler OnBtnStateClick;

        private void UCTask_Load(object sender, EventArgs e)
        {

        }

        private void lblbonus_Click(object sender, EventArgs e)
        {

        }
        private void lblTitle_Click(object sender, EventArgs e)
        {

        }
        
        private void picTask_Click(object sender, EventArgs e)
        {

        }

        private void btnStatu_MouseMove(object sender, MouseEventArgs e)
        {
             this.Cursor = Cursors.Hand;
        }

        private void btnStatu_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }
}
