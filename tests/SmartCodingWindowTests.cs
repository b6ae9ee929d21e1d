using GALDALIA.Host;
using GALDALIA.Plugin.Entity.ConfigModel;
using GALDALIA.SmartCoding.Plugin;
using GALDALIA.SmartCoding.Plugin.Common;
using GALDALIA.SmartCoding.Plugin.UserControls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GALDALIA.Tests
{
    /// <summary>
    /// The goods window as the host opens it, with the invoicing software's stand-in on loopback: goods 1-4 are
    /// coded right, wrong, not at all, and not at all with a code starting with 6 to come; 5-101 match no code;
    /// 102 (on page 2) is not coded.
    /// </summary>
    public class SmartCodingWindowTests : TestEnvironment
    {
        private const string Paper = "1080101010000000000", Tissue = "1080102010000000000", Pen = "1090101010000000000", Card = "6010000000000000000";
        private readonly PluginHost host;
        private readonly InvoicingSoftware invoicing;
        private readonly FrmGoodsList window;
        private readonly int localPort = FreePort();

        public SmartCodingWindowTests()
        {
            var invoicePort = FreePort();
            WriteJson("Configs/MadeInvoice/MadeInvoiceConfig.json", new MadeInvoiceConfig { RemoteIP = "127.0.0.1", InvoiceUdpPort = invoicePort.ToString(), LocalUdpPort = localPort.ToString() });
            WriteJson("Configs/SmartCoding/SmartCodingConfig.json", new SmartCodingConfig { OssUrl = Path.Combine(DataPath, "oss"), BucketName = "taxcode", Key = "spbm.xml" });
            Directory.CreateDirectory(Path.Combine(DataPath, "oss", "taxcode"));
            File.WriteAllText(Path.Combine(DataPath, "oss", "taxcode", "spbm.xml"), "<SPBMXX>" +
                Code("1000000000000000000", "货物", "", "", "") + Code(Paper, "复印纸", "13%", "包括A4、A3复印纸", "1000000000000000000") +
                Code(Tissue, "纸巾", "13%", "包括抽纸、卷纸", "1000000000000000000") + Code(Pen, "笔", "13%", "包括签字笔、圆珠笔", "1000000000000000000") +
                Code(Card, "预付卡销售和充值", "0%", "包括购物卡的销售和充值", "") + "</SPBMXX>");
            var goods = new List<Dictionary<string, string>> { Goods("1", "A4复印纸", Paper), Goods("2", "签字笔", Paper), Goods("3", "抽纸", ""), Goods("4", "购物卡充值", "") };
            goods.AddRange(Enumerable.Range(5, 97).Select(i => Goods(i.ToString(), "礼盒" + i, "")));
            goods.Add(Goods("102", "卷纸", ""));
            WriteJson("Invoicing/goods.json", goods);
            WriteJson("Invoicing/policies.json", new Dictionary<string, string> { ["简易征收"] = "5%、3%", ["按5%简易征收"] = "5%_按5%简易征收" });
            invoicing = new InvoicingSoftware(Path.Combine(DataPath, "Invoicing"), invoicePort, localPort);
            host = new PluginHost(DataPath) { DiskNo = "DISK1", TaxNo = "TAX1" };
            // a new process: the tax-code table is loaded again
            TaxListInstance.Instance.TaxCodeList = new DataTable();
            window = new FrmGoodsList { Host = host };
        }

        private DataGridView Grid => Field<DataGridView>(window, "dgvGoodsList");

        private PagerControl Pager => Field<PagerControl>(window, "pager");

        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        private void WriteJson(string file, object value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(DataPath, file)));
            File.WriteAllText(Path.Combine(DataPath, file), JsonConvert.SerializeObject(value));
        }

        private static string Code(string code, string name, string rates, string description, string parent) =>
            $"<BMXX><SPBM>{code}</SPBM><SPMC>{name}</SPMC><ZZSSL>{rates}</ZZSSL><SM>{description}</SM><KYZT>Y</KYZT><PID>{parent}</PID></BMXX>";

        private static Dictionary<string, string> Goods(string id, string name, string taxCode) => new Dictionary<string, string>
        {
            ["id"] = id, ["goodsname"] = name, ["taxcode"] = taxCode, ["taxrate"] = taxCode == "" ? "" : "0.13", ["isdiscount"] = "0", ["taxsign"] = "0"
        };

        private static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        private static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        private static void WaitFor(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Runs a click that reloads the list and waits for the reply.
        /// </summary>
        private void Reload(Action click)
        {
            var before = Grid.DataSource;
            click();
            WaitFor(() => Grid.DataSource != before);
        }

        private void Open()
        {
            window.Show();
            WaitFor(() => Grid.Rows.Count > 0);
        }

        private List<string> Names() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["goodsname"].Value.ToString()).ToList();

        /// <summary>
        /// Runs a check, closing the dialogs that end it; returns their texts.
        /// </summary>
        private List<string> Check(string button) => CloseDialogs(() => Call(window, button, null, EventArgs.Empty), f => !(f is FrmProgress));

        /// <summary>
        /// The messages of the message boxes among the dialogs (the text before the box's own labels).
        /// </summary>
        private static string[] Messages(List<string> dialogs) => dialogs.Select(d => d.Split(' ')[0]).ToArray();

        /// <summary>
        /// The rows the last check stored for the results window: goods id and recommended code.
        /// </summary>
        private string[] Stored()
        {
            host.SysSqlite.ConnectDatabase(Path.Combine(AppDataPath, "SmartCoding", "SmartCoding.db"));
            var queueId = typeof(FrmGoodsList).GetField("queueId", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return host.SysSqlite.GetDataset($"select Id, NewTaxCode from T_CodingInfo where QueueId = '{queueId}' order by Id").Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();
        }

        [Fact]
        public void Open_LoadsTheTaxCodeTableAndShowsPageOneOfTheGoodsUntilClosed()
        {
            Open();

            Assert.Equal(100, Grid.Rows.Count);
            Assert.Equal(new[] { "A4复印纸", "签字笔" }, Names().Take(2));
            Assert.Equal(2, Pager.PageCount);
            Assert.Equal(5, TaxListInstance.Instance.TaxCodeList.Rows.Count);
            Assert.Equal(host.HttpSmartCoding.GetTaxFileHash().ResultData, SqliteUtil.GetTaxListVersion());
            Call(window, "pboxClose_Click", null, EventArgs.Empty);
            // the window no longer listens: no socket is bound to its port
            Assert.DoesNotContain($":{localPort:X4} ", File.ReadAllText("/proc/net/udp"));
        }

        [Fact]
        public void SearchAndPaging_ChangeTheList()
        {
            Open();

            Reload(() => Call(Pager, "btnNext_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "礼盒101", "卷纸" }, Names());
            Assert.Equal("101", Grid.Rows[0].Cells["RowNum"].Value);

            Field<TextBox>(window, "txtKeyword").Text = "纸";
            Reload(() => Call(window, "btnSearch_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "A4复印纸", "抽纸", "卷纸" }, Names());
            Assert.Equal(1, Pager.CurrentPage);
        }

        [Fact]
        public void IgnoreLink_StoresTheFlagAndTheReloadShowsIt()
        {
            Open();
            var edit = Grid.Columns["edit"];
            Action clickIgnore = () => Call(window, "dgvGoodsList_CellMouseClick", null,
                new DataGridViewCellMouseEventArgs(edit.Index, 2, edit.Width - 2, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            clickIgnore();
            Reload(() => Call(window, "btnSearch_Click", null, EventArgs.Empty));

            Assert.Equal("1", Grid.Rows[2].Cells["IsIgnore"].Value);
            Assert.True(SqliteUtil.GetLoacalGoodsInfo(new List<string> { "3" }).Single().IsIgnore);
            clickIgnore();
            Assert.False(SqliteUtil.GetLoacalGoodsInfo(new List<string> { "3" }).Single().IsIgnore);
        }

        [Fact]
        public void CheckSelected_ShowsTheResultsWindowWithTheWrongCode()
        {
            Open();
            Grid.Rows[0].Cells["checkRow"].Value = true;
            Grid.Rows[1].Cells["checkRow"].Value = true;

            var dialogs = Check("btnChecked_Click");

            Assert.Equal(new[] { "2:" + Pen }, Stored());
            Assert.Contains("原有商品编码待优化", Assert.Single(dialogs));
        }

        [Fact]
        public void Check_NothingToCheckAndNothingAbnormalEachGiveTheirMessage()
        {
            Open();

            Assert.Equal(new[] { "没有发现需要检测税收和服务编码的商品。" }, Messages(Check("btnChecked_Click")));
            Grid.Rows[0].Cells["checkRow"].Value = true;
            Assert.Equal(new[] { "编码检测完成，没有发现异常编码信息！" }, Messages(Check("btnChecked_Click")));
        }

        [Fact]
        public void CheckPageAndAll_SkipIgnoredGoodsAndPageThroughEveryPage()
        {
            Open();
            SqliteUtil.SetLocalIgnoreInfo("3", "1");
            Reload(() => Call(window, "btnSearch_Click", null, EventArgs.Empty));

            Check("btnPageChecked_Click");
            Assert.Equal(new[] { "2:" + Pen, "4:" + Card }, Stored());

            Check("btnAllChecked_Click");
            Assert.Equal(new[] { "102:" + Tissue, "2:" + Pen, "4:" + Card }, Stored());
        }

        [Fact]
        public void Open_WithoutDiskNumberShowsItsMessageAndCloses()
        {
            host.DiskNo = null;

            var dialogs = CloseDialogs(() => window.Show());

            Assert.Equal(new[] { "获取盘信息失败，请重新启动开票软件。" }, Messages(dialogs));
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void RecevieUdpMessage_RoutesTheThreeReplies()
        {
            Open();
            var edit = new FrmEdit { Host = host };
            _ = edit.Handle;
            typeof(FrmGoodsList).GetField("frmEdit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, edit);
            var allCheck = typeof(FrmGoodsList).GetField("isAllCheck", BindingFlags.NonPublic | BindingFlags.Static);

            allCheck.SetValue(null, true);
            window.RecevieUdpMessage("znfm@@@GetGoods@@@<root><total><count>1</count></total><goods><id>9</id><goodstypename /><goodsname>卷纸</goodsname><taxcode /><taxtypename /><taxrate /><isdiscount /><discounttypeId /><discounttype /><taxsign /><price /><size /><unit /><mslx /><simplecode /></goods></root>");
            allCheck.SetValue(null, false);
            window.RecevieUdpMessage("znfm@@@getTaxRateAndDiscount@@@<root><row><ratekey>免税</ratekey><discountkey>免税</discountkey><discountvalue>0%_免税</discountvalue></row></root>");
            var saved = CloseDialogs(() => window.RecevieUdpMessage("znfm@@@updategoods@@@<root><row><RESULT>FALSE</RESULT><failcode>1001</failcode><failinfo>商品不存在</failinfo></row></root>"));

            Assert.Equal("卷纸", Field<List<GALDALIA.SmartCoding.Plugin.Model.GoodsInfo>>(window, "checkList").Single().GoodsName);
            Assert.Equal(100, Grid.Rows.Count);
            Assert.Equal(new object[] { "免税" }, Field<ComboBox>(edit, "cmbDiscoutType").Items.Cast<object>());
            Assert.Equal(new[] { "Code:1001，错误原因：商品不存在" }, Messages(saved));
            edit.Dispose();
        }

        public override void Dispose()
        {
            if (!window.IsDisposed)
                Call(window, "pboxClose_Click", null, EventArgs.Empty);
            invoicing.Dispose();
            host.Dispose();
            base.Dispose();
        }
    }
}
