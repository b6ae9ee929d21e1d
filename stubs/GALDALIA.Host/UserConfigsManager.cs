// Stand-in of the host's user configs: JSON files <root>/<configType>/<pluginName>/<fileName>.
using System.IO;
using GALDALIA.Plugin.Core;
using Newtonsoft.Json.Linq;

namespace GALDALIA.Host
{
    public class UserConfigsManager : IUserConfigsManagerPlugin
    {
        private readonly string rootPath;

        public UserConfigsManager(string rootPath)
        {
            this.rootPath = rootPath;
        }

        public T ReadConfigValueByPath<T>(string pluginName, string fileName, string path, string configType)
        {
            var file = Path.Combine(rootPath, configType, pluginName, fileName);
            if (!File.Exists(file))
                return default(T);
            var token = JObject.Parse(File.ReadAllText(file)).SelectToken("$" + path);
            return token == null ? default(T) : token.ToObject<T>();
        }

        /// <summary>
        /// Writes a top-level value (path ".Name").
        /// </summary>
        public void WriteConfigValueByPath<T>(string pluginName, string fileName, string path, T value, string configType)
        {
            var file = Path.Combine(rootPath, configType, pluginName, fileName);
            var config = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
            config[path.TrimStart('.')] = JToken.FromObject(value);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, config.ToString());
        }
    }
}
