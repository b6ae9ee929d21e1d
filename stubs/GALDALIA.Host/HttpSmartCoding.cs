// Stand-in of the cloud smart-coding service. Its tax-code table is the file the OSS stand-in serves (found
// through SmartCodingConfig). DoSmartCoding recommends, for each goods name, up to five codes that have a
// rate, ranked by the longest run of characters the name shares with the code's name (SPMC) or description (SM).
// The probability is that run's share of the name. The file hash is the table's MD5, and feedback is appended
// to a file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity.ConfigModel;
using GALDALIA.Plugin.Entity.NetworkChannel;
using Newtonsoft.Json;

namespace GALDALIA.Host
{
    public class HttpSmartCoding : IHttpSmartCoding
    {
        private readonly SysConfigsManager configs;
        private readonly string feedBackFile;

        public HttpSmartCoding(SysConfigsManager configs, string feedBackFile)
        {
            this.configs = configs;
            this.feedBackFile = feedBackFile;
        }

        public ResultModel DoSmartCoding(List<string> goodsNames)
        {
            var table = new DataSet();
            try
            {
                table.ReadXml(TableFile());
            }
            catch (Exception ex)
            {
                return new ResultModel { Success = false, ErrorMessage = ex.Message };
            }
            var codes = table.Tables["BMXX"].Select("ZZSSL <> ''");
            var model = goodsNames.Select(name => new
            {
                Name = name,
                Recommendations = codes
                    .Select(row => new { Row = row, Match = Math.Max(SharedRun(name, row["SPMC"].ToString()), SharedRun(name, row["SM"].ToString())) })
                    .Where(m => m.Match >= 2)
                    .OrderByDescending(m => m.Match)
                    .Take(5)
                    .Select(m => new
                    {
                        Code = m.Row["SPBM"].ToString(),
                        ParentName = m.Row["SPMC"].ToString(),
                        TaxRate = m.Row["ZZSSL"].ToString(),
                        Desc = m.Row["SM"].ToString(),
                        Prob = $"{Math.Min(100, m.Match * 100 / name.Length)}%"
                    }).ToList()
            }).ToList();
            return new ResultModel { Success = true, Model = model };
        }

        public ResultModel GetTaxFileHash()
        {
            try
            {
                using (var md5 = MD5.Create())
                {
                    var hash = md5.ComputeHash(File.ReadAllBytes(TableFile()));
                    return new ResultModel { Success = true, ResultData = BitConverter.ToString(hash).Replace("-", string.Empty).ToLower() };
                }
            }
            catch (Exception ex)
            {
                return new ResultModel { Success = false, ErrorMessage = ex.Message };
            }
        }

        public ResultModel DoFeedBack(FeedBackInfo feedBackInfo)
        {
            lock (this)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(feedBackFile));
                File.AppendAllText(feedBackFile, JsonConvert.SerializeObject(feedBackInfo) + Environment.NewLine);
            }
            return new ResultModel { Success = true };
        }

        private string TableFile()
        {
            var config = configs.ReadPluginConfig<SmartCodingConfig>("SmartCoding", "SmartCodingConfig");
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, config.OssUrl, config.BucketName, config.Key);
        }

        /// <summary>
        /// The length of the longest run of characters found in both texts.
        /// </summary>
        private static int SharedRun(string a, string b)
        {
            int longest = 0;
            for (int i = 0; i < a.Length; i++)
            {
                for (int length = longest + 1; i + length <= a.Length && b.Contains(a.Substring(i, length)); length++)
                {
                    longest = length;
                }
            }
            return longest;
        }
    }
}
