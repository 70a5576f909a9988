namespace Privilege
{
    partial class FrmDialog4
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Text = "继续运行";
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "退出";
            // 
            // FrmDialog4
            // 
            this.Name = "FrmDialog4";
            this.Text = "特权 - 签名校验";
            this.ResumeLayout(false);
        }
    }
}
