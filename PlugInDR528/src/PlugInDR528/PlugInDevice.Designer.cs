namespace PlugInDR528
{
	[global::System.ComponentModel.ToolboxItem(false)]
	public partial class PlugInDevice : TelneTec.PlugInBase0020Device
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox GroupBoxUnits;
		private System.Windows.Forms.ComboBox TU;
		private System.Windows.Forms.Label LabelCU;
		private System.Windows.Forms.ComboBox CU;
		private System.Windows.Forms.Label LabelTU;
		private System.Windows.Forms.GroupBox GroupBoxSampling;
		private System.Windows.Forms.ComboBox ST;
		private System.Windows.Forms.Label LabelST;
		private System.Windows.Forms.NumericUpDown SH;
		private System.Windows.Forms.Label LabelSH;
		private System.Windows.Forms.GroupBox GroupBoxAlarm;
		private System.Windows.Forms.Panel PanelDeviceID;
		private System.Windows.Forms.MaskedTextBox SS;
		private System.Windows.Forms.Label LabelSS;
		private System.Windows.Forms.CheckBox CheckBoxSyncClock;
		private System.Windows.Forms.NumericUpDown AL8;
		private System.Windows.Forms.Label LabelAL8;
		private System.Windows.Forms.NumericUpDown AL7;
		private System.Windows.Forms.Label LabelAL7;
		private System.Windows.Forms.NumericUpDown AL6;
		private System.Windows.Forms.Label LabelAL6;
		private System.Windows.Forms.NumericUpDown AL5;
		private System.Windows.Forms.Label LabelAL5;
		private System.Windows.Forms.NumericUpDown AL4;
		private System.Windows.Forms.Label LabelAL4;
		private System.Windows.Forms.NumericUpDown AL3;
		private System.Windows.Forms.Label LabelAL3;
		private System.Windows.Forms.NumericUpDown AL2;
		private System.Windows.Forms.Label LabelAL2;
		private System.Windows.Forms.NumericUpDown AL1;
		private System.Windows.Forms.Label LabelAL1;
		private System.Windows.Forms.ComboBox SM;
		private System.Windows.Forms.Label LabelSM;
		private System.Windows.Forms.GroupBox GroupBoxLocations;
		private System.Windows.Forms.Label LabelLN10;
		private System.Windows.Forms.MaskedTextBox LN10;
		private System.Windows.Forms.Label LabelLN09;
		private System.Windows.Forms.MaskedTextBox LN9;
		private System.Windows.Forms.Label LabelLN08;
		private System.Windows.Forms.MaskedTextBox LN8;
		private System.Windows.Forms.Label LabelLN07;
		private System.Windows.Forms.MaskedTextBox LN7;
		private System.Windows.Forms.Label LabelLN06;
		private System.Windows.Forms.MaskedTextBox LN6;
		private System.Windows.Forms.Label LabelLN05;
		private System.Windows.Forms.MaskedTextBox LN5;
		private System.Windows.Forms.Label LabelLN04;
		private System.Windows.Forms.MaskedTextBox LN4;
		private System.Windows.Forms.Label LabelLN03;
		private System.Windows.Forms.MaskedTextBox LN3;
		private System.Windows.Forms.Label LabelLN02;
		private System.Windows.Forms.MaskedTextBox LN2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LabelLN01;
		private System.Windows.Forms.MaskedTextBox LN1;

		private void InitializeComponent()
		{
			this.GroupBoxUnits = new System.Windows.Forms.GroupBox();
			this.TU = new System.Windows.Forms.ComboBox();
			this.LabelCU = new System.Windows.Forms.Label();
			this.CU = new System.Windows.Forms.ComboBox();
			this.LabelTU = new System.Windows.Forms.Label();
			this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
			this.ST = new System.Windows.Forms.ComboBox();
			this.LabelST = new System.Windows.Forms.Label();
			this.SH = new System.Windows.Forms.NumericUpDown();
			this.SM = new System.Windows.Forms.ComboBox();
			this.LabelSH = new System.Windows.Forms.Label();
			this.LabelSM = new System.Windows.Forms.Label();
			this.GroupBoxAlarm = new System.Windows.Forms.GroupBox();
			this.AL8 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL8 = new System.Windows.Forms.Label();
			this.AL7 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL7 = new System.Windows.Forms.Label();
			this.AL6 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL6 = new System.Windows.Forms.Label();
			this.AL5 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL5 = new System.Windows.Forms.Label();
			this.AL4 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL4 = new System.Windows.Forms.Label();
			this.AL3 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL3 = new System.Windows.Forms.Label();
			this.AL2 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL2 = new System.Windows.Forms.Label();
			this.AL1 = new System.Windows.Forms.NumericUpDown();
			this.LabelAL1 = new System.Windows.Forms.Label();
			this.PanelDeviceID = new System.Windows.Forms.Panel();
			this.SS = new System.Windows.Forms.MaskedTextBox();
			this.LabelSS = new System.Windows.Forms.Label();
			this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
			this.GroupBoxLocations = new System.Windows.Forms.GroupBox();
			this.LabelLN10 = new System.Windows.Forms.Label();
			this.LN10 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN09 = new System.Windows.Forms.Label();
			this.LN9 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN08 = new System.Windows.Forms.Label();
			this.LN8 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN07 = new System.Windows.Forms.Label();
			this.LN7 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN06 = new System.Windows.Forms.Label();
			this.LN6 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN05 = new System.Windows.Forms.Label();
			this.LN5 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN04 = new System.Windows.Forms.Label();
			this.LN4 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN03 = new System.Windows.Forms.Label();
			this.LN3 = new System.Windows.Forms.MaskedTextBox();
			this.LabelLN02 = new System.Windows.Forms.Label();
			this.LN2 = new System.Windows.Forms.MaskedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.LabelLN01 = new System.Windows.Forms.Label();
			this.LN1 = new System.Windows.Forms.MaskedTextBox();
			this.TabPageConnect.SuspendLayout();
			this.TabCtrlDevice.SuspendLayout();
			this.TabPageSetUp.SuspendLayout();
			this.TabPageMonitor.SuspendLayout();
			this.TabCtrlPlugIn.SuspendLayout();
			this.GroupBoxUnits.SuspendLayout();
			this.GroupBoxSampling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SH)).BeginInit();
			this.GroupBoxAlarm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AL8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AL7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AL6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AL5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AL4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AL3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AL2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AL1)).BeginInit();
			this.PanelDeviceID.SuspendLayout();
			this.GroupBoxLocations.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabPageSetUp
			// 
			this.TabPageSetUp.Controls.Add(this.GroupBoxAlarm);
			this.TabPageSetUp.Controls.Add(this.GroupBoxLocations);
			this.TabPageSetUp.Controls.Add(this.GroupBoxUnits);
			this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
			this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
			this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
			// 
			// GroupBoxUnits
			// 
			this.GroupBoxUnits.Controls.Add(this.TU);
			this.GroupBoxUnits.Controls.Add(this.LabelCU);
			this.GroupBoxUnits.Controls.Add(this.CU);
			this.GroupBoxUnits.Controls.Add(this.LabelTU);
			this.GroupBoxUnits.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxUnits.Location = new System.Drawing.Point(3, 99);
			this.GroupBoxUnits.Name = "GroupBoxUnits";
			this.GroupBoxUnits.Size = new System.Drawing.Size(753, 60);
			this.GroupBoxUnits.TabIndex = 8;
			this.GroupBoxUnits.TabStop = false;
			this.GroupBoxUnits.Text = "Units";
			// 
			// TU
			// 
			this.TU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TU.FormattingEnabled = true;
			this.TU.Items.AddRange(new object[] {
			"C",
			"F"});
			this.TU.Location = new System.Drawing.Point(127, 32);
			this.TU.Name = "TU";
			this.TU.Size = new System.Drawing.Size(100, 21);
			this.TU.TabIndex = 1;
			// 
			// LabelCU
			// 
			this.LabelCU.AutoSize = true;
			this.LabelCU.Location = new System.Drawing.Point(6, 16);
			this.LabelCU.Name = "LabelCU";
			this.LabelCU.Size = new System.Drawing.Size(42, 13);
			this.LabelCU.TabIndex = 27;
			this.LabelCU.Text = "Volume";
			// 
			// CU
			// 
			this.CU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CU.FormattingEnabled = true;
			this.CU.Items.AddRange(new object[] {
			"CF",
			"/L",
			"TC",
			"M3"});
			this.CU.Location = new System.Drawing.Point(9, 32);
			this.CU.Name = "CU";
			this.CU.Size = new System.Drawing.Size(100, 21);
			this.CU.TabIndex = 0;
			// 
			// LabelTU
			// 
			this.LabelTU.AutoSize = true;
			this.LabelTU.Location = new System.Drawing.Point(124, 16);
			this.LabelTU.Name = "LabelTU";
			this.LabelTU.Size = new System.Drawing.Size(89, 13);
			this.LabelTU.TabIndex = 29;
			this.LabelTU.Text = "Temperature Unit";
			// 
			// GroupBoxSampling
			// 
			this.GroupBoxSampling.Controls.Add(this.ST);
			this.GroupBoxSampling.Controls.Add(this.LabelST);
			this.GroupBoxSampling.Controls.Add(this.SH);
			this.GroupBoxSampling.Controls.Add(this.SM);
			this.GroupBoxSampling.Controls.Add(this.LabelSH);
			this.GroupBoxSampling.Controls.Add(this.LabelSM);
			this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxSampling.Location = new System.Drawing.Point(3, 39);
			this.GroupBoxSampling.Name = "GroupBoxSampling";
			this.GroupBoxSampling.Size = new System.Drawing.Size(753, 60);
			this.GroupBoxSampling.TabIndex = 7;
			this.GroupBoxSampling.TabStop = false;
			this.GroupBoxSampling.Text = "Sampling";
			// 
			// ST
			// 
			this.ST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ST.FormattingEnabled = true;
			this.ST.Items.AddRange(new object[] {
			"1 Min",
			"2 Min.s",
			"5 Min.s",
			"10 Min.s",
			"15 Min.s",
			"30 Min.s",
			"1 Hour"});
			this.ST.Location = new System.Drawing.Point(127, 33);
			this.ST.Name = "ST";
			this.ST.Size = new System.Drawing.Size(100, 21);
			this.ST.TabIndex = 3;
			// 
			// LabelST
			// 
			this.LabelST.AutoSize = true;
			this.LabelST.Location = new System.Drawing.Point(124, 17);
			this.LabelST.Name = "LabelST";
			this.LabelST.Size = new System.Drawing.Size(68, 13);
			this.LabelST.TabIndex = 27;
			this.LabelST.Text = "Sample Time";
			// 
			// SH
			// 
			this.SH.Location = new System.Drawing.Point(245, 34);
			this.SH.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.SH.Name = "SH";
			this.SH.Size = new System.Drawing.Size(100, 20);
			this.SH.TabIndex = 1;
			this.SH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SM
			// 
			this.SM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SM.FormattingEnabled = true;
			this.SM.Items.AddRange(new object[] {
			"Single",
			"Continuous"});
			this.SM.Location = new System.Drawing.Point(9, 33);
			this.SM.Name = "SM";
			this.SM.Size = new System.Drawing.Size(100, 21);
			this.SM.TabIndex = 2;
			// 
			// LabelSH
			// 
			this.LabelSH.AutoSize = true;
			this.LabelSH.Location = new System.Drawing.Point(242, 17);
			this.LabelSH.Name = "LabelSH";
			this.LabelSH.Size = new System.Drawing.Size(86, 13);
			this.LabelSH.TabIndex = 16;
			this.LabelSH.Text = "Hold Time (Sec.)";
			// 
			// LabelSM
			// 
			this.LabelSM.AutoSize = true;
			this.LabelSM.Location = new System.Drawing.Point(6, 17);
			this.LabelSM.Name = "LabelSM";
			this.LabelSM.Size = new System.Drawing.Size(72, 13);
			this.LabelSM.TabIndex = 21;
			this.LabelSM.Text = "Sample Mode";
			// 
			// GroupBoxAlarm
			// 
			this.GroupBoxAlarm.Controls.Add(this.AL8);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL8);
			this.GroupBoxAlarm.Controls.Add(this.AL7);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL7);
			this.GroupBoxAlarm.Controls.Add(this.AL6);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL6);
			this.GroupBoxAlarm.Controls.Add(this.AL5);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL5);
			this.GroupBoxAlarm.Controls.Add(this.AL4);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL4);
			this.GroupBoxAlarm.Controls.Add(this.AL3);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL3);
			this.GroupBoxAlarm.Controls.Add(this.AL2);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL2);
			this.GroupBoxAlarm.Controls.Add(this.AL1);
			this.GroupBoxAlarm.Controls.Add(this.LabelAL1);
			this.GroupBoxAlarm.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxAlarm.Location = new System.Drawing.Point(3, 281);
			this.GroupBoxAlarm.Name = "GroupBoxAlarm";
			this.GroupBoxAlarm.Size = new System.Drawing.Size(753, 118);
			this.GroupBoxAlarm.TabIndex = 6;
			this.GroupBoxAlarm.TabStop = false;
			this.GroupBoxAlarm.Text = "Alarms";
			// 
			// AL8
			// 
			this.AL8.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL8.Location = new System.Drawing.Point(377, 79);
			this.AL8.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL8.Name = "AL8";
			this.AL8.Size = new System.Drawing.Size(100, 20);
			this.AL8.TabIndex = 46;
			this.AL8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL8
			// 
			this.LabelAL8.AutoSize = true;
			this.LabelAL8.Location = new System.Drawing.Point(374, 63);
			this.LabelAL8.Name = "LabelAL8";
			this.LabelAL8.Size = new System.Drawing.Size(42, 13);
			this.LabelAL8.TabIndex = 45;
			this.LabelAL8.Text = "Alarm 8";
			// 
			// AL7
			// 
			this.AL7.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL7.Location = new System.Drawing.Point(252, 79);
			this.AL7.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL7.Name = "AL7";
			this.AL7.Size = new System.Drawing.Size(100, 20);
			this.AL7.TabIndex = 44;
			this.AL7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL7
			// 
			this.LabelAL7.AutoSize = true;
			this.LabelAL7.Location = new System.Drawing.Point(249, 63);
			this.LabelAL7.Name = "LabelAL7";
			this.LabelAL7.Size = new System.Drawing.Size(42, 13);
			this.LabelAL7.TabIndex = 43;
			this.LabelAL7.Text = "Alarm 7";
			// 
			// AL6
			// 
			this.AL6.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL6.Location = new System.Drawing.Point(127, 79);
			this.AL6.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL6.Name = "AL6";
			this.AL6.Size = new System.Drawing.Size(100, 20);
			this.AL6.TabIndex = 42;
			this.AL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL6
			// 
			this.LabelAL6.AutoSize = true;
			this.LabelAL6.Location = new System.Drawing.Point(124, 63);
			this.LabelAL6.Name = "LabelAL6";
			this.LabelAL6.Size = new System.Drawing.Size(42, 13);
			this.LabelAL6.TabIndex = 41;
			this.LabelAL6.Text = "Alarm 6";
			// 
			// AL5
			// 
			this.AL5.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL5.Location = new System.Drawing.Point(9, 79);
			this.AL5.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL5.Name = "AL5";
			this.AL5.Size = new System.Drawing.Size(100, 20);
			this.AL5.TabIndex = 40;
			this.AL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL5
			// 
			this.LabelAL5.AutoSize = true;
			this.LabelAL5.Location = new System.Drawing.Point(6, 63);
			this.LabelAL5.Name = "LabelAL5";
			this.LabelAL5.Size = new System.Drawing.Size(42, 13);
			this.LabelAL5.TabIndex = 39;
			this.LabelAL5.Text = "Alarm 5";
			// 
			// AL4
			// 
			this.AL4.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL4.Location = new System.Drawing.Point(377, 35);
			this.AL4.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL4.Name = "AL4";
			this.AL4.Size = new System.Drawing.Size(100, 20);
			this.AL4.TabIndex = 38;
			this.AL4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL4
			// 
			this.LabelAL4.AutoSize = true;
			this.LabelAL4.Location = new System.Drawing.Point(374, 19);
			this.LabelAL4.Name = "LabelAL4";
			this.LabelAL4.Size = new System.Drawing.Size(42, 13);
			this.LabelAL4.TabIndex = 37;
			this.LabelAL4.Text = "Alarm 4";
			// 
			// AL3
			// 
			this.AL3.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL3.Location = new System.Drawing.Point(252, 35);
			this.AL3.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL3.Name = "AL3";
			this.AL3.Size = new System.Drawing.Size(100, 20);
			this.AL3.TabIndex = 36;
			this.AL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL3
			// 
			this.LabelAL3.AutoSize = true;
			this.LabelAL3.Location = new System.Drawing.Point(249, 19);
			this.LabelAL3.Name = "LabelAL3";
			this.LabelAL3.Size = new System.Drawing.Size(42, 13);
			this.LabelAL3.TabIndex = 35;
			this.LabelAL3.Text = "Alarm 3";
			// 
			// AL2
			// 
			this.AL2.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL2.Location = new System.Drawing.Point(127, 35);
			this.AL2.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL2.Name = "AL2";
			this.AL2.Size = new System.Drawing.Size(100, 20);
			this.AL2.TabIndex = 34;
			this.AL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL2
			// 
			this.LabelAL2.AutoSize = true;
			this.LabelAL2.Location = new System.Drawing.Point(124, 19);
			this.LabelAL2.Name = "LabelAL2";
			this.LabelAL2.Size = new System.Drawing.Size(42, 13);
			this.LabelAL2.TabIndex = 33;
			this.LabelAL2.Text = "Alarm 2";
			// 
			// AL1
			// 
			this.AL1.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.AL1.Location = new System.Drawing.Point(9, 35);
			this.AL1.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.AL1.Name = "AL1";
			this.AL1.Size = new System.Drawing.Size(100, 20);
			this.AL1.TabIndex = 32;
			this.AL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelAL1
			// 
			this.LabelAL1.AutoSize = true;
			this.LabelAL1.Location = new System.Drawing.Point(6, 19);
			this.LabelAL1.Name = "LabelAL1";
			this.LabelAL1.Size = new System.Drawing.Size(42, 13);
			this.LabelAL1.TabIndex = 31;
			this.LabelAL1.Text = "Alarm 1";
			// 
			// PanelDeviceID
			// 
			this.PanelDeviceID.Controls.Add(this.SS);
			this.PanelDeviceID.Controls.Add(this.LabelSS);
			this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
			this.PanelDeviceID.Name = "PanelDeviceID";
			this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
			this.PanelDeviceID.TabIndex = 5;
			// 
			// SS
			// 
			this.SS.Location = new System.Drawing.Point(85, 8);
			this.SS.Name = "SS";
			this.SS.ReadOnly = true;
			this.SS.Size = new System.Drawing.Size(107, 20);
			this.SS.TabIndex = 0;
			this.SS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelSS
			// 
			this.LabelSS.AutoSize = true;
			this.LabelSS.Location = new System.Drawing.Point(6, 11);
			this.LabelSS.Name = "LabelSS";
			this.LabelSS.Size = new System.Drawing.Size(73, 13);
			this.LabelSS.TabIndex = 29;
			this.LabelSS.Text = "Serial Number";
			// 
			// CheckBoxSyncClock
			// 
			this.CheckBoxSyncClock.AutoSize = true;
			this.CheckBoxSyncClock.Location = new System.Drawing.Point(11, 405);
			this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
			this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
			this.CheckBoxSyncClock.TabIndex = 9;
			this.CheckBoxSyncClock.Text = "Synchronize Device's Clock";
			this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
			// 
			// GroupBoxLocations
			// 
			this.GroupBoxLocations.Controls.Add(this.LabelLN10);
			this.GroupBoxLocations.Controls.Add(this.LN10);
			this.GroupBoxLocations.Controls.Add(this.LabelLN09);
			this.GroupBoxLocations.Controls.Add(this.LN9);
			this.GroupBoxLocations.Controls.Add(this.LabelLN08);
			this.GroupBoxLocations.Controls.Add(this.LN8);
			this.GroupBoxLocations.Controls.Add(this.LabelLN07);
			this.GroupBoxLocations.Controls.Add(this.LN7);
			this.GroupBoxLocations.Controls.Add(this.LabelLN06);
			this.GroupBoxLocations.Controls.Add(this.LN6);
			this.GroupBoxLocations.Controls.Add(this.LabelLN05);
			this.GroupBoxLocations.Controls.Add(this.LN5);
			this.GroupBoxLocations.Controls.Add(this.LabelLN04);
			this.GroupBoxLocations.Controls.Add(this.LN4);
			this.GroupBoxLocations.Controls.Add(this.LabelLN03);
			this.GroupBoxLocations.Controls.Add(this.LN3);
			this.GroupBoxLocations.Controls.Add(this.LabelLN02);
			this.GroupBoxLocations.Controls.Add(this.LN2);
			this.GroupBoxLocations.Controls.Add(this.label1);
			this.GroupBoxLocations.Controls.Add(this.LabelLN01);
			this.GroupBoxLocations.Controls.Add(this.LN1);
			this.GroupBoxLocations.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxLocations.Location = new System.Drawing.Point(3, 159);
			this.GroupBoxLocations.Name = "GroupBoxLocations";
			this.GroupBoxLocations.Size = new System.Drawing.Size(753, 122);
			this.GroupBoxLocations.TabIndex = 10;
			this.GroupBoxLocations.TabStop = false;
			this.GroupBoxLocations.Text = "Locations";
			// 
			// LabelLN10
			// 
			this.LabelLN10.AutoSize = true;
			this.LabelLN10.Location = new System.Drawing.Point(468, 67);
			this.LabelLN10.Name = "LabelLN10";
			this.LabelLN10.Size = new System.Drawing.Size(63, 13);
			this.LabelLN10.TabIndex = 55;
			this.LabelLN10.Text = "Location 10";
			// 
			// LN10
			// 
			this.LN10.Location = new System.Drawing.Point(471, 83);
			this.LN10.Name = "LN10";
			this.LN10.Size = new System.Drawing.Size(107, 20);
			this.LN10.TabIndex = 9;
			this.LN10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN09
			// 
			this.LabelLN09.AutoSize = true;
			this.LabelLN09.Location = new System.Drawing.Point(355, 67);
			this.LabelLN09.Name = "LabelLN09";
			this.LabelLN09.Size = new System.Drawing.Size(57, 13);
			this.LabelLN09.TabIndex = 53;
			this.LabelLN09.Text = "Location 9";
			// 
			// LN9
			// 
			this.LN9.Location = new System.Drawing.Point(358, 83);
			this.LN9.Name = "LN9";
			this.LN9.Size = new System.Drawing.Size(107, 20);
			this.LN9.TabIndex = 8;
			this.LN9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN08
			// 
			this.LabelLN08.AutoSize = true;
			this.LabelLN08.Location = new System.Drawing.Point(242, 67);
			this.LabelLN08.Name = "LabelLN08";
			this.LabelLN08.Size = new System.Drawing.Size(57, 13);
			this.LabelLN08.TabIndex = 51;
			this.LabelLN08.Text = "Location 8";
			// 
			// LN8
			// 
			this.LN8.Location = new System.Drawing.Point(245, 83);
			this.LN8.Name = "LN8";
			this.LN8.Size = new System.Drawing.Size(107, 20);
			this.LN8.TabIndex = 7;
			this.LN8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN07
			// 
			this.LabelLN07.AutoSize = true;
			this.LabelLN07.Location = new System.Drawing.Point(124, 67);
			this.LabelLN07.Name = "LabelLN07";
			this.LabelLN07.Size = new System.Drawing.Size(57, 13);
			this.LabelLN07.TabIndex = 49;
			this.LabelLN07.Text = "Location 7";
			// 
			// LN7
			// 
			this.LN7.Location = new System.Drawing.Point(127, 83);
			this.LN7.Name = "LN7";
			this.LN7.Size = new System.Drawing.Size(107, 20);
			this.LN7.TabIndex = 6;
			this.LN7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN06
			// 
			this.LabelLN06.AutoSize = true;
			this.LabelLN06.Location = new System.Drawing.Point(6, 67);
			this.LabelLN06.Name = "LabelLN06";
			this.LabelLN06.Size = new System.Drawing.Size(57, 13);
			this.LabelLN06.TabIndex = 47;
			this.LabelLN06.Text = "Location 6";
			// 
			// LN6
			// 
			this.LN6.Location = new System.Drawing.Point(9, 83);
			this.LN6.Name = "LN6";
			this.LN6.Size = new System.Drawing.Size(107, 20);
			this.LN6.TabIndex = 5;
			this.LN6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN05
			// 
			this.LabelLN05.AutoSize = true;
			this.LabelLN05.Location = new System.Drawing.Point(468, 23);
			this.LabelLN05.Name = "LabelLN05";
			this.LabelLN05.Size = new System.Drawing.Size(57, 13);
			this.LabelLN05.TabIndex = 45;
			this.LabelLN05.Text = "Location 5";
			// 
			// LN5
			// 
			this.LN5.Location = new System.Drawing.Point(471, 39);
			this.LN5.Name = "LN5";
			this.LN5.Size = new System.Drawing.Size(107, 20);
			this.LN5.TabIndex = 4;
			this.LN5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN04
			// 
			this.LabelLN04.AutoSize = true;
			this.LabelLN04.Location = new System.Drawing.Point(355, 23);
			this.LabelLN04.Name = "LabelLN04";
			this.LabelLN04.Size = new System.Drawing.Size(57, 13);
			this.LabelLN04.TabIndex = 43;
			this.LabelLN04.Text = "Location 4";
			// 
			// LN4
			// 
			this.LN4.Location = new System.Drawing.Point(358, 39);
			this.LN4.Name = "LN4";
			this.LN4.Size = new System.Drawing.Size(107, 20);
			this.LN4.TabIndex = 3;
			this.LN4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN03
			// 
			this.LabelLN03.AutoSize = true;
			this.LabelLN03.Location = new System.Drawing.Point(242, 23);
			this.LabelLN03.Name = "LabelLN03";
			this.LabelLN03.Size = new System.Drawing.Size(57, 13);
			this.LabelLN03.TabIndex = 41;
			this.LabelLN03.Text = "Location 3";
			// 
			// LN3
			// 
			this.LN3.Location = new System.Drawing.Point(245, 39);
			this.LN3.Name = "LN3";
			this.LN3.Size = new System.Drawing.Size(107, 20);
			this.LN3.TabIndex = 2;
			this.LN3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelLN02
			// 
			this.LabelLN02.AutoSize = true;
			this.LabelLN02.Location = new System.Drawing.Point(124, 23);
			this.LabelLN02.Name = "LabelLN02";
			this.LabelLN02.Size = new System.Drawing.Size(57, 13);
			this.LabelLN02.TabIndex = 39;
			this.LabelLN02.Text = "Location 2";
			// 
			// LN2
			// 
			this.LN2.Location = new System.Drawing.Point(127, 39);
			this.LN2.Name = "LN2";
			this.LN2.Size = new System.Drawing.Size(107, 20);
			this.LN2.TabIndex = 1;
			this.LN2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Right;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label1.Location = new System.Drawing.Point(661, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 103);
			this.label1.TabIndex = 37;
			this.label1.Text = "Capitol Letters and numbers only, 7 char(s) max.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelLN01
			// 
			this.LabelLN01.AutoSize = true;
			this.LabelLN01.Location = new System.Drawing.Point(6, 23);
			this.LabelLN01.Name = "LabelLN01";
			this.LabelLN01.Size = new System.Drawing.Size(57, 13);
			this.LabelLN01.TabIndex = 30;
			this.LabelLN01.Text = "Location 1";
			// 
			// LN1
			// 
			this.LN1.Location = new System.Drawing.Point(9, 39);
			this.LN1.Name = "LN1";
			this.LN1.Size = new System.Drawing.Size(107, 20);
			this.LN1.TabIndex = 0;
			this.LN1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.GroupBoxUnits.ResumeLayout(false);
			this.GroupBoxUnits.PerformLayout();
			this.GroupBoxSampling.ResumeLayout(false);
			this.GroupBoxSampling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SH)).EndInit();
			this.GroupBoxAlarm.ResumeLayout(false);
			this.GroupBoxAlarm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AL8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AL7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AL6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AL5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AL4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AL3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AL2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AL1)).EndInit();
			this.PanelDeviceID.ResumeLayout(false);
			this.PanelDeviceID.PerformLayout();
			this.GroupBoxLocations.ResumeLayout(false);
			this.GroupBoxLocations.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
