/*
 * Lets the user pick a tax code for one goods name, either from recommendations returned by the
 * host's smart-coding service or by browsing and searching the shared TaxListInstance table
 * through a tree control. Load builds the tree once, hooks its select and search events, then
 * switches to recommendation mode. Each mode switch and each tree event rebuilds the active list
 * through InitTaxList, which resets the pager to page 1. JoinListData turns the active source
 * (autoList or chooseList, chosen by isAutoChoose) into a DataTable for the current page. Clicking
 * the link column raises ChooseTaxCodeEvent and closes the form.
 */
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity;
using GALDALIA.Plugin.Entity.BuriedPoint;
using GALDALIA.SmartCoding.Plugin.Common;
using GALDALIA.SmartCoding.Plugin.Model;
using GALDALIA.SmartCoding.Plugin.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin
{
    /// <summary>
    /// 税收编码选择窗体
    /// </summary>
    public partial class FrmTaxList : Form
    {
        /// <summary>
        /// Held as dynamic, so HttpSmartCoding, SysLog and BuriedPoint are resolved at runtime;
        /// Host must be set before the form loads or those lookups fail.
        /// </summary>
        private dynamic hostPlguin;
        public IPluginHost Host { get { return hostPlguin; } set { hostPlguin = value; } }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 匹配结果
        /// </summary>
        private List<TaxCodingInfo> autoList = null;
        /// <summary>
        /// 查询的结果
        /// </summary>
        private List<DataRow> chooseList = null;
        /// <summary>
        /// 选择操作(系统推荐或手动选择)
        /// </summary>
        private bool isAutoChoose;
        /// <summary>
        /// 税收编码树结构
        /// </summary>
        TreeViewControl treeViewControl;
        /// <summary>
        /// 商品描述
        /// </summary>
        AutoDescriptionControl desControl = new AutoDescriptionControl();

        /// <summary>
        /// AutoGenerateColumns is off so the grid shows only the designer columns, bound by
        /// DataPropertyName to the columns JoinListData creates; OwnerDraw hands tooltip painting
        /// to toolTip_Draw.
        /// </summary>
        public FrmTaxList()
        {
            InitializeComponent();
            dgvTaxList.AutoGenerateColumns = false;
            toolTip.AutomaticDelay = 0;
            toolTip.OwnerDraw = true;
            toolTip.ShowAlways = true;
            toolTip.ToolTipTitle = string.Empty;
            toolTip.UseAnimation = true;
            toolTip.UseFading = true;

            //设置无标题栏窗体最大化时不遮盖任务栏
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        private void InitTaxList()
        {
            // The service is called at most once per form: autoList is set to an empty list before
            // the request, so a failed request is not retried and recommendation mode then shows
            // no rows.
            if (autoList == null)
            {
                var jsSerializer = new JavaScriptSerializer();
                IHttpSmartCoding smartCoding = hostPlguin.HttpSmartCoding;
                autoList = new List<TaxCodingInfo>();
                var result = smartCoding.DoSmartCoding(new List<string> { GoodsName });
                if (!result.Success)
                {
                    //记录错误日志，弹框提示
                    ILogging sysLog = hostPlguin.SysLog;
                    sysLog.Error(result.ErrorMessage);
                    ShowErrorInfo("系统推荐编码过程中出错！");
                }
                else
                {
                    // Serializing and deserializing converts the untyped result model into
                    // SmartCodingResult objects; only the first entry is read because a single
                    // goods name is sent.
                    var ret = jsSerializer.Serialize(result.Model);
                    var li = jsSerializer.Deserialize<List<SmartCodingResult>>(ret);
                    if (li != null && li.Count > 0 && li[0].Recommendations != null) autoList = li[0].Recommendations;
                }
            }
            if (chooseList == null)
            {
                // Runs only when no tree event has filled chooseList yet; rows without a ZZSSL
                // value are left out.
                chooseList = TaxListInstance.Instance.TaxCodeList.Select("ZZSSL <> ''").ToList();
            }
            pager.CurrentPage = 1;
            if (isAutoChoose)
            {
                pager.TotalCount = autoList.Count;
            }
            else
            {
                pager.TotalCount = chooseList.Count;
            }
            var dtSource = JoinListData();
            dgvTaxList.DataSource = dtSource;
            // Removing the handler before adding it again keeps exactly one subscription however
            // often InitTaxList runs, and Bind runs while it is detached.
            pager.EventPaging -= new EventPagingHandler(LoadTaxList);
            pager.Bind();
            pager.EventPaging += new EventPagingHandler(LoadTaxList);
        }

        /// <summary>
        /// Builds one page of rows. With PageSize 100 on page 3, the first 200 items are skipped,
        /// the next 100 are taken and RowNum runs 201 to 300. Column names must match the grid's
        /// DataPropertyName values or the cells stay blank.
        /// </summary>
        private DataTable JoinListData()
        {
            DataTable dt = new DataTable();
            if (!dt.Columns.Contains("RowNum")) dt.Columns.Add("RowNum");
            if (!dt.Columns.Contains("TaxCode")) dt.Columns.Add("TaxCode");
            if (!dt.Columns.Contains("TaxName")) dt.Columns.Add("TaxName");
            if (!dt.Columns.Contains("TaxRate")) dt.Columns.Add("TaxRate");
            if (!dt.Columns.Contains("TaxDes")) dt.Columns.Add("TaxDes");
            if (!dt.Columns.Contains("ProB")) dt.Columns.Add("ProB");
            if (!dt.Columns.Contains("edit")) dt.Columns.Add("edit");

            int i = 0;
            if (isAutoChoose)
            {
                autoList.Skip((pager.CurrentPage - 1) * pager.PageSize).Take(pager.PageSize).ToList().ForEach(f =>
                {
                    DataRow dr = dt.NewRow();
                    dr["RowNum"] = (pager.CurrentPage - 1) * pager.PageSize + (++i);
                    dr["TaxCode"] = f.Code;
                    // In recommendation mode the name shown is the parent name, and the rate is
                    // looked up from the shared table by code.
                    dr["TaxName"] = f.ParentName;
                    dr["TaxRate"] = TaxListInstance.Instance.GetTaxRate(f.Code);
                    dr["TaxDes"] = f.Desc;
                    dr["ProB"] = f.Prob;
                    dr["edit"] = "选择";
                    dt.Rows.Add(dr.ItemArray);
                });
            }
            else
            {
                foreach (var item in chooseList.Skip((pager.CurrentPage - 1) * pager.PageSize).Take(pager.PageSize).ToArray())
                {
                    DataRow dr = dt.NewRow();
                    dr["RowNum"] = (pager.CurrentPage - 1) * pager.PageSize + (++i);
                    dr["TaxCode"] = item["SPBM"].ToString();
                    dr["TaxName"] = item["SPMC"].ToString();
                    dr["TaxRate"] = item["ZZSSL"].ToString();
                    dr["TaxDes"] = item["SM"].ToString();
                    // Manual rows have no match value, so ProB is empty and the chosen-code event
                    // receives an empty string.
                    dr["ProB"] = string.Empty;
                    dr["edit"] = "选择";
                    dt.Rows.Add(dr.ItemArray);
                }
            }
            return dt;
        }

        /// <summary>
        /// Shows the message modally and disposes the form once it closes.
        /// </summary>
        private void ShowErrorInfo(string message)
        {
            FrmMessage frmMessage = new FrmMessage();
            frmMessage.LoadMessage(message);
            frmMessage.ShowDialog(this);
            frmMessage.Dispose();
        }

        /// <summary>
        /// Paging handler: rebuilds only the current page from the active list, leaving TotalCount
        /// unchanged.
        /// </summary>
        private void LoadTaxList()
        {
            var dtSource = JoinListData();
            dgvTaxList.DataSource = dtSource;
        }

        private void SelectTreeNode(string taxCode)
        {
            try
            {
                // Trailing zeros are trimmed so the code acts as a prefix, e.g. "1010100000"
                // becomes "10101" and matches every code starting with it; an all-zero code
                // becomes "0".
                taxCode = taxCode.TrimEnd('0');
                if (string.IsNullOrEmpty(taxCode))
                {
                    taxCode = "0";
                }
                if (TaxListInstance.Instance.TaxCodeList == null)
                {
                    return;
                }
                // Single quotes are doubled for the DataTable filter expression. The mode is not
                // changed, so the new list is only shown while manual selection is active.
                chooseList = TaxListInstance.Instance.TaxCodeList.Select("SPBM like '" + taxCode.Replace("'", "''") + "%' AND ZZSSL <> ''").ToList();
                InitTaxList();
            }
            catch(Exception ex)
            {
                //记录异常日志
                ILogging sysLog = hostPlguin.SysLog;
                sysLog.Error(ex.ToString());
            }
        }

        private void SearchTreeNode(string taxName)
        {
            if (TaxListInstance.Instance.TaxCodeList == null)
            {
                return;
            }
            // An empty search shows every row that has a rate and KYZT='Y'. Otherwise [, ], * and
            // % are wrapped in brackets so LIKE treats them literally, e.g. "50%" becomes "50[%]".
            // Unlike SelectTreeNode, results are limited to KYZT='Y'.
            if (string.IsNullOrEmpty(taxName))
            {
                chooseList = TaxListInstance.Instance.TaxCodeList.Select("ZZSSL <> '' AND KYZT='Y'").ToList();
            }
            else
            {
                chooseList = TaxListInstance.Instance.TaxCodeList.Select("SPMC like '%" + Regex.Replace(taxName, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'  AND KYZT='Y' AND ZZSSL <> ''").ToList();
            }
            InitTaxList();
        }

        private void pboxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblChoose_Click(object sender, EventArgs e)
        {
            isAutoChoose = false;
            pnlChoose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            pnlSystem.BackColor = System.Drawing.SystemColors.Control;
            // Swaps the left panel back to the tree. The list reloads only when the shared table
            // has rows; otherwise the grid is left as it was.
            pnlLeft.Controls.Clear();
            pnlLeft.Controls.Add(treeViewControl);
            if (TaxListInstance.Instance.TaxCodeList != null && TaxListInstance.Instance.TaxCodeList.Rows.Count > 0)
            {
                InitTaxList();
            }
        }

        private void lblSystem_Click(object sender, EventArgs e)
        {
            isAutoChoose = true;
            pnlChoose.BackColor = System.Drawing.SystemColors.Control;
            pnlSystem.BackColor = System.Drawing.SystemColors.ActiveCaption;
            pnlLeft.Controls.Clear();
            desControl.Dock = DockStyle.Fill;
            // The description control replaces the tree, and InitTaxList always runs, reusing the
            // recommendations fetched earlier.
            pnlLeft.Controls.Add(desControl);
            InitTaxList();
        }

        /// <summary>
        /// GoodsName must be set before showing the form, since it is both displayed here and sent
        /// to the smart-coding service. The tree is created and bound once, and lblSystem_Click
        /// then replaces it in the left panel, so the form opens in recommendation mode.
        /// </summary>
        private void FrmTaxList_Load(object sender, EventArgs e)
        {
            lblCurrentGoods.Text = "当前商品名称:" + GoodsName;
            //初始化税收编码树结构视图
            if (treeViewControl == null)
            {
                treeViewControl = new TreeViewControl();
                treeViewControl.SelectedNodeEvent += new SelectedNodeHandler(SelectTreeNode);
                treeViewControl.SearchNodeEvent += new SearchNodeHandler(SearchTreeNode);
                treeViewControl.BindTree();
            }
            treeViewControl.Dock = DockStyle.Fill;
            pnlLeft.Controls.Add(treeViewControl);
            //初始化商品所属自动分类
            lblSystem_Click(null, null);
        }

        #region 窗体拖动使用

        /// <summary>
        /// Stores the offset of the press inside pnlTop. That panel sits at (0,0) of a borderless
        /// form, so the offset is also the offset from the form's corner.
        /// </summary>
        System.Drawing.Point mousePoint;//记录鼠标操作开始位置

        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
            mousePoint.X = e.X;
            mousePoint.Y = e.Y;
        }

        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the pressed point under the cursor: pressed at (100,10) with the cursor at
                // screen (500,300) gives Left 400 and Top 290.
                this.Top = Control.MousePosition.Y - mousePoint.Y;
                this.Left = Control.MousePosition.X - mousePoint.X;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Grid cell under the mouse; -1 means none yet.
        /// </summary>
        private int cellColumnIndex = -1;

        private int cellRowIndex = -1;

        private void dgvTaxList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (index -1) get no tooltip. The old tooltip is hidden first so each cell
            // shows only its own value at the mouse point.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            this.toolTip.Hide(dgvTaxList);
            cellColumnIndex = e.ColumnIndex;
            cellRowIndex = e.RowIndex;
            if (cellColumnIndex >= 0 && cellRowIndex >= 0)
            {
                System.Drawing.Point mousePosition = dgvTaxList.PointToClient(Control.MousePosition);
                if (dgvTaxList[cellColumnIndex, cellRowIndex].Value != null)
                {
                    string text = dgvTaxList[cellColumnIndex, cellRowIndex].Value.ToString();
                    this.toolTip.Show(text, dgvTaxList, mousePosition);
                }
            }
        }

        private void dgvTaxList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.toolTip.Hide(dgvTaxList);
        }
        //绘制提示框
        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Paints a white box with a light border and draws the text 3 and 5 pixels in; the
            // title is empty, set in the constructor.
            e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
            e.Graphics.DrawRectangle(System.Drawing.Pens.WhiteSmoke, new System.Drawing.Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1));
            e.Graphics.DrawString(toolTip.ToolTipTitle + e.ToolTipText, e.Font, System.Drawing.Brushes.Black, e.Bounds.X + 3, e.Bounds.Y + 5);
        }
        #endregion
        #region DataGridView
        /// <summary>
        /// 设置datagridview行颜色
        /// </summary>
        private void dgvTaxList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rows at even indexes (first, third, …) get Azure; odd rows keep the default Window
            // colour.
            foreach (DataGridViewRow dgvr in dgvTaxList.Rows)
            {
                if (dgvr.Index % 2 == 0)
                {
                    dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.Azure;
                }
            }
        }

        private void dgvTaxList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Only the link column whose name is "edit" (compared case-insensitively) selects a
            // code; clicks elsewhere do nothing.
            if (dgvTaxList.Columns[e.ColumnIndex].Name.ToUpper() != "EDIT")
            {
                return;
            }
            IBuriedPoint buriedPoint = hostPlguin.BuriedPoint;
            // The usage event is posted only when the host provides a BuriedPoint service.
            buriedPoint?.PostBuriedPointInfo(ClickEventEnum.OpenTaxCodeAssistant);
            string taxCode = dgvTaxList.Rows[e.RowIndex].Cells["TaxCode"].Value.ToString();
            string taxName = dgvTaxList.Rows[e.RowIndex].Cells["TaxName"].Value.ToString();
            string proB = dgvTaxList.Rows[e.RowIndex].Cells["ProB"].Value.ToString();
            // Subscribers run before the form closes, receiving code, name, match value and
            // whether the row came from recommendations.
            ChooseTaxCodeEvent?.Invoke(taxCode, taxName, proB, isAutoChoose);
            this.Close();
        }

        #endregion

        public event ChooseTaxCodeHandler ChooseTaxCodeEvent;

        /// <summary>
        /// Swaps the close icon on hover and restores it on leave.
        /// </summary>
        private void pBoxClose_MouseHover(object sender, EventArgs e)
        {
            this.pboxClose.Image = Properties.Resources.close_hover;
        }

        private void pBoxClose_MouseLeave(object sender, EventArgs e)
        {
            this.pboxClose.Image = Properties.Resources.close;
        }
        private void lblCurrentGoods_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Point mousePosition = PointToClient(Control.MousePosition);
            // The label has a fixed width of 400 and no AutoSize, so long names can be cut off;
            // the tooltip shows the whole text.
            this.toolTip.Show("当前商品名称:" + GoodsName, this, mousePosition);
        }

        private void lblCurrentGoods_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip.Hide(this);
        }

    }
}
