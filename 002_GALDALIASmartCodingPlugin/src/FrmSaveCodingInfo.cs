using System;
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin
{
    /// <summary>
    /// 保存优化确认窗体
    /// </summary>
    public partial class FrmSaveCodingInfo : Form
    {
        /// <summary>
        /// 确认保存事件，参数为是否忽略未处理的商品
        /// </summary>
        public event SaveCallBackHandler SaveCallBackEvent;

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public FrmSaveCodingInfo()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Closed first: the save may close the results window, which Mono does not do while
            // this dialog is still open.
            this.Close();
            SaveCallBackEvent?.Invoke(chkIgnore.Checked);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
