/*
 * Drives the goods window end to end through reflection against a loopback invoicing endpoint. The
 * constructor writes the invoice and coding configs, a five-entry tax-code XML table, 102 goods
 * and a policies file under DataPath. It then starts the invoicing endpoint on one free UDP port,
 * with the window listening on another. Each test opens the window, calls private handlers with
 * Call and waits on grid, pager or file state, because replies come back over UDP. Results are
 * read back from the goods file, the SQLite rows of the latest check, the local goods info and the
 * feedback log. Dispose closes the window first if it is still open.
 */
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
using System.Windows.Forms;
using Xunit;

namespace GALDALIA.Tests
{
    /// <summary>
    /// The goods window as the host opens it, with the invoicing software's stand-in on loopback: goods 1-4 are
    /// coded right, wrong, not at all (and tax-inclusive), and not at all with a code starting with 6 to come;
    /// 5-101 match no code; 102 (on page 2) is not coded.
    /// </summary>
    public class SmartCodingWindowTests : TestEnvironment
    {
        /// <summary>
        /// Paper, Tissue and Pen are children of the root code written first in the table; Card has
        /// no parent and starts with 6, so selecting the table's first tree node lists only the
        /// three children.
        /// </summary>
        private const string Paper = "1080101010000000000", Tissue = "1080102010000000000", Pen = "1090101010000000000", Card = "6010000000000000000";
        private readonly PluginHost host;
        private readonly InvoicingSoftware invoicing;
        private readonly FrmGoodsList window;
        /// <summary>
        /// Initialised before the constructor body runs, so the same port goes into the invoice
        /// config and into the closing check on /proc/net/udp.
        /// </summary>
        private readonly int localPort = FreePort();

        public SmartCodingWindowTests()
        {
            // The port the invoicing endpoint listens on; localPort is where its replies to the
            // window go.
            var invoicePort = FreePort();
            // Written before the window is built, so the window reads these addresses when it
            // starts.
            WriteJson("Configs/MadeInvoice/MadeInvoiceConfig.json", new MadeInvoiceConfig { RemoteIP = "127.0.0.1", InvoiceUdpPort = invoicePort.ToString(), LocalUdpPort = localPort.ToString() });
            // OssUrl is a local directory; together with BucketName and Key it names the
            // oss/taxcode/spbm.xml file written next.
            WriteJson("Configs/SmartCoding/SmartCodingConfig.json", new SmartCodingConfig { OssUrl = Path.Combine(DataPath, "oss"), BucketName = "taxcode", Key = "spbm.xml" });
            Directory.CreateDirectory(Path.Combine(DataPath, "oss", "taxcode"));
            // Five BMXX entries in all (root plus four codes), which is the row count the first
            // test expects in the loaded tax-code table.
            File.WriteAllText(Path.Combine(DataPath, "oss", "taxcode", "spbm.xml"), "<SPBMXX>" +
                Code("1000000000000000000", "货物", "", "", "") + Code(Paper, "复印纸", "13%", "包括A4、A3复印纸", "1000000000000000000") +
                Code(Tissue, "纸巾", "13%", "包括抽纸、卷纸", "1000000000000000000") + Code(Pen, "笔", "13%", "包括签字笔、圆珠笔", "1000000000000000000") +
                Code(Card, "预付卡销售和充值", "0%", "包括购物卡的销售和充值", "") + "</SPBMXX>");
            // Goods 1 carries its right code; goods 2 is named as a pen but carries Paper, so a
            // check recommends Pen for it; goods 3 and 4 carry no code.
            var goods = new List<Dictionary<string, string>> { Goods("1", "A4复印纸", Paper), Goods("2", "签字笔", Paper), Goods("3", "抽纸", ""), Goods("4", "购物卡充值", "") };
            // Range(5, 97) yields ids 5 through 101, so with goods 102 there are 102 goods; a
            // 100-row page leaves 101 and 102 on page 2.
            goods.AddRange(Enumerable.Range(5, 97).Select(i => Goods(i.ToString(), "礼盒" + i, "")));
            goods.Add(Goods("102", "卷纸", ""));
            // Index 2 is goods 3; its tax sign of 1 is what the results window shows as the
            // inclusive marker in its second row.
            goods[2]["taxsign"] = "1";
            WriteJson("Invoicing/goods.json", goods);
            // One policy maps to a list of rates, the other to a single rate joined to its name by
            // an underscore; the edit tests rely on both shapes.
            WriteJson("Invoicing/policies.json", new Dictionary<string, string> { ["简易征收"] = "5%、3%", ["按5%简易征收"] = "5%_按5%简易征收" });
            // Takes the directory the endpoint reads goods and policies from, the port it listens
            // on and the port it replies to.
            invoicing = new InvoicingSoftware(Path.Combine(DataPath, "Invoicing"), invoicePort, localPort);
            host = new PluginHost(DataPath) { DiskNo = "DISK1", TaxNo = "TAX1" };
            // a new process: the tax-code table is loaded again
            TaxListInstance.Instance.TaxCodeList = new DataTable();
            // Only constructed here; loading starts when Open shows it.
            window = new FrmGoodsList { Host = host };
        }

