namespace GALDALIA.AppStoreManager.Plugin
{
    partial class AppManagerUserControl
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
            this.flpApps = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpApps
            // 
            this.flpApps.AutoScroll = true;
            this.flpApps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpApps.Location = new System.Drawing.Point(0, 0);
            this.flpApps.Name = "flpApps";
            this.flpApps.Padding = new System.Windows.Forms.Padding(10);
            this.flpApps.Size = new System.Drawing.Size(800, 500);
            this.flpApps.TabIndex = 0;
            // 
            // AppManagerUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpApps);
            this.Name = "AppManagerUserControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpApps;
    }
}
