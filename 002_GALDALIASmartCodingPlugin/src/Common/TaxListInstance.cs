/*
 * Holds one process-wide copy of the tax classification code table and answers rate lookups from
 * it. LoadTaxList keeps a cached XML file under the user's application data folder and compares a
 * hash from the server with the version stored in SQLite. When the two differ or the file is
 * missing, GetObject downloads the file from OSS, and the method then loads its BMXX table.
 * GetTaxRate and GetDefaultTaxRate search that table by code, so LoadTaxList must have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GALDALIA.Plugin.Core;
using System.IO;
using GALDALIA.Plugin.Entity.NetworkChannel;
using Aliyun.OSS;
using GALDALIA.Plugin.Entity.ConfigModel;

namespace GALDALIA.SmartCoding.Plugin.Common
{
    /// <summary>
    /// 税编信息单例模式
    /// </summary>
    public sealed class TaxListInstance
    {
        /// <summary>
        /// 日志类对象
        /// </summary>
        ILogging logHelper;

        /// <summary>
        /// 锁定对象（用于线程安全）
        /// </summary>
        private static readonly object LockObj = new object();

        /// <summary>
        /// 税编表
        /// </summary>
        private DataTable taxCodeList = new DataTable();

        /// <summary>
        /// 文档路径
        /// </summary>
        private string filePath = string.Empty;

        /// <summary>
        /// 实税编表转换成的Dataset
        /// </summary>
        public DataTable TaxCodeList
        {
            get { return taxCodeList; }
            set { taxCodeList = value; }
        }

        #region 从OSS获取文件

        /// <summary>
        /// 按照key从OSS获取文件
        /// </summary>
        /// <param name="config"></param>
        private void GetObject(SmartCodingConfig config)
        {
            // Writes the object named by config.Key to filePath in 1 KB chunks and replaces any
            // existing file; LoadTaxList sets filePath before this method is called.
            OssClient client = new OssClient(config.OssUrl, config.AccessKeyId, config.AccessKeySecret);
            var result = client.GetObject(config.BucketName, config.Key);
            using (var stream = result.Content)
            {
                byte[] buf = new byte[1024];
                using (var fs = File.Open(filePath, FileMode.Create))
                {
                    int len = 0;
                    while ((len = stream.Read(buf, 0, buf.Length)) != 0)
                    {
                        fs.Write(buf, 0, len);
                    }
                }
            }
        }

        #endregion

        #region 实例单例模式

        /// <summary>
        /// 对象实例
        /// </summary>
        private static volatile TaxListInstance instance;

        /// <summary>
        /// 获取对象
        /// </summary>
        public static TaxListInstance Instance
        {
            get
            {
                // Double-checked locking: the volatile field and the second null check under the
                // lock ensure that only one instance is created, even when several threads read
                // this property at once.
                if (instance == null)
                {
                    lock (LockObj)
                    {
                        if (instance == null)
                        {
                            instance = new TaxListInstance();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// 加载税编表
        /// </summary>
        /// <param name="hostPlguin"></param>
        public void LoadTaxList(object hostPlguin)
        {
            // The host is accessed dynamically and must expose SysLog, HttpSmartCoding and
            // SysConfigsManager.
            dynamic host = hostPlguin;
            #region 获取服务器数据
            logHelper = host.SysLog;
            // Once a non-empty table is loaded, later calls only refresh the logger and return
            // without contacting the server.
            if (this.taxCodeList != null && this.taxCodeList.Rows.Count > 0)
            {
                return;
            }
            DataSet ds = new DataSet();
            IHttpSmartCoding networkService = host.HttpSmartCoding;
            IConfigsManagerPlugin sysConfigManager = host.SysConfigsManager;
            try
            {
                SmartCodingConfig config = sysConfigManager.ReadPluginConfig<SmartCodingConfig>("SmartCoding","SmartCodingConfig");
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SmartCoding");
                var dir = new DirectoryInfo(path);
                if(!dir.Exists)
                {
                    dir.Create();
                }
                filePath = Path.Combine(path, "spbm.xml");
                FileInfo fileInfo = new FileInfo(filePath);
                // A cached file that fails to parse is deleted so that it is downloaded again
                // below. In either case the finally block starts ds fresh, so the final read goes
                // into an empty set.
                if (fileInfo.Exists)
                {
                    try
                    {
                        ds.ReadXml(filePath);
                    }
                    catch (Exception)
                    {
                        fileInfo.Delete();
                        fileInfo = new FileInfo(filePath);
                    }
                    finally
                    {
                        ds = new DataSet();
                    }
                }

                // The server hash serves as the version of the table. A value that differs from
                // the one saved in SQLite triggers a new download, and the new hash is saved only
                // after that download has returned.
                ResultModel result = networkService.GetTaxFileHash();
                if (result.Success && !string.IsNullOrEmpty(result.ResultData))
                {
                    if (SqliteUtil.GetTaxListVersion() != result.ResultData.Trim())
                    {
                        GetObject(config);
                        SqliteUtil.SaveTaxListVersion(result.ResultData.Trim());
                    }
                }
                else
                {
                    // A failed or empty hash reply is treated as a network error and stops the
                    // load.
                    logHelper.Error("获取税收分类信息失败，服务器返回哈希值失败！");
                    throw new Exception("网络访问失败！请重试。");
                }
                if (fileInfo.Exists)
                {
                    ds.ReadXml(filePath);
                    taxCodeList = ds.Tables["BMXX"];
                }
                else
                {
                    GetObject(config);
                    ds.ReadXml(filePath);
                    taxCodeList = ds.Tables["BMXX"];
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the one thrown above, is logged in full and replaced by
                // a message for the user. The clock message is chosen when the error text reports
                // that the request time is too far from the server's time.
                logHelper.Error("获取税收分类信息失败："+ex.ToString());
                if (ex.Message.ToUpper().Contains("THE REQUEST TIME AND THE CURRENT TIME IS TOO LARGE"))
                {
                    throw new Exception("您的系统时间有误，请同步本地时间为正确的北京时间，以便能从服务器获取税收分类编码！");
                }
                else
                {
                    throw new Exception("网络访问失败！请重试。");
                }

            }            
            #endregion
        }
        #endregion
        /// <summary>
        /// 获取税率,多个取第一个
        /// </summary>
        public string GetTaxRate(string taxCode)
        {
            try
            {
                // Single quotes are doubled so that the code is compared as a literal in the
                // filter expression; a null code searches for an empty code.
                var rows = taxCodeList.Select(" SPBM = '" + (taxCode ?? string.Empty).Replace("'", "''") + "'");
                if (rows == null || rows.Count() == 0)
                {
                    return string.Empty;
                }
                // The ZZSSL field may list several rates separated by "," or "、". Both separators
                // become "&" before the split, so "a,b、c" gives a, b and c, and the first is
                // returned. Split always yields at least one element, so an empty field returns
                // "".
                var rates = rows[0]["ZZSSL"].ToString().Replace(",", "&").Replace("、", "&").Split('&');
                if (rates != null && rates.Length > 0)
                {
                    return rates[0];
                }
            }
            catch (Exception ex)
            {
                // Lookup errors are logged, and the method returns an empty string instead of
                // throwing.
                logHelper.Error(ex.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// 根据税收编码获取税率列表,多个匹配取第一个
        /// </summary>
        public List<string> GetDefaultTaxRate(string taxCode)
        {
            var list = new List<string>();
            try
            {
                var rows = taxCodeList.Select(" SPBM = '" + (taxCode ?? string.Empty).Replace("'", "''") + "'");
                if (rows == null || rows.Count() == 0)
                {
                    return list;
                }
                // Parses the field the same way as GetTaxRate, but returns every rate of the first
                // matching row in its listed order.
                var rates = rows[0]["ZZSSL"].ToString().Replace(",", "&").Replace("、", "&").Split('&');
                if (rates != null && rates.Length > 0)
                {
                    return rates.ToList();
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
            return list;
        }
    }
}
