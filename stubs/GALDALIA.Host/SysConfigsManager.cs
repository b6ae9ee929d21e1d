// Stand-in of the host's system configs: JSON files <root>/<pluginName>/<configName>.json, null when missing.
using System.IO;
using GALDALIA.Plugin.Core;
using Newtonsoft.Json;

namespace GALDALIA.Host
{
    public class SysConfigsManager : IConfigsManagerPlugin
    {
        private readonly string rootPath;

        public SysConfigsManager(string rootPath)
        {
            this.rootPath = rootPath;
        }

        public T ReadPluginConfig<T>(string pluginName, string configName)
        {
            var file = Path.Combine(rootPath, pluginName, configName + ".json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(file)) : default(T);
        }
    }
}
