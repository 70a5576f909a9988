namespace Privilege.Controls
{
    partial class UCTask
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblbonus = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picTask = new System.Windows.Forms.PictureBox();
            this.btnStatu = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatu)).BeginInit();
            this.SuspendLayout();
            // 
            // lblbonus
            // 
            this.lblbonus.AutoSize = true;
            this.lblbonus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblbonus.ForeColor = System.Drawing.Color.White;
            this.lblbonus.Location = new System.Drawing.Point(95, 6);
            this.lblbonus.Name = "lblbonus";
            this.lblbonus.Size = new System.Drawing.Size(24, 17);
            this.lblbonus.TabIndex = 5;
            this.lblbonus.Text = "+5";
            this.lblbonus.Click += new System.EventHandler(this.lblbonus_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(26, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(56, 17);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "安全体检";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // picTask
            // 
            this.picTask.BackColor = System.Drawing.Color.Transparent;
            this.picTask.Image = global::Privilege.Properties.Resources.anquantijian;
            this.picTask.Location = new System.Drawing.Point(7, 7);
            this.picTask.Name = "picTask";
            this.picTask.Size = new System.Drawing.Size(16, 16);
            this.picTask.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picTask.TabIndex = 7;
            this.picTask.TabStop = false;
            this.picTask.Click += new System.EventHandler(this.picTask_Click);
            // 
            // btnStatu
            // 
            this.btnStatu.BackColor = System.Drawing.Color.Transparent;
            this.btnStatu.BackgroundImage = global::Privilege.Properties.Resources.lingjinbi;
            this.btnStatu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStatu.Location = new System.Drawing.Point(135, 4);
            this.btnStatu.Name = "btnStatu";
            this.btnStatu.Size = new System.Drawing.Size(55, 21);
            this.btnStatu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnStatu.TabIndex = 6;
            this.btnStatu.TabStop = false;
            this.btnStatu.Click += new System.EventHandler(this.btnStatu_Click);
            this.btnStatu.MouseLeave += new System.EventHandler(this.btnStatu_MouseLeave);
            this.btnStatu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnStatu_MouseMove);
            // 
            // UCTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picTask);
            this.Controls.Add(this.btnStatu);
            this.Controls.Add(this.lblbonus);
            this.Controls.Add(this.lblTitle);
            this.Name = "UCTask";
            this.Size = new System.Drawing.Size(190, 32);
            this.Load += new System.EventHandler(this.UCTask_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picTask;
        private System.Windows.Forms.PictureBox btnStatu;
        private System.Windows.Forms.Label lblbonus;
        private System.Windows.Forms.Label lblTitle;
    }
}
