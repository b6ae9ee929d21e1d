// Stand-in of the host's base forms (GALDALIA.BaseForm.Core): a plain modal message box.
using System.Drawing;
using System.Windows.Forms;

namespace GALDALIA.BaseForm.Core
{
    public static class BaseFormUtil
    {
        public static void ShowDialogMessage(string message)
        {
            using (var form = new Form { Text = "提示", ClientSize = new Size(360, 130), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen })
            {
                var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(140, 90), Size = new Size(80, 28) };
                form.Controls.Add(new Label { Text = message, Location = new Point(20, 20), Size = new Size(320, 60) });
                form.Controls.Add(btnOk);
                form.AcceptButton = btnOk;
                form.ShowDialog();
            }
        }
    }
}
