/*
 * Builds the app store list for a plug-in host and drives its menu and store screen. The server
 * app list is fetched once through the host's HTTP app store and kept in a static cache. Staged
 * add-in folders under the user's application data are copied into the program's AddIns folder.
 * Each entry is then merged with the loaded plug-in, the saved config or an icon file to set its
 * installed flag, and the list is sorted. The three public methods each take the logger from the
 * host and then go through GetAllAppList, so Host must be set before any of them is called.
 */
using GALDALIA.BaseForm.Core;
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity.NetworkChannel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GALDALIA.AppStoreManager.Plugin
{
    /// <summary>
    /// 应用商店管理插件
    /// </summary>

    [PluginExport(Name = "AppStoreManager", Sort = 0, State = StateType.Stop)]
    public class AppStoreManager : IAppStoreManager
    {
        //应用名称
        private static string appName = System.Configuration.ConfigurationManager.AppSettings["AppName"];

        /// <summary>
        /// Assigned from the host's SysLog at the start of each public method; the private helpers
        /// log through it and depend on that assignment.
        /// </summary>
        private ILogging logHelper;

        //当前对象宿主
        private dynamic pluginDynamic;    
        /// <summary>
        /// The host is stored as dynamic, so members such as HttpAppStore, UserConfigsManager and
        /// SysLog are resolved at run time rather than through IPluginHost.
        /// </summary>
        public IPluginHost Host { get { return pluginDynamic; } set { pluginDynamic = value; } }

        private UserControl currentUserControl;
        /// <summary>
        /// Stays null until LoadAppStore has run.
        /// </summary>
        public UserControl PluginForm { get { return currentUserControl; } }

        /// <summary>
        /// 从服务端获取信息
        /// </summary>
        private static List<AppInfoBase> managerList = null;
        private void GetManagerAppList()
        {
            // The first successful list is cached in a static field shared by all instances, and
            // later calls never contact the server again.
            if (managerList != null) return;
            IHttpAppStore httpAppStore = pluginDynamic.HttpAppStore;
            var result = httpAppStore.GetAppStoreList(appName);
            if (result.Success == false)
            {
                managerList = null;
                throw new Exception(result.ErrorMessage);
            }
            // If Model is not a List<AppInfoBase>, the cast gives null, GetAllAppList returns an
            // empty list, and the next call asks the server again.
            managerList = result.Model as List<AppInfoBase>;
        }

        /// <summary>
        /// 赋值加载的插件信息
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        private AppInfoBase FillInfo(AppInfoBase plugin, AppInfoBase appInfo)
        {
            // When the host's plug-in is not an AppInfoBase, the cast upstream yields null and the
            // server entry is returned unchanged.
            if (plugin == null) return appInfo;
            // The server values overwrite the loaded plug-in object itself, and that object, not
            // the cached server entry, goes into the result.
            plugin.AppType = appInfo.AppType;
            plugin.AppDownLoadUrl = appInfo.AppDownLoadUrl;
            plugin.AppName = appInfo.AppName;
            plugin.Description = appInfo.Description;
            plugin.AppIcon = appInfo.AppIcon;
            plugin.AppCatalogues = appInfo.AppCatalogues;
            plugin.AppSize = appInfo.AppSize;
            plugin.IsShowMenu = appInfo.IsShowMenu;
            plugin.AppMenuName = appInfo.AppMenuName;
            plugin.AppAttribute = appInfo.AppAttribute;
            plugin.AppMenuIconPath = appInfo.AppMenuIconPath;
            plugin.Sort = appInfo.Sort;
            // For type "0" the installed flag comes from a case-insensitive match of AppCatalogues
            // against the names in the stored comma-separated downloaded-files string.
            if (appInfo.AppType == "0")
            {
                IUserConfigsManagerPlugin userConfigsManager = pluginDynamic.UserConfigsManager;
                var configStr = userConfigsManager.ReadConfigValueByPath<string>("AppStoreManager", "Config.json", ".DownLoadedFiles", "Common");

                if (string.IsNullOrEmpty(configStr))
                    plugin.IsDownLoaded = false;
                else if (configStr.ToUpper().Split(',').Contains(appInfo.AppCatalogues.ToUpper()))
                    plugin.IsDownLoaded = true;
                else
                    plugin.IsDownLoaded = false;
            }
            else if (appInfo.AppType == "1")
            {
                // Type "1" counts as installed simply because the host found a plug-in for it.
                plugin.IsDownLoaded = true;
            }
            return plugin;
        }

        /// <summary>
        /// 获取全部应用信息
        /// </summary>
        /// <returns></returns>
        private List<AppInfoBase> GetAllAppList()
        {
            GetManagerAppList();
            if (managerList == null)
            {
                return new List<AppInfoBase>();
            }

            this.CopyTempApp();
            return
                managerList.
                Select(s =>
                {
                    // Types "0" and "1" are add-ins loaded by the host and looked up by
                    // AppAttribute; every other type is only checked through an icon file under
                    // application data.
                    if (s.AppType == "0" ||
                        s.AppType == "1")
                    {
                        var plugin = Host.GetPluginByName(s.AppAttribute);
                        // The icon path is set before the null check, so entries with no loaded
                        // plug-in still point into AddIns/<catalogue>/Third.
                        s.AppMenuIconPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", s.AppCatalogues, "Third", "menuicon.png");
                        if (plugin == null) return s;
                        return FillInfo(plugin as AppInfoBase, s);
                    }
                    else
                    {
                        s.AppMenuIconPath = Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                            "BWBC", "AppStore", "Other", s.AppCatalogues, "menuicon.png");
                        // The flag is only ever set to true here, never reset; because the entries
                        // are the cached objects, it stays true on later calls even if the file is
                        // gone.
                        if (File.Exists(s.AppMenuIconPath))
                        {
                            s.IsDownLoaded = true;
                        }
                        return s;
                    }
                })
                .OrderBy(r => int.TryParse(r.Sort, out int sort) ? sort : int.MaxValue).ThenBy(r => r.Sort).ToList();   
        }

        /// <summary>
        /// 将temp目录下的应用插件全部拷贝至应用根目录下
        /// </summary>
        private void CopyTempApp()
        {
            try
            {
                // Staged folders are only copied when they match a server catalogue, so with no
                // list there is nothing to match.
                if (managerList == null || managerList.Count == 0)
                    return;
                var tempPath = Path.Combine(
                                   Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                   "BWBC", "AppStore", "AddIns");

                var addInsPath = AppDomain.CurrentDomain.BaseDirectory + "AddIns";
                var tempDir = new DirectoryInfo(tempPath);
                var addIns = new DirectoryInfo(addInsPath);
                if (!tempDir.Exists)
                    return;
                if (tempDir.GetDirectories().Length == 0)
                    return;
                bool isCopy = false;
                tempDir.GetDirectories().ToList().ForEach(f =>
                {
                    // A staged folder is copied only when AddIns has no folder of the same name
                    // and the server list has an app with that catalogue; existing installs are
                    // never overwritten here. A failed copy is removed again, so the next call
                    // retries it.
                    if (addIns.GetDirectories().Count(c => c.Name == f.Name) == 0 && managerList.Count(c => c.AppCatalogues == f.Name) > 0)
                    {
                        // On failure, the whole target folder is deleted, including files that
                        // were already copied, because the copy method creates it up front.
                        if (CopyOldLabFilesToNewLab(f.FullName, addInsPath + "\\" + f.Name))
                            isCopy = true;
                        else
                            Directory.Delete(addInsPath + "\\" + f.Name, true);
                    }
                });
                // The host reloads plug-ins once, after all copies, and only if something was
                // copied completely.
                if (isCopy)
                    Host.ReLoadPlugin();
            }
            catch (Exception ex)
            {
                // Copy errors are logged and swallowed, so building the list goes on with whatever
                // is in AddIns.
                logHelper.Error("复制插件出错：" + ex.ToString());
            }
        }

        private bool CopyOldLabFilesToNewLab(string sourcePath, string savePath)
        {
            // The target is created before the try, so it exists even when the copy then fails.
            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }
            try
            {

                //拷贝文件 
                var dir = Directory.GetDirectories(sourcePath);
                var files = Directory.GetFiles(sourcePath);
                if (files.Length != 0)
                {
                    for (int f = 0; f < files.Length; f++)
                    {
                        // Files already at the target are overwritten.
                        File.Copy(sourcePath + "\\" + Path.GetFileName(files[f]), savePath + "\\" + Path.GetFileName(files[f]), true);
                    }
                }
                if (dir.Length != 0)
                {
                    for (int g = 0; g < dir.Length; g++)
                    {
                        // Recursion stops at the first subfolder that fails, and false goes up to
                        // the caller, which removes the whole target tree.
                        if (!CopyOldLabFilesToNewLab(sourcePath + "\\" + Path.GetFileName(dir[g]), savePath + "\\" + Path.GetFileName(dir[g])))
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logHelper.Error("拷贝临时插件到应用目录下出错：" + ex.ToString());
                // Any I/O exception ends this level with false instead of passing the exception
                // on.
                return false;
            }
            return true;
        }

        

        /// <summary>
        /// 获取应用商店菜单数据
        /// </summary>
        public List<AppInfoBase> GetAppMenuList()
        {
            // Sets the field logHelper before anything else, so the catch below and the copy of
            // staged add-ins have a logger.
            logHelper = pluginDynamic.SysLog; 
            try
            {
                // Only entries that are both installed and marked to show in the menu are
                // returned; errors give an empty list.
                return GetAllAppList().Where(w => w.IsDownLoaded && w.IsShowMenu).ToList();
            }
            catch (Exception ex)
            {
                logHelper.Error("获取应用商店菜单错误：" + ex.ToString());
                return new List<AppInfoBase>();
            }
        }

        /// <summary>
        /// 加载应用商店
        /// </summary>
        /// <param name="AfterDownLoad"></param>
        public void LoadAppStore(Action AfterDownLoad)
        {
            var appManagerForm = new AppManagerUserControl();
            // Set before the try so the catch can log.
            logHelper = pluginDynamic.SysLog;
            try
            {
                appManagerForm.Host = Host;
                var appInfoBaseList = GetAllAppList();
                if (appInfoBaseList == null || appInfoBaseList.Count == 0)
                {
                    // With no apps, the empty control is still published and the reload handler is
                    // left untouched.
                    currentUserControl = appManagerForm;
                    return;
                }
                // The handler is stored in a static member, so the latest LoadAppStore call
                // decides what runs after a download for all app controls.
                AppUserControl.ReloadAppHandler = new ReloadAppMenu(AfterDownLoad);
                appManagerForm.LoadApps(appInfoBaseList);
            }
            catch (Exception ex)
            {
                BaseFormUtil.ShowDialogMessage("加载应用商店里的应用失败，请重试");
                logHelper.Error("加载应用商店里的应用失败：" + ex.ToString());
            }
            // Reached after a caught exception too, so PluginForm then holds a control that may
            // have no apps loaded.
            currentUserControl = appManagerForm;
        }

        /// <summary>
        /// 判断应用是否已下载
        /// </summary>
        /// <param name="appName"></param>
        /// <returns></returns>
        public bool IsDownLoaded(string appName)
        {
            logHelper = pluginDynamic.SysLog;
            try
            {
                // Matching on AppName is exact and case-sensitive, unlike the catalogue check for
                // type "0".
                return GetAllAppList().Count(c => c.AppName == appName && c.IsDownLoaded) > 0;
            }
            catch (Exception ex)
            {
                // A dialog is shown to the user as well as logging, and false is returned.
                BaseFormUtil.ShowDialogMessage("判断应用是否下载失败，请重试");
                logHelper.Error("判断应用是否下载失败：" + ex.ToString());
                return false;
            }
        }
    }

}
