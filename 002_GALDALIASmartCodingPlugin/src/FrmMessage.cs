/*
 * Borderless message dialog: LoadMessage sets the centred text, and both the OK label and the
 * close image run btnOk_Click, which closes the form.
 */
using System;
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin
{
    /// <summary>
    /// 提示信息窗体
    /// </summary>
    public partial class FrmMessage : Form
    {
        public FrmMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载提示信息
        /// </summary>
        /// <param name="message">提示信息</param>
        public void LoadMessage(string message)
        {
            lblMessage.Text = message;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
