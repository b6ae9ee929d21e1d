/*
 * Tests the smart-coding plug-in piece by piece. This covers SqliteUtil's coding history
 * (T_CodingInfo) and local goods state (T_GoodsInfo), and the grid rows GoodsInfoGridUtil builds.
 * It also covers the UDP request texts and reply parsing, the encryption and CRC helpers, the
 * tax-code rate list, and FrmGoodsList's check of a coding result. SqliteUtil keeps its database
 * plug-in and disk number in static fields, which the constructor sets before every test. Local
 * goods rows are kept per disk, so switching DiskNo hides another disk's rows. TaxListInstance is
 * a shared singleton, so tests that fill it empty it again in finally.
 */
using GALDALIA.Host;
using GALDALIA.SmartCoding.Plugin;
using GALDALIA.SmartCoding.Plugin.Common;
using GALDALIA.SmartCoding.Plugin.Model;
using GALDALIA.SmartCoding.Plugin.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace GALDALIA.Tests
{
    public class SmartCodingRulesTests : TestEnvironment
    {
        /// <summary>
        /// Every history row these tests add goes to this queue, and the counts are read for it
        /// alone.
        /// </summary>
        private const string Queue = "queue1";
        private readonly SysSqlite sqlite = new SysSqlite();

        /// <summary>
        /// xUnit builds a new instance for every test, so DiskNo is back at DISK1 even after a test
        /// switched it to DISK2.
        /// </summary>
        public SmartCodingRulesTests()
        {
            SqliteUtil.DbPlugin = sqlite;
            SqliteUtil.DiskNo = "DISK1";
        }

        /// <summary>
        /// The file SqliteUtil writes under the test's AppDataPath. Query reads it directly to see
        /// rows the utility does not expose.
        /// </summary>
        private string DbPath => Path.Combine(AppDataPath, "SmartCoding", "SmartCoding.db");

        /// <summary>
        /// ConnectDatabase here only stores a connection string, so calling it on every query is
        /// cheap and follows the file InitDb created. Tables[0] is the first result set.
        /// </summary>
        private DataTable Query(string sql)
        {
            sqlite.ConnectDatabase(DbPath);
            return sqlite.GetDataset(sql).Tables[0];
        }

        private static GoodsInfo Goods(string id, string taxCode) => new GoodsInfo
        {
            GoodsId = id, GoodsName = "商品" + id, TaxCode = taxCode, TaxRate = "0.13", IsDiscount = "0", SimpleCode = "SP" + id
        };

        /// <summary>
        /// Queues the goods with one recommendation: code 1030201 under 蔬菜, probability 0.9 and the
        /// given rate. An empty taxCode makes it goods without a code of its own.
        /// </summary>
        private static void AddHistory(string id, string taxCode, string newRate = "9%") =>
            SqliteUtil.InsertCodingHistory(Goods(id, taxCode), new TaxCodingInfo { Code = "1030201", TaxRate = newRate, Prob = "0.9", ParentName = "蔬菜", Mslx = "" }, Queue);

        /// <summary>
        /// The goods' local state for the current DiskNo, or null when that disk has none.
        /// </summary>
        private static GoodsInfo Local(string id) => SqliteUtil.GetLoacalGoodsInfo(new List<string> { id }).SingleOrDefault();

        [Fact]
        public void UkpEncrypt_EncryptsThroughTheNativeCallAndComputesTheCrc16()
        {
            const string message = "znfm@@@GetGoods@@@<root><goodsname>大米</goodsname></root>";

            var encrypted = UkpEncrypt.EwmEncrypt(message);

            // The expected result is Base64 of the message's UTF-8 bytes. "123456789" is the usual
            // CRC check input, and 0xFEE8 is what this helper must give for it.
            Assert.Equal(message, Encoding.UTF8.GetString(Convert.FromBase64String(encrypted)));
            Assert.Equal(0xFEE8, UkpEncrypt.Calcrc16_j("123456789"));
        }

        [Fact]
        public void ProgressUtil_AFailedWorkShowsItsErrorAndIsNotReportedAsDone()
        {
            var completed = false;
            var progress = new ProgressUtil { TotalCount = 1, BackgroundWork = report => throw new InvalidOperationException("数据库已锁定") };
            progress.BackgroundWorkerCompleted += (sender, e) => completed = true;

            // The completed event must not fire. The single dialog's text must be the fixed prefix
            // followed by the exception's message.
            var dialogs = CloseDialogs(progress.Start, f => f is FrmMessage, 1);

            Assert.False(completed);
            Assert.StartsWith("处理过程中出现异常，请重试。数据库已锁定", dialogs.Single());
        }

        [Fact]
        public void InitDb_NewDatabaseGetsEveryColumnAndEachStartWipesTheHistory()
        {
            SqliteUtil.InitDb();
            AddHistory("1", "");
            SqliteUtil.SetLocalIgnoreInfo("1", "1");
            Assert.Equal(1, SqliteUtil.GetCodingHistoryCount(Queue));
            // The goods' simple code, "SP1", lands in the simplecode column.
            Assert.Equal("SP1", Query("select simplecode from T_CodingInfo").Rows[0][0]);

            // A second start empties the queue's coding history but keeps the local ignore flag in
            // T_GoodsInfo.
            SqliteUtil.InitDb();

            Assert.Equal(0, SqliteUtil.GetCodingHistoryCount(Queue));
            Assert.True(Local("1").IsIgnore);
        }

        [Fact]
        public void InitDb_OldDatabaseGainsTheColumnsAndItsGoodsTheCurrentDisk()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DbPath));
            sqlite.CreateDatabase(DbPath);
            sqlite.ConnectDatabase(DbPath);
            // An old layout: T_GoodsInfo with only Id, Prob and IsIgnore, and T_CodingInfo without
            // simplecode. Each table gets one row, the history row in another queue.
            sqlite.RunSql("create table T_GoodsInfo (Id varchar(100), Prob varchar(20), IsIgnore varchar(2))");
            sqlite.RunSql("create table T_version (version varchar(200))");
            sqlite.RunSql("create table T_CodingInfo (Id varchar(100), TaxCode varchar(50), QueueId varchar(50))");
            sqlite.RunSql("insert into T_GoodsInfo values ('7', '0.8', '1')");
            sqlite.RunSql("insert into T_CodingInfo values ('7', '', 'old')");

            SqliteUtil.InitDb();

            // The old goods row keeps its values and is found under DISK1, the disk set when
            // InitDb ran. The history is emptied and gains simplecode, and under DISK2 the goods
            // is gone.
            Assert.Equal("0.8", Local("7").Prob);
            Assert.True(Local("7").IsIgnore);
            Assert.Contains("simplecode", Query("select * from T_CodingInfo").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(0, Query("select * from T_CodingInfo").Rows.Count);
            SqliteUtil.DiskNo = "DISK2";
            Assert.Null(Local("7"));
        }

        [Fact]
        public void UpdateGoodsProb_UpsertsOneRowPerDiskAndLeavesTheQueue()
        {
            SqliteUtil.InitDb();
            AddHistory("1", "");
            AddHistory("2", "");

            // Writes 0.9 and then 0.8 on DISK1, and 0.5 on DISK2. The second write on the same
            // disk updates its row, while the other disk adds its own, so Id 1 ends with two rows.
            // Goods 1 also leaves the queue, so one of the two history rows remains.
            SqliteUtil.UpdateGoodsProb(Queue, "1", "0.9");
            SqliteUtil.UpdateGoodsProb(Queue, "1", "0.8");
            SqliteUtil.DiskNo = "DISK2";
            SqliteUtil.UpdateGoodsProb(Queue, "1", "0.5");

            Assert.Equal("0.5", Local("1").Prob);
            SqliteUtil.DiskNo = "DISK1";
            Assert.Equal("0.8", Local("1").Prob);
            Assert.Equal(2, Query("select * from T_GoodsInfo where Id = '1'").Rows.Count);
            Assert.Equal(1, SqliteUtil.GetCodingHistoryCount(Queue));
        }

        [Theory]
        [InlineData(true, new[] { "2", "3" })]
        [InlineData(false, new[] { "3" })]
        public void IgnoreNotOptimizeGoods_FlagsTheChosenRowsAndDropsTheUnoptimized(bool ignoreUnhandled, string[] ignored)
        {
            SqliteUtil.InitDb();
            AddHistory("1", "");
            AddHistory("2", "1010101");
            AddHistory("3", "1010102");
            // Goods 1 has no code, and goods 2 and 3 have one. Goods 3 is flagged ignored in the
            // history but not locally.
            SqliteUtil.UpdateCodingForIgnore(Queue, "3", "1");
            SqliteUtil.SetLocalIgnoreInfo("3", "0");

            SqliteUtil.IgnoreNotOptimizeGoods(Queue, ignoreUnhandled);

            // With ignoreUnhandled true both coded goods end up ignored locally, with false only
            // goods 3. Either way the coded rows leave the history and only goods 1 stays.
            Assert.Equal(ignored, new[] { "1", "2", "3" }.Where(id => Local(id)?.IsIgnore == true));
            Assert.Equal("1", Query("select Id from T_CodingInfo").Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void Counts_TellPendingSavedNeedAndNewRows()
        {
            SqliteUtil.InitDb();
            AddHistory("1", "");
            AddHistory("2", "1010101");
            AddHistory("3", "1010102");
            AddHistory("4", "1010103");
            // One row of each kind: 1 without a code, 2 with a code, 3 coded and ignored, 4 coded
            // and optimized. The four counts below are pinned to this mix.
            SqliteUtil.UpdateCodingForIgnore(Queue, "3", "1");
            SqliteUtil.UpdateIsOptimizeStatusByIds(Queue, new List<string> { "4" });

            Assert.Equal(1, SqliteUtil.GetCodingSaveCount(Queue, "0"));
            Assert.Equal(3, SqliteUtil.GetCodingSaveCount(Queue, "1"));
            Assert.Equal(3, SqliteUtil.GetNeedAndNewCount(Queue, true));
            Assert.Equal(1, SqliteUtil.GetNeedAndNewCount(Queue, false));
        }

        [Fact]
        public void ResetBindTable_OptimizeModeShowsTheAcceptedRecommendation()
        {
            SqliteUtil.InitDb();
            AddHistory("1", "", "0%");
            AddHistory("2", "1010101");
            var pager = new PagerControl { PageSize = 20 };

            // In optimize mode (true), goods 1 shows the recommended code and rate: "0%" becomes
            // "0.0" with text "0%", Prob 0.9 and IsEmptyCode "1". Goods 2 keeps its own code, 0.13
            // becomes "13%", and its Prob and IsEmptyCode are DBNull, read as "" here.
            var rows = GoodsInfoGridUtil.ResetBindTable(SqliteUtil.GetCodingHistoryList(Queue, pager), pager, true).Rows;

            Assert.Equal(new object[] { "1030201", "0.0", "0%", "0.9", "1" }, new[] { "taxcode", "taxrate", "taxratetext", "Prob", "IsEmptyCode" }.Select(c => rows[0][c]));
            Assert.Equal(new object[] { "1010101", "0.13", "13%", "", "" }, new[] { "taxcode", "taxrate", "taxratetext", "Prob", "IsEmptyCode" }.Select(c => rows[1][c] is DBNull ? "" : rows[1][c]));
        }

        [Fact]
        public void ResetBindTable_ShowsTextsLocalStateAndRowNumbersAcrossPagesAndSetCheckDataTakesTheCodesBack()
        {
            SqliteUtil.InitDb();
            // A null queue is accepted; only goods b's local probability and, next, its ignore
            // flag are set.
            SqliteUtil.UpdateGoodsProb(null, "b", "0.7");
            SqliteUtil.SetLocalIgnoreInfo("b", "1");
            var goods = new DataTable();
            foreach (var column in "id,goodstypename,goodsname,taxcode,taxtypename,taxrate,isdiscount,discounttypeId,discounttype,taxsign,price,size,unit,mslx,simplecode".Split(','))
                goods.Columns.Add(column);
            goods.Rows.Add("a", "", "大米", "1010101", "", "0.09", "1", "", "", "1", "", "", "", "1", "");
            goods.Rows.Add("b", "", "服务", "3040101", "", "abc", "0", "", "", "0", "", "", "", "", "");
            // Page 3 of 20 rows, so numbering starts at (3 - 1) * 20 + 1 = 41.
            var pager = new PagerControl { PageSize = 20, CurrentPage = 3 };

            // Codes turn into texts. isdiscount and taxsign map "1" to 是 and "0" to 否. Rate 0.09
            // becomes "9%" while "abc" is kept as is. mslx maps "1" to 出口免税或其他免税优惠政策 and "" to
            // 正常税率. Goods b also carries its local Prob 0.7 and IsIgnore "1".
            var rows = GoodsInfoGridUtil.ResetBindTable(goods, pager).Rows;

            Assert.Equal(new object[] { "41", "是", "9%", "是", "出口免税或其他免税优惠政策", "修改" }, new[] { "RowNum", "isdiscount", "taxratetext", "taxsign", "mslx", "edit" }.Select(c => rows[0][c]));
            Assert.Equal(new object[] { "42", "否", "abc", "否", "正常税率", "0.7", "1" }, new[] { "RowNum", "isdiscount", "taxratetext", "taxsign", "mslx", "Prob", "IsIgnore" }.Select(c => rows[1][c]));
            // SetCheckData maps the texts back: 是 to "1", 否 to "0", and mslx to "1" or empty.
            Assert.Equal(new[] { "1 1 1", "0 0 " }, GoodsInfoGridUtil.SetCheckData(rows[0].Table).Select(g => $"{g.IsDiscount} {g.TaxSign} {g.Mslx}"));
        }

        [Fact]
        public void UdpMessageUtil_JoinsTheThreeCommands()
        {
            // The goods name is trimmed. Each text is "znfm", the command and a gbk-declared XML
            // root joined by "@@@", the layout the invoicing stub splits.
            var getGoods = UdpMessageUtil.JoinGoodsListXml(2, 100, " 大米 ");
            var getRates = UdpMessageUtil.JoinTaxRateAndDiscountXml("1010101");
            var update = UdpMessageUtil.JoinUpdateGoodsXml(new Dictionary<string, string> { ["id"] = "7", ["taxcode"] = "1010101" });

            Assert.Equal("znfm@@@GetGoods@@@<?xml version=\"1.0\" encoding=\"gbk\"?><root><page>2</page><pagesize>100</pagesize><goodsname>大米</goodsname></root>", getGoods);
            Assert.Equal("znfm@@@getTaxRateAndDiscount@@@<?xml version=\"1.0\" encoding=\"gbk\"?><root><taxnum>1010101</taxnum></root>", getRates);
            Assert.Equal("znfm@@@updategoods@@@<?xml version=\"1.0\" encoding=\"gbk\"?><root><id>7</id><taxcode>1010101</taxcode></root>", update);
        }

        [Fact]
        public void GetDataFromMessage_ReadsAReplyAndGivesNothingForABadOne()
        {
            var reply = UdpMessageUtil.GetDataFromMessage("<root><row><RESULT>FALSE</RESULT><failcode>2</failcode><failinfo>商品不存在</failinfo></row></root>");
            // A malformed reply yields an empty DataSet instead of an exception.
            var bad = UdpMessageUtil.GetDataFromMessage("<root><row>");

            Assert.Equal("商品不存在", reply.Tables["row"].Rows[0]["failinfo"]);
            Assert.Empty(bad.Tables);
        }

        [Fact]
        public void CheckCodingResult_StoresOnlyAMismatchWithAKnownRateAndSetsItsPolicy()
        {
            SqliteUtil.InitDb();
            var table = new DataTable();
            table.Columns.Add("SPBM");
            table.Columns.Add("ZZSSL");
            // Code 1090101 allows 13% or 9%, and 6010000 allows only 0%.
            table.Rows.Add("1090101", "13%、9%");
            table.Rows.Add("6010000", "0%");
            TaxListInstance.Instance.TaxCodeList = table;
            var window = new FrmGoodsList();
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // queueId is static and checkList an instance field, both private, so reflection sets
            // them. Results find their goods by the name "商品"+id.
            typeof(FrmGoodsList).GetField("queueId", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Queue);
            typeof(FrmGoodsList).GetField("checkList", flags).SetValue(window, new List<GoodsInfo>
            {
                Goods("1", "1090101"), Goods("2", ""), Goods("3", ""),
                new GoodsInfo { GoodsId = "4", GoodsName = "商品4", TaxCode = "", IsDiscount = "1", DiscountType = "简易征收", Mslx = "1" }
            });
            Action<string, string> check = (id, code) => typeof(FrmGoodsList).GetMethod("CheckCodingResult", flags).Invoke(window, new object[]
            {
                new SmartCodingResult { Name = "商品" + id, Recommendations = new List<TaxCodingInfo> { new TaxCodingInfo { Code = code }, new TaxCodingInfo { Code = "1090101" } } }
            });
            try
            {
                // Goods 1 already has 1090101, which is also among its recommendations. Goods 2 is
                // offered 9999999, absent from the rate list. Neither may produce a row.
                check("1", "6010000");
                check("2", "9999999");
                check("3", "6010000");
                check("4", "1090101");

                var rows = Query("select Id, NewTaxCode, NewTaxRate, NewIsDiscount, NewDiscountType, Newmslx from T_CodingInfo order by Id").Rows;
                // Goods 3 gets 6010000 at rate "0" from 0%, with discount "1", type 不征税 and mslx
                // "2". Goods 4 gets 1090101 at its first rate, 0.13, and keeps its own discount
                // type and mslx.
                Assert.Equal(new object[] { "3", "6010000", "0", "1", "不征税", "2" }, rows[0].ItemArray);
                Assert.Equal(new object[] { "4", "1090101", "0.13", "1", "简易征收", "1" }, rows[1].ItemArray);
                Assert.Equal(2, rows.Count);
            }
            finally
            {
                // Empties the shared singleton so later tests don't see this list.
                TaxListInstance.Instance.TaxCodeList = new DataTable();
            }
        }

        [Fact]
        public void TaxListInstance_SplitsTheRatesOfACode()
        {
            var table = new DataTable();
            table.Columns.Add("SPBM");
            table.Columns.Add("ZZSSL");
            // Rates are split on both "、" and ",", and GetTaxRate gives the first one.
            table.Rows.Add("1010101", "9%、13%");
            table.Rows.Add("1010102", "3%,5%");
            // A code containing a quote must still be found.
            table.Rows.Add("it's", "6%");
            TaxListInstance.Instance.TaxCodeList = table;
            try
            {
                Assert.Equal("9%", TaxListInstance.Instance.GetTaxRate("1010101"));
                Assert.Equal(new[] { "3%", "5%" }, TaxListInstance.Instance.GetDefaultTaxRate("1010102"));
                Assert.Equal("6%", TaxListInstance.Instance.GetTaxRate("it's"));
                // An unknown code gives "", and a null code gives an empty array.
                Assert.Equal("", TaxListInstance.Instance.GetTaxRate("9999"));
                Assert.Empty(TaxListInstance.Instance.GetDefaultTaxRate(null));
            }
            finally
            {
                TaxListInstance.Instance.TaxCodeList = new DataTable();
            }
        }
    }
}
