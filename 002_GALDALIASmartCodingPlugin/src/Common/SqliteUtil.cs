/*
 * Keeps a local database file under the user's application data folder for the smart-coding
 * plugin, using three tables. T_CodingInfo holds one row per goods id and QueueId, pairing the
 * goods' current tax coding with a proposed new one. T_GoodsInfo holds per-goods ignore flags and
 * probabilities, scoped by DiskNo. T_version holds the tax-list version. DbPlugin and DiskNo must
 * be set, and InitDb must run, before any other method, because InitDb fills in the database path.
 * Every method reconnects with ConnectDatabase before each statement and builds SQL by
 * concatenating strings, passing each value through SqlText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GALDALIA.Plugin.Core;
using System.Data;
using GALDALIA.SmartCoding.Plugin.Model;
using GALDALIA.SmartCoding.Plugin.UserControls;
using System.IO;

namespace GALDALIA.SmartCoding.Plugin.Common
{
    public static class SqliteUtil
    {
        /// <summary>
        /// Empty until InitDb runs. InitDb first sets it to the folder and then to the full file
        /// path, which every later ConnectDatabase call uses.
        /// </summary>
        private static string dataBasePath = string.Empty;
        private static string dataBaseName = "SmartCoding.db";

        /// <summary>
        /// Database access object behind every query and statement here. InitDb uses it at once, so
        /// it must be assigned first.
        /// </summary>
        public static IDatabase DbPlugin { get; set; }

        /// <summary>
        /// Every read and write on T_GoodsInfo filters on or stores this value, so the same goods
        /// id can keep separate ignore and probability records for each DiskNo.
        /// </summary>
        public static string DiskNo { get; set; }

        #region private

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Neil becomes O''Neil. Convert.ToString turns null into an empty string, so rows
        /// inserted through here hold '' rather than NULL.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Adds the simplecode column to database files that lack it. InsertCodingHistory writes
        /// that column and would fail on an older file without this step.
        /// </summary>
        private static void AlterSimpleColumns()
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            string selectSql = "SELECT * FROM[T_CodingInfo] LIMIT 1";
            DataSet ds = DbPlugin.GetDataset(selectSql);
            // The one-row select is used only to read the column names of the result.
            if (ds.Tables[0].Columns.Contains("simplecode"))
            {
                return;
            }
            // Reconnects before each statement, as every method in this class does.
            DbPlugin.ConnectDatabase(dataBasePath);
            selectSql = "alter table T_CodingInfo add simplecode varchar(50);";
            DbPlugin.RunSql(selectSql);
        }

        /// <summary>
        /// Adds the diskno column the first time and stamps every existing goods row with the
        /// current DiskNo. Once the column exists the method returns early, so the stamping happens
        /// only once per file.
        /// </summary>
        private static void AlterDiskNoColumns()
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            string selectSql = "SELECT * FROM[T_GoodsInfo] LIMIT 1";
            DataSet ds = DbPlugin.GetDataset(selectSql);
            if (ds.Tables[0].Columns.Contains("diskno"))
            {
                return;
            }
            DbPlugin.ConnectDatabase(dataBasePath);
            selectSql = "alter table T_GoodsInfo add diskno varchar(100);";
            DbPlugin.RunSql(selectSql);

            DbPlugin.ConnectDatabase(dataBasePath);
            // Older rows get the DiskNo of the machine that runs the upgrade, which keeps them
            // visible to the diskno filters elsewhere.
            selectSql = "update T_GoodsInfo set diskno = '" + SqlText(DiskNo) + "'";
            DbPlugin.RunSql(selectSql);
        }

        private static void DeleteCodingHistory()
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            //清理历史数据
            string selectSql = "delete from T_CodingInfo";
            DbPlugin.RunSql(selectSql);
        }

        private static void CreateTable()
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            StringBuilder createSql = new StringBuilder();
            // T_GoodsInfo is created without diskno, so new files also get that column from
            // AlterDiskNoColumns during the same InitDb call.
            createSql.AppendLine("create table T_GoodsInfo ");
            createSql.AppendLine("(Id varchar(100), Prob varchar(20),IsIgnore varchar(2));");
            DbPlugin.RunSql(createSql.ToString());

            DbPlugin.ConnectDatabase(dataBasePath);
            createSql = new StringBuilder();
            createSql.AppendLine("create table T_version ");
            createSql.AppendLine("(version varchar(200));");
            DbPlugin.RunSql(createSql.ToString());

            DbPlugin.ConnectDatabase(dataBasePath);
            createSql = new StringBuilder();
            // Every column is varchar, so flags such as IsIgnore and IsOptimize are stored as the
            // text '0' or '1' and compared as text.
            createSql.AppendLine("create table T_CodingInfo ");
            createSql.AppendLine("(Id varchar(100),GoodsTypeName varchar(100),GoodsName varchar(100),");
            createSql.AppendLine("TaxCode varchar(50),TaxTypeName varchar(100),TaxRate varchar(10),IsDiscount varchar(2),");
            createSql.AppendLine("DiscountTypeId varchar(100),DiscountType varchar(100),TaxSign varchar(2),");
            createSql.AppendLine("Price varchar(20),Size varchar(20),Unit varchar(50),mslx varchar(10),Prob varchar(20),IsIgnore varchar(2),");
            createSql.AppendLine("NewTaxCode varchar(50),NewtTaxTypeName varchar(100),NewTaxRate varchar(10),NewProb varchar(20),NewIsDiscount varchar(2),");
            // NewtTaxTypeName is the spelling the insert in InsertCodingHistory also uses, so a
            // rename must change both.
            createSql.AppendLine("NewDiscountType varchar(100),Newmslx varchar(10),QueueId varchar(50),IsOptimize varchar(2),ErrorMessage varchar(200));");
            DbPlugin.RunSql(createSql.ToString());
        }

        #endregion

        public static void InitDb()
        {
            // The folder is created if it is missing, because creating the database file would
            // fail without it.
            dataBasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SmartCoding");
            DirectoryInfo di = new DirectoryInfo(dataBasePath);
            if (!di.Exists)
            {
                di.Create();
            }
            dataBasePath = Path.Combine(dataBasePath, dataBaseName);
            FileInfo file = new FileInfo(dataBasePath);
            // Tables are created only together with a new file. An existing file is assumed to
            // have them and only gets its columns upgraded.
            if (!file.Exists)
            {
                // 创建数据库
                DbPlugin.CreateDatabase(dataBasePath);
                // 创建表
                CreateTable();
            }
            // Column upgrades run on every start. AlterDiskNoColumns needs DiskNo already set so
            // that old rows get stamped with the right value.
            AlterSimpleColumns();
            AlterDiskNoColumns();
            // Clears all session rows on each initialization, so T_CodingInfo only ever holds rows
            // inserted since the last InitDb.
            DeleteCodingHistory();
        }

        /// <summary>
        /// 修改与云端符码优化分析的符码概率
        /// </summary>
        /// <param name="queueId"></param>
        /// <param name="goodsId"></param>
        /// <param name="prob"></param>
        public static void UpdateGoodsProb(string queueId, string goodsId, string prob)
        {
            // Removes the goods' session row, then upserts the probability into T_GoodsInfo. An
            // empty queueId removes that goods id from every queue.
            DbPlugin.ConnectDatabase(dataBasePath);
            string deleteSql = string.Empty;
            if (string.IsNullOrEmpty(queueId))
            {
                deleteSql = "delete from T_CodingInfo where Id = '" + SqlText(goodsId) + "'";
            }
            else
            {
                deleteSql = "delete from T_CodingInfo where QueueId = '" + SqlText(queueId) + "' and Id = '" + SqlText(goodsId) + "'";
            }
            DbPlugin.RunSql(deleteSql);
            
            DbPlugin.ConnectDatabase(dataBasePath);
            // The count decides between insert and update. For example, a count of "0" inserts a
            // new row with Id, Prob and DiskNo and leaves IsIgnore NULL. Any other count updates
            // Prob on the existing row for this DiskNo.
            string selectSql = "Select count(*) from T_GoodsInfo where Id='" + SqlText(goodsId) + "' and diskno = '" + SqlText(DiskNo) + "'";
            DataSet ds = DbPlugin.GetDataset(selectSql);
            DbPlugin.ConnectDatabase(dataBasePath);
            string sql;
            if (ds.Tables[0].Rows[0][0].ToString() == "0")
            {
                sql = "insert into T_GoodsInfo(Id,Prob,diskno) values ('" + SqlText(goodsId) + "','" + SqlText(prob) + "','" + SqlText(DiskNo) + "')";
            }
            else
            {
                sql = "update T_GoodsInfo set Prob= '" + SqlText(prob) + "' where Id='" + SqlText(goodsId)
                    + "' and diskno='" + SqlText(DiskNo) + "'";

            }
            DbPlugin.RunSql(sql);
        }

        /// <summary>
        /// 忽略未优化商品,或两个都忽略
        /// </summary>
        /// <param name="queueId"></param>
        /// <param name="isIgnore"></param>
        public static void IgnoreNotOptimizeGoods(string queueId, bool isIgnore)
        {
            // isIgnore true marks every queue row that is unoptimized (IsOptimize '0' or '') or
            // flagged IsIgnore '1'. isIgnore false marks only the flagged rows. In both cases the
            // unoptimized rows are removed from the queue at the end.
            string deleteSql;
            if (isIgnore)
            {
                //保存只忽略与本地无编码的商品信息,忽略与本地和云端的都忽略
                DbPlugin.ConnectDatabase(dataBasePath);
                // Inserts only goods that have no T_GoodsInfo row for this DiskNo, which avoids
                // duplicates. The update that follows then sets IsIgnore on rows that already
                // existed.
                string insertIgnoreSql = "insert into T_GoodsInfo(Id, IsIgnore,diskno) select T.Id,'1','" + SqlText(DiskNo) + "' from T_CodingInfo T where T.QueueId = '" + SqlText(queueId) + "' and (T.IsOptimize= '0' or T.IsOptimize='' or T.IsIgnore = '1' ) and not exists(select Id from T_GoodsInfo G where G.Id = T.Id and G.diskno='" + SqlText(DiskNo) + "')";
                DbPlugin.RunSql(insertIgnoreSql);

                DbPlugin.ConnectDatabase(dataBasePath);
                insertIgnoreSql = "update T_GoodsInfo set IsIgnore='1' where diskno='" + SqlText(DiskNo) + "' and Id in "
                    + "(select T.Id from T_CodingInfo T where T.QueueId = '" + SqlText(queueId) + "' and (T.IsOptimize= '0' or T.IsOptimize='' or T.IsIgnore = '1' ))";
                DbPlugin.RunSql(insertIgnoreSql);
            }
            else
            {
                // 忽略与本地编码的商品
                //保存只忽略与本地无编码的商品信息
                DbPlugin.ConnectDatabase(dataBasePath);
                string insertIgnoreSql = "insert into T_GoodsInfo(Id, IsIgnore,diskno) select T.Id,'1','" + SqlText(DiskNo) + "' from T_CodingInfo T where T.QueueId = '" + SqlText(queueId) + "' and T.IsIgnore = '1'  and not exists(select Id from T_GoodsInfo G where G.Id = T.Id and G.diskno='" + SqlText(DiskNo) + "')";
                DbPlugin.RunSql(insertIgnoreSql);

                DbPlugin.ConnectDatabase(dataBasePath);
                insertIgnoreSql = "update T_GoodsInfo set IsIgnore='1' where diskno='" + SqlText(DiskNo) + "' and Id in "
                    + "(select T.Id from T_CodingInfo T where T.QueueId = '" + SqlText(queueId) + "' and T.IsIgnore = '1' )";
                DbPlugin.RunSql(insertIgnoreSql);
            }
            DbPlugin.ConnectDatabase(dataBasePath);
            // Runs for both branches and removes only unoptimized rows. Rows with IsOptimize '1'
            // stay in the queue.
            deleteSql = "delete from T_CodingInfo where QueueId = '" + SqlText(queueId) + "' and (IsOptimize= '0' or IsOptimize='')";
            DbPlugin.RunSql(deleteSql);
        }

        /// <summary>
        /// 回传保存错误信息
        /// </summary>
        /// <param name="queueId"></param>
        /// <param name="goodsId"></param>
        /// <param name="errorMessage"></param>
        public static void UpdateSaveErrorMessage(string queueId, string goodsId, string errorMessage)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            // Only the row matching both goods id and QueueId gets the message. If no row matches,
            // nothing changes.
            string sql = "update T_CodingInfo set ErrorMessage='" + SqlText(errorMessage) + "' where id='" + SqlText(goodsId) + "' and QueueId = '" + SqlText(queueId) + "'";
            DbPlugin.RunSql(sql);
        }

        /// <summary>
        /// 保存本地商品忽略信息
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="isIgnore"></param>
        public static void SetLocalIgnoreInfo(string goodsId, string isIgnore)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            string selectSql = "select count(*) from T_GoodsInfo where diskno='" + SqlText(DiskNo) + "' and Id='" + SqlText(goodsId) + "'";
            DataSet ds = DbPlugin.GetDataset(selectSql);
            DbPlugin.ConnectDatabase(dataBasePath);
            string sql;
            //第一次编码,直接插入
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows[0][0].ToString() == "0")
            {
                sql = "insert into T_GoodsInfo(Id, IsIgnore,diskno) values('" + SqlText(goodsId) + "','" + SqlText(isIgnore) + "','" + SqlText(DiskNo) + "')";
            }
            //再次编码,找到已经存储的数据,直接更新
            else
            {
                sql = "update T_GoodsInfo set IsIgnore ='" + SqlText(isIgnore) + "' where Id ='" + SqlText(goodsId) + "' and diskno='" + SqlText(DiskNo) + "'";
            }

            DbPlugin.RunSql(sql);
        }

        /// <summary>
        /// 获取本地存储商品信息
        /// </summary>
        /// <param name="goodIds"></param>
        /// <returns></returns>
        public static List<GoodsInfo> GetLoacalGoodsInfo(List<string> goodIds)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            List<GoodsInfo> goodslist = new List<GoodsInfo>();
            // Each id is quoted and followed by a comma, and the trailing comma is trimmed. For
            // example, ids A and B give "Id in ('A','B')".
            string sql = "select * from T_GoodsInfo where diskno='" + SqlText(DiskNo) + "' and Id in (";
            goodIds.ForEach(b => sql += "'" + SqlText(b) + "',");
            sql = sql.Trim(',');
            sql += ")";
            DataSet ds = DbPlugin.GetDataset(sql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return goodslist;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                GoodsInfo goodsInfo = new GoodsInfo();
                goodsInfo.GoodsId = row["Id"].ToString();
                // IsIgnore is true only for the stored text "1". A NULL turns into an empty string
                // through ToString, so it reads as false, and a NULL Prob also reads as "".
                goodsInfo.IsIgnore = row["IsIgnore"].ToString() == "1";
                goodsInfo.Prob = row["Prob"].ToString();
                goodslist.Add(goodsInfo);
            }
            return goodslist;
        }

        public static void InsertCodingHistory(GoodsInfo goodsInfo, TaxCodingInfo taxCodingInfo, string queueId)
        {
            // Turns a percentage into a fraction string: "13%" becomes "13", then 0.13, then
            // "0.13". "0%" maps directly to "0.0", and an empty rate stays empty. Text that is not
            // a number once "%" is removed makes double.Parse throw before anything is inserted.
            string taxRate = string.Empty;
            if (!string.IsNullOrEmpty(taxCodingInfo.TaxRate))
            {
                if (taxCodingInfo.TaxRate == "0%")
                {
                    taxRate = "0.0";
                }
                else
                {
                    taxRate = (double.Parse(taxCodingInfo.TaxRate.Replace("%", string.Empty).Trim()) / 100).ToString();
                }
            }
            // A goods with no current tax code starts with IsOptimize "1". One that already has a
            // code starts at "0" until the UpdateAllIsOptimizeStatus or
            // UpdateIsOptimizeStatusByIds methods change it.
            string isOptimize = "0";
            if (string.IsNullOrEmpty(goodsInfo.TaxCode))
            {
                isOptimize = "1";
            }
            DbPlugin.ConnectDatabase(dataBasePath);
            // IsIgnore is always inserted as '0'. The current-coding columns come from goodsInfo
            // and the New* columns from taxCodingInfo, with the rate replaced by the converted
            // fraction. The column list and the value list must stay in the same order.
            string insertSql = "Insert into  T_CodingInfo(Id,GoodsTypeName,GoodsName,TaxCode,TaxTypeName,TaxRate,IsDiscount, DiscountTypeId,DiscountType,TaxSign,Price,Size,Unit,mslx,Prob,IsIgnore,NewTaxCode,NewtTaxTypeName,NewTaxRate,NewIsDiscount,NewDiscountType,Newmslx,NewProb,QueueId,IsOptimize,simplecode) values('"
                + SqlText(goodsInfo.GoodsId) + "', '"
                + SqlText(goodsInfo.GoodsTypeName) + "', '"
                + SqlText(goodsInfo.GoodsName) + "','"
                + SqlText(goodsInfo.TaxCode) + "', '"
                + SqlText(goodsInfo.TaxTypeName) + "', '"
                + SqlText(goodsInfo.TaxRate) + "', '"
                + SqlText(goodsInfo.IsDiscount) + "', '"
                + SqlText(goodsInfo.DiscountTypeId) + "', '"
                + SqlText(goodsInfo.DiscountType) + "',  '"
                + SqlText(goodsInfo.TaxSign) + "','"
                + SqlText(goodsInfo.Price) + "',  '"
                + SqlText(goodsInfo.Size) + "', '"
                + SqlText(goodsInfo.Unit) + "', '"
                + SqlText(goodsInfo.Mslx) + "', '"
                + SqlText(goodsInfo.Prob) + "','0', '"
                + SqlText(taxCodingInfo.Code) + "',  '"
                + SqlText(taxCodingInfo.ParentName) + "',  '"
                + SqlText(taxRate) + "',   '"
                + SqlText(taxCodingInfo.IsDiscount) + "', '"
                + SqlText(taxCodingInfo.DiscoutType) + "',  '"
                + SqlText(taxCodingInfo.Mslx) + "', '"
                + SqlText(taxCodingInfo.Prob) + "', '"
                + SqlText(queueId) + "','" + isOptimize + "','" + SqlText(goodsInfo.SimpleCode) + "')";

            DbPlugin.RunSql(insertSql);
        }

        public static DataTable GetCodingHistoryList(string queueId, PagerControl pager)
        {
            DataTable dt = new DataTable();
            DbPlugin.ConnectDatabase(dataBasePath);
            // Pages start at 1: the offset is (CurrentPage - 1) * PageSize. For example, page 3
            // with size 20 gives limit 20 offset 40.
            string selectSql = "select * from T_CodingInfo  where QueueId = '" + SqlText(queueId) + "' limit " + pager.PageSize + " offset " + ((pager.CurrentPage - 1) * pager.PageSize);
            DataSet ds = DbPlugin.GetDataset(selectSql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                // With no rows this returns a new DataTable that has no columns.
                return dt;
            }
            dt = ds.Tables[0];
            return dt;
        }

        public static int GetCodingHistoryCount(string queueId)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            string sql = "select count(*) from T_CodingInfo where  QueueId = '" + SqlText(queueId) + "'";
            DataSet ds = DbPlugin.GetDataset(sql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            // The count comes back as text and is converted to int.
            return Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
        }

        public static int GetNeedAndNewCount(string queueId, bool isNeed)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            // isNeed false counts queue rows with an empty current tax code. isNeed true counts
            // rows that already have one.
            string sql = "select count(*) from T_CodingInfo where taxCode='' and  QueueId = '" + SqlText(queueId) + "'";
            if (isNeed)
            {
                sql = "select count(*) from T_CodingInfo where taxCode<>'' and  QueueId = '" + SqlText(queueId) + "'";
            }
            DataSet ds = DbPlugin.GetDataset(sql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            return Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
        }

        public static int GetCodingSaveCount(string queueId, string isOptimize)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            // For any value other than "0", this counts rows that are ignored or whose IsOptimize
            // equals the argument. For example, "1" counts the ignored and optimized rows
            // together.
            string sql = "select count(*) from T_CodingInfo where QueueId = '" + SqlText(queueId) + "'  and (IsIgnore = '1' or IsOptimize='" + SqlText(isOptimize) + "')";
            if (isOptimize == "0")
            {
                // "0" instead counts rows that are neither ignored (IsIgnore '0' or NULL) nor
                // optimized (IsOptimize '0' or '').
                sql = "select count(*) from T_CodingInfo where QueueId = '" + SqlText(queueId) + "' and (IsIgnore='0' or IsIgnore is null ) and (IsOptimize='0' or IsOptimize='' )";
            }
            DataSet ds = DbPlugin.GetDataset(sql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            return Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
        }

        public static DataTable GetCodingOptimizedResult(string queueId, string isOptimize)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            string sql = "select * from T_CodingInfo where QueueId = '" + SqlText(queueId) + "' and IsOptimize='" + SqlText(isOptimize) + "'";
            // The argument is matched exactly only when it is "1". Any other value selects the
            // unoptimized rows, so "0" and "x" give the same result.
            if (isOptimize != "1")
            {
                sql = "select * from T_CodingInfo where QueueId = '" + SqlText(queueId) + "' and (IsOptimize='0' or IsOptimize='') ";
            }
            DataSet ds = DbPlugin.GetDataset(sql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return new DataTable();
            }
            return ds.Tables[0];
        }

        public static void UpdateAllIsOptimizeStatus(string queueId, string isOptimize)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            // Only rows that have a current tax code change. Rows inserted without one keep the
            // IsOptimize they got at insert.
            string sql = "update T_CodingInfo set IsOptimize='" + SqlText(isOptimize) + "' where taxcode<>'' and QueueId = '" + SqlText(queueId) + "'";
            DbPlugin.RunSql(sql);
        }

        public static void UpdateIsOptimizeStatusByIds(string queueId, List<string> goodsId, string isOptimize = "1")
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            // The id list is built the same way as in GetLoacalGoodsInfo. The flag defaults to "1"
            // when not given.
            string sql = "update T_CodingInfo set IsOptimize='" + SqlText(isOptimize) + "' where QueueId = '" + SqlText(queueId) + "' and Id in (";
            goodsId.ForEach(a => sql += "'" + SqlText(a) + "',");
            sql = sql.Trim(',');
            sql += ")";
            DbPlugin.RunSql(sql);
        }

        public static void UpdateCodingForIgnore(string queueId, string goodsId, string isIgnore)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            // Changes only the session row's flag. The ignore record kept across runs is in
            // T_GoodsInfo and is set by SetLocalIgnoreInfo.
            string sql = "update T_CodingInfo set IsIgnore ='" + SqlText(isIgnore) + "' where QueueId = '" + SqlText(queueId) + "' and Id='" + SqlText(goodsId) + "'";
            DbPlugin.RunSql(sql);
        }

        public static string GetTaxListVersion()
        {
            string version = string.Empty;
            DbPlugin.ConnectDatabase(dataBasePath);
            string sql = "select version from T_version";
            DataSet ds = DbPlugin.GetDataset(sql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return version;
            }
            // Reads the first row only. SaveTaxListVersion keeps the table at one row.
            version = ds.Tables[0].Rows[0][0].ToString();
            return version;
        }

        public static void SaveTaxListVersion(string version)
        {
            DbPlugin.ConnectDatabase(dataBasePath);
            // Delete then insert, so the table holds at most one version row after each save.
            string sql = "delete from   T_version";
            DbPlugin.RunSql(sql);

            DbPlugin.ConnectDatabase(dataBasePath);
            sql = "Insert into  T_version(version) values('" + SqlText(version) + "')";
            DbPlugin.RunSql(sql);
        }
    }
}
