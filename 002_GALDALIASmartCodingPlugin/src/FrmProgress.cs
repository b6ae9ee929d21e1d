/*
 * Thin progress dialog whose four properties map straight onto its controls, so a caller sets
 * TotalCount, then updates ProcessValue, MessageInfo and StatusInfo while work runs.
 */
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin
{
    /// <summary>
    /// 进度窗体
    /// </summary>
    public partial class FrmProgress : Form
    {
        /// <summary>
        /// 总数量，即进度条的最大值
        /// </summary>
        public int TotalCount
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        /// <summary>
        /// 消息文本
        /// </summary>
        public string MessageInfo
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        /// <summary>
        /// 进度文本（已处理数量/总数量）
        /// </summary>
        public string StatusInfo
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = value; }
        }

        /// <summary>
        /// 进度值
        /// </summary>
        public int ProcessValue
        {
            get { return progressBar.Value; }
            // ProgressBar throws ArgumentOutOfRangeException for values outside Minimum..Maximum,
            // and the designer starts Maximum at 0, so set TotalCount before ProcessValue.
            set { progressBar.Value = value; }
        }

        public FrmProgress()
        {
            InitializeComponent();
        }
    }
}
