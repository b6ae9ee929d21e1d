/*
 * Displays one padded label that fills the control and explains the recommended codes; all setup
 * happens in InitializeComponent.
 */
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin.UserControls
{
    /// <summary>
    /// 系统推荐说明
    /// </summary>
    public partial class AutoDescriptionControl : UserControl
    {
        public AutoDescriptionControl()
        {
            InitializeComponent();
        }
    }
}
