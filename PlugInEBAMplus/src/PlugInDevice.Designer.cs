namespace PlugInEBAMplus
{
    partial class PlugInDevice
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.GroupBoxAnalogOutput = new System.Windows.Forms.GroupBox();
            this.CR = new System.Windows.Forms.ComboBox();
            this.LabelCR = new System.Windows.Forms.Label();
            this.GroupBoxTapeAdvance = new System.Windows.Forms.GroupBox();
            this.TPER = new System.Windows.Forms.ComboBox();
            this.LabelTPER = new System.Windows.Forms.Label();
            this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
            this.CU = new System.Windows.Forms.ComboBox();
            this.ST = new System.Windows.Forms.ComboBox();
            this.LabelCU = new System.Windows.Forms.Label();
            this.LabelST = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.GroupBoxAnalogOutput.SuspendLayout();
            this.GroupBoxTapeAdvance.SuspendLayout();
            this.GroupBoxSampling.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxAnalogOutput);
            this.TabPageSetUp.Controls.Add(this.GroupBoxTapeAdvance);
            this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(6, 257);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 49;
            this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // PanelDeviceID
            // 
            this.PanelDeviceID.Controls.Add(this.SS);
            this.PanelDeviceID.Controls.Add(this.LabelSS);
            this.PanelDeviceID.Controls.Add(this.ID);
            this.PanelDeviceID.Controls.Add(this.LabelID);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            this.PanelDeviceID.TabIndex = 50;
            // 
            // SS
            // 
            this.SS.Location = new System.Drawing.Point(245, 9);
            this.SS.Name = "SS";
            this.SS.ReadOnly = true;
            this.SS.Size = new System.Drawing.Size(107, 20);
            this.SS.TabIndex = 30;
            this.SS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSS
            // 
            this.LabelSS.AutoSize = true;
            this.LabelSS.Location = new System.Drawing.Point(166, 12);
            this.LabelSS.Name = "LabelSS";
            this.LabelSS.Size = new System.Drawing.Size(73, 13);
            this.LabelSS.TabIndex = 29;
            this.LabelSS.Text = "Serial Number";
            // 
            // ID
            // 
            this.ID.Location = new System.Drawing.Point(60, 10);
            this.ID.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(100, 20);
            this.ID.TabIndex = 28;
            this.ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelID
            // 
            this.LabelID.AutoSize = true;
            this.LabelID.Location = new System.Drawing.Point(6, 12);
            this.LabelID.Name = "LabelID";
            this.LabelID.Size = new System.Drawing.Size(48, 13);
            this.LabelID.TabIndex = 5;
            this.LabelID.Text = "Location";
            // 
            // GroupBoxAnalogOutput
            // 
            this.GroupBoxAnalogOutput.Controls.Add(this.CR);
            this.GroupBoxAnalogOutput.Controls.Add(this.LabelCR);
            this.GroupBoxAnalogOutput.Location = new System.Drawing.Point(6, 195);
            this.GroupBoxAnalogOutput.Name = "GroupBoxAnalogOutput";
            this.GroupBoxAnalogOutput.Size = new System.Drawing.Size(200, 56);
            this.GroupBoxAnalogOutput.TabIndex = 54;
            this.GroupBoxAnalogOutput.TabStop = false;
            this.GroupBoxAnalogOutput.Text = "Analog Output";
            // 
            // CR
            // 
            this.CR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CR.FormattingEnabled = true;
            this.CR.Items.AddRange(new object[] {
            "100 ug/m3",
            "200 ug/m3",
            "500 ug/m3",
            "1000 ug/m3",
            "2000 ug/m3",
            "5000 ug/m3",
            "10000 ug/m3"});
            this.CR.Location = new System.Drawing.Point(94, 19);
            this.CR.Name = "CR";
            this.CR.Size = new System.Drawing.Size(100, 21);
            this.CR.TabIndex = 19;
            // 
            // LabelCR
            // 
            this.LabelCR.AutoSize = true;
            this.LabelCR.Location = new System.Drawing.Point(6, 22);
            this.LabelCR.Name = "LabelCR";
            this.LabelCR.Size = new System.Drawing.Size(39, 13);
            this.LabelCR.TabIndex = 12;
            this.LabelCR.Text = "Range";
            // 
            // GroupBoxTapeAdvance
            // 
            this.GroupBoxTapeAdvance.Controls.Add(this.TPER);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTPER);
            this.GroupBoxTapeAdvance.Location = new System.Drawing.Point(6, 132);
            this.GroupBoxTapeAdvance.Name = "GroupBoxTapeAdvance";
            this.GroupBoxTapeAdvance.Size = new System.Drawing.Size(200, 57);
            this.GroupBoxTapeAdvance.TabIndex = 53;
            this.GroupBoxTapeAdvance.TabStop = false;
            this.GroupBoxTapeAdvance.Text = "Tape Advance";
            // 
            // TPER
            // 
            this.TPER.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TPER.FormattingEnabled = true;
            this.TPER.Items.AddRange(new object[] {
            "Auto",
            "1 Hr",
            "2 Hr",
            "3 Hr",
            "4 Hr",
            "6 Hr",
            "8 Hr",
            "12 Hr",
            "24 Hr"});
            this.TPER.Location = new System.Drawing.Point(94, 19);
            this.TPER.Name = "TPER";
            this.TPER.Size = new System.Drawing.Size(100, 21);
            this.TPER.TabIndex = 19;
            // 
            // LabelTPER
            // 
            this.LabelTPER.AutoSize = true;
            this.LabelTPER.Location = new System.Drawing.Point(3, 22);
            this.LabelTPER.Name = "LabelTPER";
            this.LabelTPER.Size = new System.Drawing.Size(78, 13);
            this.LabelTPER.TabIndex = 12;
            this.LabelTPER.Text = "Tape Advance";
            // 
            // GroupBoxSampling
            // 
            this.GroupBoxSampling.Controls.Add(this.CU);
            this.GroupBoxSampling.Controls.Add(this.ST);
            this.GroupBoxSampling.Controls.Add(this.LabelCU);
            this.GroupBoxSampling.Controls.Add(this.LabelST);
            this.GroupBoxSampling.Location = new System.Drawing.Point(6, 45);
            this.GroupBoxSampling.Name = "GroupBoxSampling";
            this.GroupBoxSampling.Size = new System.Drawing.Size(200, 81);
            this.GroupBoxSampling.TabIndex = 51;
            this.GroupBoxSampling.TabStop = false;
            this.GroupBoxSampling.Text = "Sample";
            // 
            // CU
            // 
            this.CU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CU.FormattingEnabled = true;
            this.CU.Items.AddRange(new object[] {
            "ng/m3",
            "ug/m3"});
            this.CU.Location = new System.Drawing.Point(94, 46);
            this.CU.Name = "CU";
            this.CU.Size = new System.Drawing.Size(100, 21);
            this.CU.TabIndex = 20;
            // 
            // ST
            // 
            this.ST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ST.FormattingEnabled = true;
            this.ST.Items.AddRange(new object[] {
            "1 Min",
            "5 Min",
            "10 Min",
            "15 Min",
            "30 Min",
            "1 Hr"});
            this.ST.Location = new System.Drawing.Point(94, 19);
            this.ST.Name = "ST";
            this.ST.Size = new System.Drawing.Size(100, 21);
            this.ST.TabIndex = 19;
            // 
            // LabelCU
            // 
            this.LabelCU.AutoSize = true;
            this.LabelCU.Location = new System.Drawing.Point(6, 49);
            this.LabelCU.Name = "LabelCU";
            this.LabelCU.Size = new System.Drawing.Size(31, 13);
            this.LabelCU.TabIndex = 13;
            this.LabelCU.Text = "Units";
            // 
            // LabelST
            // 
            this.LabelST.AutoSize = true;
            this.LabelST.Location = new System.Drawing.Point(6, 22);
            this.LabelST.Name = "LabelST";
            this.LabelST.Size = new System.Drawing.Size(68, 13);
            this.LabelST.TabIndex = 12;
            this.LabelST.Text = "Sample Rate";
            // 
            // PlugInDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInDevice";
            this.TabPageConnect.ResumeLayout(false);
            this.TabCtrlDevice.ResumeLayout(false);
            this.TabPageSetUp.ResumeLayout(false);
            this.TabPageSetUp.PerformLayout();
            this.TabPageMonitor.ResumeLayout(false);
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.PanelDeviceID.ResumeLayout(false);
            this.PanelDeviceID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).EndInit();
            this.GroupBoxAnalogOutput.ResumeLayout(false);
            this.GroupBoxAnalogOutput.PerformLayout();
            this.GroupBoxTapeAdvance.ResumeLayout(false);
            this.GroupBoxTapeAdvance.PerformLayout();
            this.GroupBoxSampling.ResumeLayout(false);
            this.GroupBoxSampling.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox CheckBoxSyncClock;
        private System.Windows.Forms.GroupBox GroupBoxAnalogOutput;
        private System.Windows.Forms.ComboBox CR;
        private System.Windows.Forms.Label LabelCR;
        private System.Windows.Forms.GroupBox GroupBoxTapeAdvance;
        private System.Windows.Forms.ComboBox TPER;
        private System.Windows.Forms.Label LabelTPER;
        private System.Windows.Forms.GroupBox GroupBoxSampling;
        private System.Windows.Forms.ComboBox CU;
        private System.Windows.Forms.ComboBox ST;
        private System.Windows.Forms.Label LabelCU;
        private System.Windows.Forms.Label LabelST;
        private System.Windows.Forms.Panel PanelDeviceID;
        private System.Windows.Forms.MaskedTextBox SS;
        private System.Windows.Forms.Label LabelSS;
        private System.Windows.Forms.NumericUpDown ID;
        private System.Windows.Forms.Label LabelID;
    }
}
