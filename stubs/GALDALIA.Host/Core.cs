// Stand-in of the host's framework types (GALDALIA.Plugin.Core): only the members the plug-ins use.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GALDALIA.Plugin.Entity.NetworkChannel;

namespace GALDALIA.Plugin.Core
{
    public enum PluginStateEnum { Start, Stop }

    public static class StateType
    {
        public const PluginStateEnum Stop = PluginStateEnum.Stop;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginExportAttribute : Attribute
    {
        public string Name { get; set; }
        public int Sort { get; set; }
        public PluginStateEnum State { get; set; }
        public bool NonShared { get; set; }
    }

    public interface IPluginHost
    {
        string DiskNo { get; }
        string TaxNo { get; }
        object GetPluginByName(string name);
        void ReLoadPlugin();
    }

    public interface ILogging
    {
        void Error(string message);
    }

    public interface IDatabase
    {
        void CreateDatabase(string path);
        void ConnectDatabase(string path);
        DataSet GetDataset(string sql);
        int RunSql(string sql);
    }

    public interface IUdpChannelPlugin
    {
        void SendMessage(byte[] data, string ip, int port);
        void StartListen(int port, Action<string> received);
        void StopListen(int port);
    }

    public interface IHttpSmartCoding
    {
        ResultModel DoSmartCoding(List<string> goodsNames);
        ResultModel GetTaxFileHash();
        ResultModel DoFeedBack(FeedBackInfo feedBackInfo);
    }

    public interface IConfigsManagerPlugin
    {
        T ReadPluginConfig<T>(string pluginName, string configName);
    }

    public interface IUserConfigsManagerPlugin
    {
        T ReadConfigValueByPath<T>(string pluginName, string fileName, string path, string configType);
        void WriteConfigValueByPath<T>(string pluginName, string fileName, string path, T value, string configType);
    }

    public interface IAppStoreManager
    {
        IPluginHost Host { get; set; }
        UserControl PluginForm { get; }
        List<AppInfoBase> GetAppMenuList();
        void LoadAppStore(Action AfterDownLoad);
        bool IsDownLoaded(string appName);
    }

    public interface ISmartCoding
    {
        IPluginHost Host { get; set; }
        Form PluginForm { get; }
    }

    public static class PublicLock
    {
        public static readonly object LockUkpEncrypt = new object();
    }

    /// <summary>
    /// An app of the store: a catalogue entry, or a loaded plug-in carrying the catalogue's fields.
    /// </summary>
    public class AppInfoBase
    {
        internal static Host.SysLog Log;

        public string AppType { get; set; }
        public string AppDownLoadUrl { get; set; }
        public string AppName { get; set; }
        public string Description { get; set; }
        public string AppIcon { get; set; }
        public string AppCatalogues { get; set; }
        public string AppSize { get; set; }
        public bool IsShowMenu { get; set; }
        public string AppMenuName { get; set; }
        public string AppAttribute { get; set; }
        public string AppMenuIconPath { get; set; }
        public string Sort { get; set; }
        public bool IsDownLoaded { get; set; }

        public virtual void OnDownLoadedClick(object sender, EventArgs e)
        {
            Log?.Info("打开应用：" + AppName);
        }

        public virtual void OnMenuClick(object sender, EventArgs e)
        {
            Log?.Info("点击应用菜单：" + AppName);
        }
    }
}
