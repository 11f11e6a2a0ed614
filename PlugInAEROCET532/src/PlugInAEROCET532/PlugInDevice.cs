/*
 * Setup page for the AEROCET 532. Its controls mirror the fields of one DeviceParameterSet.
 * SetConfig copies the controls into a new set and attaches it to the carrier before the base
 * dispatch. When a GetConfigJob reports Done, the handler takes the set back out of the job's
 * DataTag XmlItem and copies it into the same controls. GetFuncXmlString tells the host which
 * functions to offer. Init attaches a TerminalThread built from Model to the base device control.
 */
using System;

using UtilityFunc = TelneTec.UtilityFunc;
using PlugInMsgCarrier = TelneTec.PlugInMsgCarrier;
using CategoryTag = TelneTec.CategoryTag;
using XmlControl = TelneTec.XmlControl;
using XmlTag = TelneTec.XmlTag;
using System.Windows.Forms;
using XmlNode = System.Xml.XmlNode;
using ClassLibraryGenericDevice;

namespace PlugInAEROCET532
{
	/// <summary>
	/// The attribute keeps this control out of the designer toolbox.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class PlugInDevice : TelneTec.PlugInBase0020Device
	{
		/// <summary>
		/// Designer container; Dispose disposes it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox CheckBoxSyncClock;
		private System.Windows.Forms.GroupBox GroupBoxUnits;
		/// <summary>
		/// Temperature unit. The index is sent as the code: 0 is C, 1 is F.
		/// </summary>
		private System.Windows.Forms.ComboBox TU;
		private System.Windows.Forms.Label LabelCU;
		/// <summary>
		/// Volume unit, by index: 0 CF, 1 /L, 2 TC, 3 M3.
		/// </summary>
		private System.Windows.Forms.ComboBox CU;
		private System.Windows.Forms.Label LabelTU;
		private System.Windows.Forms.GroupBox GroupBoxSampling;
		/// <summary>
		/// Measurement mode: 0 Count, 1 Mass.
		/// </summary>
		private System.Windows.Forms.ComboBox MM;
		/// <summary>
		/// Hold time in whole seconds. It keeps the default minimum of 0, and its maximum is 999.
		/// </summary>
		private System.Windows.Forms.NumericUpDown SH;
		private System.Windows.Forms.Label LableMM;
		/// <summary>
		/// Sample mode: 0 Single, 1 Repeat.
		/// </summary>
		private System.Windows.Forms.ComboBox SM;
		private System.Windows.Forms.Label LabelSH;
		private System.Windows.Forms.Label LabelSM;
		private System.Windows.Forms.GroupBox GroupBoxKFactor;
		/// <summary>
		/// Each K-factor spinner has two decimal places, steps by 0.01 and ranges from 0 to
		/// 999999999.
		/// </summary>
		private System.Windows.Forms.NumericUpDown TSP;
		private System.Windows.Forms.NumericUpDown PM10;
		private System.Windows.Forms.NumericUpDown PM4;
		private System.Windows.Forms.NumericUpDown PM2_5;
		private System.Windows.Forms.Label LabelTSP;
		private System.Windows.Forms.Label LabelPM4;
		private System.Windows.Forms.NumericUpDown PM7;
		private System.Windows.Forms.NumericUpDown PM1;
		private System.Windows.Forms.Label LabelPM10;
		private System.Windows.Forms.Label LabelPM1;
		private System.Windows.Forms.Label LabelPM7;
		private System.Windows.Forms.Label LabelPM2_5;
		private System.Windows.Forms.Panel PanelDeviceID;
		/// <summary>
		/// Read-only serial number. GetConfig fills it, and SetConfig sends it back as shown.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox SS;
		private System.Windows.Forms.Label LabelSS;
		/// <summary>
		/// Sample time: index 0 is 1 Min and index 6 is 1 Hour, with 2, 5, 10, 15 and 30 minutes in
		/// between.
		/// </summary>
		private System.Windows.Forms.ComboBox ST;
		private System.Windows.Forms.Label LabelST;
		/// <summary>
		/// LN1 to LN10 hold the ten location names, which are written as upper case and read back
		/// as stored.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox LN1;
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
		/// <summary>
		/// Grey hint text docked at the right of the locations group.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LabelLN01;
		public PlugInDevice() : base()
		{
			
			//控制项构造

			InitializeComponent();
			// Model is used to build the terminal thread in Init, so it must be set before Init
			// runs.
			Model = "AEROCET 532";
			// Set to the same string as Model.
			LegacyModel = "AEROCET 532";
			Category = TelneTec.CategoryTag.ParticleCounter;
		
		}
		
		/// <summary>
		/// Each resource lookup falls back to the designer text when no translation exists.
		/// </summary>
		protected override void GlobalizeText()
		{
			// The base texts come first, then this plug-in's own controls.
			base.GlobalizeText();
			CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text );
			LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text );
			GroupBoxUnits.Text = UtilityFunc.GetResourceString("Units", GroupBoxUnits.Text );
			LabelCU.Text = UtilityFunc.GetResourceString("CU", LabelCU.Text );
			LabelTU.Text = UtilityFunc.GetResourceString("TU", LabelTU.Text );
			GroupBoxSampling.Text = UtilityFunc.GetResourceString("SMPLING", GroupBoxSampling.Text );
			LableMM.Text = UtilityFunc.GetResourceString("MM", LableMM.Text );
			LabelSH.Text = UtilityFunc.GetResourceString("SH", LabelSH.Text );
			LabelSM.Text = UtilityFunc.GetResourceString("SM", LabelSM.Text );
			LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text );
			GroupBoxKFactor.Text = UtilityFunc.GetResourceString("KFCT", GroupBoxKFactor.Text );
			GroupBoxLocations.Text = UtilityFunc.GetResourceString("LocNames", GroupBoxLocations.Text );
			// The location labels are built from one resource string plus a number, so all ten
			// stay in step when the language changes.
			string sLN = UtilityFunc.GetResourceString("Location", "Location") + " ";
			LabelLN01.Text = sLN + "1";
			LabelLN02.Text = sLN + "2";
			LabelLN03.Text = sLN + "3";
			LabelLN04.Text = sLN + "4";
			LabelLN05.Text = sLN + "5";
			LabelLN06.Text = sLN + "6";
			LabelLN07.Text = sLN + "7";
			LabelLN08.Text = sLN + "8";
			LabelLN09.Text = sLN + "9";
			LabelLN10.Text = sLN + "10";
		}
		
		protected override void Init()
		{
			// TerminalDeviceCtrl is cast to TerminalDeviceBase0010. If it holds another type, the
			// cast throws InvalidCastException. The new thread gets this plug-in's Model and the
			// same device control.
			base.Init();
			// assign the thread object
			((ClassLibraryGenericDevice.TerminalDeviceBase0010)TerminalDeviceCtrl).SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
		}

		/// <summary>
		/// Builds the capability document the host reads to decide which functions to offer for
		/// this model, such as minimal output, stop, stream, handshake and the retrievals: the
		/// settings, and the data log by count, start time, all or new records.
		/// </summary>
		protected override string GetFuncXmlString()
		{
			// Each call with a null parent adds a top-level flag under the Func root.
			XmlControl objXmlCtrl = new XmlControl(XmlTag.Func);
			
			objXmlCtrl.UpdateXmlElement(null, XmlTag.CAP_OUTPUT_MINIMAL, true);
			objXmlCtrl.UpdateXmlElement(null, XmlTag.CAP_STOP, true);
            objXmlCtrl.UpdateXmlElement(null, XmlTag.CAP_STREAM, true);
            objXmlCtrl.UpdateXmlElement(null, XmlTag.CAP_HANDSHAKE, true);


            // The returned Retrieve node is the parent of the retrieval options, so they nest
            // under it.
            XmlNode oMemory = objXmlCtrl.UpdateXmlElement(null, XmlTag.Retrieve, true);
			objXmlCtrl.UpdateXmlElement(oMemory, XmlTag.RetrieveSettings, true);
			XmlNode oMemInfo = objXmlCtrl.UpdateXmlElement(oMemory, XmlTag.RetrieveData, true);
			// Last carries RecordCount instead of true, so the data log can be read by a count of
			// recent records.
			objXmlCtrl.UpdateXmlElement(oMemInfo, XmlTag.Last, XmlTag.RecordCount);
			objXmlCtrl.UpdateXmlElement(oMemInfo, XmlTag.Since, true);
			objXmlCtrl.UpdateXmlElement(oMemInfo, XmlTag.All, true);
			objXmlCtrl.UpdateXmlElement(oMemInfo, XmlTag.New, true);

			// The host receives the document as a string.
			return objXmlCtrl.ToString();
		}

		protected override void SetConfig(PlugInMsgCarrier Carrier)
		{
			// A new set is built on every call, so each field reflects the control as it is now.
			DeviceParameterSet parameterSet = new DeviceParameterSet();

			parameterSet.SS = SS.Text;
			// Location names are upper-cased here because the masked boxes have no mask enforcing
			// case. The helper label says capitals and digits only, up to 7 characters, but none
			// of that is checked before sending.
			parameterSet.LN1 = LN1.Text.ToUpper();
			parameterSet.LN2 = LN2.Text.ToUpper();
			parameterSet.LN3 = LN3.Text.ToUpper();
			parameterSet.LN4 = LN4.Text.ToUpper();
			parameterSet.LN5 = LN5.Text.ToUpper();
			parameterSet.LN6 = LN6.Text.ToUpper();
			parameterSet.LN7 = LN7.Text.ToUpper();
			parameterSet.LN8 = LN8.Text.ToUpper();
			parameterSet.LN9 = LN9.Text.ToUpper();
			parameterSet.LN10 = LN10.Text.ToUpper();
			// Spinner values are decimals with two places. For example, 1.25 becomes the double
			// 1.25. Values such as 0.1 may not round-trip exactly through double.
			parameterSet.PM1 = (double)PM1.Value;
			parameterSet.PM2_5 = (double)PM2_5.Value;
			parameterSet.PM4 = (double)PM4.Value;
			parameterSet.PM7 = (double)PM7.Value;
			parameterSet.PM10 = (double)PM10.Value;
			parameterSet.TSP = (double)TSP.Value;
			// SelectedIndex is sent as the device code, so the order of each combo box's item list
			// is the protocol mapping. For example, CU index 3 is "M3". Reordering the items
			// changes the values written to the device. An unselected combo box sends -1.
			parameterSet.MM = MM.SelectedIndex;
			// SH has DecimalPlaces 0, so this cast does not lose digits from the spinner. The
			// value stays in 0..999.
			parameterSet.SH = (int) SH.Value;
			// Sample mode, sample time and both units are sent as indexes, like MM. Their meanings
			// come from the designer item lists.
			parameterSet.SM = SM.SelectedIndex;
			parameterSet.ST = ST.SelectedIndex;
			parameterSet.CU = CU.SelectedIndex;
			parameterSet.TU = TU.SelectedIndex;
			// The sync request travels with the settings. The checkbox is cleared only after a
			// successful read.
			parameterSet.Sync = CheckBoxSyncClock.Checked;

			// The parameter set must be attached before the base call, which is where the carrier
			// is dispatched to the device thread.
			Carrier.DataTag = parameterSet;

			base.SetConfig(Carrier);
		}

		 

		/// <summary>
		/// Switches first on the status and then on the job. Statuses other than Done and Failed
		/// change nothing here.
		/// </summary>
		protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
		{
			switch (e.JobStatus)
			{
				case ThreadJobStatusType.Done:
					switch (e.JobToDo)
					{
						case ThreadJobType.GetConfigJob: // get device config job is done
							// Any other DataTag, null included, leaves every control unchanged.
							if (e.JobCtrl.DataTag is TelneTec.XmlItem)
							{
								TelneTec.XmlItem oXmlItem = e.JobCtrl.DataTag as TelneTec.XmlItem;

								// An XmlItem without a DeviceParameterSet value is ignored the
								// same way.
								if ( oXmlItem.Value is DeviceParameterSet)
								{
									DeviceParameterSet oDPS = oXmlItem.Value as DeviceParameterSet;

									SS.Text = oDPS.SS;
									// Location names go back into the boxes as the device returned
									// them.
									LN1.Text = oDPS.LN1;
									LN2.Text = oDPS.LN2;
									LN3.Text = oDPS.LN3;
									LN4.Text = oDPS.LN4;
									LN5.Text = oDPS.LN5;
									LN6.Text = oDPS.LN6;
									LN7.Text = oDPS.LN7;
									LN8.Text = oDPS.LN8;
									LN9.Text = oDPS.LN9;
									LN10.Text = oDPS.LN10;
									// The decimal casts are not inside the try block. A K-factor
									// read back above the spinner maximum of 999999999 or below
									// its minimum would make NumericUpDown.Value throw, so each is
									// held within the spinner's range.
									PM1.Value = Math.Max(PM1.Minimum, Math.Min(PM1.Maximum, (decimal)oDPS.PM1));
									// Worked example of the clamp: a factor read as 1e12 shows as
									// 999999999, and -3 shows as 0. A double such as NaN, or one
									// beyond decimal's range, throws OverflowException in the cast
									// before Math.Min runs.
									PM2_5.Value = Math.Max(PM2_5.Minimum, Math.Min(PM2_5.Maximum, (decimal)oDPS.PM2_5));
									PM4.Value = Math.Max(PM4.Minimum, Math.Min(PM4.Maximum, (decimal)oDPS.PM4));
									PM7.Value = Math.Max(PM7.Minimum, Math.Min(PM7.Maximum, (decimal)oDPS.PM7));
									PM10.Value = Math.Max(PM10.Minimum, Math.Min(PM10.Maximum, (decimal)oDPS.PM10));
									TSP.Value = Math.Max(TSP.Minimum, Math.Min(TSP.Maximum, (decimal)oDPS.TSP));
									try
									{
										// Any of these assignments can throw when the device value
										// is out of range for the control (an index past the combo
										// box items, or a hold time above the spinner maximum of
										// 999). The catch leaves every later field in this block
										// unchanged, so the order matters: a bad MM value also
										// stops SH, SM, ST, CU and TU from updating.
										MM.SelectedIndex = oDPS.MM;
										// A hold time of 1000 fails here, which leaves SM, ST, CU
										// and TU at their earlier values while MM has already
										// changed.
										SH.Value = (decimal) oDPS.SH;
										SM.SelectedIndex = oDPS.SM;
										ST.SelectedIndex = oDPS.ST;
										CU.SelectedIndex = oDPS.CU;
										TU.SelectedIndex = oDPS.TU;
									} 
									catch 
									{} //read back value mismatches with combo box index, do not update
									// Clearing the checkbox after every successful read means a
									// clock sync is sent only if the user ticks it again before
									// the next write.
									CheckBoxSyncClock.Checked = false;
								}
							}
							break;
					}
					break;
				// Only failed set and get jobs show a box. Other failed jobs are left to the base
				// handler.
				case ThreadJobStatusType.Failed:
					switch (e.JobToDo)
					{
						case ThreadJobType.SetConfigJob:
							// With no translations the text reads "Set Config Failed, Please Try
							// Again.", and the get case reads the same with "Get Config".
							MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + 
											", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
							break;
						case ThreadJobType.GetConfigJob: // get device config job failed
							MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + 
											", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
							break;
					}
					break;
			}

			// The base handler runs after this plug-in's handling for every status, including ones
			// not matched above.
			base.TerminalDeviceCtrl_OnJobStatusAvailable (sender, e);

		}

		#region Windows Forms Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The standard dispose pattern: own components only when disposing, then always the
			// base.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The groups are added to the base class's setup tab and docked at the
		/// top, where WinForms docks the later-added controls first. PanelDeviceID, the last docked
		/// control added, ends up at the top (y 3), followed by Sampling, Units, Locations and
		/// finally K-Factors (y 281). Changing the Add order changes that stacking.
		/// </summary>
		private void InitializeComponent() {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.GroupBoxUnits = new System.Windows.Forms.GroupBox();
            this.TU = new System.Windows.Forms.ComboBox();
            this.LabelCU = new System.Windows.Forms.Label();
            this.CU = new System.Windows.Forms.ComboBox();
            this.LabelTU = new System.Windows.Forms.Label();
            this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
            this.ST = new System.Windows.Forms.ComboBox();
            this.LabelST = new System.Windows.Forms.Label();
            this.MM = new System.Windows.Forms.ComboBox();
            this.SH = new System.Windows.Forms.NumericUpDown();
            this.LableMM = new System.Windows.Forms.Label();
            this.SM = new System.Windows.Forms.ComboBox();
            this.LabelSH = new System.Windows.Forms.Label();
            this.LabelSM = new System.Windows.Forms.Label();
            this.GroupBoxKFactor = new System.Windows.Forms.GroupBox();
            this.TSP = new System.Windows.Forms.NumericUpDown();
            this.PM10 = new System.Windows.Forms.NumericUpDown();
            this.PM4 = new System.Windows.Forms.NumericUpDown();
            this.PM2_5 = new System.Windows.Forms.NumericUpDown();
            this.LabelTSP = new System.Windows.Forms.Label();
            this.LabelPM4 = new System.Windows.Forms.Label();
            this.PM7 = new System.Windows.Forms.NumericUpDown();
            this.PM1 = new System.Windows.Forms.NumericUpDown();
            this.LabelPM10 = new System.Windows.Forms.Label();
            this.LabelPM1 = new System.Windows.Forms.Label();
            this.LabelPM7 = new System.Windows.Forms.Label();
            this.LabelPM2_5 = new System.Windows.Forms.Label();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.LN1 = new System.Windows.Forms.MaskedTextBox();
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
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.GroupBoxUnits.SuspendLayout();
            this.GroupBoxSampling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SH)).BeginInit();
            this.GroupBoxKFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TSP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM2_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM1)).BeginInit();
            this.PanelDeviceID.SuspendLayout();
            this.GroupBoxLocations.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxKFactor);
            this.TabPageSetUp.Controls.Add(this.GroupBoxLocations);
            this.TabPageSetUp.Controls.Add(this.GroupBoxUnits);
            this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 392);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 5;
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
            this.GroupBoxUnits.Location = new System.Drawing.Point(3, 99);
            this.GroupBoxUnits.Name = "GroupBoxUnits";
            this.GroupBoxUnits.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxUnits.TabIndex = 3;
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
            this.GroupBoxSampling.Controls.Add(this.MM);
            this.GroupBoxSampling.Controls.Add(this.SH);
            this.GroupBoxSampling.Controls.Add(this.LableMM);
            this.GroupBoxSampling.Controls.Add(this.SM);
            this.GroupBoxSampling.Controls.Add(this.LabelSH);
            this.GroupBoxSampling.Controls.Add(this.LabelSM);
            this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSampling.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxSampling.Name = "GroupBoxSampling";
            this.GroupBoxSampling.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxSampling.TabIndex = 2;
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
            this.ST.Location = new System.Drawing.Point(245, 31);
            this.ST.Name = "ST";
            this.ST.Size = new System.Drawing.Size(100, 21);
            this.ST.TabIndex = 3;
            // 
            // LabelST
            // 
            this.LabelST.AutoSize = true;
            this.LabelST.Location = new System.Drawing.Point(242, 15);
            this.LabelST.Name = "LabelST";
            this.LabelST.Size = new System.Drawing.Size(68, 13);
            this.LabelST.TabIndex = 27;
            this.LabelST.Text = "Sample Time";
            // 
            // MM
            // 
            this.MM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MM.FormattingEnabled = true;
            this.MM.Items.AddRange(new object[] {
            "Count",
            "Mass"});
            this.MM.Location = new System.Drawing.Point(9, 31);
            this.MM.Name = "MM";
            this.MM.Size = new System.Drawing.Size(100, 21);
            this.MM.TabIndex = 0;
            // 
            // SH
            // 
            this.SH.Location = new System.Drawing.Point(358, 32);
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
            // LableMM
            // 
            this.LableMM.AutoSize = true;
            this.LableMM.Location = new System.Drawing.Point(6, 15);
            this.LableMM.Name = "LableMM";
            this.LableMM.Size = new System.Drawing.Size(71, 13);
            this.LableMM.TabIndex = 23;
            this.LableMM.Text = "Measurement";
            // 
            // SM
            // 
            this.SM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SM.FormattingEnabled = true;
            this.SM.Items.AddRange(new object[] {
            "Single",
            "Repeat"});
            this.SM.Location = new System.Drawing.Point(127, 31);
            this.SM.Name = "SM";
            this.SM.Size = new System.Drawing.Size(100, 21);
            this.SM.TabIndex = 2;
            // 
            // LabelSH
            // 
            this.LabelSH.AutoSize = true;
            this.LabelSH.Location = new System.Drawing.Point(355, 15);
            this.LabelSH.Name = "LabelSH";
            this.LabelSH.Size = new System.Drawing.Size(86, 13);
            this.LabelSH.TabIndex = 16;
            this.LabelSH.Text = "Hold Time (Sec.)";
            // 
            // LabelSM
            // 
            this.LabelSM.AutoSize = true;
            this.LabelSM.Location = new System.Drawing.Point(124, 15);
            this.LabelSM.Name = "LabelSM";
            this.LabelSM.Size = new System.Drawing.Size(72, 13);
            this.LabelSM.TabIndex = 21;
            this.LabelSM.Text = "Sample Mode";
            // 
            // GroupBoxKFactor
            // 
            this.GroupBoxKFactor.Controls.Add(this.TSP);
            this.GroupBoxKFactor.Controls.Add(this.PM10);
            this.GroupBoxKFactor.Controls.Add(this.PM4);
            this.GroupBoxKFactor.Controls.Add(this.PM2_5);
            this.GroupBoxKFactor.Controls.Add(this.LabelTSP);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM4);
            this.GroupBoxKFactor.Controls.Add(this.PM7);
            this.GroupBoxKFactor.Controls.Add(this.PM1);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM10);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM1);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM7);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM2_5);
            this.GroupBoxKFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxKFactor.Location = new System.Drawing.Point(3, 281);
            this.GroupBoxKFactor.Name = "GroupBoxKFactor";
            this.GroupBoxKFactor.Size = new System.Drawing.Size(753, 105);
            this.GroupBoxKFactor.TabIndex = 1;
            this.GroupBoxKFactor.TabStop = false;
            this.GroupBoxKFactor.Text = "K-Factors";
            // 
            // TSP
            // 
            this.TSP.DecimalPlaces = 2;
            this.TSP.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.TSP.Location = new System.Drawing.Point(245, 73);
            this.TSP.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.TSP.Name = "TSP";
            this.TSP.Size = new System.Drawing.Size(100, 20);
            this.TSP.TabIndex = 5;
            this.TSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PM10
            // 
            this.PM10.DecimalPlaces = 2;
            this.PM10.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM10.Location = new System.Drawing.Point(127, 73);
            this.PM10.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM10.Name = "PM10";
            this.PM10.Size = new System.Drawing.Size(100, 20);
            this.PM10.TabIndex = 4;
            this.PM10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PM4
            // 
            this.PM4.DecimalPlaces = 2;
            this.PM4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM4.Location = new System.Drawing.Point(245, 35);
            this.PM4.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM4.Name = "PM4";
            this.PM4.Size = new System.Drawing.Size(100, 20);
            this.PM4.TabIndex = 2;
            this.PM4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PM2_5
            // 
            this.PM2_5.DecimalPlaces = 2;
            this.PM2_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM2_5.Location = new System.Drawing.Point(127, 35);
            this.PM2_5.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM2_5.Name = "PM2_5";
            this.PM2_5.Size = new System.Drawing.Size(100, 20);
            this.PM2_5.TabIndex = 1;
            this.PM2_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelTSP
            // 
            this.LabelTSP.AutoSize = true;
            this.LabelTSP.Location = new System.Drawing.Point(242, 57);
            this.LabelTSP.Name = "LabelTSP";
            this.LabelTSP.Size = new System.Drawing.Size(28, 13);
            this.LabelTSP.TabIndex = 30;
            this.LabelTSP.Text = "TSP";
            // 
            // LabelPM4
            // 
            this.LabelPM4.AutoSize = true;
            this.LabelPM4.Location = new System.Drawing.Point(242, 18);
            this.LabelPM4.Name = "LabelPM4";
            this.LabelPM4.Size = new System.Drawing.Size(29, 13);
            this.LabelPM4.TabIndex = 29;
            this.LabelPM4.Text = "PM4";
            // 
            // PM7
            // 
            this.PM7.DecimalPlaces = 2;
            this.PM7.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM7.Location = new System.Drawing.Point(9, 73);
            this.PM7.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM7.Name = "PM7";
            this.PM7.Size = new System.Drawing.Size(100, 20);
            this.PM7.TabIndex = 3;
            this.PM7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PM1
            // 
            this.PM1.DecimalPlaces = 2;
            this.PM1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM1.Location = new System.Drawing.Point(9, 35);
            this.PM1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM1.Name = "PM1";
            this.PM1.Size = new System.Drawing.Size(100, 20);
            this.PM1.TabIndex = 0;
            this.PM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelPM10
            // 
            this.LabelPM10.AutoSize = true;
            this.LabelPM10.Location = new System.Drawing.Point(124, 57);
            this.LabelPM10.Name = "LabelPM10";
            this.LabelPM10.Size = new System.Drawing.Size(35, 13);
            this.LabelPM10.TabIndex = 13;
            this.LabelPM10.Text = "PM10";
            // 
            // LabelPM1
            // 
            this.LabelPM1.AutoSize = true;
            this.LabelPM1.Location = new System.Drawing.Point(6, 18);
            this.LabelPM1.Name = "LabelPM1";
            this.LabelPM1.Size = new System.Drawing.Size(29, 13);
            this.LabelPM1.TabIndex = 8;
            this.LabelPM1.Text = "PM1";
            // 
            // LabelPM7
            // 
            this.LabelPM7.AutoSize = true;
            this.LabelPM7.Location = new System.Drawing.Point(6, 57);
            this.LabelPM7.Name = "LabelPM7";
            this.LabelPM7.Size = new System.Drawing.Size(29, 13);
            this.LabelPM7.TabIndex = 9;
            this.LabelPM7.Text = "PM7";
            // 
            // LabelPM2_5
            // 
            this.LabelPM2_5.AutoSize = true;
            this.LabelPM2_5.Location = new System.Drawing.Point(124, 18);
            this.LabelPM2_5.Name = "LabelPM2_5";
            this.LabelPM2_5.Size = new System.Drawing.Size(38, 13);
            this.LabelPM2_5.TabIndex = 12;
            this.LabelPM2_5.Text = "PM2.5";
            // 
            // PanelDeviceID
            // 
            this.PanelDeviceID.Controls.Add(this.SS);
            this.PanelDeviceID.Controls.Add(this.LabelSS);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            this.PanelDeviceID.TabIndex = 0;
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
            // LN1
            // 
            this.LN1.Location = new System.Drawing.Point(9, 39);
            this.LN1.Name = "LN1";
            this.LN1.Size = new System.Drawing.Size(107, 20);
            this.LN1.TabIndex = 0;
            this.LN1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.GroupBoxLocations.TabIndex = 4;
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
            this.GroupBoxKFactor.ResumeLayout(false);
            this.GroupBoxKFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TSP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM2_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM1)).EndInit();
            this.PanelDeviceID.ResumeLayout(false);
            this.PanelDeviceID.PerformLayout();
            this.GroupBoxLocations.ResumeLayout(false);
            this.GroupBoxLocations.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
