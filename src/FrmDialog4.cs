using System;
using System.Windows.Forms;

namespace Privilege
{
    /// <summary>
    /// 文件签名校验失败时询问是否继续：确定继续运行，取消退出
    /// </summary>
    public partial class FrmDialog4 : FrmDialog
    {
        public FrmDialog4()
            : base("特权程序文件签名校验失败，文件可能已被篡改。\n是否继续运行？", MessageBoxButtons.OKCancel)
        {
            InitializeComponent();
        }
    }
}