        /// <summary>
        /// Read through reflection on each access, so it always reflects the window's current grid
        /// instance.
        /// </summary>
        private DataGridView Grid => Field<DataGridView>(window, "dgvGoodsList");

        private PagerControl Pager => Field<PagerControl>(window, "pager");

        /// <summary>
        /// Binding to port 0 lets the system pick a free loopback port; the probe is disposed
        /// before the method returns, so the port is unbound again when the caller uses it.
        /// </summary>
        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        private void WriteJson(string file, object value)
        {
            // Creates nested folders such as Configs/MadeInvoice before writing, since
            // WriteAllText does not create them.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(DataPath, file)));
            File.WriteAllText(Path.Combine(DataPath, file), JsonConvert.SerializeObject(value));
        }

        /// <summary>
        /// Builds one BMXX element with the available flag always Y; an empty parent marks a
        /// top-level code.
        /// </summary>
        private static string Code(string code, string name, string rates, string description, string parent) =>
            $"<BMXX><SPBM>{code}</SPBM><SPMC>{name}</SPMC><ZZSSL>{rates}</ZZSSL><SM>{description}</SM><KYZT>Y</KYZT><PID>{parent}</PID></BMXX>";

        /// <summary>
        /// A tax rate of 0.13 is set only when a code is given; the simple code SP plus id is what
        /// a later save is expected to keep, e.g. SP3 for goods 3.
        /// </summary>
        private static Dictionary<string, string> Goods(string id, string name, string taxCode) => new Dictionary<string, string>
        {
            ["id"] = id, ["goodsname"] = name, ["taxcode"] = taxCode, ["taxrate"] = taxCode == "" ? "" : "0.13", ["isdiscount"] = "0", ["taxsign"] = "0", ["simplecode"] = "SP" + id
        };

        /// <summary>
        /// Looks only at private instance fields declared on the runtime type; an unknown name
        /// makes GetField return null and the GetValue call throw.
        /// </summary>
        private static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        /// <summary>
        /// Handlers are invoked with a null sender; exceptions they raise arrive wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        private string GoodsFile => Path.Combine(DataPath, "Invoicing", "goods.json");

        private string FeedBackLog => Path.Combine(AppDataPath, "BWBC", "SmartCoding", "FeedBack.log");

        /// <summary>
        /// Rereads the goods file on every call, so it sees what the endpoint last wrote; Single
        /// throws if the id is missing or repeated.
        /// </summary>
        private Dictionary<string, string> SavedGoods(string id) =>
            JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(GoodsFile)).Single(g => g["id"] == id);

        private string[] Saved(string id, params string[] fields) => fields.Select(f => SavedGoods(id)[f]).ToArray();

