/*
 * Shows the goods from one coding check (picked by QueueId) a page at a time from SQLite. The user
 * can mark rows for optimization, switch checking off for a row, or edit a row in FrmEdit. Saving
 * sends feedback, then hands StartSave to a progress form. StartSave sends each optimized row as
 * an encrypted UDP message and polls queueDic, which LoadEditResultInfo fills as replies arrive.
 * SaveComplete then either closes the form or turns the grid into an error view. Host and QueueId
 * must both be set before Load runs, because Load reads its services from the host and every query
 * is keyed by QueueId.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity.BuriedPoint;
using GALDALIA.Plugin.Entity.ConfigModel;
using GALDALIA.Plugin.Entity.NetworkChannel;
using GALDALIA.SmartCoding.Plugin.Common;
using GALDALIA.SmartCoding.Plugin.Properties;
using GALDALIA.SmartCoding.Plugin.UserControls;
using System.Threading.Tasks;
using System.Linq;

namespace GALDALIA.SmartCoding.Plugin
{
    public partial class FrmCodingList : Form
    {
        /// <summary>
        /// 鼠标位置
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// 当前进度值
        /// </summary>
        private static int progressValue;
        /// <summary>
        /// 进度项总数
        /// </summary>
        private static int progressTotal;
        /// <summary>
        /// 错误信息展示Tips
        /// </summary>
        private int cellColumnIndex = -1;
        /// <summary>
        /// 错误信息展示Tips
        /// </summary>
        private int cellRowIndex = -1;
        /// <summary>
        /// 修改弹窗
        /// </summary>
        private FrmEdit frmEdit;
        /// <summary>
        /// 编辑
        /// </summary>
        private DataGridViewRow editRow;
        /// <summary>
        /// 日志操作
        /// </summary>
        private ILogging logHelper;
        /// <summary>
        /// 队列
        /// </summary>
        ConcurrentDictionary<string, DataRow> queueDic = new ConcurrentDictionary<string, DataRow>();
        /// <summary>
        /// 刷新列表
        /// </summary>
        public RefreshListHandler RefreshListEvent;
        /// <summary>
        /// 智能赋码
        /// </summary>
        private IHttpSmartCoding smartCodingPlugin;
        /// <summary>
        /// 埋点
        /// </summary>
        private IBuriedPoint buriedPointPlugin;
        /// <summary>
        /// Address and port that UdpSendMassage sends to; Load overwrites both from
        /// MadeInvoiceConfig, so these values only hold until then.
        /// </summary>
        string quasaliaIp = string.Empty;
        /// <summary>
        /// Same port that Load falls back to when InvoiceUdpPort is empty.
        /// </summary>
        int quasaliaPort = 6666;
        /// <summary>
        /// 排队Id
        /// </summary>
        public string QueueId { get; set; }

        /// <summary>
        /// FrmEdit gets this same object when it is opened, so the two forms share one host.
        /// </summary>
        public IPluginHost Host { get => hostPlguin; set=> hostPlguin = value; }
        /// <summary>
        /// Because the field is dynamic, the member reads such as SysLog, HttpSmartCoding,
        /// BuriedPoint, SysConfigsManager and UdpClient are bound at run time, and a missing member
        /// fails only when it is read.
        /// </summary>
        private dynamic hostPlguin;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCodingList()
        {
            // The designer columns map to table fields through DataPropertyName, so turning off
            // auto-generation below keeps the grid to exactly those columns once LoadCodingData
            // sets DataSource.
            InitializeComponent();
            this.dgvGoodsList.AutoGenerateColumns = false;
            this.toolTip.AutomaticDelay = 0;
            // With OwnerDraw on, toolTip_Draw paints every tip; the title is cleared because
            // toolTip_Draw adds it in front of the text.
            this.toolTip.OwnerDraw = true;
            this.toolTip.ShowAlways = true;
            toolTip.ToolTipTitle = string.Empty;
            this.toolTip.UseAnimation = true;
            this.toolTip.UseFading = true;
            // The form has no border, so maximizing would otherwise cover the whole screen; this
            // keeps the maximized size, set by pbSmall_Click, to the primary screen's working
            // area.
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCodingList_Load(object sender, EventArgs e)
        {
            // logHelper is set first because the grid paint and click handlers write their caught
            // exceptions to it once LoadCodingData binds rows.
            logHelper = hostPlguin.SysLog;
            // LoadCodingData uses only SqliteUtil and the pager, so it can run before the smart
            // coding and buried point services are read.
            LoadCodingData();
            smartCodingPlugin = hostPlguin.HttpSmartCoding;
            buriedPointPlugin = hostPlguin.BuriedPoint;
            IConfigsManagerPlugin configsManager = hostPlguin.SysConfigsManager;
            // A missing config section gives null, which the next check replaces with default
            // values.
            var madeConfig = configsManager.ReadPluginConfig<MadeInvoiceConfig>("MadeInvoice", "MadeInvoiceConfig");

            if (madeConfig == null)
            {
                madeConfig = new MadeInvoiceConfig();
            }
            // An empty RemoteIP falls back to the loopback address.
            quasaliaIp = string.IsNullOrEmpty(madeConfig.RemoteIP) ? "127.0.0.1" : madeConfig.RemoteIP;
            // An empty port keeps 6666; a value that is not a number makes Convert.ToInt32 throw,
            // which ends Load.
            quasaliaPort = string.IsNullOrEmpty(madeConfig.InvoiceUdpPort) ? 6666 : Convert.ToInt32(madeConfig.InvoiceUdpPort);
        }

        /// <summary>
        /// 加载编码信息
        /// </summary>
        private void LoadCodingData()
        {
            // Total row count for the queue, which sets the pager's page count.
            int codingCount = SqliteUtil.GetCodingHistoryCount(QueueId);
            // The two summary counts are filled only while the label is still empty, so they are
            // read on the first load and kept through later paging and reloads.
            if (string.IsNullOrEmpty(lblNeedCount.Text))
            {
                // The flag picks the count: true gives goods whose existing code needs optimizing,
                // false gives newly assigned codes.
                lblNeedCount.Text = SqliteUtil.GetNeedAndNewCount(QueueId,true)+"条"; 
                lblNewCount.Text =SqliteUtil.GetNeedAndNewCount(QueueId,false) + "条"; 
            }
            pager.TotalCount = codingCount;
            // LoadCodingData is also the pager's paging handler. Detaching it around Bind keeps
            // Bind from calling back into this method if Bind raises EventPaging, and removing
            // before adding keeps exactly one subscription across repeated loads.
            pager.EventPaging -= LoadCodingData;
            pager.Bind();
            pager.EventPaging += LoadCodingData;
            // The pager is passed in so the query returns only the current page.
            var dt = SqliteUtil.GetCodingHistoryList(QueueId, pager);
            dt = GoodsInfoGridUtil.ResetBindTable(dt,pager,true);
            dgvGoodsList.DataSource = dt;
        }

        /// <summary>
        /// 保存优化
        /// </summary>
        /// <param name="isIgnore"></param>
        private void SaveCallBack(bool isIgnore)
        {
            //反馈
            var feedbackTable = SqliteUtil.GetCodingOptimizedResult(QueueId, "0");
            // Feedback for rows in the "0" result set is sent with Accepted false, and it runs on
            // a separate task.
            FeedBack(feedbackTable, false);

            // isIgnore is the user's choice from FrmSaveCodingInfo, or false when btnSave_Click
            // found no abnormal rows.
            SqliteUtil.IgnoreNotOptimizeGoods(QueueId, isIgnore);
            //保存优化信息
            progressValue = 0;
            // The total is the number of rows in the "1" result set; StartSave runs the same query
            // again and loops over its rows, advancing progressValue by one per row.
            progressTotal = SqliteUtil.GetCodingOptimizedResult(QueueId, "1").Rows.Count;
            ProgressUtil progressForm = new ProgressUtil();
            progressForm.MessageInfo = "编码优化中，请稍等...";
            progressForm.TotalCount = progressTotal;
            // Removing each handler before adding it keeps a single subscription for each event.
            progressForm.BackgroundWork -= StartSave;
            progressForm.BackgroundWork += StartSave;
            progressForm.BackgroundWorkerCompleted -= SaveComplete;
            progressForm.BackgroundWorkerCompleted += SaveComplete;
            // Once started, the progress form runs StartSave with a progress callback, and
            // SaveComplete is handled when the work completes.
            progressForm.Start();
        }

        /// <summary>
        /// Rows are saved one at a time: each row's message is sent, and its reply is awaited
        /// before the next row starts.
        /// </summary>
        private void StartSave(Action<int> progressAction)
        {
            var checkTable = SqliteUtil.GetCodingOptimizedResult(QueueId, "1");
            // Feedback for the rows about to be saved is sent with Accepted true, using each row's
            // NewTaxCode.
            FeedBack(checkTable, true);

            foreach (DataRow dr in checkTable.Rows)
            {
                // Clearing before the send means the wait below ends only on an entry added after
                // this point.
                queueDic.Clear();
                SendSaveMessage(dr);
                bool exceptionflag = false;
                int count = 0;
                // Any single entry ends the wait. The loop gives up once count passes 300, which
                // is 301 sleeps of 100 ms, or about 30 s.
                while (queueDic.Keys.Count == 0)
                {
                    System.Threading.Thread.Sleep(100);
                    count++;
                    if (count > 300)
                    {
                        exceptionflag = true;
                        break;
                    }
                }
                //超时
                if (exceptionflag == true)
                {
                    // On timeout the row gets an error message and no reply is read.
                    SqliteUtil.UpdateSaveErrorMessage(QueueId, dr["id"].ToString(), "保存优化信息超时！");
                }
                else
                {
                    // The reply row carries RESULT, and on failure also failcode and failinfo.
                    var message = queueDic.First().Value;
                    // The comparison ignores case, so "true" and "True" both count as success.
                    if (message["RESULT"].ToString().ToUpper() == "TRUE")
                    {
                        // On success the row's new match value, NewProb, is stored.
                        SqliteUtil.UpdateGoodsProb(QueueId, dr["id"].ToString(), dr["NewProb"].ToString());
                    }
                    else
                    {
                        // For example, failcode 12 with failinfo X gives "Code:12，错误原因：X".
                        string exceptionMessage = "Code:" + message["failcode"].ToString() + "，错误原因：" + message["failinfo"].ToString();
                        SqliteUtil.UpdateSaveErrorMessage(QueueId, dr["id"].ToString(), exceptionMessage);
                    }
                }
                // progressValue goes up for every row, whether it succeeded, failed or timed out.
                progressValue = progressValue + 1;
                if (progressAction != null)
                {
                    progressAction(progressValue);
                }

            }
        }

        /// <summary>
        /// The message keys are lower case. The code, tax type, rate, discount and exemption values
        /// come from the row's New* columns, and the rest come from its original columns.
        /// </summary>
        private void SendSaveMessage(DataRow dr)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // StartSave reads this column as "id"; a DataTable column lookup falls back to a
            // case-insensitive match, so "Id" reaches the same column.
            data.Add("goodsid", dr["Id"].ToString());
            data.Add("goodstypename", dr["GoodsTypeName"].ToString());
            data.Add("goodsname", dr["GoodsName"].ToString());
            data.Add("taxcode", dr["NewTaxCode"].ToString());
            data.Add("taxtypename", dr["NewtTaxTypeName"].ToString());
            data.Add("taxrate", dr["NewTaxRate"].ToString());
            data.Add("isdiscount", dr["NewIsDiscount"].ToString());
            data.Add("discounttypeId", dr["DiscountTypeId"].ToString());
            data.Add("discounttype", dr["NewDiscountType"].ToString());
            data.Add("taxsign", dr["TaxSign"].ToString());
            data.Add("mslx", dr["Newmslx"].ToString());
            data.Add("price", dr["Price"].ToString());
            data.Add("size", dr["Size"].ToString());
            data.Add("unit", dr["Unit"].ToString());
            data.Add("simplecode", dr["simplecode"].ToString());
            // JoinUpdateGoodsXml turns the dictionary into the message text.
            string message = UdpMessageUtil.JoinUpdateGoodsXml(data);
            UdpSendMassage(message);
        }

        /// <summary>
        /// 发送UDP消息
        /// </summary>
        private void UdpSendMassage(string message)
        {
            // The UDP client is read from the host on every send.
            IUdpChannelPlugin udpClient = hostPlguin.UdpClient;
            // The message is encrypted, and trailing NUL characters are trimmed so they are not
            // sent as bytes.
            message = UkpEncrypt.EncryptData_dll(message, "jiami").TrimEnd('\0');
            // ASCII.GetBytes replaces any character outside ASCII with '?'.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(message);
            udpClient.SendMessage(data, quasaliaIp, quasaliaPort);
        }

        /// <summary>
        /// 保存完毕
        /// </summary>
        private void SaveComplete(object sender, EventArgs e)
        {
            // Count of rows whose save recorded an error, either a timeout or a failed reply.
            var errorCount = SqliteUtil.GetCodingSaveCount(QueueId, "1");
            // With no errors, the owner is told to refresh and the form closes.
            if (errorCount == 0)
            {
                //刷新列表
                RefreshListEvent?.Invoke();
                Close();
            }
            else
            {
                // With errors, the grid switches to review mode: back to page 1, the optimize bar,
                // Save button and Ignore column hidden, and the error and edit columns shown.
                pager.CurrentPage = 1;
                pnlChecked.Visible = false;
                btnSave.Visible = false;
                dgvGoodsList.Columns["Ignore"].Visible = false;
                dgvGoodsList.Columns["errormessage"].Visible = true;
                dgvGoodsList.Columns["edit"].Visible = true;
                LoadCodingData();
                // The widths are set after the rebind, so they apply to the columns that have just
                // been made visible.
                dgvGoodsList.Columns["errormessage"].Width = 75;
                dgvGoodsList.Columns["size"].Width = 35;
                dgvGoodsList.Columns["unit"].Width = 35;
                lblMessage.Text = "保存完成，共有" + errorCount.ToString() + "条数据存在异常。";
            }
        }

        /// <summary>
        /// 修改成功
        /// </summary>
        private void EditSusscess()
        {
            // This runs when FrmEdit raises RefreshListEvent; nothing is done unless an edit was
            // opened from this form.
            if (editRow == null)
            {
                return;
            }
            // When the queue has no rows left, the form refreshes the owner and closes instead of
            // reloading an empty list.
            var needCount = SqliteUtil.GetCodingHistoryCount(QueueId);

            if(needCount == 0)
            {
                //刷新列表
                RefreshListEvent?.Invoke();
                Close();
            }
            else
            {
                LoadCodingData();
            }
        }

        /// <summary>
        /// 修改结果返回
        /// </summary>
        public void LoadEditResultInfo(string message)  
        {
            // Replies are routed by who is listening. While an edit dialog has a live handle, the
            // reply goes to that dialog. Otherwise it is queued for the save loop in StartSave,
            // which polls queueDic.
            if (frmEdit != null && frmEdit.IsHandleCreated && !frmEdit.IsDisposed)
            {
                // Invoke runs SetSaveResult on the dialog's UI thread and blocks the caller until
                // it returns.
                frmEdit.Invoke(new Action(() =>
                {
                    frmEdit.SetSaveResult(message);
                }));
            }
            else
            {
                // A reply that cannot be parsed or holds no rows is dropped, so StartSave keeps
                // waiting until it times out.
                var ds = UdpMessageUtil.GetDataFromMessage(message);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                DataRow dr = ds.Tables[0].Rows[0];
                // A new Guid key makes every reply a separate entry; StartSave only checks that
                // some entry exists and then takes the first one.
                queueDic.TryAdd(Guid.NewGuid().ToString(), dr);
            }
        }

        /// <summary>
        /// 修改页面加载税务信息
        /// </summary>
        public void LoadEditTaxInfo(string message)
        {
            // Tax info is passed on only while an edit dialog is live; at any other time the
            // message is dropped.
            if (frmEdit != null && frmEdit.IsHandleCreated && !frmEdit.IsDisposed)
            {
                frmEdit.Invoke(new Action(() =>
                {
                    frmEdit.InitTaxInfo(message);
                }));
            }
        }

        /// <summary>
        /// 系统反馈
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="isAccpted"></param>
        private void FeedBack(DataTable dt, bool isAccpted)
        {
            // The task is started and not awaited, so the caller continues at once and never sees
            // an exception thrown inside it.
            Task.Factory.StartNew(
            () =>
            {
                FeedBackInfo feedBackInfo = new FeedBackInfo();
                feedBackInfo.Accepted = new List<bool>();
                feedBackInfo.CommodityCodes = new List<string>();
                feedBackInfo.CommodityNames = new List<string>();

                // Each row adds one name and one Accepted flag, but a code is added only when
                // isAccpted is true or TaxCode is non-empty. For example, three rejected rows, one
                // of them with an empty TaxCode, give 3 names, 3 flags and 2 codes.
                foreach (DataRow dr in dt.Rows)
                {
                    feedBackInfo.CommodityNames.Add(dr["GoodsName"].ToString());
                    if (isAccpted)
                    {
                        feedBackInfo.CommodityCodes.Add(dr["NewTaxCode"].ToString());
                    }else if (!string.IsNullOrEmpty(dr["TaxCode"].ToString()))
                        {
                            feedBackInfo.CommodityCodes.Add(dr["TaxCode"].ToString());
                        }
                    feedBackInfo.Accepted.Add(isAccpted);
                }
                // The whole batch goes to the smart coding service in one call.
                smartCodingPlugin.DoFeedBack(feedBackInfo);
            });
        }

        /// <summary>
        /// The owner is told to refresh before the form closes, just as on a successful save.
        /// </summary>
        private void pboxClose_Click(object sender, EventArgs e)
        {
            RefreshListEvent?.Invoke();
            Close();
        }

        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point is kept relative to pnlTop, which sits at the form's top-left
            // corner, so it is also the cursor's offset inside the form.
            OnMouseDown(e);
            mousePoint.X = e.X;
            mousePoint.Y = e.Y;
        }

        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                // The form's corner is the screen cursor position minus the grab offset; for
                // example, grabbing at (100,20) with the cursor at screen (600,320) gives Left 500
                // and Top 300.
                Top = Control.MousePosition.Y - mousePoint.Y;
                Left = Control.MousePosition.X - mousePoint.X;
            }
        }

        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The tip gets a white background, a one-pixel border inside its bounds, and the title
            // followed by the text, drawn 3 px in and 5 px down.
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            e.Graphics.DrawRectangle(Pens.WhiteSmoke, new Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1));
            e.Graphics.DrawString(toolTip.ToolTipTitle + e.ToolTipText, e.Font, Brushes.Black, e.Bounds.X + 3, e.Bounds.Y + 5);
        }

        private void dgvGoodsList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells and the last grid column are skipped, and the last column is edit.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == dgvGoodsList.ColumnCount - 1)
            {
                return;
            }
            // Any earlier tip is hidden so only one tip shows at a time.
            toolTip.Hide(dgvGoodsList);
            cellColumnIndex = e.ColumnIndex;
            cellRowIndex = e.RowIndex;
            if (cellColumnIndex >= 0 && cellRowIndex >= 0)
            {
                var p = dgvGoodsList.PointToClient(Control.MousePosition);
                // Null cells and the edit link text "修改" get no tip; every other cell shows its
                // full value, which helps when a fill column cuts the text short.
                if (dgvGoodsList[cellColumnIndex, cellRowIndex].Value != null && dgvGoodsList[cellColumnIndex, cellRowIndex].Value.ToString() != "修改")
                {
                    string toolTipInfo = dgvGoodsList[cellColumnIndex, cellRowIndex].Value.ToString();
                    // The point is the cursor position in grid coordinates, so the tip appears at
                    // the cursor.
                    toolTip.Show(toolTipInfo, dgvGoodsList, p);
                }
            }
        }

        private void dgvGoodsList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            toolTip.Hide(dgvGoodsList);
            // Focus moves to the title bar when the cursor leaves a cell.
            pnlTop.Focus();
        }

        /// <summary>
        /// 数据绑定完毕后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoodsList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //取消默认选中的第一行
            if (dgvGoodsList.Rows != null && dgvGoodsList.Rows.Count > 0)
                dgvGoodsList.Rows[0].Selected = false;

            // Rows whose IsOptimize is not "1" are shaded (255,128,128); this includes rows where
            // the value is empty.
            foreach (DataGridViewRow row in dgvGoodsList.Rows)
            {
                if (row.Cells["IsOptimize"].Value.ToString() != "1")
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 128, 128);
                }
            }
        }

        private void btnCancelOptimize_Click(object sender, EventArgs e)
        {
            // The null-conditional call skips the tracking point when the service was not
            // provided.
            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CToptimization_Calcel);
            // Every row in the queue is set back to not optimized, and the list returns to page 1.
            SqliteUtil.UpdateAllIsOptimizeStatus(QueueId, "0");
            pager.CurrentPage = 1;
            LoadCodingData();
        }

        /// <summary>
        /// 绘制列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGoodsList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Errors while painting are logged instead of being raised from the paint event.
            try
            {
                //绘制文字   
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {

                    // The hidden state columns choose which labels the operation cell shows.
                    var isEmptyCode = dgvGoodsList.Rows[e.RowIndex].Cells["IsEmptyCode"].Value.ToString();
                    var isOptimize = dgvGoodsList.Rows[e.RowIndex].Cells["IsOptimize"].Value.ToString();
                    var isIgnore = dgvGoodsList.Rows[e.RowIndex].Cells["IsIgnore"].Value.ToString();

                    string isIgnoreStatus = "不再检测";
                    if (isIgnore == "1")
                    {
                        isIgnoreStatus = "恢复检测";
                    }
                    string editStatus = "修改";
                    // Only the Ignore column is painted here; every other cell keeps default
                    // painting.
                    if (dgvGoodsList.Columns[e.ColumnIndex].Name == "Ignore")
                    {
                        //按钮Text
                        string btnText = "优化编码";
                        if (isOptimize == "1")
                        {
                            btnText = "还原编码";
                        }

                        // A clone is used so that changing its settings leaves the shared
                        // GenericDefault format untouched, and the clone is disposed after
                        // drawing.
                        StringFormat sf = System.Drawing.StringFormat.GenericDefault.Clone() as StringFormat;
                        sf.FormatFlags = StringFormatFlags.DisplayFormatControl;//关键：解决关键字&显示的问题
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        sf.Trimming = StringTrimming.EllipsisCharacter;

                        e.PaintBackground(e.CellBounds, false);
                        SizeF s1 = e.Graphics.MeasureString(btnText, dgvGoodsList.Font);
                        SizeF s2 = e.Graphics.MeasureString(editStatus, dgvGoodsList.Font);
                        SizeF s3 = e.Graphics.MeasureString(isIgnoreStatus, dgvGoodsList.Font);
                        // The cell is split into three slots in proportion to the text widths, in
                        // the order optimize, edit, ignore. For example, widths of 48, 24 and 48
                        // in a 150 px cell give slots of 60, 30 and 60 px.
                        // dgvGoodsList_CellMouseClick rebuilds the same layout for hit testing.
                        float w1 = s1.Width / (s1.Width + s3.Width + s2.Width);
                        float w2 = s2.Width / (s1.Width + s3.Width + s2.Width);
                        float w3 = s3.Width / (s1.Width + s3.Width + s2.Width);
                        RectangleF rect1 = new RectangleF(e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width * w1, e.CellBounds.Height);
                        RectangleF rect2 = new RectangleF(rect1.Right, e.CellBounds.Top, e.CellBounds.Width * w2, e.CellBounds.Height);
                        RectangleF rect3 = new RectangleF(rect2.Right, e.CellBounds.Top, e.CellBounds.Width * w3, e.CellBounds.Height);

                        // When IsEmptyCode is "1" the optimize label is not drawn, but its slot is
                        // still reserved, so the other two labels stay in the same place.
                        if (isEmptyCode != "1")
                        {
                            if (btnText == "还原编码")
                            {
                                e.Graphics.DrawString(btnText, dgvGoodsList.Font, Brushes.DarkBlue, rect1, sf);
                            }
                            else
                            {
                                e.Graphics.DrawString(btnText, dgvGoodsList.Font, Brushes.Red, rect1, sf);
                            }
                        }

                        // The restore-check label is red and the no-longer-check label is dark
                        // blue, so a row with checking off stands out.
                        if (isIgnoreStatus == "恢复检测")
                        {
                            e.Graphics.DrawString(isIgnoreStatus, dgvGoodsList.Font, Brushes.Red, rect3, sf);
                        }
                        else
                        {
                            e.Graphics.DrawString(isIgnoreStatus, dgvGoodsList.Font, Brushes.DarkBlue, rect3, sf);
                        }
                        e.Graphics.DrawString(editStatus, dgvGoodsList.Font, Brushes.DarkBlue, rect2, sf);
                        sf.Dispose();
                        // Marking the event handled stops the default painting from drawing over
                        // these labels.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        private void dgvGoodsList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Column 0, the checkbox column, is excluded so that ticking it never runs the
                // actions.
                if (e.ColumnIndex >= 1 && e.RowIndex >= 0)
                {
                    var isEmptyCode = dgvGoodsList.Rows[e.RowIndex].Cells["IsEmptyCode"].Value.ToString();
                    var isOptimize = dgvGoodsList.Rows[e.RowIndex].Cells["IsOptimize"].Value.ToString();
                    var isIgnore = dgvGoodsList.Rows[e.RowIndex].Cells["IsIgnore"].Value.ToString();

                    string isIgnoreStatus = "不再检测";
                    if (isIgnore == "1")
                    {
                        isIgnoreStatus = "恢复检测";
                    }
                    string editStatus = "修改";
                    if (dgvGoodsList.Columns[e.ColumnIndex].Name == "Ignore")
                    {

                        // The click location is relative to the cell, which is why the hit
                        // rectangle below starts at the origin.
                        Point mousePoint = e.Location;//获取鼠标点击位置
                        string btnText = "优化编码";
                        // The text is measured again here because click events have no Graphics.
                        // s2 is the ignore text and s3 the edit text, and the slots are placed as
                        // optimize, edit, ignore to match the paint order.
                        Graphics g = dgvGoodsList.CreateGraphics();
                        SizeF s1 = g.MeasureString(btnText, dgvGoodsList.Font);
                        SizeF s2 = g.MeasureString(isIgnoreStatus, dgvGoodsList.Font);
                        SizeF s3 = g.MeasureString(editStatus, dgvGoodsList.Font);
                        g.Dispose();
                        float w1 = s1.Width / (s1.Width + s2.Width + s3.Width);
                        float w2 = s2.Width / (s1.Width + s2.Width + s3.Width);
                        float w3 = s3.Width / (s1.Width + s2.Width + s3.Width);
                        // The rectangle uses the column width and row height, which is the area
                        // the paint handler splits.
                        Rectangle rect = new Rectangle(0, 0, dgvGoodsList.Columns[e.ColumnIndex].Width, dgvGoodsList.Rows[e.RowIndex].Height);
                        RectangleF rectBtnOptimize = new RectangleF(rect.Left, rect.Top, rect.Width * w1, rect.Height);
                        RectangleF rectBtnEdit = new RectangleF(rectBtnOptimize.Right, rect.Top, rect.Width * w3, rect.Height);
                        RectangleF rectBtnIgnore = new RectangleF(rectBtnEdit.Right, rect.Top, rect.Width * w2, rect.Height);
                        DataGridViewRow goodsrow = dgvGoodsList.Rows[e.RowIndex];

                        //按税收库编码优化/还原
                        if (isEmptyCode != "1" && rectBtnOptimize.Contains(mousePoint))
                        {
                            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.COoptimization);
                            List<string> ids = new List<string>();
                            ids.Add(goodsrow.Cells["id"].Value.ToString());
                            // A click flips the row's optimize state, and the list then reloads
                            // from SQLite so the row colour and labels update.
                            if (isOptimize == "1")
                            {
                                isOptimize = "0";
                            }
                            else
                            {
                                isOptimize = "1";
                            }
                            SqliteUtil.UpdateIsOptimizeStatusByIds(QueueId, ids, isOptimize);
                            LoadCodingData();
                        }

                        //状态切换
                        if (rectBtnIgnore.Contains(mousePoint))
                        {
                            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CCheckStatus);
                            if (isIgnore == "1")
                            {
                                isIgnore = "0";
                            }
                            else
                            {
                                isIgnore = "1";
                            }

                            // The new ignore state is saved and also written into the hidden cell,
                            // so the repaint shows the new label without a reload.
                            SqliteUtil.UpdateCodingForIgnore(QueueId, goodsrow.Cells["id"].Value.ToString(), isIgnore);
                            dgvGoodsList.Rows[e.RowIndex].Cells["IsIgnore"].Value = isIgnore;
                            dgvGoodsList.Refresh();
                        }

                        //修改
                        if (rectBtnEdit.Contains(mousePoint))
                        {
                            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CEdit);
                            //修改
                            editRow = dgvGoodsList.Rows[e.RowIndex];
                            // A new dialog is made on every click. The field keeps pointing at it
                            // after it is disposed, and LoadEditResultInfo and LoadEditTaxInfo
                            // check this through IsDisposed.
                            frmEdit = new FrmEdit();
                            frmEdit.RefreshListEvent += EditSusscess;
                            frmEdit.GoodsData = editRow;
                            frmEdit.Host = Host;
                            // ShowDialog is modal; EditSusscess can run while the dialog is still
                            // open if the dialog raises RefreshListEvent.
                            frmEdit.ShowDialog(this);
                            frmEdit.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        private void btnCheckedOptimize_Click(object sender, EventArgs e)
        {
            List<string> ids = new List<string>();
            // Only rows on the current page can be ticked, so only those are collected.
            foreach (DataGridViewRow dr in dgvGoodsList.Rows)
            {
                // Convert.ToBoolean returns false for a null cell value, so a box that was never
                // ticked counts as unticked.
                if (Convert.ToBoolean(dr.Cells["checkRow"].Value) == true)
                {
                    ids.Add(dr.Cells["id"].Value.ToString());
                }
            }
            // With nothing ticked, a message is shown and no row changes.
            if (ids.Count == 0)
            {
                FrmMessage frmMessage = new FrmMessage();
                frmMessage.LoadMessage("请选择需要优化的商品编码！");
                frmMessage.ShowDialog(this);
                return;
            }
            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CCheckedMeOptimize);
            SqliteUtil.UpdateIsOptimizeStatusByIds(QueueId, ids,"1");
            LoadCodingData();
        }

        private void btnPageOptimize_Click(object sender, EventArgs e)
        {
            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CDisplaypOptimize);
            List<string> ids = new List<string>();
            // Every row on the current page is marked, whether or not it is ticked.
            foreach (DataGridViewRow dr in dgvGoodsList.Rows)
            {
                ids.Add(dr.Cells["id"].Value.ToString());
            }
            SqliteUtil.UpdateIsOptimizeStatusByIds(QueueId, ids, "1");
            LoadCodingData();
        }

        /// <summary>
        /// 全部优化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllOptimize_Click(object sender, EventArgs e)
        {
            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CAllOptimization);
            // Every row in the queue is marked, not just the current page.
            SqliteUtil.UpdateAllIsOptimizeStatus(QueueId, "1");
            LoadCodingData();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CSaveOptimize);
            // A fresh dictionary is made so replies from an earlier save are not read by the new
            // one.
            queueDic = new ConcurrentDictionary<string, DataRow>();
            // The "0" count gives the abnormal rows. If there are any, the dialog asks first and
            // calls SaveCallBack with the user's choice; if there are none, the save starts at
            // once with false.
            var count = SqliteUtil.GetCodingSaveCount(QueueId, "0");
            if (count > 0)
            {
                FrmSaveCodingInfo frmSave = new FrmSaveCodingInfo();
                frmSave.Message = $"还有{count}条异常数据未处理，您确定继续保存吗？";
                frmSave.SaveCallBackEvent += SaveCallBack;
                frmSave.ShowDialog(this);
            }
            else
            {
                SaveCallBack(false);
            }
        }

        private void dgvGoodsList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The name check ignores case; the edit column is only visible in the error view that
            // SaveComplete sets up.
            if (dgvGoodsList.Columns[e.ColumnIndex].Name.ToUpper() != "EDIT")
            {
                return;
            }
            buriedPointPlugin?.PostBuriedPointInfo(ClickEventEnum.CEdit);
            //修改
            editRow = dgvGoodsList.Rows[e.RowIndex];
            // This opens the same edit dialog as the operation cell's edit slot, with the same
            // wiring.
            frmEdit = new FrmEdit();
            frmEdit.RefreshListEvent += EditSusscess;
            frmEdit.GoodsData = editRow;
            frmEdit.Host = Host;
            frmEdit.ShowDialog(this);
            frmEdit.Dispose();
        }

        private void pbSmall_Click(object sender, EventArgs e)
        {
            // The button toggles between maximized and normal, and its image is swapped for the
            // new state.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pboxSmall.Image = Resources.full;
                this.WindowState = FormWindowState.Normal;
                int desktopHeight = SystemInformation.WorkingArea.Height;
                int desktopWidth = SystemInformation.WorkingArea.Width;
                int formHeight = Size.Height;
                int formWidth = Size.Width;
                // Restoring centres the form in the working area; for example, a 1920×1040 area
                // and a 1180×745 form give Left 370 and Top 148.
                int leftPos = desktopWidth / 2 - formWidth / 2;
                int topPos = desktopHeight / 2 - formHeight / 2;
                SetDesktopLocation(leftPos, topPos);
            }
            else
            {
                pboxSmall.Image = Resources.small;

                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void pboxClose_MouseHover(object sender, EventArgs e)
        {
            // The close button shows its hover image while the cursor is over it and its normal
            // image after the cursor leaves.
            pboxClose.Image = Resources.close_hover;
        }

        private void pboxClose_MouseLeave(object sender, EventArgs e)
        {
            pboxClose.Image = Resources.close;
        }

        private void pbSmall_MouseHover(object sender, EventArgs e)
        {
            // The hover image is picked from the current window state, so it matches whichever
            // state the form is in at that moment.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pboxSmall.Image = Resources.full_hover;
            }
            else
            {
                pboxSmall.Image = Resources.small_hover;
            }
        }

        private void pbSmall_MouseLeave(object sender, EventArgs e)
        {
            // On leave, the non-hover image for the current window state is restored.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pboxSmall.Image = Resources.full;
            }
            else
            {
                pboxSmall.Image = Resources.small;
            }
        }

    }
}
