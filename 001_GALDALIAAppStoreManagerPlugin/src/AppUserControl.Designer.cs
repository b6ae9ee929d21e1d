namespace GALDALIA.AppStoreManager.Plugin
{
    partial class AppUserControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblAppSize = new System.Windows.Forms.Label();
            this.btnApp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(10, 10);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(220, 22);
            this.lblAppName.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescription.Location = new System.Drawing.Point(10, 36);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(220, 36);
            this.lblDescription.TabIndex = 1;
            // 
            // lblAppSize
            // 
            this.lblAppSize.ForeColor = System.Drawing.Color.DimGray;
            this.lblAppSize.Location = new System.Drawing.Point(10, 80);
            this.lblAppSize.Name = "lblAppSize";
            this.lblAppSize.Size = new System.Drawing.Size(120, 20);
            this.lblAppSize.TabIndex = 2;
            // 
            // btnApp
            // 
            this.btnApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.btnApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApp.ForeColor = System.Drawing.Color.White;
            this.btnApp.Location = new System.Drawing.Point(150, 76);
            this.btnApp.Name = "btnApp";
            this.btnApp.Size = new System.Drawing.Size(80, 26);
            this.btnApp.TabIndex = 3;
            this.btnApp.UseVisualStyleBackColor = false;
            this.btnApp.Click += new System.EventHandler(this.btnApp_Click);
            // 
            // AppUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnApp);
            this.Controls.Add(this.lblAppSize);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblAppName);
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "AppUserControl";
            this.Size = new System.Drawing.Size(240, 112);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblAppSize;
        private System.Windows.Forms.Button btnApp;
    }
}
