namespace ClassLibraryGenericDevice
{
    partial class ZalleZoDevice0010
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
            this.components = new System.ComponentModel.Container();
            this.RichTextBoxMessage = new System.Windows.Forms.RichTextBox();
            this.BackgroundWorkerCtrl = new System.ComponentModel.BackgroundWorker();
            this.TimerTimeOut = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // RichTextBoxMessage
            // 
            this.RichTextBoxMessage.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.RichTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxMessage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RichTextBoxMessage.Location = new System.Drawing.Point(3, 3);
            this.RichTextBoxMessage.Name = "RichTextBoxMessage";
            this.RichTextBoxMessage.ReadOnly = true;
            this.RichTextBoxMessage.Size = new System.Drawing.Size(579, 428);
            this.RichTextBoxMessage.TabIndex = 0;
            this.RichTextBoxMessage.Text = "";
            this.RichTextBoxMessage.WordWrap = false;
            // 
            // BackgroundWorkerCtrl
            // 
            this.BackgroundWorkerCtrl.WorkerReportsProgress = true;
            this.BackgroundWorkerCtrl.WorkerSupportsCancellation = true;
            this.BackgroundWorkerCtrl.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerCtrl_DoWork);
            this.BackgroundWorkerCtrl.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerCtrl_ProgressChanged);
            this.BackgroundWorkerCtrl.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerCtrl_RunWorkerCompleted);
            // 
            // TimerTimeOut
            // 
            this.TimerTimeOut.Interval = 1000;
            // 
            // ZalleZoDevice0010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RichTextBoxMessage);
            this.Name = "ZalleZoDevice0010";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(585, 434);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox RichTextBoxMessage;
        private System.ComponentModel.BackgroundWorker BackgroundWorkerCtrl;
        private System.Windows.Forms.Timer TimerTimeOut;
    }
}
