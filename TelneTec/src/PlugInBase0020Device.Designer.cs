namespace TelneTec
{
    partial class PlugInBase0020Device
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

        private void InitializeComponent()
        {
            this.TabPageConnect = new System.Windows.Forms.TabPage();
            this.TabCtrlDevice = new System.Windows.Forms.TabControl();
            this.TabPageTerminal = new System.Windows.Forms.TabPage();
            this.TabPageSetUp = new System.Windows.Forms.TabPage();
            this.TabPageMonitor = new System.Windows.Forms.TabPage();
            this.RichTextBoxMonitorData = new System.Windows.Forms.RichTextBox();
            this.TabPageRemtoeControl = new System.Windows.Forms.TabPage();
            this.TabCtrlPlugIn.SuspendLayout();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabCtrlPlugIn
            // 
            this.TabCtrlPlugIn.Controls.Add(this.TabPageConnect);
            this.TabCtrlPlugIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabCtrlPlugIn.Controls.SetChildIndex(this.TabPageConnect, 0);
            // 
            // TabPageConnect
            // 
            this.TabPageConnect.Controls.Add(this.TabCtrlDevice);
            this.TabPageConnect.Location = new System.Drawing.Point(4, 4);
            this.TabPageConnect.Name = "TabPageConnect";
            this.TabPageConnect.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageConnect.Size = new System.Drawing.Size(773, 592);
            this.TabPageConnect.TabIndex = 1;
            this.TabPageConnect.Text = "Connect";
            this.TabPageConnect.UseVisualStyleBackColor = true;
            // 
            // TabCtrlDevice
            // 
            this.TabCtrlDevice.Controls.Add(this.TabPageTerminal);
            this.TabCtrlDevice.Controls.Add(this.TabPageSetUp);
            this.TabCtrlDevice.Controls.Add(this.TabPageMonitor);
            this.TabCtrlDevice.Controls.Add(this.TabPageRemtoeControl);
            this.TabCtrlDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrlDevice.Location = new System.Drawing.Point(3, 3);
            this.TabCtrlDevice.Name = "TabCtrlDevice";
            this.TabCtrlDevice.SelectedIndex = 0;
            this.TabCtrlDevice.Size = new System.Drawing.Size(767, 586);
            this.TabCtrlDevice.TabIndex = 3;
            // 
            // TabPageTerminal
            // 
            this.TabPageTerminal.Location = new System.Drawing.Point(4, 22);
            this.TabPageTerminal.Name = "TabPageTerminal";
            this.TabPageTerminal.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageTerminal.Size = new System.Drawing.Size(759, 560);
            this.TabPageTerminal.TabIndex = 0;
            this.TabPageTerminal.Text = "Terminal";
            this.TabPageTerminal.UseVisualStyleBackColor = true;
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Location = new System.Drawing.Point(4, 22);
            this.TabPageSetUp.Name = "TabPageSetUp";
            this.TabPageSetUp.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSetUp.Size = new System.Drawing.Size(759, 560);
            this.TabPageSetUp.TabIndex = 1;
            this.TabPageSetUp.Text = "SetUp";
            this.TabPageSetUp.UseVisualStyleBackColor = true;
            // 
            // TabPageMonitor
            // 
            this.TabPageMonitor.Controls.Add(this.RichTextBoxMonitorData);
            this.TabPageMonitor.Location = new System.Drawing.Point(4, 22);
            this.TabPageMonitor.Name = "TabPageMonitor";
            this.TabPageMonitor.Padding = new System.Windows.Forms.Padding(6);
            this.TabPageMonitor.Size = new System.Drawing.Size(759, 560);
            this.TabPageMonitor.TabIndex = 2;
            this.TabPageMonitor.Text = "Monitoring";
            this.TabPageMonitor.UseVisualStyleBackColor = true;
            // 
            // RichTextBoxMonitorData
            // 
            this.RichTextBoxMonitorData.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.RichTextBoxMonitorData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxMonitorData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxMonitorData.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxMonitorData.Location = new System.Drawing.Point(6, 6);
            this.RichTextBoxMonitorData.Name = "RichTextBoxMonitorData";
            this.RichTextBoxMonitorData.ReadOnly = true;
            this.RichTextBoxMonitorData.Size = new System.Drawing.Size(747, 548);
            this.RichTextBoxMonitorData.TabIndex = 1;
            this.RichTextBoxMonitorData.Text = "Monitoring Record Display Area";
            this.RichTextBoxMonitorData.WordWrap = false;
            // 
            // TabPageRemtoeControl
            // 
            this.TabPageRemtoeControl.AutoScroll = true;
            this.TabPageRemtoeControl.Location = new System.Drawing.Point(4, 22);
            this.TabPageRemtoeControl.Name = "TabPageRemtoeControl";
            this.TabPageRemtoeControl.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageRemtoeControl.Size = new System.Drawing.Size(759, 560);
            this.TabPageRemtoeControl.TabIndex = 3;
            this.TabPageRemtoeControl.Text = "Remote Control";
            this.TabPageRemtoeControl.UseVisualStyleBackColor = true;
            // 
            // PlugInBase0020Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "PlugInBase0020Device";
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.TabPageConnect.ResumeLayout(false);
            this.TabCtrlDevice.ResumeLayout(false);
            this.TabPageMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.TabPage TabPageConnect;
        protected System.Windows.Forms.TabControl TabCtrlDevice;
        protected System.Windows.Forms.TabPage TabPageTerminal;
        protected System.Windows.Forms.TabPage TabPageSetUp;
        protected System.Windows.Forms.TabPage TabPageMonitor;
        protected System.Windows.Forms.RichTextBox RichTextBoxMonitorData;
        protected System.Windows.Forms.TabPage TabPageRemtoeControl;
    }
}
