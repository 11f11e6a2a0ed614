namespace PlugInBC1054
{
    /// <summary>
    /// Device plug-in.
    /// </summary>
    partial class PlugInDevice
    {
        /// <summary>
        /// Required designer variable. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox CheckBoxSyncClock;
        private System.Windows.Forms.GroupBox GroupBoxTapeAdvance;
        private System.Windows.Forms.Label LabelTENA;
        private System.Windows.Forms.ComboBox TENA;
        private System.Windows.Forms.ComboBox SPOT;
        private System.Windows.Forms.NumericUpDown TLOAD;
        private System.Windows.Forms.ComboBox TPER;
        private System.Windows.Forms.Label LabelTPER;
        private System.Windows.Forms.Label LabelTLOAD;
        private System.Windows.Forms.Label LabelSPOT;
        private System.Windows.Forms.GroupBox GroupBoxFlow;
        private System.Windows.Forms.NumericUpDown FTSP;
        private System.Windows.Forms.ComboBox FLSP;
        private System.Windows.Forms.Label LabelFLSP;
        private System.Windows.Forms.Label LabelFTSP;
        private System.Windows.Forms.Panel PanelDeviceID;
        private System.Windows.Forms.MaskedTextBox SS;
        private System.Windows.Forms.Label LabelSS;
        private System.Windows.Forms.NumericUpDown ID;
        private System.Windows.Forms.Label LabelID;
        private System.Windows.Forms.ComboBox TCARBON;
        private System.Windows.Forms.Label LabelTCARBON;
        private System.Windows.Forms.GroupBox GroupBoxKFactor;
        private System.Windows.Forms.NumericUpDown K10;
        private System.Windows.Forms.Label LabelK10;
        private System.Windows.Forms.NumericUpDown K9;
        private System.Windows.Forms.Label LabelK9;
        private System.Windows.Forms.NumericUpDown K8;
        private System.Windows.Forms.Label LabelK8;
        private System.Windows.Forms.NumericUpDown K7;
        private System.Windows.Forms.Label LabelK7;
        private System.Windows.Forms.NumericUpDown K6;
        private System.Windows.Forms.Label LabelK6;
        private System.Windows.Forms.NumericUpDown K5;
        private System.Windows.Forms.Label LabelK5;
        private System.Windows.Forms.NumericUpDown K4;
        private System.Windows.Forms.Label LabelK4;
        private System.Windows.Forms.NumericUpDown K3;
        private System.Windows.Forms.Label LabelK3;
        private System.Windows.Forms.NumericUpDown K2;
        private System.Windows.Forms.Label LabelK2;
        private System.Windows.Forms.NumericUpDown K1;
        private System.Windows.Forms.Label LabelK1;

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
            this.GroupBoxTapeAdvance = new System.Windows.Forms.GroupBox();
            this.TCARBON = new System.Windows.Forms.ComboBox();
            this.LabelTCARBON = new System.Windows.Forms.Label();
            this.LabelTENA = new System.Windows.Forms.Label();
            this.TENA = new System.Windows.Forms.ComboBox();
            this.SPOT = new System.Windows.Forms.ComboBox();
            this.TLOAD = new System.Windows.Forms.NumericUpDown();
            this.TPER = new System.Windows.Forms.ComboBox();
            this.LabelTPER = new System.Windows.Forms.Label();
            this.LabelTLOAD = new System.Windows.Forms.Label();
            this.LabelSPOT = new System.Windows.Forms.Label();
            this.GroupBoxFlow = new System.Windows.Forms.GroupBox();
            this.FTSP = new System.Windows.Forms.NumericUpDown();
            this.FLSP = new System.Windows.Forms.ComboBox();
            this.LabelFLSP = new System.Windows.Forms.Label();
            this.LabelFTSP = new System.Windows.Forms.Label();
            this.LabelK1 = new System.Windows.Forms.Label();
            this.GroupBoxKFactor = new System.Windows.Forms.GroupBox();
            this.K10 = new System.Windows.Forms.NumericUpDown();
            this.LabelK10 = new System.Windows.Forms.Label();
            this.K9 = new System.Windows.Forms.NumericUpDown();
            this.LabelK9 = new System.Windows.Forms.Label();
            this.K8 = new System.Windows.Forms.NumericUpDown();
            this.LabelK8 = new System.Windows.Forms.Label();
            this.K7 = new System.Windows.Forms.NumericUpDown();
            this.LabelK7 = new System.Windows.Forms.Label();
            this.K6 = new System.Windows.Forms.NumericUpDown();
            this.LabelK6 = new System.Windows.Forms.Label();
            this.K5 = new System.Windows.Forms.NumericUpDown();
            this.LabelK5 = new System.Windows.Forms.Label();
            this.K4 = new System.Windows.Forms.NumericUpDown();
            this.LabelK4 = new System.Windows.Forms.Label();
            this.K3 = new System.Windows.Forms.NumericUpDown();
            this.LabelK3 = new System.Windows.Forms.Label();
            this.K2 = new System.Windows.Forms.NumericUpDown();
            this.LabelK2 = new System.Windows.Forms.Label();
            this.K1 = new System.Windows.Forms.NumericUpDown();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.GroupBoxTapeAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLOAD)).BeginInit();
            this.GroupBoxFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FTSP)).BeginInit();
            this.GroupBoxKFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.K10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxTapeAdvance);
            this.TabPageSetUp.Controls.Add(this.GroupBoxFlow);
            this.TabPageSetUp.Controls.Add(this.GroupBoxKFactor);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 338);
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
            // GroupBoxTapeAdvance
            // 
            this.GroupBoxTapeAdvance.Controls.Add(this.TCARBON);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTCARBON);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTENA);
            this.GroupBoxTapeAdvance.Controls.Add(this.TENA);
            this.GroupBoxTapeAdvance.Controls.Add(this.SPOT);
            this.GroupBoxTapeAdvance.Controls.Add(this.TLOAD);
            this.GroupBoxTapeAdvance.Controls.Add(this.TPER);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTPER);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTLOAD);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelSPOT);
            this.GroupBoxTapeAdvance.Location = new System.Drawing.Point(212, 132);
            this.GroupBoxTapeAdvance.Name = "GroupBoxTapeAdvance";
            this.GroupBoxTapeAdvance.Size = new System.Drawing.Size(251, 200);
            this.GroupBoxTapeAdvance.TabIndex = 53;
            this.GroupBoxTapeAdvance.TabStop = false;
            this.GroupBoxTapeAdvance.Text = "Tape Advance";
            // 
            // TCARBON
            // 
            this.TCARBON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCARBON.FormattingEnabled = true;
            this.TCARBON.Items.AddRange(new object[] {
            "BC1",
            "BC2",
            "BC3",
            "BC4",
            "BC5",
            "BC6",
            "BC7",
            "BC8",
            "BC9",
            "BC10"});
            this.TCARBON.Location = new System.Drawing.Point(141, 126);
            this.TCARBON.Name = "TCARBON";
            this.TCARBON.Size = new System.Drawing.Size(100, 21);
            this.TCARBON.TabIndex = 34;
            // 
            // LabelTCARBON
            // 
            this.LabelTCARBON.AutoSize = true;
            this.LabelTCARBON.Location = new System.Drawing.Point(3, 129);
            this.LabelTCARBON.Name = "LabelTCARBON";
            this.LabelTCARBON.Size = new System.Drawing.Size(68, 13);
            this.LabelTCARBON.TabIndex = 33;
            this.LabelTCARBON.Text = "Carbon Type";
            // 
            // LabelTENA
            // 
            this.LabelTENA.AutoSize = true;
            this.LabelTENA.Location = new System.Drawing.Point(3, 49);
            this.LabelTENA.Name = "LabelTENA";
            this.LabelTENA.Size = new System.Drawing.Size(81, 13);
            this.LabelTENA.TabIndex = 32;
            this.LabelTENA.Text = "Loading Enable";
            // 
            // TENA
            // 
            this.TENA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TENA.FormattingEnabled = true;
            this.TENA.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.TENA.Location = new System.Drawing.Point(141, 46);
            this.TENA.Name = "TENA";
            this.TENA.Size = new System.Drawing.Size(100, 21);
            this.TENA.TabIndex = 31;
            // 
            // SPOT
            // 
            this.SPOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SPOT.FormattingEnabled = true;
            this.SPOT.Items.AddRange(new object[] {
            "1",
            "2"});
            this.SPOT.Location = new System.Drawing.Point(141, 99);
            this.SPOT.Name = "SPOT";
            this.SPOT.Size = new System.Drawing.Size(100, 21);
            this.SPOT.TabIndex = 30;
            // 
            // TLOAD
            // 
            this.TLOAD.Location = new System.Drawing.Point(141, 73);
            this.TLOAD.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.TLOAD.Minimum = new decimal(new int[] {
            75,
            0,
            0,
            0});
            this.TLOAD.Name = "TLOAD";
            this.TLOAD.Size = new System.Drawing.Size(100, 20);
            this.TLOAD.TabIndex = 27;
            this.TLOAD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TLOAD.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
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
            this.TPER.Location = new System.Drawing.Point(141, 19);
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
            // LabelTLOAD
            // 
            this.LabelTLOAD.AutoSize = true;
            this.LabelTLOAD.Location = new System.Drawing.Point(3, 75);
            this.LabelTLOAD.Name = "LabelTLOAD";
            this.LabelTLOAD.Size = new System.Drawing.Size(74, 13);
            this.LabelTLOAD.TabIndex = 10;
            this.LabelTLOAD.Text = "Loading Level";
            // 
            // LabelSPOT
            // 
            this.LabelSPOT.AutoSize = true;
            this.LabelSPOT.Location = new System.Drawing.Point(3, 102);
            this.LabelSPOT.Name = "LabelSPOT";
            this.LabelSPOT.Size = new System.Drawing.Size(75, 13);
            this.LabelSPOT.TabIndex = 11;
            this.LabelSPOT.Text = "Spot Advance";
            // 
            // GroupBoxFlow
            // 
            this.GroupBoxFlow.Controls.Add(this.FTSP);
            this.GroupBoxFlow.Controls.Add(this.FLSP);
            this.GroupBoxFlow.Controls.Add(this.LabelFLSP);
            this.GroupBoxFlow.Controls.Add(this.LabelFTSP);
            this.GroupBoxFlow.Location = new System.Drawing.Point(212, 45);
            this.GroupBoxFlow.Name = "GroupBoxFlow";
            this.GroupBoxFlow.Size = new System.Drawing.Size(251, 81);
            this.GroupBoxFlow.TabIndex = 52;
            this.GroupBoxFlow.TabStop = false;
            this.GroupBoxFlow.Text = "Flow";
            // 
            // FTSP
            // 
            this.FTSP.DecimalPlaces = 1;
            this.FTSP.Location = new System.Drawing.Point(141, 46);
            this.FTSP.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.FTSP.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.FTSP.Name = "FTSP";
            this.FTSP.Size = new System.Drawing.Size(100, 20);
            this.FTSP.TabIndex = 27;
            this.FTSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FTSP.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // FLSP
            // 
            this.FLSP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FLSP.FormattingEnabled = true;
            this.FLSP.Items.AddRange(new object[] {
            "2 LPM",
            "5 LPM"});
            this.FLSP.Location = new System.Drawing.Point(141, 19);
            this.FLSP.Name = "FLSP";
            this.FLSP.Size = new System.Drawing.Size(100, 21);
            this.FLSP.TabIndex = 19;
            // 
            // LabelFLSP
            // 
            this.LabelFLSP.AutoSize = true;
            this.LabelFLSP.Location = new System.Drawing.Point(6, 22);
            this.LabelFLSP.Name = "LabelFLSP";
            this.LabelFLSP.Size = new System.Drawing.Size(101, 13);
            this.LabelFLSP.TabIndex = 12;
            this.LabelFLSP.Text = "Flow Rate Set Point";
            // 
            // LabelFTSP
            // 
            this.LabelFTSP.AutoSize = true;
            this.LabelFTSP.Location = new System.Drawing.Point(6, 49);
            this.LabelFTSP.Name = "LabelFTSP";
            this.LabelFTSP.Size = new System.Drawing.Size(129, 13);
            this.LabelFTSP.TabIndex = 10;
            this.LabelFTSP.Text = "Temperature Set Point (C)";
            // 
            // LabelK1
            // 
            this.LabelK1.AutoSize = true;
            this.LabelK1.Location = new System.Drawing.Point(6, 22);
            this.LabelK1.Name = "LabelK1";
            this.LabelK1.Size = new System.Drawing.Size(55, 13);
            this.LabelK1.TabIndex = 12;
            this.LabelK1.Text = "Channel 1";
            // 
            // GroupBoxKFactor
            // 
            this.GroupBoxKFactor.Controls.Add(this.K10);
            this.GroupBoxKFactor.Controls.Add(this.LabelK10);
            this.GroupBoxKFactor.Controls.Add(this.K9);
            this.GroupBoxKFactor.Controls.Add(this.LabelK9);
            this.GroupBoxKFactor.Controls.Add(this.K8);
            this.GroupBoxKFactor.Controls.Add(this.LabelK8);
            this.GroupBoxKFactor.Controls.Add(this.K7);
            this.GroupBoxKFactor.Controls.Add(this.LabelK7);
            this.GroupBoxKFactor.Controls.Add(this.K6);
            this.GroupBoxKFactor.Controls.Add(this.LabelK6);
            this.GroupBoxKFactor.Controls.Add(this.K5);
            this.GroupBoxKFactor.Controls.Add(this.LabelK5);
            this.GroupBoxKFactor.Controls.Add(this.K4);
            this.GroupBoxKFactor.Controls.Add(this.LabelK4);
            this.GroupBoxKFactor.Controls.Add(this.K3);
            this.GroupBoxKFactor.Controls.Add(this.LabelK3);
            this.GroupBoxKFactor.Controls.Add(this.K2);
            this.GroupBoxKFactor.Controls.Add(this.LabelK2);
            this.GroupBoxKFactor.Controls.Add(this.K1);
            this.GroupBoxKFactor.Controls.Add(this.LabelK1);
            this.GroupBoxKFactor.Location = new System.Drawing.Point(6, 45);
            this.GroupBoxKFactor.Name = "GroupBoxKFactor";
            this.GroupBoxKFactor.Size = new System.Drawing.Size(200, 287);
            this.GroupBoxKFactor.TabIndex = 51;
            this.GroupBoxKFactor.TabStop = false;
            this.GroupBoxKFactor.Text = "K-Factors";
            // 
            // K10
            // 
            this.K10.DecimalPlaces = 3;
            this.K10.Location = new System.Drawing.Point(94, 254);
            this.K10.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K10.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K10.Name = "K10";
            this.K10.Size = new System.Drawing.Size(100, 20);
            this.K10.TabIndex = 46;
            this.K10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K10.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK10
            // 
            this.LabelK10.AutoSize = true;
            this.LabelK10.Location = new System.Drawing.Point(6, 256);
            this.LabelK10.Name = "LabelK10";
            this.LabelK10.Size = new System.Drawing.Size(61, 13);
            this.LabelK10.TabIndex = 45;
            this.LabelK10.Text = "Channel 10";
            // 
            // K9
            // 
            this.K9.DecimalPlaces = 3;
            this.K9.Location = new System.Drawing.Point(94, 228);
            this.K9.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K9.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K9.Name = "K9";
            this.K9.Size = new System.Drawing.Size(100, 20);
            this.K9.TabIndex = 44;
            this.K9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K9.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK9
            // 
            this.LabelK9.AutoSize = true;
            this.LabelK9.Location = new System.Drawing.Point(6, 230);
            this.LabelK9.Name = "LabelK9";
            this.LabelK9.Size = new System.Drawing.Size(55, 13);
            this.LabelK9.TabIndex = 43;
            this.LabelK9.Text = "Channel 9";
            // 
            // K8
            // 
            this.K8.DecimalPlaces = 3;
            this.K8.Location = new System.Drawing.Point(94, 202);
            this.K8.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K8.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K8.Name = "K8";
            this.K8.Size = new System.Drawing.Size(100, 20);
            this.K8.TabIndex = 42;
            this.K8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K8.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK8
            // 
            this.LabelK8.AutoSize = true;
            this.LabelK8.Location = new System.Drawing.Point(6, 204);
            this.LabelK8.Name = "LabelK8";
            this.LabelK8.Size = new System.Drawing.Size(55, 13);
            this.LabelK8.TabIndex = 41;
            this.LabelK8.Text = "Channel 8";
            // 
            // K7
            // 
            this.K7.DecimalPlaces = 3;
            this.K7.Location = new System.Drawing.Point(94, 176);
            this.K7.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K7.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K7.Name = "K7";
            this.K7.Size = new System.Drawing.Size(100, 20);
            this.K7.TabIndex = 40;
            this.K7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K7.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK7
            // 
            this.LabelK7.AutoSize = true;
            this.LabelK7.Location = new System.Drawing.Point(6, 178);
            this.LabelK7.Name = "LabelK7";
            this.LabelK7.Size = new System.Drawing.Size(55, 13);
            this.LabelK7.TabIndex = 39;
            this.LabelK7.Text = "Channel 7";
            // 
            // K6
            // 
            this.K6.DecimalPlaces = 3;
            this.K6.Location = new System.Drawing.Point(94, 150);
            this.K6.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K6.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K6.Name = "K6";
            this.K6.Size = new System.Drawing.Size(100, 20);
            this.K6.TabIndex = 38;
            this.K6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K6.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK6
            // 
            this.LabelK6.AutoSize = true;
            this.LabelK6.Location = new System.Drawing.Point(6, 152);
            this.LabelK6.Name = "LabelK6";
            this.LabelK6.Size = new System.Drawing.Size(55, 13);
            this.LabelK6.TabIndex = 37;
            this.LabelK6.Text = "Channel 6";
            // 
            // K5
            // 
            this.K5.DecimalPlaces = 3;
            this.K5.Location = new System.Drawing.Point(94, 124);
            this.K5.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K5.Name = "K5";
            this.K5.Size = new System.Drawing.Size(100, 20);
            this.K5.TabIndex = 36;
            this.K5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K5.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK5
            // 
            this.LabelK5.AutoSize = true;
            this.LabelK5.Location = new System.Drawing.Point(6, 126);
            this.LabelK5.Name = "LabelK5";
            this.LabelK5.Size = new System.Drawing.Size(55, 13);
            this.LabelK5.TabIndex = 35;
            this.LabelK5.Text = "Channel 5";
            // 
            // K4
            // 
            this.K4.DecimalPlaces = 3;
            this.K4.Location = new System.Drawing.Point(94, 98);
            this.K4.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K4.Name = "K4";
            this.K4.Size = new System.Drawing.Size(100, 20);
            this.K4.TabIndex = 34;
            this.K4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K4.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK4
            // 
            this.LabelK4.AutoSize = true;
            this.LabelK4.Location = new System.Drawing.Point(6, 100);
            this.LabelK4.Name = "LabelK4";
            this.LabelK4.Size = new System.Drawing.Size(55, 13);
            this.LabelK4.TabIndex = 33;
            this.LabelK4.Text = "Channel 4";
            // 
            // K3
            // 
            this.K3.DecimalPlaces = 3;
            this.K3.Location = new System.Drawing.Point(94, 72);
            this.K3.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K3.Name = "K3";
            this.K3.Size = new System.Drawing.Size(100, 20);
            this.K3.TabIndex = 32;
            this.K3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K3.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK3
            // 
            this.LabelK3.AutoSize = true;
            this.LabelK3.Location = new System.Drawing.Point(6, 74);
            this.LabelK3.Name = "LabelK3";
            this.LabelK3.Size = new System.Drawing.Size(55, 13);
            this.LabelK3.TabIndex = 31;
            this.LabelK3.Text = "Channel 3";
            // 
            // K2
            // 
            this.K2.DecimalPlaces = 3;
            this.K2.Location = new System.Drawing.Point(94, 46);
            this.K2.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K2.Name = "K2";
            this.K2.Size = new System.Drawing.Size(100, 20);
            this.K2.TabIndex = 30;
            this.K2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K2.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK2
            // 
            this.LabelK2.AutoSize = true;
            this.LabelK2.Location = new System.Drawing.Point(6, 48);
            this.LabelK2.Name = "LabelK2";
            this.LabelK2.Size = new System.Drawing.Size(55, 13);
            this.LabelK2.TabIndex = 29;
            this.LabelK2.Text = "Channel 2";
            // 
            // K1
            // 
            this.K1.DecimalPlaces = 3;
            this.K1.Location = new System.Drawing.Point(94, 20);
            this.K1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K1.Name = "K1";
            this.K1.Size = new System.Drawing.Size(100, 20);
            this.K1.TabIndex = 28;
            this.K1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K1.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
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
            this.GroupBoxTapeAdvance.ResumeLayout(false);
            this.GroupBoxTapeAdvance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLOAD)).EndInit();
            this.GroupBoxFlow.ResumeLayout(false);
            this.GroupBoxFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FTSP)).EndInit();
            this.GroupBoxKFactor.ResumeLayout(false);
            this.GroupBoxKFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.K10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K1)).EndInit();
            this.ResumeLayout(false);
 
        }

        #endregion
    }
}
