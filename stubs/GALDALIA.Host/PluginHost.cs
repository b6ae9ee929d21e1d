// Stand-in of the invoicing client that loads the plug-ins: it holds the services the plug-ins read
// through dynamic, and finds the apps (AppInfoBase types) in the loaded plug-in assemblies and in AddIns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GALDALIA.Plugin.Core;

namespace GALDALIA.Host
{
    public class PluginHost : IPluginHost, IDisposable
    {
        private readonly Assembly[] pluginAssemblies;
        private List<AppInfoBase> apps = new List<AppInfoBase>();

        /// <param name="dataPath">the host's data: AppStore/AppStoreList.json, AppStore/packages and the system configs
        /// under Configs</param>
        /// <param name="pluginAssemblies">the plug-in assemblies the host has loaded</param>
        public PluginHost(string dataPath, params Assembly[] pluginAssemblies)
        {
            var userPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BWBC");
            SysLog = new SysLog(Path.Combine(userPath, "Logs", "SysLog.log"));
            AppInfoBase.Log = SysLog;
            UserConfigsManager = new UserConfigsManager(Path.Combine(userPath, "UserConfigs"));
            HttpAppStore = new HttpAppStore(Path.Combine(dataPath, "AppStore"));
            SysConfigsManager = new SysConfigsManager(Path.Combine(dataPath, "Configs"));
            HttpSmartCoding = new HttpSmartCoding(SysConfigsManager, Path.Combine(userPath, "SmartCoding", "FeedBack.log"));
            BuriedPoint = new BuriedPoint(SysLog);
            this.pluginAssemblies = pluginAssemblies;
            ReLoadPlugin();
        }

        public string DiskNo { get; set; }
        public string TaxNo { get; set; }
        public SysLog SysLog { get; }
        public SysSqlite SysSqlite { get; } = new SysSqlite();
        public UserConfigsManager UserConfigsManager { get; }
        public HttpAppStore HttpAppStore { get; }
        public SysConfigsManager SysConfigsManager { get; }
        public HttpSmartCoding HttpSmartCoding { get; }
        public BuriedPoint BuriedPoint { get; }
        public UdpChannel UdpClient { get; } = new UdpChannel();

        public object GetPluginByName(string name)
        {
            return apps.FirstOrDefault(a => a.GetType().Name == name || a.GetType().GetCustomAttribute<PluginExportAttribute>()?.Name == name);
        }

        public virtual void ReLoadPlugin()
        {
            var assemblies = pluginAssemblies.ToList();
            var addInsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns");
            if (Directory.Exists(addInsPath))
            {
                foreach (var file in Directory.GetFiles(addInsPath, "*.dll", SearchOption.AllDirectories))
                {
                    try
                    {
                        assemblies.Add(Assembly.LoadFrom(file));
                    }
                    catch (BadImageFormatException)
                    {
                        // a native library beside the plug-in
                    }
                }
            }
            apps = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => typeof(AppInfoBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (AppInfoBase)Activator.CreateInstance(t)).ToList();
            SysLog.Info("加载插件：" + string.Join(",", apps.Select(a => a.GetType().Name)));
        }

        public void Dispose()
        {
            HttpAppStore.Dispose();
        }
    }
}
