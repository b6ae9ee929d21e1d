/*
 * Lists app cards in a scrolling flow panel, each built with the current Host, so set Host before
 * calling LoadApps.
 */
using GALDALIA.Plugin.Core;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALDALIA.AppStoreManager.Plugin
{
    /// <summary>
    /// 应用商店
    /// </summary>
    public partial class AppManagerUserControl : UserControl
    {
        public IPluginHost Host { get; set; }

        public AppManagerUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载应用列表
        /// </summary>
        public void LoadApps(List<AppInfoBase> appList)
        {
            // Clearing first makes each call replace the cards rather than add to them.
            flpApps.Controls.Clear();
            appList.ForEach(app => flpApps.Controls.Add(new AppUserControl(Host, app)));
        }
    }
}
