/*
 * Downloads one remote file over HTTP to the local path given at construction. DownProc checks the
 * stored URL and, only when it is non-empty, calls StartDownFile, which copies the response body
 * to disk in 1024-byte chunks. A null or empty URL returns false without sending a request. A
 * failed request or write surfaces as an exception instead.
 */
using GALDALIA.AppStoreManager.Plugin.Common;
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace GALDALIA.AppStoreManager.Plugin.Common
{
    public class HttpDownFile
    {
        /// <summary>
        /// 待下载的文件名
        /// </summary>
        private string fileName { get; set; }

        /// <summary>
        /// 远程文件地址
        /// </summary>
        private string fetchUrl { get; set; }

        /// <summary>
        /// Neither argument is checked here; a null or empty URL is only handled later by DownProc.
        /// </summary>
        public HttpDownFile(string fileName,string url)
        {
            this.fileName = fileName;
            this.fetchUrl = url;
        }

        /// <summary>
        /// Returns true only after the whole body is copied; any failure is rethrown rather than
        /// returned as false, after the response and both streams are closed.
        /// </summary>
        private bool StartDownFile(string downUrl)
        {
            bool Flag = false;
            Stream stream = null;
            Stream stOut = null;
            HttpWebResponse myrp = null;
            try
            {

                HttpWebRequest Myrq = WebRequest.Create(downUrl) as HttpWebRequest;
                myrp = Myrq.GetResponse() as HttpWebResponse;

                long totalBytes = myrp.ContentLength;
                stream = myrp.GetResponseStream();
                //创建本地文件写入流 
                stOut = new FileStream(this.fileName, FileMode.Create);

                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                // The loop reads until Read returns 0 at the end of the body, so a 2500-byte body
                // takes three reads: 1024, 1024 and 452 bytes.
                int osize = stream.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    stOut.Write(by, 0, osize);
                    osize = stream.Read(by, 0, by.Length);
                }
                // These streams are closed again in finally, and closing a stream twice is
                // allowed, so the finally block matters only when an exception skipped these
                // lines.
                stOut.Close();
                stream.Close();

                Flag = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                stOut?.Close();
                stream?.Close();
                myrp?.Close();
            }
            return Flag;
        }

        public bool DownProc()
        {
            bool flag = false;
            if (!string.IsNullOrEmpty(fetchUrl))
            {
                flag = StartDownFile(this.fetchUrl);
            }
           return flag;
        }
    }
}
