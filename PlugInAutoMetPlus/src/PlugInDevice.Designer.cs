namespace PlugInAutoMetPlus
{
    using System.ComponentModel;

    using TelneTec;
    using System.Windows.Forms;

    public partial class PlugInDevice
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private CheckBox CheckBoxSyncClock;
        private GroupBox GroupBoxAnalogOutput;
        private ComboBox CR;
        private System.Windows.Forms.Label LabelCR;
        private GroupBox GroupBoxTapeAdvance;
        private System.Windows.Forms.Label LabelTENA;
        private ComboBox TENA;
        private ComboBox SPOT;
        private NumericUpDown TLOAD;
        private ComboBox TPER;
        private System.Windows.Forms.Label LabelTPER;
        private System.Windows.Forms.Label LabelTLOAD;
        private System.Windows.Forms.Label LabelSPOT;
        private GroupBox GroupBoxAlarm;
        private NumericUpDown ASP;
        private ComboBox AC;
        private System.Windows.Forms.Label LabelASP;
        private System.Windows.Forms.Label LabelAC;
        private GroupBox GroupBoxSampling;
        private ComboBox CU;
        private ComboBox ST;
        private System.Windows.Forms.Label LabelCU;
        private System.Windows.Forms.Label LabelST;
        private System.Windows.Forms.Panel PanelDeviceID;
        private MaskedTextBox SS;
        private System.Windows.Forms.Label LabelSS;
        private NumericUpDown ID;
        private System.Windows.Forms.Label LabelID;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            GroupBoxAnalogOutput = new System.Windows.Forms.GroupBox();
            CR = new System.Windows.Forms.ComboBox();
            LabelCR = new System.Windows.Forms.Label();
            GroupBoxTapeAdvance = new System.Windows.Forms.GroupBox();
            LabelTENA = new System.Windows.Forms.Label();
            TENA = new System.Windows.Forms.ComboBox();
            SPOT = new System.Windows.Forms.ComboBox();
            TLOAD = new System.Windows.Forms.NumericUpDown();
            TPER = new System.Windows.Forms.ComboBox();
            LabelTPER = new System.Windows.Forms.Label();
            LabelTLOAD = new System.Windows.Forms.Label();
            LabelSPOT = new System.Windows.Forms.Label();
            GroupBoxAlarm = new System.Windows.Forms.GroupBox();
            ASP = new System.Windows.Forms.NumericUpDown();
            AC = new System.Windows.Forms.ComboBox();
            LabelASP = new System.Windows.Forms.Label();
            LabelAC = new System.Windows.Forms.Label();
            GroupBoxSampling = new System.Windows.Forms.GroupBox();
            CU = new System.Windows.Forms.ComboBox();
            ST = new System.Windows.Forms.ComboBox();
            LabelCU = new System.Windows.Forms.Label();
            LabelST = new System.Windows.Forms.Label();
            PanelDeviceID = new System.Windows.Forms.Panel();
            SS = new System.Windows.Forms.MaskedTextBox();
            LabelSS = new System.Windows.Forms.Label();
            ID = new System.Windows.Forms.NumericUpDown();
            LabelID = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            GroupBoxAnalogOutput.SuspendLayout();
            GroupBoxTapeAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TLOAD)).BeginInit();
            GroupBoxAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ASP)).BeginInit();
            GroupBoxSampling.SuspendLayout();
            PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ID)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(GroupBoxAnalogOutput);
            this.TabPageSetUp.Controls.Add(GroupBoxTapeAdvance);
            this.TabPageSetUp.Controls.Add(GroupBoxAlarm);
            this.TabPageSetUp.Controls.Add(GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(PanelDeviceID);
            this.TabPageSetUp.Controls.Add(CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            CheckBoxSyncClock.AutoSize = true;
            CheckBoxSyncClock.Location = new System.Drawing.Point(6, 291);
            CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            CheckBoxSyncClock.TabIndex = 49;
            CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAnalogOutput
            // 
            GroupBoxAnalogOutput.Controls.Add(CR);
            GroupBoxAnalogOutput.Controls.Add(LabelCR);
            GroupBoxAnalogOutput.Location = new System.Drawing.Point(212, 132);
            GroupBoxAnalogOutput.Name = "GroupBoxAnalogOutput";
            GroupBoxAnalogOutput.Size = new System.Drawing.Size(200, 81);
            GroupBoxAnalogOutput.TabIndex = 54;
            GroupBoxAnalogOutput.TabStop = false;
            GroupBoxAnalogOutput.Text = "Analog Output";
            // 
            // CR
            // 
            CR.DropDownStyle = ComboBoxStyle.DropDownList;
            CR.FormattingEnabled = true;
            CR.Items.AddRange(new object[] {
            "100 ug/m3",
            "1000 ug/m3"});
            CR.Location = new System.Drawing.Point(94, 19);
            CR.Name = "CR";
            CR.Size = new System.Drawing.Size(100, 21);
            CR.TabIndex = 19;
            // 
            // LabelCR
            // 
            LabelCR.AutoSize = true;
            LabelCR.Location = new System.Drawing.Point(6, 22);
            LabelCR.Name = "LabelCR";
            LabelCR.Size = new System.Drawing.Size(39, 13);
            LabelCR.TabIndex = 12;
            LabelCR.Text = "Range";
            // 
            // GroupBoxTapeAdvance
            // 
            GroupBoxTapeAdvance.Controls.Add(LabelTENA);
            GroupBoxTapeAdvance.Controls.Add(TENA);
            GroupBoxTapeAdvance.Controls.Add(SPOT);
            GroupBoxTapeAdvance.Controls.Add(TLOAD);
            GroupBoxTapeAdvance.Controls.Add(TPER);
            GroupBoxTapeAdvance.Controls.Add(LabelTPER);
            GroupBoxTapeAdvance.Controls.Add(LabelTLOAD);
            GroupBoxTapeAdvance.Controls.Add(LabelSPOT);
            GroupBoxTapeAdvance.Location = new System.Drawing.Point(6, 132);
            GroupBoxTapeAdvance.Name = "GroupBoxTapeAdvance";
            GroupBoxTapeAdvance.Size = new System.Drawing.Size(200, 153);
            GroupBoxTapeAdvance.TabIndex = 53;
            GroupBoxTapeAdvance.TabStop = false;
            GroupBoxTapeAdvance.Text = "Tape Advance";
            // 
            // LabelTENA
            // 
            LabelTENA.AutoSize = true;
            LabelTENA.Location = new System.Drawing.Point(3, 49);
            LabelTENA.Name = "LabelTENA";
            LabelTENA.Size = new System.Drawing.Size(81, 13);
            LabelTENA.TabIndex = 32;
            LabelTENA.Text = "Loading Enable";
            // 
            // TENA
            // 
            TENA.DropDownStyle = ComboBoxStyle.DropDownList;
            TENA.FormattingEnabled = true;
            TENA.Items.AddRange(new object[] {
            "Off",
            "On"});
            TENA.Location = new System.Drawing.Point(94, 46);
            TENA.Name = "TENA";
            TENA.Size = new System.Drawing.Size(100, 21);
            TENA.TabIndex = 31;
            // 
            // SPOT
            // 
            SPOT.DropDownStyle = ComboBoxStyle.DropDownList;
            SPOT.FormattingEnabled = true;
            SPOT.Items.AddRange(new object[] {
            "1",
            "2"});
            SPOT.Location = new System.Drawing.Point(94, 99);
            SPOT.Name = "SPOT";
            SPOT.Size = new System.Drawing.Size(100, 21);
            SPOT.TabIndex = 30;
            // 
            // TLOAD
            // 
            TLOAD.Location = new System.Drawing.Point(94, 73);
            TLOAD.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            TLOAD.Minimum = new decimal(new int[] {
            75,
            0,
            0,
            0});
            TLOAD.Name = "TLOAD";
            TLOAD.Size = new System.Drawing.Size(100, 20);
            TLOAD.TabIndex = 27;
            TLOAD.TextAlign = HorizontalAlignment.Center;
            TLOAD.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            // 
            // TPER
            // 
            TPER.DropDownStyle = ComboBoxStyle.DropDownList;
            TPER.FormattingEnabled = true;
            TPER.Items.AddRange(new object[] {
            "Auto",
            "1 Hr",
            "2 Hr",
            "3 Hr",
            "4 Hr",
            "6 Hr",
            "8 Hr",
            "12 Hr",
            "24 Hr"});
            TPER.Location = new System.Drawing.Point(94, 19);
            TPER.Name = "TPER";
            TPER.Size = new System.Drawing.Size(100, 21);
            TPER.TabIndex = 19;
            // 
            // LabelTPER
            // 
            LabelTPER.AutoSize = true;
            LabelTPER.Location = new System.Drawing.Point(3, 22);
            LabelTPER.Name = "LabelTPER";
            LabelTPER.Size = new System.Drawing.Size(78, 13);
            LabelTPER.TabIndex = 12;
            LabelTPER.Text = "Tape Advance";
            // 
            // LabelTLOAD
            // 
            LabelTLOAD.AutoSize = true;
            LabelTLOAD.Location = new System.Drawing.Point(3, 75);
            LabelTLOAD.Name = "LabelTLOAD";
            LabelTLOAD.Size = new System.Drawing.Size(74, 13);
            LabelTLOAD.TabIndex = 10;
            LabelTLOAD.Text = "Loading Level";
            // 
            // LabelSPOT
            // 
            LabelSPOT.AutoSize = true;
            LabelSPOT.Location = new System.Drawing.Point(3, 102);
            LabelSPOT.Name = "LabelSPOT";
            LabelSPOT.Size = new System.Drawing.Size(75, 13);
            LabelSPOT.TabIndex = 11;
            LabelSPOT.Text = "Spot Advance";
            // 
            // GroupBoxAlarm
            // 
            GroupBoxAlarm.Controls.Add(ASP);
            GroupBoxAlarm.Controls.Add(AC);
            GroupBoxAlarm.Controls.Add(LabelASP);
            GroupBoxAlarm.Controls.Add(LabelAC);
            GroupBoxAlarm.Location = new System.Drawing.Point(212, 45);
            GroupBoxAlarm.Name = "GroupBoxAlarm";
            GroupBoxAlarm.Size = new System.Drawing.Size(200, 81);
            GroupBoxAlarm.TabIndex = 52;
            GroupBoxAlarm.TabStop = false;
            GroupBoxAlarm.Text = "Alarm Contact";
            // 
            // ASP
            // 
            ASP.DecimalPlaces = 1;
            ASP.Location = new System.Drawing.Point(94, 20);
            ASP.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            ASP.Name = "ASP";
            ASP.Size = new System.Drawing.Size(100, 20);
            ASP.TabIndex = 27;
            ASP.TextAlign = HorizontalAlignment.Center;
            // 
            // AC
            // 
            AC.DropDownStyle = ComboBoxStyle.DropDownList;
            AC.FormattingEnabled = true;
            AC.Items.AddRange(new object[] {
            "EC",
            "OC"});
            AC.Location = new System.Drawing.Point(94, 46);
            AC.Name = "AC";
            AC.Size = new System.Drawing.Size(100, 21);
            AC.TabIndex = 19;
            // 
            // LabelASP
            // 
            LabelASP.AutoSize = true;
            LabelASP.Location = new System.Drawing.Point(6, 22);
            LabelASP.Name = "LabelASP";
            LabelASP.Size = new System.Drawing.Size(50, 13);
            LabelASP.TabIndex = 12;
            LabelASP.Text = "Set Point";
            // 
            // LabelAC
            // 
            LabelAC.AutoSize = true;
            LabelAC.Location = new System.Drawing.Point(6, 49);
            LabelAC.Name = "LabelAC";
            LabelAC.Size = new System.Drawing.Size(76, 13);
            LabelAC.TabIndex = 10;
            LabelAC.Text = "Concentratrion";
            // 
            // GroupBoxSampling
            // 
            GroupBoxSampling.Controls.Add(CU);
            GroupBoxSampling.Controls.Add(ST);
            GroupBoxSampling.Controls.Add(LabelCU);
            GroupBoxSampling.Controls.Add(LabelST);
            GroupBoxSampling.Location = new System.Drawing.Point(6, 45);
            GroupBoxSampling.Name = "GroupBoxSampling";
            GroupBoxSampling.Size = new System.Drawing.Size(200, 81);
            GroupBoxSampling.TabIndex = 50;
            GroupBoxSampling.TabStop = false;
            GroupBoxSampling.Text = "Sampling";
            // 
            // CU
            // 
            CU.DropDownStyle = ComboBoxStyle.DropDownList;
            CU.FormattingEnabled = true;
            CU.Items.AddRange(new object[] {
            "ng/m3",
            "ug/m3"});
            CU.Location = new System.Drawing.Point(94, 46);
            CU.Name = "CU";
            CU.Size = new System.Drawing.Size(100, 21);
            CU.TabIndex = 20;
            // 
            // ST
            // 
            ST.DropDownStyle = ComboBoxStyle.DropDownList;
            ST.FormattingEnabled = true;
            ST.Items.AddRange(new object[] {
            "1 Min",
            "5 Min",
            "10 Min",
            "15 Min",
            "30 Min",
            "1 Hr"});
            ST.Location = new System.Drawing.Point(94, 19);
            ST.Name = "ST";
            ST.Size = new System.Drawing.Size(100, 21);
            ST.TabIndex = 19;
            // 
            // LabelCU
            // 
            LabelCU.AutoSize = true;
            LabelCU.Location = new System.Drawing.Point(6, 49);
            LabelCU.Name = "LabelCU";
            LabelCU.Size = new System.Drawing.Size(57, 13);
            LabelCU.TabIndex = 13;
            LabelCU.Text = "Count Unit";
            // 
            // LabelST
            // 
            LabelST.AutoSize = true;
            LabelST.Location = new System.Drawing.Point(6, 22);
            LabelST.Name = "LabelST";
            LabelST.Size = new System.Drawing.Size(68, 13);
            LabelST.TabIndex = 12;
            LabelST.Text = "Sample Rate";
            // 
            // PanelDeviceID
            // 
            PanelDeviceID.Controls.Add(SS);
            PanelDeviceID.Controls.Add(LabelSS);
            PanelDeviceID.Controls.Add(ID);
            PanelDeviceID.Controls.Add(LabelID);
            PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            PanelDeviceID.Name = "PanelDeviceID";
            PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            PanelDeviceID.TabIndex = 51;
            // 
            // SS
            // 
            SS.Location = new System.Drawing.Point(245, 9);
            SS.Name = "SS";
            SS.ReadOnly = true;
            SS.Size = new System.Drawing.Size(107, 20);
            SS.TabIndex = 30;
            SS.TextAlign = HorizontalAlignment.Center;
            // 
            // LabelSS
            // 
            LabelSS.AutoSize = true;
            LabelSS.Location = new System.Drawing.Point(166, 12);
            LabelSS.Name = "LabelSS";
            LabelSS.Size = new System.Drawing.Size(73, 13);
            LabelSS.TabIndex = 29;
            LabelSS.Text = "Serial Number";
            // 
            // ID
            // 
            ID.Location = new System.Drawing.Point(60, 10);
            ID.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            ID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            ID.Name = "ID";
            ID.Size = new System.Drawing.Size(100, 20);
            ID.TabIndex = 28;
            ID.TextAlign = HorizontalAlignment.Center;
            ID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelID
            // 
            LabelID.AutoSize = true;
            LabelID.Location = new System.Drawing.Point(6, 12);
            LabelID.Name = "LabelID";
            LabelID.Size = new System.Drawing.Size(48, 13);
            LabelID.TabIndex = 5;
            LabelID.Text = "Location";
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
            GroupBoxAnalogOutput.ResumeLayout(false);
            GroupBoxAnalogOutput.PerformLayout();
            GroupBoxTapeAdvance.ResumeLayout(false);
            GroupBoxTapeAdvance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TLOAD)).EndInit();
            GroupBoxAlarm.ResumeLayout(false);
            GroupBoxAlarm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ASP)).EndInit();
            GroupBoxSampling.ResumeLayout(false);
            GroupBoxSampling.PerformLayout();
            PanelDeviceID.ResumeLayout(false);
            PanelDeviceID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ID)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
