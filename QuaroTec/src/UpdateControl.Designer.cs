namespace QuaroTec {
    partial class UpdateControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.panelMain = new System.Windows.Forms.Panel();
			this.labelInfo = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.progressBarDownload = new System.Windows.Forms.ProgressBar();
			this.labelDownload = new System.Windows.Forms.Label();
			this.labelFileName = new System.Windows.Forms.Label();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelMain.Controls.Add(this.labelInfo);
			this.panelMain.Controls.Add(this.panel1);
			this.panelMain.Controls.Add(this.progressBarDownload);
			this.panelMain.Controls.Add(this.labelDownload);
			this.panelMain.Controls.Add(this.labelFileName);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(5, 5);
			this.panelMain.Name = "panelMain";
			this.panelMain.Padding = new System.Windows.Forms.Padding(5);
			this.panelMain.Size = new System.Drawing.Size(353, 229);
			this.panelMain.TabIndex = 0;
			// 
			// labelInfo
			// 
			this.labelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo.Location = new System.Drawing.Point(5, 5);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(341, 166);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "label1";
			this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(5, 171);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(341, 5);
			this.panel1.TabIndex = 4;
			// 
			// progressBarDownload
			// 
			this.progressBarDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBarDownload.Location = new System.Drawing.Point(5, 176);
			this.progressBarDownload.Name = "progressBarDownload";
			this.progressBarDownload.Size = new System.Drawing.Size(341, 23);
			this.progressBarDownload.TabIndex = 1;
			// 
			// labelDownload
			// 
			this.labelDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelDownload.Location = new System.Drawing.Point(5, 199);
			this.labelDownload.Name = "labelDownload";
			this.labelDownload.Size = new System.Drawing.Size(341, 10);
			this.labelDownload.TabIndex = 2;
			this.labelDownload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelFileName
			// 
			this.labelFileName.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelFileName.Location = new System.Drawing.Point(5, 209);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.Size = new System.Drawing.Size(341, 13);
			this.labelFileName.TabIndex = 5;
			this.labelFileName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// UpdateControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panelMain);
			this.Name = "UpdateControl";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(363, 239);
            this.Load += new System.EventHandler(this.UpdateControl_Load);
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBarDownload;
        private System.Windows.Forms.Label labelDownload;
        private System.Windows.Forms.Label labelFileName;
    }
}
