namespace GALDALIA.SmartCoding.Plugin
{
    partial class FrmEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEdit));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pboxClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLeftBorder = new System.Windows.Forms.Panel();
            this.pnlRightBorder = new System.Windows.Forms.Panel();
            this.pnlBottomBorder = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblGoodsName = new System.Windows.Forms.Label();
            this.cmbNoTaxType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTaxSign = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbDiscoutType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbIsDiscount = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTaxRate = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTaxTypeName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lkbEditTaxNum = new System.Windows.Forms.LinkLabel();
            this.lblTaxNumber = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlMain.SuspendLayout();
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
            this.pnlTop.Size = new System.Drawing.Size(437, 42);
            this.pnlTop.TabIndex = 2;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            // 
            // pboxClose
            // 
            this.pboxClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pboxClose.Image = ((System.Drawing.Image)(resources.GetObject("pboxClose.Image")));
            this.pboxClose.Location = new System.Drawing.Point(402, 7);
            this.pboxClose.Name = "pboxClose";
            this.pboxClose.Size = new System.Drawing.Size(26, 26);
            this.pboxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxClose.TabIndex = 4;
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
            this.label1.Size = new System.Drawing.Size(116, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "商品信息修改";
            // 
            // pnlLeftBorder
            // 
            this.pnlLeftBorder.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlLeftBorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftBorder.Location = new System.Drawing.Point(0, 42);
            this.pnlLeftBorder.Name = "pnlLeftBorder";
            this.pnlLeftBorder.Size = new System.Drawing.Size(3, 558);
            this.pnlLeftBorder.TabIndex = 3;
            // 
            // pnlRightBorder
            // 
            this.pnlRightBorder.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlRightBorder.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRightBorder.Location = new System.Drawing.Point(434, 42);
            this.pnlRightBorder.Name = "pnlRightBorder";
            this.pnlRightBorder.Size = new System.Drawing.Size(3, 558);
            this.pnlRightBorder.TabIndex = 4;
            // 
            // pnlBottomBorder
            // 
            this.pnlBottomBorder.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlBottomBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomBorder.Location = new System.Drawing.Point(3, 597);
            this.pnlBottomBorder.Name = "pnlBottomBorder";
            this.pnlBottomBorder.Size = new System.Drawing.Size(431, 3);
            this.pnlBottomBorder.TabIndex = 5;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlBottom.Controls.Add(this.panel1);
            this.pnlBottom.Controls.Add(this.panel3);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 543);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(431, 54);
            this.pnlBottom.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(209, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 35);
            this.panel1.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 35);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.btn1;
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(79, 9);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(108, 35);
            this.panel3.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 35);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblGoodsName);
            this.pnlMain.Controls.Add(this.cmbNoTaxType);
            this.pnlMain.Controls.Add(this.label12);
            this.pnlMain.Controls.Add(this.lblError);
            this.pnlMain.Controls.Add(this.txtSize);
            this.pnlMain.Controls.Add(this.label11);
            this.pnlMain.Controls.Add(this.txtPrice);
            this.pnlMain.Controls.Add(this.label10);
            this.pnlMain.Controls.Add(this.txtUnit);
            this.pnlMain.Controls.Add(this.label9);
            this.pnlMain.Controls.Add(this.cmbTaxSign);
            this.pnlMain.Controls.Add(this.label8);
            this.pnlMain.Controls.Add(this.cmbDiscoutType);
            this.pnlMain.Controls.Add(this.label7);
            this.pnlMain.Controls.Add(this.cmbIsDiscount);
            this.pnlMain.Controls.Add(this.label6);
            this.pnlMain.Controls.Add(this.cmbTaxRate);
            this.pnlMain.Controls.Add(this.label5);
            this.pnlMain.Controls.Add(this.lblTaxTypeName);
            this.pnlMain.Controls.Add(this.label4);
            this.pnlMain.Controls.Add(this.lkbEditTaxNum);
            this.pnlMain.Controls.Add(this.lblTaxNumber);
            this.pnlMain.Controls.Add(this.label3);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(431, 501);
            this.pnlMain.TabIndex = 7;
            // 
            // lblGoodsName
            // 
            this.lblGoodsName.AutoSize = true;
            this.lblGoodsName.Location = new System.Drawing.Point(167, 21);
            this.lblGoodsName.Name = "lblGoodsName";
            this.lblGoodsName.Size = new System.Drawing.Size(0, 18);
            this.lblGoodsName.TabIndex = 24;
            this.lblGoodsName.MouseLeave += new System.EventHandler(this.lblGoodsName_MouseLeave);
            this.lblGoodsName.MouseHover += new System.EventHandler(this.lblGoodsName_MouseHover);
            // 
            // cmbNoTaxType
            // 
            this.cmbNoTaxType.BackColor = System.Drawing.Color.White;
            this.cmbNoTaxType.FormattingEnabled = true;
            this.cmbNoTaxType.Items.AddRange(new object[] {
            "正常税率",
            "出口免税或其他免税优惠政策",
            "不征增值税",
            "普通零税率"});
            this.cmbNoTaxType.Location = new System.Drawing.Point(170, 252);
            this.cmbNoTaxType.Name = "cmbNoTaxType";
            this.cmbNoTaxType.Size = new System.Drawing.Size(237, 26);
            this.cmbNoTaxType.TabIndex = 23;
            this.cmbNoTaxType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNoTaxType_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 257);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 18);
            this.label12.TabIndex = 22;
            this.label12.Text = "免税类型：";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(13, 461);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 18);
            this.lblError.TabIndex = 21;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(170, 412);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(240, 28);
            this.txtSize.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 417);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(98, 18);
            this.label11.TabIndex = 19;
            this.label11.Text = "规格型号：";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(170, 372);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(240, 28);
            this.txtPrice.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 377);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 18);
            this.label10.TabIndex = 17;
            this.label10.Text = "单价：";
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(170, 332);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(240, 28);
            this.txtUnit.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 337);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 18);
            this.label9.TabIndex = 15;
            this.label9.Text = "计量单位：";
            // 
            // cmbTaxSign
            // 
            this.cmbTaxSign.FormattingEnabled = true;
            this.cmbTaxSign.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cmbTaxSign.Location = new System.Drawing.Point(170, 292);
            this.cmbTaxSign.Name = "cmbTaxSign";
            this.cmbTaxSign.Size = new System.Drawing.Size(237, 26);
            this.cmbTaxSign.TabIndex = 14;
            this.cmbTaxSign.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaxSign_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 297);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 18);
            this.label8.TabIndex = 13;
            this.label8.Text = "含税标志：";
            // 
            // cmbDiscoutType
            // 
            this.cmbDiscoutType.FormattingEnabled = true;
            this.cmbDiscoutType.Location = new System.Drawing.Point(170, 172);
            this.cmbDiscoutType.Name = "cmbDiscoutType";
            this.cmbDiscoutType.Size = new System.Drawing.Size(237, 26);
            this.cmbDiscoutType.TabIndex = 12;
            this.cmbDiscoutType.SelectedIndexChanged += new System.EventHandler(this.cmbDiscoutType_SelectedIndexChanged);
            this.cmbDiscoutType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDiscoutType_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(134, 18);
            this.label7.TabIndex = 11;
            this.label7.Text = "优惠政策类型：";
            // 
            // cmbIsDiscount
            // 
            this.cmbIsDiscount.FormattingEnabled = true;
            this.cmbIsDiscount.Location = new System.Drawing.Point(170, 132);
            this.cmbIsDiscount.Name = "cmbIsDiscount";
            this.cmbIsDiscount.Size = new System.Drawing.Size(237, 26);
            this.cmbIsDiscount.TabIndex = 10;
            this.cmbIsDiscount.SelectedIndexChanged += new System.EventHandler(this.cmbIsDiscount_SelectedIndexChanged);
            this.cmbIsDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIsDiscount_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 18);
            this.label6.TabIndex = 9;
            this.label6.Text = "使用优惠政策：";
            // 
            // cmbTaxRate
            // 
            this.cmbTaxRate.BackColor = System.Drawing.Color.White;
            this.cmbTaxRate.FormattingEnabled = true;
            this.cmbTaxRate.Location = new System.Drawing.Point(170, 212);
            this.cmbTaxRate.Name = "cmbTaxRate";
            this.cmbTaxRate.Size = new System.Drawing.Size(237, 26);
            this.cmbTaxRate.TabIndex = 8;
            this.cmbTaxRate.SelectedIndexChanged += new System.EventHandler(this.cmbTaxRate_SelectedIndexChanged);
            this.cmbTaxRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaxRate_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 217);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 18);
            this.label5.TabIndex = 7;
            this.label5.Text = "税率：";
            // 
            // lblTaxTypeName
            // 
            this.lblTaxTypeName.AutoSize = true;
            this.lblTaxTypeName.Location = new System.Drawing.Point(167, 100);
            this.lblTaxTypeName.Name = "lblTaxTypeName";
            this.lblTaxTypeName.Size = new System.Drawing.Size(0, 18);
            this.lblTaxTypeName.TabIndex = 6;
            this.lblTaxTypeName.MouseLeave += new System.EventHandler(this.lblTaxTypeName_MouseLeave);
            this.lblTaxTypeName.MouseHover += new System.EventHandler(this.lblTaxTypeName_MouseHover);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "商品和服务名称：";
            // 
            // lkbEditTaxNum
            // 
            this.lkbEditTaxNum.AutoSize = true;
            this.lkbEditTaxNum.Location = new System.Drawing.Point(370, 60);
            this.lkbEditTaxNum.Name = "lkbEditTaxNum";
            this.lkbEditTaxNum.Size = new System.Drawing.Size(44, 18);
            this.lkbEditTaxNum.TabIndex = 4;
            this.lkbEditTaxNum.TabStop = true;
            this.lkbEditTaxNum.Text = "修改";
            this.lkbEditTaxNum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbEditTaxNum_LinkClicked);
            // 
            // lblTaxNumber
            // 
            this.lblTaxNumber.AutoSize = true;
            this.lblTaxNumber.Location = new System.Drawing.Point(167, 60);
            this.lblTaxNumber.Name = "lblTaxNumber";
            this.lblTaxNumber.Size = new System.Drawing.Size(0, 18);
            this.lblTaxNumber.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "税收编码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "商品名称：";
            // 
            // FrmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(437, 600);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlBottomBorder);
            this.Controls.Add(this.pnlRightBorder);
            this.Controls.Add(this.pnlLeftBorder);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品编码维护【智能编码检测】";
            this.Load += new System.EventHandler(this.FrmEdit_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxClose)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlLeftBorder;
        private System.Windows.Forms.Panel pnlRightBorder;
        private System.Windows.Forms.Panel pnlBottomBorder;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTaxNumber;
        private System.Windows.Forms.LinkLabel lkbEditTaxNum;
        private System.Windows.Forms.Label lblTaxTypeName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbTaxRate;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbTaxSign;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbDiscoutType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbIsDiscount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.ComboBox cmbNoTaxType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblGoodsName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btnCancel;
        private System.Windows.Forms.PictureBox pboxClose;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