        /// <summary>
        /// Read-modify-write of the file the endpoint serves, used to remove and restore goods
        /// while a window is open.
        /// </summary>
        private void ChangeGoods(Action<List<Dictionary<string, string>>> change)
        {
            var goods = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(GoodsFile));
            change(goods);
            File.WriteAllText(GoodsFile, JsonConvert.SerializeObject(goods));
        }

        /// <summary>
        /// Clicks a row's operations cell at x of its width: optimize, edit and ignore in the results window, edit and
        /// ignore in the goods list.
        /// </summary>
        private static void ClickStrip(Form form, string column, int row, Func<int, int> x)
        {
            // Both the results window and the goods list name their grid dgvGoodsList, so one
            // lookup serves both.
            var cell = Field<DataGridView>(form, "dgvGoodsList").Columns[column];
            // The x offset picks the part of the strip: 2 hits the left action, width - 2 the
            // right-hand ignore action; y is fixed at 5.
            Call(form, "dgvGoodsList_CellMouseClick", null, new DataGridViewCellMouseEventArgs(cell.Index, row, x(cell.Width), 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        /// <summary>
        /// Checks page 1 and runs step in the results window (goods 2 to optimize, 3 and 4 newly coded); returns whether
        /// step left it open.
        /// </summary>
        private bool InResults(Action<FrmCodingList> step)
        {
            Open();
            // Checking the current page is what opens the results window, which InDialog hands to
            // step.
            return InDialog(() => Call(window, "btnPageChecked_Click", null, EventArgs.Empty), step);
        }

        /// <summary>
        /// Opens the edit dialog of a goods row and runs step once the policies have come.
        /// </summary>
        private bool InEdit(Action open, Action<FrmEdit> step) => InDialog<FrmEdit>(open, edit =>
        {
            // Two items means the policies reply, with its two keys, has been bound; before that
            // the rate lists are incomplete.
            WaitFor(() => Field<ComboBox>(edit, "cmbDiscoutType").Items.Count == 2);
            step(edit);
        });

        /// <summary>
        /// Runs the action, closing the message boxes it shows (and waiting for <paramref name="wait"/> of them).
        /// </summary>
        private static List<string> MessageBoxes(Action action, int wait = 0) => CloseDialogs(action, f => f is FrmMessage, wait);

        /// <summary>
        /// Waits for the one message box a save produces, whether it reports success or a refused
        /// rate.
        /// </summary>
        private static List<string> Save(FrmEdit edit) => MessageBoxes(() => Call(edit, "btnSave_Click", null, EventArgs.Empty), 1);

        private static string[] Rates(FrmEdit edit) => Field<ComboBox>(edit, "cmbTaxRate").Items.Cast<string>().ToArray();

        /// <summary>
        /// Returns each row's cell value as text; a null cell value throws in ToString.
        /// </summary>
        private static string[] Column(Form form, string grid, string column) =>
            Field<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();

        /// <summary>
        /// Runs a click that reloads the list and waits for the reply.
        /// </summary>
        private void Reload(Action click)
        {
            // A reload binds a new data source, so a change of reference marks that the reply has
            // been applied.
            var before = Grid.DataSource;
            click();
            WaitFor(() => Grid.DataSource != before);
        }

        private void Open()
        {
            window.Show();
            // Under Mono the first reply may be bound on the receiving thread while Show still runs (Invoke runs
            // inline until the form's thread is set); the pager is bound last.
            WaitFor(() => Pager.PageCount > 0);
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
        /// The rows the last check stored for the results window: goods id and a column (the recommended code).
        /// </summary>
        private string[] Stored(string column = "NewTaxCode")
        {
            // Reconnects on every call so the query always targets the plugin's own database file.
            host.SysSqlite.ConnectDatabase(Path.Combine(AppDataPath, "SmartCoding", "SmartCoding.db"));
            // queueId is static and belongs to the latest check, so only that check's rows are
            // returned.
            var queueId = typeof(FrmGoodsList).GetField("queueId", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Rows come back as Id:value; the all-pages check expects 102 ahead of 2, so Id orders
            // as text here.
            return host.SysSqlite.GetDataset($"select Id, {column} from T_CodingInfo where QueueId = '{queueId}' order by Id").Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();
        }

        [Fact]
        public void Open_LoadsTheTaxCodeTableAndShowsPageOneOfTheGoodsUntilClosed()
        {
            Open();

            // Page 1 of 102 goods holds 100 rows.
            Assert.Equal(100, Grid.Rows.Count);
            Assert.Equal(new[] { "A4复印纸", "签字笔" }, Names().Take(2));
            Assert.Equal(2, Pager.PageCount);
            Assert.Equal(5, TaxListInstance.Instance.TaxCodeList.Rows.Count);
            // The stored table version must equal the hash the coding service reports, showing the
            // table was fetched and recorded.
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
            // Page 2 holds goods 101 and 102, and row numbers continue from the first page.
            Assert.Equal(new[] { "礼盒101", "卷纸" }, Names());
            Assert.Equal("101", Grid.Rows[0].Cells["RowNum"].Value);

            // The keyword matches three names spread across both pages, and a search returns the
            // pager to page 1.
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
            // Row 2 is goods 3; clicking near the right edge of the edit column hits ignore.
            Action clickIgnore = () => Call(window, "dgvGoodsList_CellMouseClick", null,
                new DataGridViewCellMouseEventArgs(edit.Index, 2, edit.Width - 2, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            clickIgnore();
            Reload(() => Call(window, "btnSearch_Click", null, EventArgs.Empty));

            Assert.Equal("1", Grid.Rows[2].Cells["IsIgnore"].Value);
            Assert.True(SqliteUtil.GetLoacalGoodsInfo(new List<string> { "3" }).Single().IsIgnore);
            // A second click clears the flag again, checked directly in the local store without a
            // reload.
            clickIgnore();
            Assert.False(SqliteUtil.GetLoacalGoodsInfo(new List<string> { "3" }).Single().IsIgnore);
        }

        [Fact]
        public void CheckSelected_ShowsTheResultsWindowWithTheWrongCode()
        {
            Open();
            // Goods 1 is coded right and goods 2 wrong, so only goods 2 is stored, with Pen
            // recommended.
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

            // With nothing ticked the check reports nothing to check; with only the correctly
            // coded goods 1 ticked, it reports no anomalies.
            Assert.Equal(new[] { "没有发现需要检测税收和服务编码的商品。" }, Messages(Check("btnChecked_Click")));
            Grid.Rows[0].Cells["checkRow"].Value = true;
            Assert.Equal(new[] { "编码检测完成，没有发现异常编码信息！" }, Messages(Check("btnChecked_Click")));
        }

        [Fact]
        public void CheckPageAndAll_SkipIgnoredGoodsAndPageThroughEveryPage()
        {
            Open();
            // Ignoring goods 3 directly in the local store, then reloading, puts the flag in the
            // grid before the page check reads it.
            SqliteUtil.SetLocalIgnoreInfo("3", "1");
            Reload(() => Call(window, "btnSearch_Click", null, EventArgs.Empty));

            Check("btnPageChecked_Click");
            // Goods 3 is skipped as ignored, goods 1 is already right and goods 5-101 match no
            // code, leaving 2 and 4.
            Assert.Equal(new[] { "2:" + Pen, "4:" + Card }, Stored());

            Check("btnAllChecked_Click");
            // The all-pages check adds goods 102 from page 2; a new queue id means the page
            // check's rows are not returned again.
            Assert.Equal(new[] { "102:" + Tissue, "2:" + Pen, "4:" + Card }, Stored());
        }

        [Fact]
        public void Open_WithoutDiskNumberShowsItsMessageAndCloses()
        {
            // With no disk number the window is expected to report the failure and dispose itself.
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
            // Reading Handle creates the edit form's window handle without showing it.
            _ = edit.Handle;
            // Injecting the edit form gives the rate and discount reply a target.
            typeof(FrmGoodsList).GetField("frmEdit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, edit);
            var allCheck = typeof(FrmGoodsList).GetField("isAllCheck", BindingFlags.NonPublic | BindingFlags.Static);

            // With the static all-check flag set, a goods reply is gathered into checkList instead
            // of rebinding the grid, which keeps its 100 rows.
            allCheck.SetValue(null, true);
            window.RecevieUdpMessage("znfm@@@GetGoods@@@<root><total><count>1</count></total><goods><id>9</id><goodstypename /><goodsname>卷纸</goodsname><taxcode /><taxtypename /><taxrate /><isdiscount /><discounttypeId /><discounttype /><taxsign /><price /><size /><unit /><mslx /><simplecode /></goods></root>");
            // Reset because the flag is static and would otherwise carry over to later tests.
            allCheck.SetValue(null, false);
            window.RecevieUdpMessage("znfm@@@getTaxRateAndDiscount@@@<root><row><ratekey>免税</ratekey><discountkey>免税</discountkey><discountvalue>0%_免税</discountvalue></row></root>");
            // A refused update is expected to produce a message box built from its fail code and
            // fail info.
            var saved = CloseDialogs(() => window.RecevieUdpMessage("znfm@@@updategoods@@@<root><row><RESULT>FALSE</RESULT><failcode>1001</failcode><failinfo>商品不存在</failinfo></row></root>"));

            Assert.Equal("卷纸", Field<List<GALDALIA.SmartCoding.Plugin.Model.GoodsInfo>>(window, "checkList").Single().GoodsName);
            Assert.Equal(100, Grid.Rows.Count);
            Assert.Equal(new object[] { "免税" }, Field<ComboBox>(edit, "cmbDiscoutType").Items.Cast<object>());
            Assert.Equal(new[] { "Code:1001，错误原因：商品不存在" }, Messages(saved));
            edit.Dispose();
        }

        [Fact]
        public void ResultsWindow_CountsAndOptimizesRestoresOrIgnoresOneRow()
        {
            var leftOpen = InResults(results =>
            {
                Func<string> code = () => Column(results, "dgvGoodsList", "taxcode")[0];
                // One row needs optimizing (goods 2) and two are newly coded (goods 3 and 4).
                Assert.Equal(new[] { "1条", "2条" }, new[] { "lblNeedCount", "lblNewCount" }.Select(l => Field<Label>(results, l).Text));
                Assert.Equal(new[] { "2", "3", "4" }, Column(results, "dgvGoodsList", "id"));
                Assert.Equal("是", Column(results, "dgvGoodsList", "taxsign")[1]);

                // The left part optimizes row 0, swapping in Pen; goods 3 and 4 already read 1, so
                // only goods 2 changes in the stored flags.
                ClickStrip(results, "Ignore", 0, width => 2);
                Assert.Equal(Pen, code());
                Assert.Equal(new[] { "2:1", "3:1", "4:1" }, Stored("IsOptimize"));
                // A second click on the same spot restores the original Paper code.
                ClickStrip(results, "Ignore", 0, width => 2);
                Assert.Equal(Paper, code());
                // The right part ignores row 0, and only goods 2 is flagged in the stored rows.
                ClickStrip(results, "Ignore", 0, width => width - 2);
                Assert.Equal("1", Column(results, "dgvGoodsList", "IsIgnore")[0]);
                Assert.Equal(new[] { "2:1", "3:0", "4:0" }, Stored("IsIgnore"));
                Call(results, "pboxClose_Click", null, EventArgs.Empty);
            });

            Assert.False(leftOpen);
        }

        [Fact]
        public void ResultsWindow_BatchesMarkTheSelectedThePageOrAllCodedRowsAndCancelRestoresThem()
        {
            InResults(results =>
            {
                Action<string> click = button => Call(results, button, null, EventArgs.Empty);
                var pager = Field<PagerControl>(results, "pager");
                // Optimizing the selection with nothing ticked only shows a prompt.
                Assert.Equal(new[] { "请选择需要优化的商品编码！" }, Messages(MessageBoxes(() => click("btnCheckedOptimize_Click"))));

                Field<DataGridView>(results, "dgvGoodsList").Rows[0].Cells["checkRow"].Value = true;
                click("btnCheckedOptimize_Click");
                Assert.Equal(new[] { "2:1", "3:1", "4:1" }, Stored("IsOptimize"));
                // Cancelling clears goods 2 alone; the newly coded goods 3 and 4 stay marked.
                click("btnCancelOptimize_Click");
                Assert.Equal(new[] { "2:0", "3:1", "4:1" }, Stored("IsOptimize"));
                click("btnAllOptimize_Click");
                Assert.Equal(new[] { "2:1", "3:1", "4:1" }, Stored("IsOptimize"));
                click("btnCancelOptimize_Click");

                // With two rows per page, page 2 holds only row 3 (goods 4), so optimizing that
                // page leaves goods 2 unmarked until page 1 is optimized.
                pager.PageSize = 2;
                Call(pager, "btnNext_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "3" }, Column(results, "dgvGoodsList", "RowNum"));
                click("btnPageOptimize_Click");
                Assert.Equal(new[] { "2:0", "3:1", "4:1" }, Stored("IsOptimize"));
                Call(pager, "btnPrevious_Click", null, EventArgs.Empty);
                click("btnPageOptimize_Click");
                Assert.Equal(new[] { "2:1", "3:1", "4:1" }, Stored("IsOptimize"));
            });
        }

        [Fact]
        public void Save_ConfirmsTheUnhandledRowsThenUpdatesEachOptimizedGoodsAndCloses()
        {
            string confirmation = null;
            // The save opens a confirmation dialog before anything is sent.
            var leftOpen = InResults(results => InDialog<FrmSaveCodingInfo>(() => Call(results, "btnSave_Click", null, EventArgs.Empty), save =>
            {
                confirmation = Field<Label>(save, "lblMessage").Text;
                // Ticking ignore before confirming makes the unhandled goods 2 stored as ignored.
                Field<CheckBox>(save, "chkIgnore").Checked = true;
                Call(save, "btnOk_Click", null, EventArgs.Empty);
            }));

            Assert.False(leftOpen);
            // One row is unhandled: goods 2 was never optimized.
            Assert.Equal("还有1条异常数据未处理，您确定继续保存吗？", confirmation);
            // Goods 2 keeps Paper because it was not optimized; goods 3 and 4 take their
            // recommendations.
            Assert.Equal(new[] { Paper, Tissue, Card }, new[] { "2", "3", "4" }.Select(id => SavedGoods(id)["taxcode"]));
            Assert.Equal(new[] { "0.13", "0", "1", "", "SP3" }, Saved("3", "taxrate", "isdiscount", "taxsign", "mslx", "simplecode"));
            // Card's 0% rate makes goods 4 save with rate 0, a discount and the non-taxed discount
            // type.
            Assert.Equal(new[] { "0", "1", "0", "不征税", "2" }, Saved("4", "taxrate", "isdiscount", "taxsign", "discounttype", "mslx"));
            // Goods 2 has no probability and is ignored; goods 3 and 4 keep the probabilities of
            // their recommendations.
            Assert.Equal(new[] { "2::True", "3:100%:False", "4:60%:False" },
                SqliteUtil.GetLoacalGoodsInfo(new List<string> { "2", "3", "4" }).OrderBy(g => g.GoodsId).Select(g => $"{g.GoodsId}:{g.Prob}:{g.IsIgnore}"));
            // Feedback is written asynchronously, one line for the rejected recommendation and one
            // for the two accepted.
            WaitFor(() => File.Exists(FeedBackLog) && File.ReadAllLines(FeedBackLog).Length == 2);
            Assert.Contains($"{{\"CommodityNames\":[\"签字笔\"],\"CommodityCodes\":[\"{Paper}\"],\"Accepted\":[false]}}", File.ReadAllLines(FeedBackLog));
            Assert.Contains($"{{\"CommodityNames\":[\"抽纸\",\"购物卡充值\"],\"CommodityCodes\":[\"{Tissue}\",\"{Card}\"],\"Accepted\":[true,true]}}", File.ReadAllLines(FeedBackLog));
            // The goods list refreshes after the save, so row 2 (goods 3) shows Tissue.
            WaitFor(() => Column(window, "dgvGoodsList", "taxcode")[2] == Tissue);
        }

        [Fact]
        public void Save_KeepsRefusedRowsWithTheirMessageAndAnEditThereClosesTheWindow()
        {
            List<string> saved = null;
            var leftOpen = InResults(results =>
            {
                // Kept so goods 3 can be restored after the endpoint has refused its update.
                var original = SavedGoods("3");
                ChangeGoods(goods => goods.RemoveAll(g => g["id"] == "3"));
                Call(results, "btnAllOptimize_Click", null, EventArgs.Empty);
                Call(results, "btnSave_Click", null, EventArgs.Empty);

                // Only the refused row stays, with its error message suffixed by the goods id.
                Assert.Equal(new[] { "3" }, Column(results, "dgvGoodsList", "id"));
                Assert.Equal(new[] { "Code:1001，错误原因：商品不存在：3" }, Column(results, "dgvGoodsList", "errormessage"));
                Assert.Equal("保存完成，共有1条数据存在异常。", Field<Label>(results, "lblMessage").Text);
                // Goods 2 was optimized by the all-rows batch, so it is saved with Pen.
                Assert.Equal(Pen, SavedGoods("2")["taxcode"]);
                // Restoring goods 3 lets the later edit save succeed.
                ChangeGoods(goods => goods.Add(original));
                var edit = Field<DataGridView>(results, "dgvGoodsList").Columns["edit"].Index;
                // Saving an edit opened from the results window is expected to close that window
                // too.
                InEdit(() => Call(results, "dgvGoodsList_CellClick", null, new DataGridViewCellEventArgs(edit, 0)), dialog => saved = Save(dialog));
            });

            Assert.False(leftOpen);
            Assert.Equal(new[] { "保存成功！修改结果请在“商品编码维护”页查看。" }, Messages(saved));
            Assert.Equal(Tissue, SavedGoods("3")["taxcode"]);
        }

        [Fact]
        public void Edit_FromTheGoodsListAsksForARateThenSavesOverUdpAndTheListShowsIt()
        {
            Open();
            List<string> empty = null, saved = null;

            // Row 2 is goods 3, which has no code and so no rate, so the first save is refused.
            var leftOpen = InEdit(() => ClickStrip(window, "edit", 2, width => 2), edit =>
            {
                empty = MessageBoxes(() => Call(edit, "btnSave_Click", null, EventArgs.Empty));
                Field<ComboBox>(edit, "cmbTaxRate").SelectedItem = "3%";
                Field<TextBox>(edit, "txtPrice").Text = "9.9";
                saved = Save(edit);
            });

            Assert.False(leftOpen);
            Assert.Equal(new[] { "税率不能为空！" }, Messages(empty));
            Assert.Equal(new[] { "保存成功！修改结果请在“商品编码维护”页查看。" }, Messages(saved));
            // The chosen 3% is stored as 0.03 and the tax sign stays 1.
            Assert.Equal(new[] { "0.03", "9.9", "1" }, Saved("3", "taxrate", "price", "taxsign"));
            // The list reloads after the save, so the rate text for goods 3 updates.
            WaitFor(() => Column(window, "dgvGoodsList", "taxratetext")[2] == "3%");
        }

        [Fact]
        public void EditRates_PinnedByAnX_PolicySortedWithThreeAndZeroAddedAndLockedForCodesOfSix()
        {
            // Done before Open so the list's first page already shows goods 4 with Card.
            ChangeGoods(goods => goods.Single(g => g["id"] == "4")["taxcode"] = Card);
            Open();

            InEdit(() => ClickStrip(window, "edit", 0, width => 2), edit =>
            {
                // Goods 1's 13% comes from its code, with 3% and 0% appended.
                Assert.Equal(new[] { "13%", "3%", "0%" }, Rates(edit));
                Field<ComboBox>(edit, "cmbIsDiscount").SelectedItem = "是";
                Field<ComboBox>(edit, "cmbDiscoutType").SelectedItem = "简易征收";
                // The list-valued policy inserts 5% and 3% after 13% without repeating 3%.
                Assert.Equal(new[] { "13%", "5%", "3%", "0%" }, Rates(edit));
                Field<ComboBox>(edit, "cmbDiscoutType").SelectedItem = "按5%简易征收";
                // The single-rate policy pins 5% and locks both the rate and the tax sign.
                Assert.Equal(new[] { "5%" }, Rates(edit));
                Assert.Equal(new object[] { "5%", false, "是", false }, new[] { "cmbTaxRate", "cmbTaxSign" }.SelectMany(c => new object[] { Field<ComboBox>(edit, c).Text, Field<ComboBox>(edit, c).Enabled }));
                Call(edit, "btnCancel_Click", null, EventArgs.Empty);
            });
            // Row 3 is goods 4, coded with Card: its rate is fixed at 0% and the non-taxed choices
            // are preset.
            InEdit(() => ClickStrip(window, "edit", 3, width => 2), edit =>
            {
                Assert.Equal(new[] { "0%", "不征税", "不征增值税", "是" }, new[] { "cmbTaxRate", "cmbDiscoutType", "cmbNoTaxType", "cmbIsDiscount" }.Select(c => Field<ComboBox>(edit, c).Text));
                Assert.False(Field<ComboBox>(edit, "cmbTaxRate").Enabled);
                Call(edit, "btnCancel_Click", null, EventArgs.Empty);
            });
        }

        [Fact]
        public void TaxList_RecommendsSearchesAndPagesAndThePickIsSavedWithItsFeedback()
        {
            Open();

            // Row 1 is goods 2, which carries Paper under a pen's name.
            InEdit(() => ClickStrip(window, "edit", 1, width => 2), edit =>
            {
                InDialog<FrmTaxList>(() => Call(edit, "lkbEditTaxNum_LinkClicked", null, null), list =>
                {
                    var tree = Field<TreeViewControl>(list, "treeViewControl");
                    var pager = Field<PagerControl>(list, "pager");
                    // The recommendation list offers Pen at 100%.
                    Assert.Equal(new[] { Pen + ":100%" }, Column(list, "dgvTaxList", "TaxCode").Zip(Column(list, "dgvTaxList", "ProB"), (c, p) => c + ":" + p));
                    // Choosing by hand lists all four codes; selecting the root node narrows them
                    // to its three children.
                    Call(list, "lblChoose_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { Paper, Tissue, Pen, Card }, Column(list, "dgvTaxList", "TaxCode"));
                    var nodes = Field<TreeView>(tree, "tvTaxCode");
                    nodes.SelectedNode = nodes.Nodes[0];
                    Assert.Equal(new[] { Paper, Tissue, Pen }, Column(list, "dgvTaxList", "TaxCode"));
                    // One row per page, so the keyword's two matching codes sit on pages 1 and 2.
                    pager.PageSize = 1;
                    Field<TextBox>(tree, "txtSearch").Text = "纸";
                    Call(tree, "btnSearch_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { Paper }, Column(list, "dgvTaxList", "TaxCode"));
                    Call(pager, "btnNext_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { Tissue }, Column(list, "dgvTaxList", "TaxCode"));
                    // Going back to the system list restores the recommendations, so row 0 picked
                    // here is Pen.
                    Call(list, "lblSystem_Click", null, EventArgs.Empty);
                    Call(list, "dgvTaxList_CellClick", null, new DataGridViewCellEventArgs(Field<DataGridView>(list, "dgvTaxList").Columns["edit"].Index, 0));
                });
                Assert.Equal(new[] { Pen, "笔" }, new[] { "lblTaxNumber", "lblTaxTypeName" }.Select(l => Field<Label>(edit, l).Text));
                // The rates for the picked code arrive in a later reply, so the save waits for
                // them.
                WaitFor(() => Rates(edit).Contains("13%"));
                Field<ComboBox>(edit, "cmbTaxRate").SelectedItem = "13%";
                Save(edit);
            });

            Assert.Equal(new[] { Pen, "笔" }, Saved("2", "taxcode", "taxtypename"));
            // Saving a recommended pick records its probability in the local store.
            Assert.Equal("100%", SqliteUtil.GetLoacalGoodsInfo(new List<string> { "2" }).Single().Prob);
            WaitFor(() => File.Exists(FeedBackLog));
            Assert.Equal($"{{\"CommodityNames\":[\"签字笔\"],\"CommodityCodes\":[\"{Pen}\"],\"Accepted\":[true]}}", File.ReadAllText(FeedBackLog).Trim());
        }

        public override void Dispose()
        {
            // Some tests close or dispose the window themselves, so it is closed here only when
            // still open, before the endpoint and host are disposed.
            if (!window.IsDisposed)
                Call(window, "pboxClose_Click", null, EventArgs.Empty);
            invoicing.Dispose();
            host.Dispose();
            base.Dispose();
        }
    }
}
