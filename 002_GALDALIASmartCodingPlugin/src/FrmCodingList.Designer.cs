namespace GALDALIA.SmartCoding.Plugin
{
    partial class FrmCodingList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCodingList));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTopBorder = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.dgvGoodsList = new System.Windows.Forms.DataGridView();
            this.checkRow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.simplecode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsEmptyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsOptimize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsIgnore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodstypename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxtypename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxsign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxratetext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mslx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isdiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discounttype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discounttypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errormessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ignore = new System.Windows.Forms.DataGridViewLinkColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlPager = new System.Windows.Forms.Panel();
            this.pager = new GALDALIA.SmartCoding.Plugin.UserControls.PagerControl();
            this.pnlChecked = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCancelOptimize = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAllOptimize = new System.Windows.Forms.Label();
            this.btnSearch3 = new System.Windows.Forms.Panel();
            this.btnCheckedOptimize = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPageOptimize = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNeedCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNewCount = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pboxSmall = new System.Windows.Forms.PictureBox();
            this.pboxClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLeftBorder = new System.Windows.Forms.Panel();
            this.pnlRightBorder = new System.Windows.Forms.Panel();
            this.pnlBottomBorder = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.pnlScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoodsList)).BeginInit();
            this.pnlPager.SuspendLayout();
            this.pnlChecked.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.btnSearch3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.pnlTopBorder);
            this.pnlMain.Controls.Add(this.pnlList);
            this.pnlMain.Controls.Add(this.pnlSearch);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1180, 703);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlTopBorder
            // 
            this.pnlTopBorder.BackColor = System.Drawing.Color.LightGray;
            this.pnlTopBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopBorder.Location = new System.Drawing.Point(0, 49);
            this.pnlTopBorder.Name = "pnlTopBorder";
            this.pnlTopBorder.Size = new System.Drawing.Size(1180, 1);
            this.pnlTopBorder.TabIndex = 2;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.pnlScroll);
            this.pnlList.Controls.Add(this.pnlPager);
            this.pnlList.Controls.Add(this.pnlChecked);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 49);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(1180, 654);
            this.pnlList.TabIndex = 1;
            // 
            // pnlScroll
            // 
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.dgvGoodsList);
            this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScroll.Location = new System.Drawing.Point(0, 54);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(1180, 556);
            this.pnlScroll.TabIndex = 9;
            // 
            // dgvGoodsList
            // 
            this.dgvGoodsList.AllowUserToAddRows = false;
            this.dgvGoodsList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvGoodsList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvGoodsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvGoodsList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGoodsList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGoodsList.ColumnHeadersHeight = 30;
            this.dgvGoodsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkRow,
            this.simplecode,
            this.IsEmptyCode,
            this.IsOptimize,
            this.IsIgnore,
            this.RowNum,
            this.id,
            this.goodstypename,
            this.goodsname,
            this.taxcode,
            this.taxtypename,
            this.Prob,
            this.taxsign,
            this.taxrate,
            this.taxratetext,
            this.mslx,
            this.isdiscount,
            this.discounttype,
            this.discounttypeId,
            this.price,
            this.size,
            this.unit,
            this.errormessage,
            this.Ignore,
            this.edit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGoodsList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGoodsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGoodsList.EnableHeadersVisualStyles = false;
            this.dgvGoodsList.Location = new System.Drawing.Point(0, 0);
            this.dgvGoodsList.Name = "dgvGoodsList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGoodsList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGoodsList.RowHeadersVisible = false;
            this.dgvGoodsList.RowTemplate.Height = 30;
            this.dgvGoodsList.ShowCellToolTips = false;
            this.dgvGoodsList.Size = new System.Drawing.Size(1180, 556);
            this.dgvGoodsList.TabIndex = 0;
            this.dgvGoodsList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGoodsList_CellClick);
            this.dgvGoodsList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGoodsList_CellMouseClick);
            this.dgvGoodsList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGoodsList_CellMouseEnter);
            this.dgvGoodsList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGoodsList_CellMouseLeave);
            this.dgvGoodsList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvGoodsList_CellPainting);
            this.dgvGoodsList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvGoodsList_DataBindingComplete);
            // 
            // checkRow
            // 
            this.checkRow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.checkRow.HeaderText = "";
            this.checkRow.Name = "checkRow";
            this.checkRow.Width = 30;
            // 
            // simplecode
            // 
            this.simplecode.DataPropertyName = "simplecode";
            this.simplecode.HeaderText = "简码";
            this.simplecode.Name = "simplecode";
            this.simplecode.Visible = false;
            this.simplecode.Width = 80;
            // 
            // IsEmptyCode
            // 
            this.IsEmptyCode.DataPropertyName = "IsEmptyCode";
            this.IsEmptyCode.HeaderText = "是否赋码";
            this.IsEmptyCode.MinimumWidth = 116;
            this.IsEmptyCode.Name = "IsEmptyCode";
            this.IsEmptyCode.Visible = false;
            this.IsEmptyCode.Width = 116;
            // 
            // IsOptimize
            // 
            this.IsOptimize.DataPropertyName = "IsOptimize";
            this.IsOptimize.HeaderText = "是否优化";
            this.IsOptimize.MinimumWidth = 116;
            this.IsOptimize.Name = "IsOptimize";
            this.IsOptimize.ReadOnly = true;
            this.IsOptimize.Visible = false;
            this.IsOptimize.Width = 116;
            // 
            // IsIgnore
            // 
            this.IsIgnore.DataPropertyName = "IsIgnore";
            this.IsIgnore.HeaderText = "是否忽略";
            this.IsIgnore.MinimumWidth = 116;
            this.IsIgnore.Name = "IsIgnore";
            this.IsIgnore.ReadOnly = true;
            this.IsIgnore.Visible = false;
            this.IsIgnore.Width = 116;
            // 
            // RowNum
            // 
            this.RowNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RowNum.DataPropertyName = "RowNum";
            this.RowNum.HeaderText = "序号";
            this.RowNum.MinimumWidth = 35;
            this.RowNum.Name = "RowNum";
            this.RowNum.ReadOnly = true;
            this.RowNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RowNum.Width = 35;
            // 
            // id
            // 
            this.id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "商品ID";
            this.id.MinimumWidth = 100;
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.id.Visible = false;
            // 
            // goodstypename
            // 
            this.goodstypename.DataPropertyName = "goodstypename";
            this.goodstypename.FillWeight = 152F;
            this.goodstypename.HeaderText = "商品类型名称";
            this.goodstypename.MinimumWidth = 152;
            this.goodstypename.Name = "goodstypename";
            this.goodstypename.ReadOnly = true;
            this.goodstypename.Visible = false;
            this.goodstypename.Width = 152;
            // 
            // goodsname
            // 
            this.goodsname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.goodsname.DataPropertyName = "goodsname";
            this.goodsname.FillWeight = 85F;
            this.goodsname.HeaderText = "名称";
            this.goodsname.MinimumWidth = 85;
            this.goodsname.Name = "goodsname";
            this.goodsname.ReadOnly = true;
            this.goodsname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // taxcode
            // 
            this.taxcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.taxcode.DataPropertyName = "taxcode";
            this.taxcode.FillWeight = 85F;
            this.taxcode.HeaderText = "税收编码";
            this.taxcode.MinimumWidth = 85;
            this.taxcode.Name = "taxcode";
            this.taxcode.ReadOnly = true;
            this.taxcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // taxtypename
            // 
            this.taxtypename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.taxtypename.DataPropertyName = "taxtypename";
            this.taxtypename.FillWeight = 105F;
            this.taxtypename.HeaderText = "商品和服务名称";
            this.taxtypename.MinimumWidth = 105;
            this.taxtypename.Name = "taxtypename";
            this.taxtypename.ReadOnly = true;
            this.taxtypename.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Prob
            // 
            this.Prob.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Prob.DataPropertyName = "Prob";
            this.Prob.FillWeight = 50F;
            this.Prob.HeaderText = "匹配度";
            this.Prob.MinimumWidth = 50;
            this.Prob.Name = "Prob";
            this.Prob.ReadOnly = true;
            this.Prob.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // taxsign
            // 
            this.taxsign.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.taxsign.DataPropertyName = "taxsign";
            this.taxsign.FillWeight = 35F;
            this.taxsign.HeaderText = "含税标志";
            this.taxsign.MinimumWidth = 35;
            this.taxsign.Name = "taxsign";
            this.taxsign.ReadOnly = true;
            this.taxsign.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // taxrate
            // 
            this.taxrate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.taxrate.DataPropertyName = "taxrate";
            this.taxrate.FillWeight = 35F;
            this.taxrate.HeaderText = "税率ID";
            this.taxrate.MinimumWidth = 35;
            this.taxrate.Name = "taxrate";
            this.taxrate.ReadOnly = true;
            this.taxrate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.taxrate.Visible = false;
            // 
            // taxratetext
            // 
            this.taxratetext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.taxratetext.DataPropertyName = "taxratetext";
            this.taxratetext.FillWeight = 35F;
            this.taxratetext.HeaderText = "税率";
            this.taxratetext.MinimumWidth = 35;
            this.taxratetext.Name = "taxratetext";
            this.taxratetext.ReadOnly = true;
            // 
            // mslx
            // 
            this.mslx.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mslx.DataPropertyName = "mslx";
            this.mslx.FillWeight = 45F;
            this.mslx.HeaderText = "免税类型";
            this.mslx.MinimumWidth = 45;
            this.mslx.Name = "mslx";
            this.mslx.ReadOnly = true;
            // 
            // isdiscount
            // 
            this.isdiscount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.isdiscount.DataPropertyName = "isdiscount";
            this.isdiscount.FillWeight = 50F;
            this.isdiscount.HeaderText = "使用优惠政策";
            this.isdiscount.MinimumWidth = 50;
            this.isdiscount.Name = "isdiscount";
            this.isdiscount.ReadOnly = true;
            this.isdiscount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // discounttype
            // 
            this.discounttype.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.discounttype.DataPropertyName = "discounttype";
            this.discounttype.FillWeight = 50F;
            this.discounttype.HeaderText = "优惠政策类型";
            this.discounttype.MinimumWidth = 50;
            this.discounttype.Name = "discounttype";
            this.discounttype.ReadOnly = true;
            this.discounttype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // discounttypeId
            // 
            this.discounttypeId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.discounttypeId.DataPropertyName = "discounttypeId";
            this.discounttypeId.FillWeight = 134F;
            this.discounttypeId.HeaderText = "优惠政策ID";
            this.discounttypeId.MinimumWidth = 134;
            this.discounttypeId.Name = "discounttypeId";
            this.discounttypeId.ReadOnly = true;
            this.discounttypeId.Visible = false;
            // 
            // price
            // 
            this.price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.price.DataPropertyName = "price";
            this.price.FillWeight = 35F;
            this.price.HeaderText = "单价";
            this.price.MinimumWidth = 35;
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // size
            // 
            this.size.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.size.DataPropertyName = "size";
            this.size.FillWeight = 35F;
            this.size.HeaderText = "规格型号";
            this.size.MinimumWidth = 35;
            this.size.Name = "size";
            this.size.ReadOnly = true;
            this.size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // unit
            // 
            this.unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.unit.DataPropertyName = "unit";
            this.unit.FillWeight = 35F;
            this.unit.HeaderText = "计量单位";
            this.unit.MinimumWidth = 35;
            this.unit.Name = "unit";
            this.unit.ReadOnly = true;
            this.unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // errormessage
            // 
            this.errormessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.errormessage.DataPropertyName = "ErrorMessage";
            this.errormessage.FillWeight = 75F;
            this.errormessage.HeaderText = "错误信息";
            this.errormessage.MinimumWidth = 75;
            this.errormessage.Name = "errormessage";
            this.errormessage.ReadOnly = true;
            this.errormessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.errormessage.Visible = false;
            // 
            // Ignore
            // 
            this.Ignore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ignore.HeaderText = "操作";
            this.Ignore.MinimumWidth = 150;
            this.Ignore.Name = "Ignore";
            this.Ignore.ReadOnly = true;
            this.Ignore.Text = "操作";
            this.Ignore.Width = 150;
            // 
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.edit.DataPropertyName = "edit";
            this.edit.HeaderText = "操作";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Text = "修改";
            this.edit.Visible = false;
            this.edit.Width = 35;
            // 
            // pnlPager
            // 
            this.pnlPager.Controls.Add(this.pager);
            this.pnlPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPager.Location = new System.Drawing.Point(0, 610);
            this.pnlPager.Name = "pnlPager";
            this.pnlPager.Size = new System.Drawing.Size(1180, 44);
            this.pnlPager.TabIndex = 8;
            // 
            // pager
            // 
            this.pager.CurrentPage = 1;
            this.pager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pager.Location = new System.Drawing.Point(0, 0);
            this.pager.Name = "pager";
            this.pager.PageCount = 0;
            this.pager.PageSize = 100;
            this.pager.Size = new System.Drawing.Size(1180, 44);
            this.pager.TabIndex = 0;
            this.pager.TotalCount = 0;
            // 
            // pnlChecked
            // 
            this.pnlChecked.Controls.Add(this.label5);
            this.pnlChecked.Controls.Add(this.panel4);
            this.pnlChecked.Controls.Add(this.panel2);
            this.pnlChecked.Controls.Add(this.btnSearch3);
            this.pnlChecked.Controls.Add(this.panel1);
            this.pnlChecked.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChecked.Location = new System.Drawing.Point(0, 0);
            this.pnlChecked.Name = "pnlChecked";
            this.pnlChecked.Size = new System.Drawing.Size(1180, 54);
            this.pnlChecked.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 18);
            this.label5.TabIndex = 11;
            this.label5.Text = "编码优化：";
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel4.Controls.Add(this.btnCancelOptimize);
            this.panel4.Location = new System.Drawing.Point(607, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(138, 35);
            this.panel4.TabIndex = 10;
            // 
            // btnCancelOptimize
            // 
            this.btnCancelOptimize.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelOptimize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelOptimize.ForeColor = System.Drawing.Color.White;
            this.btnCancelOptimize.Location = new System.Drawing.Point(0, 0);
            this.btnCancelOptimize.Name = "btnCancelOptimize";
            this.btnCancelOptimize.Size = new System.Drawing.Size(138, 35);
            this.btnCancelOptimize.TabIndex = 0;
            this.btnCancelOptimize.Text = "全部还原";
            this.btnCancelOptimize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancelOptimize.Click += new System.EventHandler(this.btnCancelOptimize_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel2.Controls.Add(this.btnAllOptimize);
            this.panel2.Location = new System.Drawing.Point(445, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(138, 35);
            this.panel2.TabIndex = 8;
            // 
            // btnAllOptimize
            // 
            this.btnAllOptimize.BackColor = System.Drawing.Color.Transparent;
            this.btnAllOptimize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAllOptimize.ForeColor = System.Drawing.Color.White;
            this.btnAllOptimize.Location = new System.Drawing.Point(0, 0);
            this.btnAllOptimize.Name = "btnAllOptimize";
            this.btnAllOptimize.Size = new System.Drawing.Size(138, 35);
            this.btnAllOptimize.TabIndex = 0;
            this.btnAllOptimize.Text = "全部优化";
            this.btnAllOptimize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllOptimize.Click += new System.EventHandler(this.btnAllOptimize_Click);
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.btnSearch3.Controls.Add(this.btnCheckedOptimize);
            this.btnSearch3.Location = new System.Drawing.Point(121, 11);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(138, 35);
            this.btnSearch3.TabIndex = 6;
            // 
            // btnCheckedOptimize
            // 
            this.btnCheckedOptimize.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckedOptimize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCheckedOptimize.ForeColor = System.Drawing.Color.White;
            this.btnCheckedOptimize.Location = new System.Drawing.Point(0, 0);
            this.btnCheckedOptimize.Name = "btnCheckedOptimize";
            this.btnCheckedOptimize.Size = new System.Drawing.Size(138, 35);
            this.btnCheckedOptimize.TabIndex = 0;
            this.btnCheckedOptimize.Text = "优化选中商品";
            this.btnCheckedOptimize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCheckedOptimize.Click += new System.EventHandler(this.btnCheckedOptimize_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel1.Controls.Add(this.btnPageOptimize);
            this.panel1.Location = new System.Drawing.Point(283, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(138, 35);
            this.panel1.TabIndex = 7;
            // 
            // btnPageOptimize
            // 
            this.btnPageOptimize.BackColor = System.Drawing.Color.Transparent;
            this.btnPageOptimize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPageOptimize.ForeColor = System.Drawing.Color.White;
            this.btnPageOptimize.Location = new System.Drawing.Point(0, 0);
            this.btnPageOptimize.Name = "btnPageOptimize";
            this.btnPageOptimize.Size = new System.Drawing.Size(138, 35);
            this.btnPageOptimize.TabIndex = 0;
            this.btnPageOptimize.Text = "优化本页";
            this.btnPageOptimize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageOptimize.Click += new System.EventHandler(this.btnPageOptimize_Click);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.label4);
            this.pnlSearch.Controls.Add(this.lblNeedCount);
            this.pnlSearch.Controls.Add(this.label3);
            this.pnlSearch.Controls.Add(this.lblNewCount);
            this.pnlSearch.Controls.Add(this.lblMessage);
            this.pnlSearch.Controls.Add(this.panel3);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1180, 49);
            this.pnlSearch.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(521, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(179, 18);
            this.label4.TabIndex = 15;
            this.label4.Text = "原有商品编码待优化:";
            // 
            // lblNeedCount
            // 
            this.lblNeedCount.AutoSize = true;
            this.lblNeedCount.ForeColor = System.Drawing.Color.Red;
            this.lblNeedCount.Location = new System.Drawing.Point(702, 15);
            this.lblNeedCount.Name = "lblNeedCount";
            this.lblNeedCount.Size = new System.Drawing.Size(0, 18);
            this.lblNeedCount.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(114, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 18);
            this.label3.TabIndex = 13;
            this.label3.Text = "新增智能赋码:";
            // 
            // lblNewCount
            // 
            this.lblNewCount.AutoSize = true;
            this.lblNewCount.ForeColor = System.Drawing.Color.Red;
            this.lblNewCount.Location = new System.Drawing.Point(240, 15);
            this.lblNewCount.Name = "lblNewCount";
            this.lblNewCount.Size = new System.Drawing.Size(0, 18);
            this.lblNewCount.TabIndex = 12;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(17, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(98, 18);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "检测完成！";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(1021, 7);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(138, 35);
            this.panel3.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(138, 35);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存优化";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlTop.Controls.Add(this.pboxSmall);
            this.pnlTop.Controls.Add(this.pboxClose);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1180, 42);
            this.pnlTop.TabIndex = 2;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            // 
            // pboxSmall
            // 
            this.pboxSmall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pboxSmall.Image = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.small;
            this.pboxSmall.Location = new System.Drawing.Point(1110, 7);
            this.pboxSmall.Name = "pboxSmall";
            this.pboxSmall.Size = new System.Drawing.Size(26, 26);
            this.pboxSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxSmall.TabIndex = 4;
            this.pboxSmall.TabStop = false;
            this.pboxSmall.Click += new System.EventHandler(this.pbSmall_Click);
            this.pboxSmall.MouseLeave += new System.EventHandler(this.pbSmall_MouseLeave);
            this.pboxSmall.MouseHover += new System.EventHandler(this.pbSmall_MouseHover);
            // 
            // pboxClose
            // 
            this.pboxClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pboxClose.Image = ((System.Drawing.Image)(resources.GetObject("pboxClose.Image")));
            this.pboxClose.Location = new System.Drawing.Point(1146, 7);
            this.pboxClose.Name = "pboxClose";
            this.pboxClose.Size = new System.Drawing.Size(26, 26);
            this.pboxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxClose.TabIndex = 3;
            this.pboxClose.TabStop = false;
            this.pboxClose.Click += new System.EventHandler(this.pboxClose_Click);
            this.pboxClose.MouseLeave += new System.EventHandler(this.pboxClose_MouseLeave);
            this.pboxClose.MouseHover += new System.EventHandler(this.pboxClose_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "商品编码维护【商品编码优化】";
            // 
            // pnlLeftBorder
            // 
            this.pnlLeftBorder.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlLeftBorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftBorder.Location = new System.Drawing.Point(0, 42);
            this.pnlLeftBorder.Name = "pnlLeftBorder";
            this.pnlLeftBorder.Size = new System.Drawing.Size(5, 703);
            this.pnlLeftBorder.TabIndex = 3;
            // 
            // pnlRightBorder
            // 
            this.pnlRightBorder.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlRightBorder.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRightBorder.Location = new System.Drawing.Point(1175, 42);
            this.pnlRightBorder.Name = "pnlRightBorder";
            this.pnlRightBorder.Size = new System.Drawing.Size(5, 703);
            this.pnlRightBorder.TabIndex = 4;
            // 
            // pnlBottomBorder
            // 
            this.pnlBottomBorder.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlBottomBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomBorder.Location = new System.Drawing.Point(5, 740);
            this.pnlBottomBorder.Name = "pnlBottomBorder";
            this.pnlBottomBorder.Size = new System.Drawing.Size(1170, 5);
            this.pnlBottomBorder.TabIndex = 5;
            // 
            // toolTip
            // 
            this.toolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip_Draw);
            // 
            // FrmCodingList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1180, 745);
            this.Controls.Add(this.pnlBottomBorder);
            this.Controls.Add(this.pnlRightBorder);
            this.Controls.Add(this.pnlLeftBorder);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1180, 745);
            this.Name = "FrmCodingList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品编码维护【智能编码检测】";
            this.Load += new System.EventHandler(this.FrmCodingList_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            this.pnlScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoodsList)).EndInit();
            this.pnlPager.ResumeLayout(false);
            this.pnlChecked.ResumeLayout(false);
            this.pnlChecked.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.btnSearch3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Panel pnlTopBorder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlChecked;
        private System.Windows.Forms.Panel pnlPager;
        private System.Windows.Forms.Panel pnlScroll;
        private System.Windows.Forms.DataGridView dgvGoodsList;
        private System.Windows.Forms.Panel pnlLeftBorder;
        private System.Windows.Forms.Panel pnlRightBorder;
        private System.Windows.Forms.Panel pnlBottomBorder;
        private GALDALIA.SmartCoding.Plugin.UserControls.PagerControl pager;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel btnSearch3;
        private System.Windows.Forms.Label btnCheckedOptimize;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btnPageOptimize;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label btnAllOptimize;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label btnCancelOptimize;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnSave;
        private System.Windows.Forms.PictureBox pboxSmall;
        private System.Windows.Forms.PictureBox pboxClose;
        private System.Windows.Forms.Label lblNewCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNeedCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkRow;
        private System.Windows.Forms.DataGridViewTextBoxColumn simplecode;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsEmptyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsOptimize;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsIgnore;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodstypename;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsname;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxtypename;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prob;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxsign;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxratetext;
        private System.Windows.Forms.DataGridViewTextBoxColumn mslx;
        private System.Windows.Forms.DataGridViewTextBoxColumn isdiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn discounttype;
        private System.Windows.Forms.DataGridViewTextBoxColumn discounttypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn size;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn errormessage;
        private System.Windows.Forms.DataGridViewLinkColumn Ignore;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
    }
}
