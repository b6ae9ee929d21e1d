/*
 * Lists goods fetched over UDP from another program, lets the user mark goods as ignored or open
 * them for editing, and runs batch checks of each goods' tax code against recommendations from a
 * coding service, saving mismatches to a local SQLite history under one batch id. Requests go out
 * through UdpSendMassage, and replies come back asynchronously in RecevieUdpMessage, which either
 * binds the grid or, during a check of all goods, fills checkList for a background loop that polls
 * it. The three check buttons build checkList and start a ProgressUtil worker running StartCheck
 * or AllDataStartCheck, and CheckComplete then shows the saved results. The static progress
 * counters, isAllCheck and queueId are shared between the UI thread, the worker and the UDP
 * callback, so the check entry points must reset them before a run starts.
 */
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity.BuriedPoint;
using GALDALIA.Plugin.Entity.ConfigModel;
using GALDALIA.SmartCoding.Plugin.Common;
using GALDALIA.SmartCoding.Plugin.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace GALDALIA.SmartCoding.Plugin
{
    [PluginExport(Name = "SmartCoding", Sort = 0, State = PluginStateEnum.Stop, NonShared = true)]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FrmGoodsList : Form, ISmartCoding
    {
        /// <summary>
        /// 宿主接口
        /// </summary>
        public IPluginHost Host
        {
            // The host is kept as dynamic, so members such as UdpClient, SysLog and SysSqlite used
            // elsewhere in this class are resolved only at run time and fail there, not at compile
            // time, if the host lacks them.
            get { return hostPlguin; }
            set { hostPlguin = value; }
        }

        /// <summary>
        /// 窗体接口
        /// </summary>
        public Form PluginForm => this;

        /// <summary>
        /// 智能识别操作标识
        /// </summary>
        public string HandleInfo { get; set; }

        /// <summary>
        /// 操作标识
        /// </summary>
        private static string handlerInfo = string.Empty;

        /// <summary>
        /// JsonSerialize
        /// </summary>
        private JavaScriptSerializer jsonSerialize = new JavaScriptSerializer();

        /// <summary>
        /// 目标IP
        /// </summary>
        private string bwpIp = "127.0.0.1";

        /// <summary>
        /// 目标Port
        /// </summary>
        private int bwpPort = 6666;

        /// <summary>
        /// 本地UdpPort
        /// </summary>
        private int localPort = 10001;
        /// <summary>
        /// 鼠标位置
        /// </summary>
        private Point mousePoint;

        /// <summary>
        /// 日志接口
        /// </summary>
        private ILogging logHelper;

        /// <summary>
        /// 当前列索引
        /// </summary>
        private int cellColumnIndex = -1;

        /// <summary>
        /// 当前行索引
        /// </summary>
        private int cellRowIndex = -1;

        /// <summary>
        /// 更新编辑窗体
        /// </summary>
        private FrmEdit frmEdit;

        /// <summary>
        /// 检测结果窗体
        /// </summary>
        private FrmCodingList frmCodingList;

        /// <summary>
        /// 检测进度值
        /// </summary>
        private static int progressValue = 0;

        /// <summary>
        /// 检测进度总数
        /// </summary>
        private static int progressTotal = 0;

        /// <summary>
        /// 检测商品列表
        /// </summary>
        private List<GoodsInfo> checkList = new List<GoodsInfo>();

        /// <summary>
        /// 是否已刷新
        /// </summary>
        private bool isReload;

        /// <summary>
        /// 是否全部检测
        /// </summary>
        private static bool isAllCheck = false;

        /// <summary>
        /// 校验结果批次Id
        /// </summary>
        private static string queueId = string.Empty;

        /// <summary>
        /// HttpSmartCoding插件接口
        /// </summary>
        private IHttpSmartCoding codingPlugin;

        /// <summary>
        /// BuriedPoint插件接口
        /// </summary>
        private IBuriedPoint buriedPointPlugin;

        /// <summary>
        /// Backing store for Host; every host service lookup in this class goes through this
        /// dynamic reference.
        /// </summary>
        private dynamic hostPlguin;

        /// <summary>
        /// Turning off AutoGenerateColumns limits the grid to the designer columns, which bind to
        /// table columns through DataPropertyName. OwnerDraw routes tooltip painting to
        /// toolTip_Draw, and setting MaximizedBounds to the working area keeps a maximized
        /// borderless form from covering the taskbar.
        /// </summary>
        public FrmGoodsList()
        {
            InitializeComponent();
            dgvGoodsList.AutoGenerateColumns = false;
            toolTip.AutomaticDelay = 0;
            toolTip.OwnerDraw = true;
            toolTip.ShowAlways = true;
            toolTip.ToolTipTitle = string.Empty;
            toolTip.UseAnimation = true;
            toolTip.UseFading = true;
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        #region 发送消息处理

        /// <summary>
        /// 发送UDP消息
        /// </summary>
        /// <param name="message">消息</param>
        private void UdpSendMassage(string message)
        {
            // Errors are only logged, so a failed send leaves the caller waiting for a reply that
            // never arrives.
            try
            {
                // The UDP client is fetched from the host on each send, not cached.
                IUdpChannelPlugin plugin = hostPlguin.UdpClient;
                // The message is encrypted first, trailing NUL characters are trimmed off the
                // result, and the text is then turned into ASCII bytes and sent to the configured
                // remote address and port.
                message = UkpEncrypt.EncryptData_dll(message, "<encryption-key>").TrimEnd('\0');
                byte[] reply = System.Text.Encoding.ASCII.GetBytes(message);
                plugin.SendMessage(reply, bwpIp, bwpPort);
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 发送获取商品列表的消息
        /// </summary>
        private void SendGoodsListMessage()
        {
            // Builds a goods list request for the pager's current page and page size, filtered by
            // the keyword box; the reply is handled later by RecevieUdpMessage, not here.
            try
            {
                //组装消息内容
                var message = UdpMessageUtil.JoinGoodsListXml(pager.CurrentPage, pager.PageSize, txtKeyword.Text);
                UdpSendMassage(message);
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 加载税编信息树
        /// </summary>
        private void LoadTaxCodeTree()
        {
            // Loads the tax code list into the TaxListInstance singleton, which CheckCodingResult
            // later queries for tax rates.
            try
            {
                TaxListInstance.Instance.LoadTaxList(hostPlguin);
            }
            catch (Exception ex)
            {
                // The tax list is required, so a load failure reports the message and closes the
                // form.
                ShowErrorInfo(ex.Message);
                Close();
            }
        }

        #endregion

        #region 智能赋码
        /// <summary>
        /// 全部数据检测
        /// </summary>
        /// <param name="progressAction"></param>
        private void AllDataStartCheck(Action<int> progressAction)
        {
            // Walks every page of the list with a fixed page size of 100, independent of
            // pager.PageSize, until the progress counter reaches the total goods count.
            int pageIndex = 0;
            // Set before any request goes out so RecevieUdpMessage puts replies into checkList and
            // leaves the grid alone.
            isAllCheck = true;
            // A new batch id; all history rows saved during this run share it, and CheckComplete
            // counts them by it.
            queueId = Guid.NewGuid().ToString("N");

            try
            {
                while (progressValue < pager.TotalCount)
                {
                    pageIndex++;
                    var message = UdpMessageUtil.JoinGoodsListXml(pageIndex, 100, txtKeyword.Text);
                    UdpSendMassage(message);
                    // The UDP callback fills checkList on another thread, so this loop polls it
                    // every 100 ms and gives up after about 300 tries, which the existing comment
                    // calls 30 seconds.
                    int number = 0;
                    //最多等待30秒
                    while (checkList.Count == 0)
                    {
                        Thread.Sleep(100);
                        number++;
                        if (number > 300)
                        {
                            break;
                        }
                    }
                    var resultList = new List<SmartCodingResult>();
                    // With no reply for this page, a full page of 100 is counted as done and
                    // clamped to the total; for example with 250 goods, a third page that times
                    // out moves progress from 200 to 300, clamped to 250, which ends the outer
                    // loop.
                    if (checkList.Count == 0)
                    {
                        progressValue += 100;
                        if (progressValue > pager.TotalCount)
                        {
                            progressValue = pager.TotalCount;
                        }
                    }
                    else
                    {
                        // Goods the service returned no result for, including those skipped as
                        // ignored, are counted at once. For example, 100 goods with 90 results
                        // move progress from 0 to 10, then each of the 90 results adds one,
                        // reaching 100.
                        resultList = SmartCodingGoods();
                        if (resultList == null)
                        {
                            // A failed service call returns an empty list, which takes the branch
                            // below and counts every goods of the page at once.
                            progressValue += checkList.Count;
                        }
                        else if (resultList.Count < checkList.Count)
                        {
                            progressValue = progressValue + checkList.Count - resultList.Count;
                        }
                    }
                    progressAction?.Invoke(progressValue);
                    resultList?.ForEach(f =>
                    {
                        CheckCodingResult(f);
                        progressValue++;
                        progressAction?.Invoke(progressValue);
                    });
                    // Cleared after each page so the next poll waits for a new reply instead of
                    // reusing this page.
                    checkList.Clear();
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
                ShowErrorInfo("编码检测过程中出现异常，请重试。");
            }
            finally
            {
                // Reports the total on every exit, including after an exception, so the progress
                // display reaches its end.
                progressAction?.Invoke(pager.TotalCount);
            }
        }

        /// <summary>
        /// 开始检测
        /// </summary>
        private void StartCheck(Action<int> progressAction)
        {
            // Checks only the goods already placed in checkList by btnChecked_Click or
            // btnPageChecked_Click; no UDP request is made.
            queueId = Guid.NewGuid().ToString("N");
            try
            {
                // Progress follows the same counting as in AllDataStartCheck: goods without a
                // result are added at once, then one is added per checked result.
                var resultList = SmartCodingGoods();
                if (resultList == null)
                {
                    progressValue += checkList.Count;
                }
                else if (resultList.Count < checkList.Count)
                {
                    progressValue = progressValue + checkList.Count - resultList.Count;
                }

                progressAction?.Invoke(progressValue);

                resultList?.ForEach(f =>
                {
                    CheckCodingResult(f);
                    progressValue++;
                    progressAction?.Invoke(progressValue);
                });
                checkList.Clear();
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
                ShowErrorInfo("编码检测过程中出现异常，请重试。");
            }
            finally
            {
                // Reports progressTotal, the number of goods chosen for the check, so the display
                // completes even after an error.
                progressAction?.Invoke(progressTotal);
            }
        }

        /// <summary>
        /// 智能编码校验
        /// </summary>
        /// <returns></returns>
        private List<SmartCodingResult> SmartCodingGoods()
        {
            // Returned unchanged when the service reports failure, which callers then count as all
            // goods being done.
            var resultList = new List<SmartCodingResult>();

            // Only names of goods not marked ignored are sent, so results are matched back to
            // goods by name in CheckCodingResult.
            var goodsList = checkList.Where(f => !f.IsIgnore).Select(p => p.GoodsName).ToList();
            var result = codingPlugin.DoSmartCoding(goodsList);
            if (!result.Success)
            {
                logHelper.Error($"智能赋码过程中出错：{result.ErrorMessage}");
                return resultList;
            }

            // The service model is serialized and read back as a list of SmartCodingResult to
            // convert it into this plugin's result type.
            var resultStr = jsonSerialize.Serialize(result.Model);

            resultList = jsonSerialize.Deserialize<List<SmartCodingResult>>(resultStr);
            return resultList;
        }

        /// <summary>
        /// 展示错误信息
        /// </summary>
        /// <param name="message"></param>
        private void ShowErrorInfo(string message)
        {
            // Marshalled through Invoke because this is called from the background check worker
            // and from the UDP callback as well as the UI thread.
            this.Invoke(new Action(() => 
            {
                var frm = new FrmMessage();
                frm.LoadMessage(message);
                frm.ShowDialog(this);
                // The dialog is disposed right after it closes, since ShowDialog does not dispose
                // the form.
                frm.Dispose();
            }));
        }

        /// <summary>
        /// 校验赋码结果
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool CheckCodingResult(SmartCodingResult result)
        {
            // Returns true on every path; the outcome of a check is whether a history row is
            // saved, not the return value.
            if (result.Recommendations == null || result.Recommendations.Count == 0)
            {
                return true;
            }

            // Matching is by goods name, so when several goods share a name only the first in
            // checkList is compared.
            var goodsInfo = checkList.FirstOrDefault(f => f.GoodsName == result.Name);
            if (goodsInfo == null)
            {
                return true;
            }
            //税收和服务名称可能相同，只能用编码比较
            if (result.Recommendations.Count(c => c.Code == goodsInfo.TaxCode) > 0)
            {
                return true;
            }

            // When the current code is not among the recommendations, the first recommendation is
            // taken as the suggested replacement.
            var coding = result.Recommendations.First();
            //设置税率
            string taxRate = TaxListInstance.Instance.GetTaxRate(coding.Code);
            // A recommended code with no known tax rate is dropped without saving a row.
            if (string.IsNullOrEmpty(taxRate))
            {
                return true;
            }
            else
            {
                coding.TaxRate = taxRate;
            }
            // 以6开头的编码优惠政策为免税，优惠政策类型为不征税
            if (coding.Code.StartsWith("6"))
            {
                coding.IsDiscount = "1";
                coding.TaxRate = "0.0";
                coding.DiscoutType = "不征税";
                coding.Mslx = "2";
            }
            else
            {
                // Other codes keep the goods' existing discount flag, discount type and
                // tax-exemption type alongside the new code and rate.
                coding.IsDiscount = goodsInfo.IsDiscount;
                coding.DiscoutType = goodsInfo.DiscountType;
                coding.Mslx = goodsInfo.Mslx;
            }
            // Each saved row is tagged with the current batch id so the result form can load
            // exactly this run's mismatches.
            SqliteUtil.InsertCodingHistory(goodsInfo, coding, queueId);
            return true;
        }

        /// <summary>
        /// 检测完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckComplete(object sender, EventArgs e)
        {
            // Cleared first so later GETGOODS replies bind to the grid again.
            isAllCheck = false;
            var totalCount = SqliteUtil.GetCodingHistoryCount(queueId);
            // No saved rows for this batch means every checked goods either matched or was
            // skipped.
            if (totalCount == 0)
            {
                var frm = new FrmMessage();
                frm.LoadMessage("编码检测完成，没有发现异常编码信息！");
                frm.ShowDialog(this);
                return;
            }
            this.Invoke(new Action(() => 
            {
                // The result form is kept in a field so RecevieUdpMessage can pass update and
                // tax-info replies to it while it is open; its refresh event re-requests the
                // current list page.
                frmCodingList = new FrmCodingList();
                frmCodingList.RefreshListEvent += SendGoodsListMessage;
                frmCodingList.QueueId = queueId;
                frmCodingList.Host = Host;
                frmCodingList.ShowDialog(this);
                frmCodingList.Dispose();
            }));
            
        }
        #endregion
        #region 窗体事件
        /// <summary>
        /// The load order matters: disk and tax numbers are checked first, logging is wired next,
        /// SQLite is set up before use, and the UDP listener starts before the first list request
        /// so its reply is received.
        /// </summary>
        private void FrmGoodsList_Load(object sender, EventArgs e)
        {
            // Without a disk number or tax number the form cannot work, so it reports the error
            // and closes before any other setup.
            if(string.IsNullOrEmpty(Host.DiskNo) || string.IsNullOrEmpty(Host.TaxNo))
            {
                ShowErrorInfo("获取盘信息失败，请重新启动开票软件。");
                Close();
                return;
            }
            logHelper = hostPlguin.SysLog;

            // On a working area narrower than the form's minimum width of 1180, the form is forced
            // to maximized and the resize toggle is hidden.
            var screenSize = SystemInformation.WorkingArea.Size;
            if (screenSize.Width < 1180)
            {
                pboxSmall.Visible = false;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                pboxSmall.Visible = true;
            }
            try
            {
                SqliteUtil.DbPlugin = hostPlguin.SysSqlite;
                // The disk number is set before InitDb so the database is set up for this disk.
                SqliteUtil.DiskNo = Host.DiskNo;
                SqliteUtil.InitDb();
                IUdpChannelPlugin udpClient = hostPlguin.UdpClient;
                buriedPointPlugin = hostPlguin.BuriedPoint;
                codingPlugin = hostPlguin.HttpSmartCoding;
                //读配置
                IConfigsManagerPlugin configManager = hostPlguin.SysConfigsManager;
                var config = configManager.ReadPluginConfig<MadeInvoiceConfig>("MadeInvoice", "MadeInvoiceConfig");
                if (config == null)
                {
                    config = new MadeInvoiceConfig();
                }
                bwpIp = string.IsNullOrEmpty(config.RemoteIP) ? "127.0.0.1" : config.RemoteIP;
                bwpPort = string.IsNullOrEmpty(config.InvoiceUdpPort) ? 6666 : Convert.ToInt32(config.InvoiceUdpPort);
                localPort = string.IsNullOrEmpty(config.LocalUdpPort) ? 10001 : Convert.ToInt32(config.LocalUdpPort);
                // Every incoming UDP message on the local port is handed to RecevieUdpMessage.
                udpClient.StartListen(localPort, RecevieUdpMessage);
                LoadTaxCodeTree();

                SendGoodsListMessage();
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
                ShowErrorInfo("加载智能赋码窗口出错。");
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pboxClose_Click(object sender, EventArgs e)
        {
            // Stops listening on the local port before closing, which frees the port the next time
            // the form is opened.
            IUdpChannelPlugin udpClient = hostPlguin.UdpClient;
            udpClient.StopListen(localPort);
            Close();
        }

        /// <summary>
        /// 窗体鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the cursor offset within the title panel; the panel sits at the form's
            // top-left corner, so the offset is also relative to the form.
            OnMouseDown(e);
            mousePoint.X = e.X;
            mousePoint.Y = e.Y;
        }

        /// <summary>
        /// 窗体鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the stored offset under the cursor while dragging; for example an offset
                // of (200, 10) with the cursor at screen (700, 300) puts the form at left 500, top
                // 290.
                Top = Control.MousePosition.Y - mousePoint.Y;
                Left = Control.MousePosition.X - mousePoint.X;
            }
        }
        #endregion
        #region 事件处理
        /// <summary>
        /// 关键字搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if(buriedPointPlugin != null)
            {
                buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.btnGetData);
            }
            // Clearing isReload makes the next list reply rebind the pager to the new total count.
            isReload = false;
            pager.CurrentPage = 1;
            //调用Udp获取需求数据
            SendGoodsListMessage();
        }
        #endregion
        #region Udp消息处理

        /// <summary>
        /// Udp消息处理
        /// </summary>
        /// <param name="message"></param>
        public void RecevieUdpMessage(string message)
        {
            // Runs on the UDP listener's callback, so grid and form updates go through Invoke; the
            // message kind is chosen by a case-insensitive prefix and the payload follows it.
            try
            {
                if (message.ToUpper().StartsWith("ZNFM@@@GETGOODS@@@"))
                {
                    if (message.Length < 18)
                    {
                        return;
                    }
                    // 18 is the length of the GETGOODS prefix, so the rest of the message is the
                    // data set payload.
                    string str = message.Substring(18);
                    var ds = UdpMessageUtil.GetDataFromMessage(str);
                    // The first cell of the first table holds the total goods count; the goods
                    // table is used only when that count is not "0" and a second table exists,
                    // otherwise an empty table is bound.
                    DataTable countDt = ds.Tables[0];
                    DataTable goodsDt = new DataTable();
                    if (countDt.Rows[0][0].ToString() != "0" && ds.Tables.Count > 1)
                    {
                        goodsDt = ds.Tables[1];
                    }
                    goodsDt = GoodsInfoGridUtil.ResetBindTable(goodsDt, pager, false);
                    // During a check of all goods the page goes to checkList, which ends the
                    // polling wait in AllDataStartCheck, and the grid is not changed.
                    if (isAllCheck)
                    {
                        checkList = GoodsInfoGridUtil.SetCheckData(goodsDt);
                        return;
                    }

                    // A reply that arrives before the form's handle exists is dropped, since
                    // Invoke needs the handle.
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(new Action(() => 
                        {
                            dgvGoodsList.DataSource = goodsDt;
                            pager.TotalCount = Convert.ToInt32(countDt.Rows[0][0]);
                            // Only the first reply after a search binds the pager. The paging
                            // handler is detached during Bind so binding does not send another
                            // request, and the remove-then-add leaves exactly one subscription.
                            if (!isReload)
                            {
                                isReload = true;
                                pager.EventPaging -= SendGoodsListMessage;
                                pager.Bind();
                                pager.EventPaging += SendGoodsListMessage;
                            };
                        }));
                    }
                }
                else if (message.ToUpper().StartsWith("ZNFM@@@UPDATEGOODS@@@"))
                {
                    // 21 is the length of the UPDATEGOODS prefix; the same save result is passed
                    // to both the result form and the edit form when they are open.
                    message = message.Substring(21);

                    if (frmCodingList != null &&
                        frmCodingList.IsHandleCreated &&
                        !frmCodingList.IsDisposed)
                    {
                        frmCodingList.Invoke(new Action(() =>
                        {
                            frmCodingList.LoadEditResultInfo(message);
                        }));
                    }

                    if (frmEdit != null &&
                        frmEdit.IsHandleCreated &&
                        !frmEdit.IsDisposed)
                    {
                        frmEdit.Invoke(new Action(() =>
                        {
                            frmEdit.SetSaveResult(message);
                        }));
                    }
                }
                else if (message.ToUpper().StartsWith("ZNFM@@@GETTAXRATEANDDISCOUNT@@@"))
                {
                    // 31 is the length of this prefix; the tax info goes to the result form when
                    // it is open, and only otherwise to the edit form.
                    message = message.Substring(31);

                    if (frmCodingList != null &&
                        frmCodingList.IsHandleCreated &&
                        !frmCodingList.IsDisposed)
                    {
                        frmCodingList.Invoke(new Action(() =>
                        {
                            frmCodingList.LoadEditTaxInfo(message);
                        }));
                        return;
                    }
                    if (frmEdit != null &&
                        frmEdit.IsHandleCreated &&
                        !frmEdit.IsDisposed)
                    {
                        frmEdit.Invoke(new Action(() =>
                        {
                            frmEdit.InitTaxInfo(message);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }
        #endregion

        #region 窗体事件及处理
        /// <summary>
        /// Shows the full cell text in a tooltip placed at the cursor in form coordinates; header
        /// cells, the checkbox column at index 0 and the last column are skipped.
        /// </summary>
        private void dgvGoodsList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            //排除选择列与操作列
            if (e.RowIndex < 0 || e.ColumnIndex <= 0 || (e.ColumnIndex == dgvGoodsList.ColumnCount - 1))
            {
                return;
            }
            toolTip.Hide(dgvGoodsList);
            cellColumnIndex = e.ColumnIndex;
            cellRowIndex = e.RowIndex;
            //将鼠标当前位置的坐标信息由相对于屏幕转换到相对于窗体
            if (cellColumnIndex >= 0 && cellRowIndex >= 0)
            {
                var point = PointToClient(Control.MousePosition);
                // Empty cells show no tooltip, while the previous one was already hidden above.
                if (dgvGoodsList[cellColumnIndex, cellRowIndex].Value != null)
                {
                    string text = dgvGoodsList[cellColumnIndex, cellRowIndex].Value.ToString();
                    toolTip.Show(text, this, point);
                }
            }
        }

        private void dgvGoodsList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moving focus to the keyword box also takes it off the grid.
            toolTip.Hide(dgvGoodsList);
            txtKeyword.Focus();
        }

        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            // The border is drawn one pixel inside the bounds because DrawRectangle includes its
            // right and bottom edges.
            e.Graphics.DrawRectangle(Pens.WhiteSmoke, new Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1));
            e.Graphics.DrawString(toolTip.ToolTipTitle + e.ToolTipText, e.Font, Brushes.Black, e.Bounds.X + 3, e.Bounds.Y + 5);
        }

        /// <summary>
        /// 加载成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoodsList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Clears the default selection of the first row after each bind.
                if (dgvGoodsList.Rows.Count > 0)
                {
                    dgvGoodsList.Rows[0].Selected = false;
                }
                foreach (DataGridViewRow item in dgvGoodsList.Rows)
                {
                    // Rows with even indexes, which are the first, third, fifth and so on, get the
                    // alternate background colour.
                    if (item.Index % 2 == 0)
                    {
                        item.DefaultCellStyle.BackColor = Color.Azure;
                    }
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Collects rows whose checkbox is ticked and whose IsIgnore value is not "1"; the IsIgnore
        /// cell must hold a value, or ToString throws.
        /// </summary>
        private void btnChecked_Click(object sender, EventArgs e)
        {
            progressValue = 0;
            List<DataGridViewRow> goodsInfoList = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgvGoodsList.Rows)
            {
                if (Convert.ToBoolean(row.Cells["checkRow"].Value) &&
                    row.Cells["IsIgnore"].Value.ToString() != "1")
                {
                    goodsInfoList.Add(row);
                }
            }
            if (goodsInfoList.Count == 0)
            {
                //没有发现需要编辑的商品
                var frm = new FrmMessage();
                frm.LoadMessage("没有发现需要检测税收和服务编码的商品。");
                frm.ShowDialog(this);
                return;
            }

            if(buriedPointPlugin != null)
            {
                buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.btnSearchChecked);
            }
            // The progress total is the count of chosen rows, which StartCheck reports when it
            // finishes.
            progressTotal = goodsInfoList.Count;
            checkList = GoodsInfoGridUtil.SetCheckData(goodsInfoList);

            //进度条线程
            var progressHelper = new ProgressUtil { TotalCount = progressTotal };
            // Removing each handler before adding it makes sure it is attached only once.
            progressHelper.BackgroundWork -= StartCheck;
            progressHelper.BackgroundWork += StartCheck;
            progressHelper.BackgroundWorkerCompleted -= CheckComplete;
            progressHelper.BackgroundWorkerCompleted += CheckComplete;
            progressHelper.Start();
        }

        /// <summary>
        /// Same flow as btnChecked_Click, but takes every non-ignored row of the current page
        /// whatever its checkbox state.
        /// </summary>
        private void btnPageChecked_Click(object sender, EventArgs e)
        {
            progressValue = 0;
            List<DataGridViewRow> goodsInfoList = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgvGoodsList.Rows)
            {
                if (row.Cells["IsIgnore"].Value.ToString() != "1")
                {
                    goodsInfoList.Add(row);
                }
            }
            if (goodsInfoList.Count == 0)
            {
                //没有发现需要编辑的商品
                var frm = new FrmMessage();
                frm.LoadMessage("没有发现需要检测税收和服务编码的商品。");
                frm.ShowDialog(this);
                return;
            }
            if (buriedPointPlugin != null)
            {
                buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.btnSearchPageChecked);
            }
            progressTotal = goodsInfoList.Count;
            checkList = GoodsInfoGridUtil.SetCheckData(goodsInfoList);

            //进度条线程
            var progressHelper = new ProgressUtil { TotalCount = progressTotal };
            progressHelper.BackgroundWork -= StartCheck;
            progressHelper.BackgroundWork += StartCheck;
            progressHelper.BackgroundWorkerCompleted -= CheckComplete;
            progressHelper.BackgroundWorkerCompleted += CheckComplete;
            progressHelper.Start();
        }

        /// <summary>
        /// Nothing is done when the last list reply reported no goods, because AllDataStartCheck
        /// loops until progress reaches this count.
        /// </summary>
        private void btnAllChecked_Click(object sender, EventArgs e)
        {
            if (pager.TotalCount == 0)
            {
                return;
            }
            if (buriedPointPlugin != null)
            {
                buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.btnSearchAllChecked);
            }
            // A fresh empty list, so the first poll in AllDataStartCheck waits for the first
            // page's reply instead of seeing old data.
            checkList = new List<GoodsInfo>();
            progressValue = 0;
            progressTotal = pager.TotalCount;

            var progressHelper = new ProgressUtil { TotalCount = pager.TotalCount };
            progressHelper.BackgroundWork += AllDataStartCheck;
            progressHelper.BackgroundWorkerCompleted += CheckComplete;
            progressHelper.Start();
        }

        /// <summary>
        /// 输入回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the button, including the reset to page one.
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// 绘制修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoodsList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Draws the last column as two text links, the edit link and an ignore toggle
                // whose text depends on the row's IsIgnore value.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgvGoodsList.Columns[e.ColumnIndex].Name.ToUpper() == "EDIT")
                {
                    string isIgnoreStr = dgvGoodsList.Rows[e.RowIndex].Cells["IsIgnore"].Value.ToString();
                    string checkstr = "不再检测";
                    if (isIgnoreStr == "1")
                    {
                        checkstr = "恢复检测";
                    }
                    string editstr = "修改";
                    StringFormat fsf = StringFormat.GenericDefault.Clone() as StringFormat;
                    fsf.FormatFlags = StringFormatFlags.DisplayFormatControl;
                    fsf.Alignment = StringAlignment.Center;
                    fsf.LineAlignment = StringAlignment.Center;
                    fsf.Trimming = StringTrimming.EllipsisCharacter;

                    e.PaintBackground(e.CellBounds, false);

                    SizeF editSize = e.Graphics.MeasureString(editstr, this.dgvGoodsList.Font);
                    SizeF checkSize = e.Graphics.MeasureString(checkstr, this.dgvGoodsList.Font);

                    // The cell is split in proportion to the two measured text widths; for example
                    // widths 24 and 48 give the edit link one third of a 110 px cell, about 36.7
                    // px.
                    var editWidth = editSize.Width / (checkSize.Width + editSize.Width);
                    var checkWidth = checkSize.Width / (checkSize.Width + editSize.Width);
                    var editRectangle = new RectangleF(e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width * editWidth, e.CellBounds.Height);
                    var checkRectangle = new RectangleF(editRectangle.Right, e.CellBounds.Top, e.CellBounds.Width * checkWidth, e.CellBounds.Height);

                    e.Graphics.DrawString(editstr, this.dgvGoodsList.Font, Brushes.Blue, editRectangle, fsf);

                    if (checkstr == "恢复检测")
                    {
                        e.Graphics.DrawString(checkstr, this.dgvGoodsList.Font, Brushes.Red, checkRectangle, fsf);
                    }
                    else
                    {
                        e.Graphics.DrawString(checkstr, this.dgvGoodsList.Font, Brushes.Black, checkRectangle, fsf);
                    }
                    fsf.Dispose();

                    // Marks the cell as painted so the grid does not draw its default link text
                    // over the two links.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 修改操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoodsList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Works out which of the two links in the last column was clicked, using the same
                // width split as dgvGoodsList_CellPainting.
                if (e.ColumnIndex >= 1 && e.RowIndex >= 0 && dgvGoodsList.Columns[e.ColumnIndex].Name.ToUpper() == "EDIT")
                {

                    // The click location is relative to the cell, which is why the cell rectangle
                    // below starts at 0, 0.
                    var pos = e.Location;
                    //原来的状态
                    string ignoreStr = dgvGoodsList.Rows[e.RowIndex].Cells["IsIgnore"].Value.ToString();
                    //修改后的状态
                    string checkStr = "恢复检测";
                    string editstr = "修改";
                    Graphics graphics = dgvGoodsList.CreateGraphics();
                    SizeF editSize = graphics.MeasureString(editstr, this.dgvGoodsList.Font);
                    SizeF checkSize = graphics.MeasureString(checkStr, this.dgvGoodsList.Font);
                    graphics.Dispose();

                    var editWidth = editSize.Width / (checkSize.Width + editSize.Width);
                    var checkWidth = checkSize.Width / (checkSize.Width + editSize.Width);

                    var cellRect = new Rectangle(0, 0, dgvGoodsList.Columns[e.ColumnIndex].Width, dgvGoodsList.Rows[e.RowIndex].Height);

                    var editRect = new RectangleF(cellRect.Left, cellRect.Top, cellRect.Width * editWidth, cellRect.Height);
                    var checkRect = new RectangleF(editRect.Right, cellRect.Top, cellRect.Width * checkWidth, cellRect.Height);

                    var selectedRow = dgvGoodsList.Rows[e.RowIndex];

                    if (checkRect.Contains(pos))
                    {
                        if (buriedPointPlugin != null)
                        {
                            buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.btnSearchCancelCheck);
                        }
                        //取反操作
                        if (ignoreStr=="1")
                        {
                            ignoreStr = "0";
                        }
                        else
                        {
                            ignoreStr = "1";
                        }

                        // The new ignore value is written to the grid and saved to SQLite by goods
                        // id, and the grid is refreshed so the link repaints with its new text and
                        // colour.
                        dgvGoodsList.Rows[e.RowIndex].Cells["IsIgnore"].Value = ignoreStr;


                        SqliteUtil.SetLocalIgnoreInfo(selectedRow.Cells["id"].Value.ToString(), ignoreStr);
                        dgvGoodsList.Refresh();
                    }
                    if (editRect.Contains(pos))
                    {
                        if (buriedPointPlugin != null)
                        {
                            buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.btnEditItem);
                        }
                        // The edit form is kept in a field so RecevieUdpMessage can pass save
                        // results and tax info to it; its refresh event re-requests the current
                        // page.
                        frmEdit = new FrmEdit();
                        frmEdit.RefreshListEvent += SendGoodsListMessage;
                        frmEdit.GoodsData = selectedRow;
                        frmEdit.Host = Host;
                        frmEdit.ShowDialog(this);
                        frmEdit.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 调整窗体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbSmall_Click(object sender, EventArgs e)
        {
            // Toggles between maximized and normal and swaps the button image to match.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pboxSmall.Image = Properties.Resources.full;
                this.WindowState = FormWindowState.Normal;
                var screenHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;
                var screenWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                var height = this.Size.Height;
                var width = this.Size.Width;

                //窗口居中
                var x = screenWidth / 2 - width / 2;
                var y = screenHeight / 2 - height / 2;

                SetDesktopLocation(x, y);
            }
            else
            {
                pboxSmall.Image = Properties.Resources.small;
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// 关闭窗体鼠标经过变红
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pboxClose_MouseHover(object sender, EventArgs e)
        {
            pboxClose.Image = Properties.Resources.close_hover;
        }

        private void pboxClose_MouseLeave(object sender, EventArgs e)
        {
            pboxClose.Image = Properties.Resources.close;
        }

        private void pbSmall_MouseHover(object sender, EventArgs e)
        {
            // The hover image follows the same state-to-image pairing as pbSmall_Click.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pboxSmall.Image = Properties.Resources.full_hover;
            }
            else
            {
                pboxSmall.Image = Properties.Resources.small_hover;
            }
        }

        private void pbSmall_MouseLeave(object sender, EventArgs e)
        {
            // Restores the non-hover image for the current window state.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pboxSmall.Image = Properties.Resources.full;
            }
            else
            {
                pboxSmall.Image = Properties.Resources.small;
            }
        }
        #endregion
    }
}
