// Stand-in of the OSS client: the storage is a folder, an object is the file <endpoint>/<bucket>/<key>;
// a relative endpoint is taken from the application's base directory.
using System;
using System.IO;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly string endpoint;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
        {
            this.endpoint = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, endpoint);
        }

        public OssObject GetObject(string bucketName, string key)
        {
            return new OssObject { Content = File.OpenRead(Path.Combine(endpoint, bucketName, key)) };
        }
    }

    public class OssObject
    {
        public Stream Content { get; internal set; }
    }
}
