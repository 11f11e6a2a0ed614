/*
 * The GT-526S setup page is a WinForms tab of alarm, sampling, report, unit and location controls,
 * used to write and read the device configuration. SetConfig copies each control into a new
 * DeviceParameterSet that rides in the carrier's DataTag. When a GetConfigJob finishes, the
 * job-status handler rebuilds the alarm-size lists and fills the controls back in, clamping
 * numbers into their ranges. The visibility that handler sets for SN or SM becomes the UseSN flag
 * of the next write. Init attaches a TerminalThread built from Model, so the constructor must set
 * Model first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInGT526S
{
	/// <summary>
	/// Each editable control feeds the DeviceParameterSet member of the same name, in both
	/// SetConfig and the GetConfigJob handler.
	/// </summary>
	[ToolboxItem(false)]
	public class PlugInDevice : PlugInBase0020Device
	{
		public PlugInDevice()
		{
			// This creates LabelSM, SM, LabelSN and SN, so it must come before their Left values
			// are read below.
			InitializeComponent();
			Model = "GT-526S";
			LegacyModel = "GT-526S";
			Category = CategoryTag.ParticleCounter;

			// SM and SN share one slot in the sampling row and only one is shown at a time (see
			// UseSN), so both are aligned to SN's position.
			LabelSM.Left = LabelSN.Left;
			SM.Left = SN.Left;
		}

		/// <summary>
		/// The base text is set first, then each control is relabelled, and its current designer
		/// text is passed as the second argument.
		/// </summary>
		protected override void GlobalizeText()
		{
			base.GlobalizeText();

			CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);

			LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);
			LabelID.Text = UtilityFunc.GetResourceString("ID", LabelID.Text);

			GroupBoxUnits.Text = UtilityFunc.GetResourceString("Units", GroupBoxUnits.Text);
			LabelCU.Text = UtilityFunc.GetResourceString("CU", LabelCU.Text);
			LabelTU.Text = UtilityFunc.GetResourceString("TU", LabelTU.Text);

			GroupBoxSampling.Text = UtilityFunc.GetResourceString("SMPLING", GroupBoxSampling.Text);
			LabelSH.Text = UtilityFunc.GetResourceString("SH", LabelSH.Text);
			LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text);
			LabelSM.Text = UtilityFunc.GetResourceString("SM", LabelSM.Text);
			LabelSN.Text = UtilityFunc.GetResourceString("SN", LabelSN.Text);

			GroupBoxReport.Text = UtilityFunc.GetResourceString("Report", GroupBoxReport.Text);
			LabelSR.Text = UtilityFunc.GetResourceString("SR", LabelSR.Text);

			GroupBoxAlarm.Text = UtilityFunc.GetResourceString("AlmGrp", GroupBoxAlarm.Text);
			SF.Text = UtilityFunc.GetResourceString("ASF", SF.Text);
			// Both alarm rows share one lookup and get a number appended. With the literal
			// default, the labels read "Alarm Size 1" and "Alarm Size 2".
			string s = UtilityFunc.GetResourceString("AFS", "Alarm Size");
			LabelCS1.Text = s + " 1";
			LabelCS2.Text = s + " 2";
			s = UtilityFunc.GetResourceString("AFA", "Alarm Limit");
			LabelFA1.Text = s + " 1";
			LabelFA2.Text = s + " 2";
		}

		/// <summary>
		/// The Retrieve branch has RetrieveSettings and RetrieveData under it, and All, New and
		/// Last under RetrieveData, with Last carrying RecordCount. Four setup entries sit beside
		/// it at the top level.
		/// </summary>
		protected override string GetFuncXmlString()
		{
			XmlControl funcXml = new XmlControl(XmlTag.Func);

			funcXml.UpdateXmlElement(null, XmlTag.SETCFG, true);
			funcXml.UpdateXmlElement(null, XmlTag.SETLOC, true);
			funcXml.UpdateXmlElement(null, XmlTag.DATUNT, true);
			funcXml.UpdateXmlElement(null, XmlTag.TUNT, true);

			XmlNode rootNode = funcXml.UpdateXmlElement(null, XmlTag.Retrieve, true);
			funcXml.UpdateXmlElement(rootNode, XmlTag.RetrieveSettings, true);
			XmlNode node = funcXml.UpdateXmlElement(rootNode, XmlTag.RetrieveData, true);
			funcXml.UpdateXmlElement(node, XmlTag.All, true);
			funcXml.UpdateXmlElement(node, XmlTag.New, true);
			funcXml.UpdateXmlElement(node, XmlTag.Last, XmlTag.RecordCount);

			return funcXml.ToString();
		}

		protected override void Init()
		{
			base.Init();

			TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
		}

		/// <summary>
		/// The NumericUpDown values are truncated to int. Their designer maximums, the largest
		/// being 999999999, all fit in an int.
		/// </summary>
		protected override void SetConfig(PlugInMsgCarrier Carrier)
		{
			DeviceParameterSet parmSet = new DeviceParameterSet();

			parmSet.ID = (int)ID.Value;
			// SS is read-only, so this sends the text placed by the last read, or an empty string
			// if there was none.
			parmSet.SS = SS.Text;

			parmSet.SF = SF.Checked;
			// SelectedIndex is -1 when nothing is selected, and that value is sent as is.
			parmSet.FS1 = FS1.SelectedIndex;
			parmSet.FA1 = (int)FA1.Value;
			parmSet.FS2 = FS2.SelectedIndex;
			parmSet.FA2 = (int)FA2.Value;

			parmSet.SR = SR.SelectedIndex;
			parmSet.ST = (int)ST.Value;
			parmSet.SH = (int)SH.Value;
			parmSet.SN = (int)SN.Value;
			parmSet.SM = SM.SelectedIndex;

			parmSet.CU = CU.SelectedIndex;
			parmSet.TU = TU.SelectedIndex;

			parmSet.Sync = CheckBoxSyncClock.Checked;
			// UseSN follows the last successful read; before any read SN is hidden, so this sends
			// false.
			parmSet.UseSN = SN.Visible;

			// DataTag must be set before the base sends the job.
			Carrier.DataTag = parmSet;

			base.SetConfig(Carrier);
		}

		/// <summary>
		/// Only two cases are handled: a finished GetConfigJob and a failed GetConfigJob or
		/// SetConfigJob. Every other status and job falls straight through to the base.
		/// </summary>
		protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
		{
			switch (e.JobStatus)
			{
				case ThreadJobStatusType.Done:
					switch (e.JobToDo)
					{
						case ThreadJobType.GetConfigJob:
							// Completed reads whose DataTag is not an XmlItem holding a
							// DeviceParameterSet leave the page unchanged.
							if (e.JobCtrl.DataTag is XmlItem && (e.JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet)
							{
								// The cast cannot fail here, because both type checks passed just
								// above.
								DeviceParameterSet parmSet = (e.JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;

								LabelSN.Visible = parmSet.UseSN;
								SN.Visible = parmSet.UseSN;

								LabelSM.Visible = !parmSet.UseSN;
								SM.Visible = !parmSet.UseSN;

								// The alarm size lists are rebuilt from the device's RZ, replacing
								// the designer defaults, so FS1 and FS2 index into the device's
								// own size list.
								FS1.Items.Clear();
								FS2.Items.Clear();

								// RZ order fixes the index mapping, so index n in FS1 and FS2
								// means RZ[n]. If RZ is empty, both lists are left empty, and any
								// stored index other than -1 throws in the try below.
								foreach (double size in parmSet.RZ)
								{
									// The 'u' is copied literally, e.g. 0.3 gives "0.3u" and 10
									// gives "10.0u".
									FS1.Items.Add(size.ToString("#0.0u"));
									FS2.Items.Add(size.ToString("#0.0u"));
								}

								// Device values are held within the designer ranges (ID 1–999, ST
								// 1–999, SH 0–999, SN 0–99, FA1/FA2 0–999999999), because Value
								// throws outside Minimum and Maximum.
								ID.Value = Math.Max(ID.Minimum, Math.Min(ID.Maximum, parmSet.ID));
								SS.Text = parmSet.SS;

								FA1.Value = Math.Max(FA1.Minimum, Math.Min(FA1.Maximum, parmSet.FA1));
								FA2.Value = Math.Max(FA2.Minimum, Math.Min(FA2.Maximum, parmSet.FA2));
								SF.Checked = parmSet.SF;

								// For example, a device ST of 0 becomes 1 and 1200 becomes 999.
								ST.Value = Math.Max(ST.Minimum, Math.Min(ST.Maximum, parmSet.ST));
								SH.Value = Math.Max(SH.Minimum, Math.Min(SH.Maximum, parmSet.SH));
								SN.Value = Math.Max(SN.Minimum, Math.Min(SN.Maximum, parmSet.SN));

								// An index outside a list throws; the empty catch then leaves that
								// combo and every later one in this block at its previous
								// selection.
								try
								{
									FS1.SelectedIndex = parmSet.FS1;
									FS2.SelectedIndex = parmSet.FS2;
									SR.SelectedIndex = parmSet.SR;
									SM.SelectedIndex = parmSet.SM;
									CU.SelectedIndex = parmSet.CU;
									TU.SelectedIndex = parmSet.TU;
								}
								catch { }

								// Clock sync is cleared after every read, so a write syncs the
								// clock only if the box is ticked again.
								CheckBoxSyncClock.Checked = false;
							}
							break;
					}

					break;

				case ThreadJobStatusType.Failed:
					switch (e.JobToDo)
					{
						case ThreadJobType.GetConfigJob:
							// With the default strings this reads "Get Config Failed, Please Try
							// Again."
							MessageBox.Show(
								UtilityFunc.GetResourceString("GCFG", "Get Config") +
								" " +
								UtilityFunc.GetResourceString("FAILED", "Failed") +
								", " +
								UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") +
								"."
								);
							break;

						case ThreadJobType.SetConfigJob:
							MessageBox.Show(
								UtilityFunc.GetResourceString("SCFG", "Set Config") +
								" " +
								UtilityFunc.GetResourceString("FAILED", "Failed") +
								", " +
								UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") +
								"."
								);
							break;
					}

					break;
			}

			// The base handler runs after this one for every status and job.
			base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
		}

		/// <summary>
		/// Only this level's container is disposed here; the rest is left to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The new controls go onto the base's TabPageSetUp. SN, LabelSN, SM and LabelSM start
		/// hidden, and only a completed read makes one pair visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
			this.GroupBoxUnits = new System.Windows.Forms.GroupBox();
			this.TU = new System.Windows.Forms.ComboBox();
			this.LabelCU = new System.Windows.Forms.Label();
			this.CU = new System.Windows.Forms.ComboBox();
			this.LabelTU = new System.Windows.Forms.Label();
			this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
			this.SM = new System.Windows.Forms.ComboBox();
			this.LabelSM = new System.Windows.Forms.Label();
			this.SN = new System.Windows.Forms.NumericUpDown();
			this.ST = new System.Windows.Forms.NumericUpDown();
			this.SH = new System.Windows.Forms.NumericUpDown();
			this.LabelST = new System.Windows.Forms.Label();
			this.LabelSH = new System.Windows.Forms.Label();
			this.LabelSN = new System.Windows.Forms.Label();
			this.GroupBoxReport = new System.Windows.Forms.GroupBox();
			this.SR = new System.Windows.Forms.ComboBox();
			this.LabelSR = new System.Windows.Forms.Label();
			this.GroupBoxAlarm = new System.Windows.Forms.GroupBox();
			this.FA2 = new System.Windows.Forms.NumericUpDown();
			this.FA1 = new System.Windows.Forms.NumericUpDown();
			this.FS2 = new System.Windows.Forms.ComboBox();
			this.FS1 = new System.Windows.Forms.ComboBox();
			this.LabelCS2 = new System.Windows.Forms.Label();
			this.SF = new System.Windows.Forms.CheckBox();
			this.LabelFA1 = new System.Windows.Forms.Label();
			this.LabelFA2 = new System.Windows.Forms.Label();
			this.LabelCS1 = new System.Windows.Forms.Label();
			this.PanelDeviceID = new System.Windows.Forms.Panel();
			this.SS = new System.Windows.Forms.MaskedTextBox();
			this.LabelSS = new System.Windows.Forms.Label();
			this.ID = new System.Windows.Forms.NumericUpDown();
			this.LabelID = new System.Windows.Forms.Label();
			this.TabPageConnect.SuspendLayout();
			this.TabCtrlDevice.SuspendLayout();
			this.TabPageSetUp.SuspendLayout();
			this.TabPageMonitor.SuspendLayout();
			this.TabCtrlPlugIn.SuspendLayout();
			this.GroupBoxUnits.SuspendLayout();
			this.GroupBoxSampling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ST)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SH)).BeginInit();
			this.GroupBoxReport.SuspendLayout();
			this.GroupBoxAlarm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FA1)).BeginInit();
			this.PanelDeviceID.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
			this.SuspendLayout();
			// 
			// TabPageSetUp
			// 
			this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
			this.TabPageSetUp.Controls.Add(this.GroupBoxUnits);
			this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
			this.TabPageSetUp.Controls.Add(this.GroupBoxReport);
			this.TabPageSetUp.Controls.Add(this.GroupBoxAlarm);
			this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
			// 
			// CheckBoxSyncClock
			// 
			this.CheckBoxSyncClock.AutoSize = true;
			this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 345);
			this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
			this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
			this.CheckBoxSyncClock.TabIndex = 49;
			this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
			this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
			// 
			// GroupBoxUnits
			// 
			this.GroupBoxUnits.Controls.Add(this.TU);
			this.GroupBoxUnits.Controls.Add(this.LabelCU);
			this.GroupBoxUnits.Controls.Add(this.CU);
			this.GroupBoxUnits.Controls.Add(this.LabelTU);
			this.GroupBoxUnits.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxUnits.Location = new System.Drawing.Point(3, 279);
			this.GroupBoxUnits.Name = "GroupBoxUnits";
			this.GroupBoxUnits.Size = new System.Drawing.Size(753, 60);
			this.GroupBoxUnits.TabIndex = 47;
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
			this.TU.TabIndex = 30;
			// 
			// LabelCU
			// 
			this.LabelCU.AutoSize = true;
			this.LabelCU.Location = new System.Drawing.Point(6, 16);
			this.LabelCU.Name = "LabelCU";
			this.LabelCU.Size = new System.Drawing.Size(57, 13);
			this.LabelCU.TabIndex = 27;
			this.LabelCU.Text = "Count Unit";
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
			this.CU.TabIndex = 28;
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
			this.GroupBoxSampling.Controls.Add(this.SM);
			this.GroupBoxSampling.Controls.Add(this.LabelSM);
			this.GroupBoxSampling.Controls.Add(this.SN);
			this.GroupBoxSampling.Controls.Add(this.ST);
			this.GroupBoxSampling.Controls.Add(this.SH);
			this.GroupBoxSampling.Controls.Add(this.LabelST);
			this.GroupBoxSampling.Controls.Add(this.LabelSH);
			this.GroupBoxSampling.Controls.Add(this.LabelSN);
			this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxSampling.Location = new System.Drawing.Point(3, 219);
			this.GroupBoxSampling.Name = "GroupBoxSampling";
			this.GroupBoxSampling.Size = new System.Drawing.Size(753, 60);
			this.GroupBoxSampling.TabIndex = 46;
			this.GroupBoxSampling.TabStop = false;
			this.GroupBoxSampling.Text = "Sampling";
			// 
			// SM
			// 
			this.SM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SM.FormattingEnabled = true;
			this.SM.Items.AddRange(new object[] {
            "Manual",
            "Auto"});
			this.SM.Location = new System.Drawing.Point(358, 30);
			this.SM.Name = "SM";
			this.SM.Size = new System.Drawing.Size(100, 21);
			this.SM.TabIndex = 29;
			this.SM.Visible = false;
			// 
			// LabelSM
			// 
			this.LabelSM.AutoSize = true;
			this.LabelSM.Location = new System.Drawing.Point(355, 14);
			this.LabelSM.Name = "LabelSM";
			this.LabelSM.Size = new System.Drawing.Size(72, 13);
			this.LabelSM.TabIndex = 28;
			this.LabelSM.Text = "Sample Mode";
			this.LabelSM.Visible = false;
			// 
			// SN
			// 
			this.SN.Location = new System.Drawing.Point(252, 31);
			this.SN.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.SN.Name = "SN";
			this.SN.Size = new System.Drawing.Size(100, 20);
			this.SN.TabIndex = 27;
			this.SN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SN.Visible = false;
			// 
			// ST
			// 
			this.ST.Location = new System.Drawing.Point(9, 32);
			this.ST.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.ST.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ST.Name = "ST";
			this.ST.Size = new System.Drawing.Size(100, 20);
			this.ST.TabIndex = 26;
			this.ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ST.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// SH
			// 
			this.SH.Location = new System.Drawing.Point(127, 32);
			this.SH.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.SH.Name = "SH";
			this.SH.Size = new System.Drawing.Size(100, 20);
			this.SH.TabIndex = 25;
			this.SH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LabelST
			// 
			this.LabelST.AutoSize = true;
			this.LabelST.Location = new System.Drawing.Point(6, 15);
			this.LabelST.Name = "LabelST";
			this.LabelST.Size = new System.Drawing.Size(99, 13);
			this.LabelST.TabIndex = 23;
			this.LabelST.Text = "Sample Time (Sec.)";
			// 
			// LabelSH
			// 
			this.LabelSH.AutoSize = true;
			this.LabelSH.Location = new System.Drawing.Point(124, 15);
			this.LabelSH.Name = "LabelSH";
			this.LabelSH.Size = new System.Drawing.Size(86, 13);
			this.LabelSH.TabIndex = 16;
			this.LabelSH.Text = "Hold Time (Sec.)";
			// 
			// LabelSN
			// 
			this.LabelSN.AutoSize = true;
			this.LabelSN.Location = new System.Drawing.Point(249, 15);
			this.LabelSN.Name = "LabelSN";
			this.LabelSN.Size = new System.Drawing.Size(102, 13);
			this.LabelSN.TabIndex = 21;
			this.LabelSN.Text = "Number of Sampling";
			this.LabelSN.Visible = false;
			// 
			// GroupBoxReport
			// 
			this.GroupBoxReport.Controls.Add(this.SR);
			this.GroupBoxReport.Controls.Add(this.LabelSR);
			this.GroupBoxReport.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxReport.Location = new System.Drawing.Point(3, 159);
			this.GroupBoxReport.Name = "GroupBoxReport";
			this.GroupBoxReport.Size = new System.Drawing.Size(753, 60);
			this.GroupBoxReport.TabIndex = 45;
			this.GroupBoxReport.TabStop = false;
			this.GroupBoxReport.Text = "Report";
			// 
			// SR
			// 
			this.SR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SR.FormattingEnabled = true;
			this.SR.Items.AddRange(new object[] {
            "RS-232",
            "RS-485",
            "Printer"});
			this.SR.Location = new System.Drawing.Point(9, 32);
			this.SR.Name = "SR";
			this.SR.Size = new System.Drawing.Size(100, 21);
			this.SR.TabIndex = 24;
			// 
			// LabelSR
			// 
			this.LabelSR.AutoSize = true;
			this.LabelSR.Location = new System.Drawing.Point(6, 16);
			this.LabelSR.Name = "LabelSR";
			this.LabelSR.Size = new System.Drawing.Size(69, 13);
			this.LabelSR.TabIndex = 23;
			this.LabelSR.Text = "Report Mode";
			// 
			// GroupBoxAlarm
			// 
			this.GroupBoxAlarm.Controls.Add(this.FA2);
			this.GroupBoxAlarm.Controls.Add(this.FA1);
			this.GroupBoxAlarm.Controls.Add(this.FS2);
			this.GroupBoxAlarm.Controls.Add(this.FS1);
			this.GroupBoxAlarm.Controls.Add(this.LabelCS2);
			this.GroupBoxAlarm.Controls.Add(this.SF);
			this.GroupBoxAlarm.Controls.Add(this.LabelFA1);
			this.GroupBoxAlarm.Controls.Add(this.LabelFA2);
			this.GroupBoxAlarm.Controls.Add(this.LabelCS1);
			this.GroupBoxAlarm.Dock = System.Windows.Forms.DockStyle.Top;
			this.GroupBoxAlarm.Location = new System.Drawing.Point(3, 39);
			this.GroupBoxAlarm.Name = "GroupBoxAlarm";
			this.GroupBoxAlarm.Size = new System.Drawing.Size(753, 120);
			this.GroupBoxAlarm.TabIndex = 44;
			this.GroupBoxAlarm.TabStop = false;
			this.GroupBoxAlarm.Text = "Alarm Group";
			// 
			// FA2
			// 
			this.FA2.Location = new System.Drawing.Point(9, 94);
			this.FA2.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.FA2.Name = "FA2";
			this.FA2.Size = new System.Drawing.Size(100, 20);
			this.FA2.TabIndex = 28;
			this.FA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FA1
			// 
			this.FA1.Location = new System.Drawing.Point(9, 56);
			this.FA1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.FA1.Name = "FA1";
			this.FA1.Size = new System.Drawing.Size(100, 20);
			this.FA1.TabIndex = 26;
			this.FA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FS2
			// 
			this.FS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FS2.FormattingEnabled = true;
			this.FS2.Items.AddRange(new object[] {
            "0.3u",
            "0.5u",
            "0.7u",
            "1.0u",
            "2.0u",
            "5.0u"});
			this.FS2.Location = new System.Drawing.Point(127, 93);
			this.FS2.Name = "FS2";
			this.FS2.Size = new System.Drawing.Size(100, 21);
			this.FS2.TabIndex = 20;
			// 
			// FS1
			// 
			this.FS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FS1.FormattingEnabled = true;
			this.FS1.Items.AddRange(new object[] {
            "0.3u",
            "0.5u",
            "0.7u",
            "1.0u",
            "2.0u",
            "5.0u"});
			this.FS1.Location = new System.Drawing.Point(127, 55);
			this.FS1.Name = "FS1";
			this.FS1.Size = new System.Drawing.Size(100, 21);
			this.FS1.TabIndex = 19;
			// 
			// LabelCS2
			// 
			this.LabelCS2.AutoSize = true;
			this.LabelCS2.Location = new System.Drawing.Point(124, 78);
			this.LabelCS2.Name = "LabelCS2";
			this.LabelCS2.Size = new System.Drawing.Size(65, 13);
			this.LabelCS2.TabIndex = 13;
			this.LabelCS2.Text = "Alarm Size 2";
			// 
			// SF
			// 
			this.SF.AutoSize = true;
			this.SF.Location = new System.Drawing.Point(6, 18);
			this.SF.Name = "SF";
			this.SF.Size = new System.Drawing.Size(82, 17);
			this.SF.TabIndex = 14;
			this.SF.Text = "Alarm Mode";
			this.SF.UseVisualStyleBackColor = true;
			// 
			// LabelFA1
			// 
			this.LabelFA1.AutoSize = true;
			this.LabelFA1.Location = new System.Drawing.Point(6, 39);
			this.LabelFA1.Name = "LabelFA1";
			this.LabelFA1.Size = new System.Drawing.Size(66, 13);
			this.LabelFA1.TabIndex = 8;
			this.LabelFA1.Text = "Alarm Limit 1";
			// 
			// LabelFA2
			// 
			this.LabelFA2.AutoSize = true;
			this.LabelFA2.Location = new System.Drawing.Point(6, 78);
			this.LabelFA2.Name = "LabelFA2";
			this.LabelFA2.Size = new System.Drawing.Size(66, 13);
			this.LabelFA2.TabIndex = 9;
			this.LabelFA2.Text = "Alarm Limit 2";
			// 
			// LabelCS1
			// 
			this.LabelCS1.AutoSize = true;
			this.LabelCS1.Location = new System.Drawing.Point(124, 39);
			this.LabelCS1.Name = "LabelCS1";
			this.LabelCS1.Size = new System.Drawing.Size(65, 13);
			this.LabelCS1.TabIndex = 12;
			this.LabelCS1.Text = "Alarm Size 1";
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
			this.PanelDeviceID.TabIndex = 48;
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
			((System.ComponentModel.ISupportInitialize)(this.SN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SH)).EndInit();
			this.GroupBoxReport.ResumeLayout(false);
			this.GroupBoxReport.PerformLayout();
			this.GroupBoxAlarm.ResumeLayout(false);
			this.GroupBoxAlarm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FA1)).EndInit();
			this.PanelDeviceID.ResumeLayout(false);
			this.PanelDeviceID.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ID)).EndInit();
			this.ResumeLayout(false);

		}

		private IContainer components;
		private CheckBox CheckBoxSyncClock;
		private GroupBox GroupBoxUnits;
		/// <summary>
		/// The device exchanges combo indices, not texts. For TU, 0 is "C" and 1 is "F". CU uses
		/// 0–3 in the order CF, /L, TC, M3, and SR uses 0–2.
		/// </summary>
		private ComboBox TU;
		private Label LabelCU;
		private ComboBox CU;
		private Label LabelTU;
		private GroupBox GroupBoxSampling;
		private NumericUpDown ST;
		private NumericUpDown SH;
		private Label LabelST;
		private Label LabelSH;
		private Label LabelSN;
		private GroupBox GroupBoxReport;
		private ComboBox SR;
		private Label LabelSR;
		private GroupBox GroupBoxAlarm;
		private NumericUpDown FA2;
		private NumericUpDown FA1;
		private ComboBox FS2;
		private ComboBox FS1;
		private Label LabelCS2;
		private CheckBox SF;
		private Label LabelFA1;
		private Label LabelFA2;
		private Label LabelCS1;
		private Panel PanelDeviceID;
		/// <summary>
		/// This box is read-only, so the serial shown here can be changed only by a read.
		/// </summary>
		private MaskedTextBox SS;
		private Label LabelSS;
		private NumericUpDown ID;
		private Label LabelID;
		/// <summary>
		/// SN has a range of 0–99 and is the alternative to the SM combo in the same slot.
		/// </summary>
		private NumericUpDown SN;
		private ComboBox SM;
		private Label LabelSM;
	}
}
