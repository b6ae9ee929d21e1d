// Stand-in of the host's app store service: the catalogue of each host app name from AppStoreList.json,
// and the app packages (each folder under packages/ as a zip) served over HTTP on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity.NetworkChannel;
using Newtonsoft.Json;

namespace GALDALIA.Host
{
    public class HttpAppStore : IHttpAppStore, IDisposable
    {
        private readonly string storePath;
        private readonly HttpListener listener = new HttpListener();

        public HttpAppStore(string storePath)
        {
            this.storePath = storePath;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            BaseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string BaseUrl { get; }

        /// <summary>
        /// A relative AppDownLoadUrl is taken from this store's server.
        /// </summary>
        public ResultModel GetAppStoreList(string appName)
        {
            var catalogues = JsonConvert.DeserializeObject<Dictionary<string, List<AppInfoBase>>>(File.ReadAllText(Path.Combine(storePath, "AppStoreList.json")));
            if (appName == null || !catalogues.TryGetValue(appName, out var apps))
                return new ResultModel { Success = false, ErrorMessage = $"没有“{appName}”的应用列表" };
            apps.ForEach(a => a.AppDownLoadUrl = new Uri(new Uri(BaseUrl), a.AppDownLoadUrl).ToString());
            return new ResultModel { Success = true, Model = apps };
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                using (var response = context.Response)
                {
                    var folder = Path.Combine(storePath, "packages", Path.GetFileNameWithoutExtension(context.Request.Url.AbsolutePath));
                    if (!Directory.Exists(folder))
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    var zipFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
                    ZipFile.CreateFromDirectory(folder, zipFile);
                    var bytes = File.ReadAllBytes(zipFile);
                    File.Delete(zipFile);
                    response.ContentType = "application/zip";
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
