/*
 * Shows one app card whose button opens a downloaded app or downloads it. Downloading saves the
 * package to a temp file, unzips it into a per-user folder chosen by AppType and AppCatalogues,
 * adds type "0" catalogues to a comma-joined config value, then marks the app downloaded, relabels
 * the button and calls the shared ReloadAppHandler. The host is kept as dynamic, so its SysLog and
 * UserConfigsManager are looked up at run time.
 */
using GALDALIA.AppStoreManager.Plugin.Common;
using GALDALIA.BaseForm.Core;
using GALDALIA.Plugin.Core;
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace GALDALIA.AppStoreManager.Plugin
{
    /// <summary>
    /// 应用
    /// </summary>
    public partial class AppUserControl : UserControl
    {
        /// <summary>
        /// 下载完成后刷新应用菜单
        /// </summary>
        public static ReloadAppMenu ReloadAppHandler;

        //当前对象宿主
        private dynamic pluginDynamic;

        private AppInfoBase app;

        public AppUserControl(IPluginHost host, AppInfoBase app)
        {
            InitializeComponent();
            pluginDynamic = host;
            this.app = app;
            lblAppName.Text = app.AppName;
            lblDescription.Text = app.Description;
            lblAppSize.Text = app.AppSize;
            ShowState();
        }

        private void ShowState()
        {
            btnApp.Text = app.IsDownLoaded ? "打开" : "下载";
        }

        private void btnApp_Click(object sender, EventArgs e)
        {
            if (app.IsDownLoaded)
            {
                app.OnDownLoadedClick(this, EventArgs.Empty);
                return;
            }
            DownLoadApp();
        }

        /// <summary>
        /// 下载应用到临时目录，由应用商店拷贝至应用目录
        /// </summary>
        private void DownLoadApp()
        {
            ILogging logHelper = pluginDynamic.SysLog;
            // GetTempFileName creates the file, so the finally block has one to delete even when
            // the download fails.
            var tempFile = Path.GetTempFileName();
            try
            {
                // A false result becomes an exception so the catch shows one message and logs it.
                if (!new HttpDownFile(tempFile, app.AppDownLoadUrl).DownProc())
                    throw new Exception("应用下载地址为空");
                // Types "0" and "1" go under AddIns, anything else under Other.
                var tempPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "BWBC", "AppStore", app.AppType == "0" || app.AppType == "1" ? "AddIns" : "Other", app.AppCatalogues);
                // Removed first because ExtractToDirectory throws when a file it would write
                // already exists.
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
                ZipFile.ExtractToDirectory(tempFile, tempPath);
                if (app.AppType == "0")
                {
                    IUserConfigsManagerPlugin userConfigsManager = pluginDynamic.UserConfigsManager;
                    var configStr = userConfigsManager.ReadConfigValueByPath<string>("AppStoreManager", "Config.json", ".DownLoadedFiles", "Common");
                    // Example: stored "A" and catalogue "B" give "A,B"; nothing stored gives just
                    // "B".
                    configStr = string.IsNullOrEmpty(configStr) ? app.AppCatalogues : configStr + "," + app.AppCatalogues;
                    userConfigsManager.WriteConfigValueByPath("AppStoreManager", "Config.json", ".DownLoadedFiles", configStr, "Common");
                }
                app.IsDownLoaded = true;
                ShowState();
                ReloadAppHandler?.Invoke();
            }
            catch (Exception ex)
            {
                BaseFormUtil.ShowDialogMessage("下载应用失败，请重试");
                logHelper.Error("下载应用失败：" + ex.ToString());
            }
            finally
            {
                File.Delete(tempFile);
            }
        }
    }
}
