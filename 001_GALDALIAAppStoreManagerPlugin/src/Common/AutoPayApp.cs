/*
 * Describes one app entry whose click handlers do nothing, while FillDefaultInfo writes fixed
 * values into the inherited properties: type "0", sort "1" and a hidden menu.
 */
using GALDALIA.Plugin.Core;
using System;

namespace GALDALIA.AppStoreManager.Plugin.Common
{
    /// <summary>
    /// 自助缴费
    /// </summary>
    public class AutoPayApp : AppInfoBase
    {
        public override void OnDownLoadedClick(object sender, EventArgs e)
        {
        }

        public override void OnMenuClick(object sender, EventArgs e)
        {
        }

        public void FillDefaultInfo()
        {
            base.AppType = "0";
            base.AppName = "自助缴费";
            base.Description = "在线自助缴纳开票软件服务费年费";
            base.AppAttribute = "AutoPayApp";
            base.AppCatalogues = "AutoPayApp";
            base.IsShowMenu = false;
            base.Sort = "1";
        }
    }
}
