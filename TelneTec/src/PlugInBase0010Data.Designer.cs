namespace TelneTec
{
    partial class PlugInBase0010Data
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.HostDataDisplayCtrl = new TelneTec.DataDisplayHost();
            this.TabCtrlPlugIn = new System.Windows.Forms.TabControl();
            this.TabPageData = new System.Windows.Forms.TabPage();
            this.TabCtrlPlugIn.SuspendLayout();
            this.TabPageData.SuspendLayout();
            this.SuspendLayout();
            // 
            // HostDataDisplayCtrl
            // 
            this.HostDataDisplayCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HostDataDisplayCtrl.Location = new System.Drawing.Point(3, 3);
            this.HostDataDisplayCtrl.Name = "HostDataDisplayCtrl";
            this.HostDataDisplayCtrl.Size = new System.Drawing.Size(767, 586);
            this.HostDataDisplayCtrl.TabIndex = 1;
            // 
            // TabCtrlPlugIn
            // 
            this.TabCtrlPlugIn.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.TabCtrlPlugIn.Controls.Add(this.TabPageData);
            this.TabCtrlPlugIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrlPlugIn.Location = new System.Drawing.Point(0, 0);
            this.TabCtrlPlugIn.Multiline = true;
            this.TabCtrlPlugIn.Name = "TabCtrlPlugIn";
            this.TabCtrlPlugIn.SelectedIndex = 0;
            this.TabCtrlPlugIn.Size = new System.Drawing.Size(800, 600);
            this.TabCtrlPlugIn.TabIndex = 2;
            // 
            // TabPageData
            // 
            this.TabPageData.Controls.Add(this.HostDataDisplayCtrl);
            this.TabPageData.ImageIndex = 0;
            this.TabPageData.Location = new System.Drawing.Point(4, 4);
            this.TabPageData.Name = "TabPageData";
            this.TabPageData.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageData.Size = new System.Drawing.Size(773, 592);
            this.TabPageData.TabIndex = 0;
            this.TabPageData.Text = "Data";
            this.TabPageData.UseVisualStyleBackColor = true;
            // 
            // PlugInBase0010Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabCtrlPlugIn);
            this.Name = "PlugInBase0010Data";
            this.Controls.SetChildIndex(this.TabCtrlPlugIn, 0);
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.TabPageData.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TelneTec.DataDisplayHost HostDataDisplayCtrl;
        public System.Windows.Forms.TabControl TabCtrlPlugIn;
        private System.Windows.Forms.TabPage TabPageData;
    }
}
