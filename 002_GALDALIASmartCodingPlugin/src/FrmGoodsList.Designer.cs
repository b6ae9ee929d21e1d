namespace GALDALIA.SmartCoding.Plugin
{
    partial class FrmGoodsList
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGoodsList));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTopBorder = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.dgvGoodsList = new System.Windows.Forms.DataGridView();
            this.checkRow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.simplecode = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlPager = new System.Windows.Forms.Panel();
            this.pager = new GALDALIA.SmartCoding.Plugin.UserControls.PagerControl();
            this.pnlChecked = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAllChecked = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnChecked = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPageChecked = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnSearch3 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Label();
            this.lblSearchText = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pboxSmall = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pboxClose = new System.Windows.Forms.PictureBox();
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
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.btnSearch3.SuspendLayout();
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
            this.pnlTopBorder.Location = new System.Drawing.Point(0, 48);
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
            this.pnlList.Location = new System.Drawing.Point(0, 48);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(1180, 655);
            this.pnlList.TabIndex = 1;
            // 
            // pnlScroll
            // 
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.dgvGoodsList);
            this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScroll.Location = new System.Drawing.Point(0, 54);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(1180, 557);
            this.pnlScroll.TabIndex = 9;
            // 
            // dgvGoodsList
            // 
            this.dgvGoodsList.AllowUserToAddRows = false;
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
            this.dgvGoodsList.MinimumSize = new System.Drawing.Size(1150, 556);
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
            this.dgvGoodsList.Size = new System.Drawing.Size(1180, 557);
            this.dgvGoodsList.TabIndex = 0;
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
            // 
            // IsIgnore
            // 
            this.IsIgnore.DataPropertyName = "IsIgnore";
            this.IsIgnore.HeaderText = "是否忽略";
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
            this.id.DataPropertyName = "id";
            this.id.FillWeight = 68F;
            this.id.HeaderText = "商品ID";
            this.id.MinimumWidth = 68;
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.id.Visible = false;
            this.id.Width = 68;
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
            this.goodsname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.goodsname.DataPropertyName = "goodsname";
            this.goodsname.FillWeight = 35F;
            this.goodsname.HeaderText = "名称";
            this.goodsname.MinimumWidth = 70;
            this.goodsname.Name = "goodsname";
            this.goodsname.ReadOnly = true;
            this.goodsname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.goodsname.Width = 129;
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
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.edit.DataPropertyName = "edit";
            this.edit.HeaderText = "操作";
            this.edit.MinimumWidth = 110;
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Text = "修改";
            this.edit.Width = 110;
            // 
            // pnlPager
            // 
            this.pnlPager.Controls.Add(this.pager);
            this.pnlPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPager.Location = new System.Drawing.Point(0, 611);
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
            this.pnlChecked.Controls.Add(this.label2);
            this.pnlChecked.Controls.Add(this.panel3);
            this.pnlChecked.Controls.Add(this.panel2);
            this.pnlChecked.Controls.Add(this.panel1);
            this.pnlChecked.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChecked.Location = new System.Drawing.Point(0, 0);
            this.pnlChecked.Name = "pnlChecked";
            this.pnlChecked.Size = new System.Drawing.Size(1180, 54);
            this.pnlChecked.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "智能赋码：";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel3.Controls.Add(this.btnAllChecked);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(122, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(138, 35);
            this.panel3.TabIndex = 5;
            // 
            // btnAllChecked
            // 
            this.btnAllChecked.BackColor = System.Drawing.Color.Transparent;
            this.btnAllChecked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAllChecked.ForeColor = System.Drawing.Color.White;
            this.btnAllChecked.Location = new System.Drawing.Point(0, 0);
            this.btnAllChecked.Name = "btnAllChecked";
            this.btnAllChecked.Size = new System.Drawing.Size(138, 35);
            this.btnAllChecked.TabIndex = 1;
            this.btnAllChecked.Text = "检测全部商品";
            this.btnAllChecked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllChecked.Click += new System.EventHandler(this.btnAllChecked_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 35);
            this.label8.TabIndex = 0;
            this.label8.Text = "搜索";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel2.Controls.Add(this.btnChecked);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(284, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(138, 35);
            this.panel2.TabIndex = 5;
            // 
            // btnChecked
            // 
            this.btnChecked.BackColor = System.Drawing.Color.Transparent;
            this.btnChecked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChecked.ForeColor = System.Drawing.Color.White;
            this.btnChecked.Location = new System.Drawing.Point(0, 0);
            this.btnChecked.Name = "btnChecked";
            this.btnChecked.Size = new System.Drawing.Size(138, 35);
            this.btnChecked.TabIndex = 1;
            this.btnChecked.Text = "检测选中商品";
            this.btnChecked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChecked.Click += new System.EventHandler(this.btnChecked_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 35);
            this.label6.TabIndex = 0;
            this.label6.Text = "搜索";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel1.Controls.Add(this.btnPageChecked);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(446, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(138, 35);
            this.panel1.TabIndex = 5;
            // 
            // btnPageChecked
            // 
            this.btnPageChecked.BackColor = System.Drawing.Color.Transparent;
            this.btnPageChecked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPageChecked.ForeColor = System.Drawing.Color.White;
            this.btnPageChecked.Location = new System.Drawing.Point(0, 0);
            this.btnPageChecked.Name = "btnPageChecked";
            this.btnPageChecked.Size = new System.Drawing.Size(138, 35);
            this.btnPageChecked.TabIndex = 1;
            this.btnPageChecked.Text = "检测本页商品";
            this.btnPageChecked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageChecked.Click += new System.EventHandler(this.btnPageChecked_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 35);
            this.label4.TabIndex = 0;
            this.label4.Text = "搜索";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.btnSearch3);
            this.pnlSearch.Controls.Add(this.lblSearchText);
            this.pnlSearch.Controls.Add(this.txtKeyword);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1180, 48);
            this.pnlSearch.TabIndex = 0;
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.btnSearch3.Controls.Add(this.btnSearch);
            this.btnSearch3.Location = new System.Drawing.Point(442, 7);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(108, 35);
            this.btnSearch3.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(108, 35);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSearchText
            // 
            this.lblSearchText.AutoSize = true;
            this.lblSearchText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSearchText.Location = new System.Drawing.Point(18, 16);
            this.lblSearchText.Name = "lblSearchText";
            this.lblSearchText.Size = new System.Drawing.Size(98, 18);
            this.lblSearchText.TabIndex = 2;
            this.lblSearchText.Text = "商品名称：";
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKeyword.Location = new System.Drawing.Point(122, 11);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(309, 28);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlTop.Controls.Add(this.pboxSmall);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.pboxClose);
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
            this.pboxSmall.Location = new System.Drawing.Point(1105, 7);
            this.pboxSmall.Name = "pboxSmall";
            this.pboxSmall.Size = new System.Drawing.Size(26, 26);
            this.pboxSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxSmall.TabIndex = 2;
            this.pboxSmall.TabStop = false;
            this.pboxSmall.Click += new System.EventHandler(this.pbSmall_Click);
            this.pboxSmall.MouseLeave += new System.EventHandler(this.pbSmall_MouseLeave);
            this.pboxSmall.MouseHover += new System.EventHandler(this.pbSmall_MouseHover);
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
            this.label1.Text = "商品编码维护【智能编码检测】";
            // 
            // pboxClose
            // 
            this.pboxClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pboxClose.Image = ((System.Drawing.Image)(resources.GetObject("pboxClose.Image")));
            this.pboxClose.Location = new System.Drawing.Point(1141, 7);
            this.pboxClose.Name = "pboxClose";
            this.pboxClose.Size = new System.Drawing.Size(26, 26);
            this.pboxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxClose.TabIndex = 0;
            this.pboxClose.TabStop = false;
            this.pboxClose.Click += new System.EventHandler(this.pboxClose_Click);
            this.pboxClose.MouseLeave += new System.EventHandler(this.pboxClose_MouseLeave);
            this.pboxClose.MouseHover += new System.EventHandler(this.pboxClose_MouseHover);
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
            // FrmGoodsList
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
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1180, 745);
            this.Name = "FrmGoodsList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品编码维护【智能编码检测】";
            this.Load += new System.EventHandler(this.FrmGoodsList_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            this.pnlScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoodsList)).EndInit();
            this.pnlPager.ResumeLayout(false);
            this.pnlChecked.ResumeLayout(false);
            this.pnlChecked.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.btnSearch3.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox pboxClose;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Label lblSearchText;
        private System.Windows.Forms.Panel pnlTopBorder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlChecked;
        private System.Windows.Forms.Panel pnlPager;
        private System.Windows.Forms.Panel pnlScroll;
        private System.Windows.Forms.DataGridView dgvGoodsList;
        private System.Windows.Forms.Panel pnlLeftBorder;
        private System.Windows.Forms.Panel pnlRightBorder;
        private System.Windows.Forms.Panel pnlBottomBorder;
        private UserControls.PagerControl pager;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel btnSearch3;
        private System.Windows.Forms.Label btnSearch;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnAllChecked;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label btnChecked;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btnPageChecked;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pboxSmall;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkRow;
        private System.Windows.Forms.DataGridViewTextBoxColumn simplecode;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodstypename;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsname;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxtypename;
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
        private System.Windows.Forms.DataGridViewLinkColumn edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsIgnore;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prob;
    }
}
