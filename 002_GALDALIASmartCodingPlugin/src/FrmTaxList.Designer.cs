namespace GALDALIA.SmartCoding.Plugin
{
    partial class FrmTaxList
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaxList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pboxClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLeftBorder = new System.Windows.Forms.Panel();
            this.pnlRightBorder = new System.Windows.Forms.Panel();
            this.pnlBottomBorder = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlChoose = new System.Windows.Forms.Panel();
            this.lblChoose = new System.Windows.Forms.Label();
            this.pnlSystem = new System.Windows.Forms.Panel();
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblCurrentGoods = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTreeBorder = new System.Windows.Forms.Panel();
            this.pnlTable = new System.Windows.Forms.Panel();
            this.pnlTalbe = new System.Windows.Forms.Panel();
            this.dgvTaxList = new System.Windows.Forms.DataGridView();
            this.pnlTableBottom = new System.Windows.Forms.Panel();
            this.pnlPager = new System.Windows.Forms.Panel();
            this.pager = new GALDALIA.SmartCoding.Plugin.UserControls.PagerControl();
            this.pnlTableRight = new System.Windows.Forms.Panel();
            this.pnlTableTop = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rowNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxDes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).BeginInit();
            this.pnlTab.SuspendLayout();
            this.pnlChoose.SuspendLayout();
            this.pnlSystem.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlTable.SuspendLayout();
            this.pnlTalbe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxList)).BeginInit();
            this.pnlPager.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlTop.Controls.Add(this.pboxClose);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1190, 42);
            this.pnlTop.TabIndex = 2;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            // 
            // pboxClose
            // 
            this.pboxClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pboxClose.Image = ((System.Drawing.Image)(resources.GetObject("pBoxClose.Image")));
            this.pboxClose.Location = new System.Drawing.Point(1150, 7);
            this.pboxClose.Name = "pBoxClose";
            this.pboxClose.Size = new System.Drawing.Size(29, 26);
            this.pboxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxClose.TabIndex = 10;
            this.pboxClose.TabStop = false;
            this.pboxClose.Click += new System.EventHandler(this.pboxClose_Click);
            this.pboxClose.MouseLeave += new System.EventHandler(this.pBoxClose_MouseLeave);
            this.pboxClose.MouseHover += new System.EventHandler(this.pBoxClose_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "税收编码修改";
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
            this.pnlRightBorder.Location = new System.Drawing.Point(1185, 42);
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
            this.pnlBottomBorder.Size = new System.Drawing.Size(1180, 5);
            this.pnlBottomBorder.TabIndex = 5;
            // 
            // toolTip
            // 
            this.toolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip_Draw);
            // 
            // pnlTab
            // 
            this.pnlTab.Controls.Add(this.pnlChoose);
            this.pnlTab.Controls.Add(this.pnlSystem);
            this.pnlTab.Controls.Add(this.lblCurrentGoods);
            this.pnlTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTab.Location = new System.Drawing.Point(5, 42);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(1180, 38);
            this.pnlTab.TabIndex = 6;
            // 
            // pnlChoose
            // 
            this.pnlChoose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlChoose.Controls.Add(this.lblChoose);
            this.pnlChoose.Location = new System.Drawing.Point(534, 5);
            this.pnlChoose.Name = "pnlChoose";
            this.pnlChoose.Size = new System.Drawing.Size(92, 26);
            this.pnlChoose.TabIndex = 2;
            // 
            // lblChoose
            // 
            this.lblChoose.AutoSize = true;
            this.lblChoose.Location = new System.Drawing.Point(7, 7);
            this.lblChoose.Name = "lblChoose";
            this.lblChoose.Size = new System.Drawing.Size(80, 18);
            this.lblChoose.TabIndex = 0;
            this.lblChoose.Text = "手动选择";
            this.lblChoose.Click += new System.EventHandler(this.lblChoose_Click);
            // 
            // pnlSystem
            // 
            this.pnlSystem.Controls.Add(this.lblSystem);
            this.pnlSystem.Location = new System.Drawing.Point(435, 5);
            this.pnlSystem.Name = "pnlSystem";
            this.pnlSystem.Size = new System.Drawing.Size(93, 26);
            this.pnlSystem.TabIndex = 1;
            // 
            // lblSystem
            // 
            this.lblSystem.AutoSize = true;
            this.lblSystem.Location = new System.Drawing.Point(7, 7);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(80, 18);
            this.lblSystem.TabIndex = 0;
            this.lblSystem.Text = "系统推荐";
            this.lblSystem.Click += new System.EventHandler(this.lblSystem_Click);
            // 
            // lblCurrentGoods
            // 
            this.lblCurrentGoods.Location = new System.Drawing.Point(8, 12);
            this.lblCurrentGoods.Name = "lblCurrentGoods";
            this.lblCurrentGoods.Size = new System.Drawing.Size(400, 18);
            this.lblCurrentGoods.TabIndex = 0;
            this.lblCurrentGoods.MouseLeave += new System.EventHandler(this.lblCurrentGoods_MouseLeave);
            this.lblCurrentGoods.MouseHover += new System.EventHandler(this.lblCurrentGoods_MouseHover);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlTreeBorder);
            this.pnlMain.Controls.Add(this.pnlTable);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(5, 80);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1180, 660);
            this.pnlMain.TabIndex = 7;
            // 
            // pnlTreeBorder
            // 
            this.pnlTreeBorder.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlTreeBorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTreeBorder.Location = new System.Drawing.Point(294, 0);
            this.pnlTreeBorder.Name = "pnlTreeBorder";
            this.pnlTreeBorder.Size = new System.Drawing.Size(1, 660);
            this.pnlTreeBorder.TabIndex = 0;
            // 
            // pnlTable
            // 
            this.pnlTable.Controls.Add(this.pnlTalbe);
            this.pnlTable.Controls.Add(this.pnlTableBottom);
            this.pnlTable.Controls.Add(this.pnlPager);
            this.pnlTable.Controls.Add(this.pnlTableRight);
            this.pnlTable.Controls.Add(this.pnlTableTop);
            this.pnlTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTable.Location = new System.Drawing.Point(294, 0);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new System.Drawing.Size(886, 660);
            this.pnlTable.TabIndex = 1;
            // 
            // pnlTalbe
            // 
            this.pnlTalbe.Controls.Add(this.dgvTaxList);
            this.pnlTalbe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTalbe.Location = new System.Drawing.Point(0, 10);
            this.pnlTalbe.Name = "pnlTalbe";
            this.pnlTalbe.Size = new System.Drawing.Size(876, 596);
            this.pnlTalbe.TabIndex = 5;
            // 
            // dgvTaxList
            // 
            this.dgvTaxList.AllowUserToAddRows = false;
            this.dgvTaxList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvTaxList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvTaxList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTaxList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTaxList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTaxList.ColumnHeadersHeight = 30;
            this.dgvTaxList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowNum,
            this.taxCode,
            this.taxName,
            this.taxRate,
            this.taxDes,
            this.proB,
            this.edit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTaxList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTaxList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTaxList.EnableHeadersVisualStyles = false;
            this.dgvTaxList.Location = new System.Drawing.Point(0, 0);
            this.dgvTaxList.Name = "dgvTaxList";
            this.dgvTaxList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTaxList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTaxList.RowHeadersVisible = false;
            this.dgvTaxList.RowTemplate.Height = 30;
            this.dgvTaxList.ShowCellToolTips = false;
            this.dgvTaxList.Size = new System.Drawing.Size(876, 596);
            this.dgvTaxList.TabIndex = 1;
            this.dgvTaxList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTaxList_CellClick);
            this.dgvTaxList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTaxList_CellMouseEnter);
            this.dgvTaxList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTaxList_CellMouseLeave);
            this.dgvTaxList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTaxList_DataBindingComplete);
            // 
            // pnlTableBottom
            // 
            this.pnlTableBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTableBottom.Location = new System.Drawing.Point(0, 606);
            this.pnlTableBottom.Name = "pnlTableBottom";
            this.pnlTableBottom.Size = new System.Drawing.Size(876, 10);
            this.pnlTableBottom.TabIndex = 4;
            // 
            // pnlPager
            // 
            this.pnlPager.Controls.Add(this.pager);
            this.pnlPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPager.Location = new System.Drawing.Point(0, 616);
            this.pnlPager.Name = "pnlPager";
            this.pnlPager.Size = new System.Drawing.Size(876, 44);
            this.pnlPager.TabIndex = 3;
            // 
            // pager
            // 
            this.pager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pager.CurrentPage = 1;
            this.pager.Location = new System.Drawing.Point(0, 0);
            this.pager.Name = "pager";
            this.pager.PageCount = 0;
            this.pager.PageSize = 100;
            this.pager.Size = new System.Drawing.Size(876, 44);
            this.pager.TabIndex = 1;
            this.pager.TotalCount = 0;
            // 
            // pnlTableRight
            // 
            this.pnlTableRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTableRight.Location = new System.Drawing.Point(876, 10);
            this.pnlTableRight.Name = "pnlTableRight";
            this.pnlTableRight.Size = new System.Drawing.Size(10, 650);
            this.pnlTableRight.TabIndex = 2;
            // 
            // pnlTableTop
            // 
            this.pnlTableTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTableTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTableTop.Name = "pnlTableTop";
            this.pnlTableTop.Size = new System.Drawing.Size(886, 10);
            this.pnlTableTop.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(294, 660);
            this.pnlLeft.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1180, 1);
            this.panel1.TabIndex = 8;
            // 
            // rowNum
            // 
            this.rowNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.rowNum.DataPropertyName = "RowNum";
            this.rowNum.HeaderText = "序号";
            this.rowNum.Name = "RowNum";
            this.rowNum.ReadOnly = true;
            this.rowNum.Width = 35;
            // 
            // taxCode
            // 
            this.taxCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.taxCode.DataPropertyName = "TaxCode";
            this.taxCode.HeaderText = "税收编码";
            this.taxCode.Name = "TaxCode";
            this.taxCode.ReadOnly = true;
            this.taxCode.Width = 120;
            // 
            // taxName
            // 
            this.taxName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.taxName.DataPropertyName = "TaxName";
            this.taxName.HeaderText = "名称";
            this.taxName.Name = "TaxName";
            this.taxName.ReadOnly = true;
            this.taxName.Width = 80;
            // 
            // taxRate
            // 
            this.taxRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.taxRate.DataPropertyName = "TaxRate";
            this.taxRate.HeaderText = "税率";
            this.taxRate.Name = "TaxRate";
            this.taxRate.ReadOnly = true;
            this.taxRate.Width = 80;
            // 
            // taxDes
            // 
            this.taxDes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.taxDes.DataPropertyName = "TaxDes";
            this.taxDes.HeaderText = "说明";
            this.taxDes.Name = "TaxDes";
            this.taxDes.ReadOnly = true;
            this.taxDes.Width = 110;
            // 
            // proB
            // 
            this.proB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.proB.DataPropertyName = "ProB";
            this.proB.HeaderText = "匹配度";
            this.proB.Name = "ProB";
            this.proB.ReadOnly = true;
            this.proB.Width = 80;
            // 
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.edit.DataPropertyName = "edit";
            this.edit.HeaderText = "操作";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Text = "选择";
            this.edit.Width = 35;
            // 
            // FrmTaxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1190, 745);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTab);
            this.Controls.Add(this.pnlBottomBorder);
            this.Controls.Add(this.pnlRightBorder);
            this.Controls.Add(this.pnlLeftBorder);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTaxList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品编码维护【智能编码检测】";
            this.Load += new System.EventHandler(this.FrmTaxList_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).EndInit();
            this.pnlTab.ResumeLayout(false);
            this.pnlChoose.ResumeLayout(false);
            this.pnlChoose.PerformLayout();
            this.pnlSystem.ResumeLayout(false);
            this.pnlSystem.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlTable.ResumeLayout(false);
            this.pnlTalbe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxList)).EndInit();
            this.pnlPager.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlLeftBorder;
        private System.Windows.Forms.Panel pnlRightBorder;
        private System.Windows.Forms.Panel pnlBottomBorder;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlTab;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblCurrentGoods;
        private System.Windows.Forms.Panel pnlSystem;
        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.Panel pnlChoose;
        private System.Windows.Forms.Label lblChoose;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTable;
        private System.Windows.Forms.Panel pnlTableTop;
        private System.Windows.Forms.Panel pnlTableRight;
        private System.Windows.Forms.Panel pnlPager;
        private System.Windows.Forms.Panel pnlTableBottom;
        private UserControls.PagerControl pager;
        private System.Windows.Forms.Panel pnlTalbe;
        private System.Windows.Forms.DataGridView dgvTaxList;
        private System.Windows.Forms.Panel pnlTreeBorder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pboxClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxDes;
        private System.Windows.Forms.DataGridViewTextBoxColumn proB;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
    }
}
