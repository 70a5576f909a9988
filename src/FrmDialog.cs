using System;
using System.Windows.Forms;

namespace Privilege
{
    /// <summary>
    /// 特权提示框
    /// </summary>
    public partial class FrmDialog : Form
    {
        public FrmDialog(string message, MessageBoxButtons buttons)
        {
            InitializeComponent();
            this.lblMessage.Text = message;
            this.btnCancel.Visible = buttons == MessageBoxButtons.OKCancel;
        }
    }
}
