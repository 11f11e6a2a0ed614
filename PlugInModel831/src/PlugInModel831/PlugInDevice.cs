/*
 * A setup-tab plug-in control for a particle counter. It adds a location ID, five K-factor
 * spinners and a clock-sync checkbox to the tab pages it inherits. GetFuncXmlString describes to
 * the host which functions the device offers, and Init gives the terminal control a TerminalThread
 * built from Model. SetConfig copies the controls into a DeviceParameterSet on the outgoing
 * carrier. When a GetConfig job completes, the job-status handler copies the returned set back
 * into the controls, clamping each number into its control's range. A failed Set or Get config job
 * shows a localized message box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInModel831
{
	/// <summary>
	/// Device plug-in for Model 831. It adds location ID, five K-factors and a clock sync option to
	/// the setup tab, and copies them to and from the device through the config jobs.
	/// </summary>
	[ToolboxItem(false)]
	public class PlugInDevice : PlugInBase0020Device
	{
		#region Windows Form Designer generated code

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
			// components stays null unless something assigns it, so the check keeps Dispose from
			// dereferencing null; the base still disposes its own resources afterwards.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		private CheckBox CheckBoxSyncClock;
		private Panel PanelDeviceID;
		/// <summary>
		/// Hidden and read-only, like Firmware; only GetConfig writes it.
		/// </summary>
		private MaskedTextBox SS;
		private Label LabelSS;
		/// <summary>
		/// Location ID, limited by the designer to 1..999 with no decimals.
		/// </summary>
		private NumericUpDown ID;
		private Label LabelID;
		private MaskedTextBox Firmware;
		private Label LabelVersion;
        private GroupBox GroupBoxSK;
        /// <summary>
        /// K-factor spinners, placed under the PM1, PM2.5, PM4, PM10 and TSP labels for SK1 through
        /// SK5 in that order; each allows 0.01..99999 in steps of 0.01.
        /// </summary>
        private NumericUpDown SK5;
        private Label LabelTSP;
        private NumericUpDown SK4;
        private Label LabelPM10;
        private NumericUpDown SK3;
        private Label LabelPM4;
        private NumericUpDown SK2;
        private Label LabelPM2_5;
        private NumericUpDown SK1;
        private Label LabelPM1;

		/// <summary>
		/// Builds the controls first, then sets the identifying fields; LegacyModel packs several
		/// accepted model strings into one value separated by '|'.
		/// </summary>
		public PlugInDevice()
		{
			InitializeComponent();

			// product information
			Model = "Model 831";
            
            // model strings used to identify this device type for backwards compatibility
            LegacyModel = "831|AEROCET 831";

            // set the category of this plugin to particle counter.
			Category = CategoryTag.ParticleCounter;

		}

		/// <summary>
		/// Runs the base first so the inherited controls are translated too, then looks up each
		/// caption here by resource key, passing the current designer text as the default.
		/// </summary>
		protected override void GlobalizeText()
		{
			base.GlobalizeText();

			CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);
            LabelID.Text = UtilityFunc.GetResourceString("ID", LabelID.Text);
            LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);
            LabelVersion.Text = UtilityFunc.GetResourceString("VER", LabelVersion.Text);
            GroupBoxSK.Text = UtilityFunc.GetResourceString("KFCT", GroupBoxSK.Text);
		}

		/// <summary>
		/// Return a string in Xml format that describes device function.
		/// </summary>
		protected override string GetFuncXmlString()
		{
			// Every entry is a flag set to true, except Last under the download node and the
			// button's Name, which carry XmlTag values instead.
			XmlControl xmlDeviceControl = new XmlControl(XmlTag.Func);
		
			xmlDeviceControl.UpdateXmlElement(null, XmlTag.Monitor, true);				//Aerocet has standard real time monitoring
			xmlDeviceControl.UpdateXmlElement(null, XmlTag.SetUp, true);				// Aerocet has standard setup
			xmlDeviceControl.UpdateXmlElement(null, XmlTag.RetrieveSettings, true);		// Aerocet defines the settings listing function
			XmlNode download = xmlDeviceControl.UpdateXmlElement(null, XmlTag.RetrieveData, true);	// Aerocet defines the file download function
			xmlDeviceControl.UpdateXmlElement(download, XmlTag.All, true);
			xmlDeviceControl.UpdateXmlElement(download, XmlTag.New, true);
			// Last carries XmlTag.RecordCount rather than true, unlike its All and New siblings.
			xmlDeviceControl.UpdateXmlElement(download, XmlTag.Last, XmlTag.RecordCount);

			// Aerocet has a user defined function - in this case it is to synchronize the device clock and the computer clock
			XmlNode userFunction = xmlDeviceControl.UpdateXmlElement(null, XmlTag.Func, true);
			xmlDeviceControl.UpdateXmlElement(userFunction, XmlTag.Description, true);
			XmlNode userButton = xmlDeviceControl.UpdateXmlElement(userFunction, XmlTag.Button, true);
			xmlDeviceControl.UpdateXmlElement(userButton, XmlTag.Value, true);
			xmlDeviceControl.UpdateXmlElement(userButton, XmlTag.Activity, true);
			// The user button is identified by XmlTag.UsefFuncSyncTime.
			xmlDeviceControl.UpdateXmlElement(userButton, XmlTag.Name, XmlTag.UsefFuncSyncTime);
			
			return xmlDeviceControl.ToString();

		}

		/// <summary>
		/// The cast throws InvalidCastException if TerminalDeviceCtrl's runtime type is not
		/// TerminalDeviceBase0010.
		/// </summary>
		protected override void Init()
		{
			base.Init();

			// TerminalDeviceCtrl is declared as an interface that does not include the ability to set thread control,
			// so it is cast to its runtime type before calling SetThreadControl(...)

			((TerminalDeviceBase0010)TerminalDeviceCtrl).SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
		}

		/// <summary>
		/// Nothing is validated here, because each spinner already holds its value inside its own
		/// Minimum..Maximum.
		/// </summary>
		protected override void SetConfig(PlugInMsgCarrier Carrier)
		{
			// get device config entries from the plug-in UI controls
            DeviceParameterSet parameter = new DeviceParameterSet();
            // Firmware and SS are hidden and read-only, so this sends back whatever the last
            // GetConfig put there, or empty text if none has arrived.
            parameter.FirmwareVersion = Firmware.Text;
            parameter.SS = SS.Text;
			// ID has no decimal places and stays within 1..999, so the int cast drops nothing.
			parameter.ID = (int)ID.Value;
            // Each K-factor has two decimal places and a range of 0.01..99999. The double holds
            // the nearest binary value, so 0.1 is not exact.
            parameter.SK1 = (double)SK1.Value;
            parameter.SK2 = (double)SK2.Value;
            parameter.SK3 = (double)SK3.Value;
            parameter.SK4 = (double)SK4.Value;
            parameter.SK5 = (double)SK5.Value;
            // True only if the user ticked the box after the last completed GetConfig, which
            // clears it.
            parameter.Sync = CheckBoxSyncClock.Checked;

			// The parameter set is attached before base.SetConfig runs, so the base receives this
			// carrier already filled.
			Carrier.DataTag = parameter;

			base.SetConfig(Carrier);
		}

		/// <summary>
		/// Only Done and Failed statuses do anything locally; the base handler is always called at
		/// the end.
		/// </summary>
		protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
		{
			switch (e.JobStatus)
			{
				case ThreadJobStatusType.Done:		// a task was completed - need to check if it was GetConfig, because this is the one whose result updates the plugin
					switch(e.JobToDo)
					{
						case ThreadJobType.GetConfigJob:
		
                            // if this is the result of a GetConfig method then e.JobCtrl.DataTag should be an instance of XmlItem otherwise no configurable parameters were returned
                            if (e.JobCtrl.DataTag != null && e.JobCtrl.DataTag is XmlItem)
                            {
                                XmlItem xmlItem = e.JobCtrl.DataTag as XmlItem;

                                // Any other payload type leaves every control as it was.
                                if (xmlItem.Value is DeviceParameterSet)
                                {
                                    // retrieve the config information from the thread result
                                    DeviceParameterSet parameter = xmlItem.Value as DeviceParameterSet;

                                    // sync the gui elements with the data from the device
                                    Firmware.Text = parameter.FirmwareVersion;
                                    SS.Text = parameter.SS;
                                    // NumericUpDown.Value throws when set outside
                                    // Minimum..Maximum, so the reported ID is clamped to 1..999
                                    // first. For example, 0 shows as 1 and 1500 shows as 999.
                                    ID.Value = ID.Maximum <= parameter.ID ? ID.Maximum:
                                                ID.Minimum >= parameter.ID ? ID.Minimum: (decimal)parameter.ID;

                                    // Each K-factor is clamped with Math.Min and then Math.Max, so
                                    // a reported 0 shows as 0.01 and 150000 shows as 99999. The
                                    // double-to-decimal cast itself throws OverflowException for
                                    // NaN, infinity or magnitudes beyond decimal's range, before
                                    // any clamping happens.
                                    SK1.Value = Math.Max(SK1.Minimum, Math.Min(SK1.Maximum, (decimal)parameter.SK1));
                                    SK2.Value = Math.Max(SK2.Minimum, Math.Min(SK2.Maximum, (decimal)parameter.SK2));
                                    SK3.Value = Math.Max(SK3.Minimum, Math.Min(SK3.Maximum, (decimal)parameter.SK3));
                                    SK4.Value = Math.Max(SK4.Minimum, Math.Min(SK4.Maximum, (decimal)parameter.SK4));
                                    SK5.Value = Math.Max(SK5.Minimum, Math.Min(SK5.Maximum, (decimal)parameter.SK5));

                                    // Cleared after every load so that a later SetConfig sends
                                    // Sync as false unless the user ticks it again.
                                    CheckBoxSyncClock.Checked = false;
                                }
                            }
						break;

						default:
						break;
					}
				break;

                // Only SetConfig and GetConfig failures show a message. Other failed jobs pass on
                // silently.
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            // With the English defaults this reads "Set Config Failed, Please Try
                            // Again."
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;

                        case ThreadJobType.GetConfigJob:
                            // Builds the same message as the SetConfig failure, but with the Get
                            // Config caption.
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                    }
                    break;

				// Processing and any unlisted status take no local action.
				case ThreadJobStatusType.Processing:
				default:
				break;
			}

			// Runs for every status after the local handling, so the controls are already updated
			// when the base sees a completed GetConfig.
			base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
		}

		/// <summary>
		/// Lays out the new controls on the inherited TabPageSetUp, with layout suspended on the
		/// inherited tab controls and the new containers until all properties are set. The
		/// BeginInit/EndInit pairs around each NumericUpDown let its Minimum, Maximum and Value be
		/// assigned in any order without a range check on each one. In the decimal constructor
		/// arrays, the last element 131072 sets a scale of 2, so {1,0,0,131072} is 0.01, the
		/// K-factor minimum and increment.
		/// </summary>
		private void InitializeComponent()
        {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.Firmware = new System.Windows.Forms.MaskedTextBox();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.GroupBoxSK = new System.Windows.Forms.GroupBox();
            this.SK5 = new System.Windows.Forms.NumericUpDown();
            this.LabelTSP = new System.Windows.Forms.Label();
            this.SK4 = new System.Windows.Forms.NumericUpDown();
            this.LabelPM10 = new System.Windows.Forms.Label();
            this.SK3 = new System.Windows.Forms.NumericUpDown();
            this.LabelPM4 = new System.Windows.Forms.Label();
            this.SK2 = new System.Windows.Forms.NumericUpDown();
            this.LabelPM2_5 = new System.Windows.Forms.Label();
            this.SK1 = new System.Windows.Forms.NumericUpDown();
            this.LabelPM1 = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.GroupBoxSK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SK5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxSK);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 105);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 51;
            this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // PanelDeviceID
            // 
            this.PanelDeviceID.Controls.Add(this.Firmware);
            this.PanelDeviceID.Controls.Add(this.LabelVersion);
            this.PanelDeviceID.Controls.Add(this.SS);
            this.PanelDeviceID.Controls.Add(this.LabelSS);
            this.PanelDeviceID.Controls.Add(this.ID);
            this.PanelDeviceID.Controls.Add(this.LabelID);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            this.PanelDeviceID.TabIndex = 54;
            // 
            // Firmware
            // 
            this.Firmware.Location = new System.Drawing.Point(451, 9);
            this.Firmware.Name = "Firmware";
            this.Firmware.ReadOnly = true;
            this.Firmware.Size = new System.Drawing.Size(107, 20);
            this.Firmware.TabIndex = 32;
            this.Firmware.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Firmware.Visible = false;
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new System.Drawing.Point(358, 12);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(87, 13);
            this.LabelVersion.TabIndex = 31;
            this.LabelVersion.Text = "Firmware Version";
            this.LabelVersion.Visible = false;
            // 
            // SS
            // 
            this.SS.Location = new System.Drawing.Point(245, 9);
            this.SS.Name = "SS";
            this.SS.ReadOnly = true;
            this.SS.Size = new System.Drawing.Size(107, 20);
            this.SS.TabIndex = 30;
            this.SS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SS.Visible = false;
            // 
            // LabelSS
            // 
            this.LabelSS.AutoSize = true;
            this.LabelSS.Location = new System.Drawing.Point(166, 12);
            this.LabelSS.Name = "LabelSS";
            this.LabelSS.Size = new System.Drawing.Size(73, 13);
            this.LabelSS.TabIndex = 29;
            this.LabelSS.Text = "Serial Number";
            this.LabelSS.Visible = false;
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
            // GroupBoxSK
            // 
            this.GroupBoxSK.Controls.Add(this.SK5);
            this.GroupBoxSK.Controls.Add(this.LabelTSP);
            this.GroupBoxSK.Controls.Add(this.SK4);
            this.GroupBoxSK.Controls.Add(this.LabelPM10);
            this.GroupBoxSK.Controls.Add(this.SK3);
            this.GroupBoxSK.Controls.Add(this.LabelPM4);
            this.GroupBoxSK.Controls.Add(this.SK2);
            this.GroupBoxSK.Controls.Add(this.LabelPM2_5);
            this.GroupBoxSK.Controls.Add(this.SK1);
            this.GroupBoxSK.Controls.Add(this.LabelPM1);
            this.GroupBoxSK.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSK.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxSK.Name = "GroupBoxSK";
            this.GroupBoxSK.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxSK.TabIndex = 55;
            this.GroupBoxSK.TabStop = false;
            this.GroupBoxSK.Text = "K-Factors";
            // 
            // SK5
            // 
            this.SK5.DecimalPlaces = 2;
            this.SK5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK5.Location = new System.Drawing.Point(353, 32);
            this.SK5.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.SK5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK5.Name = "SK5";
            this.SK5.Size = new System.Drawing.Size(80, 20);
            this.SK5.TabIndex = 36;
            this.SK5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SK5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelTSP
            // 
            this.LabelTSP.AutoSize = true;
            this.LabelTSP.Location = new System.Drawing.Point(350, 16);
            this.LabelTSP.Name = "LabelTSP";
            this.LabelTSP.Size = new System.Drawing.Size(28, 13);
            this.LabelTSP.TabIndex = 35;
            this.LabelTSP.Text = "TSP";
            // 
            // SK4
            // 
            this.SK4.DecimalPlaces = 2;
            this.SK4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK4.Location = new System.Drawing.Point(267, 32);
            this.SK4.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.SK4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK4.Name = "SK4";
            this.SK4.Size = new System.Drawing.Size(80, 20);
            this.SK4.TabIndex = 34;
            this.SK4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SK4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelPM10
            // 
            this.LabelPM10.AutoSize = true;
            this.LabelPM10.Location = new System.Drawing.Point(264, 16);
            this.LabelPM10.Name = "LabelPM10";
            this.LabelPM10.Size = new System.Drawing.Size(35, 13);
            this.LabelPM10.TabIndex = 33;
            this.LabelPM10.Text = "PM10";
            // 
            // SK3
            // 
            this.SK3.DecimalPlaces = 2;
            this.SK3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK3.Location = new System.Drawing.Point(181, 32);
            this.SK3.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.SK3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK3.Name = "SK3";
            this.SK3.Size = new System.Drawing.Size(80, 20);
            this.SK3.TabIndex = 32;
            this.SK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SK3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelPM4
            // 
            this.LabelPM4.AutoSize = true;
            this.LabelPM4.Location = new System.Drawing.Point(178, 16);
            this.LabelPM4.Name = "LabelPM4";
            this.LabelPM4.Size = new System.Drawing.Size(29, 13);
            this.LabelPM4.TabIndex = 31;
            this.LabelPM4.Text = "PM4";
            // 
            // SK2
            // 
            this.SK2.DecimalPlaces = 2;
            this.SK2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK2.Location = new System.Drawing.Point(95, 32);
            this.SK2.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.SK2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK2.Name = "SK2";
            this.SK2.Size = new System.Drawing.Size(80, 20);
            this.SK2.TabIndex = 30;
            this.SK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SK2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelPM2_5
            // 
            this.LabelPM2_5.AutoSize = true;
            this.LabelPM2_5.Location = new System.Drawing.Point(92, 16);
            this.LabelPM2_5.Name = "LabelPM2_5";
            this.LabelPM2_5.Size = new System.Drawing.Size(38, 13);
            this.LabelPM2_5.TabIndex = 29;
            this.LabelPM2_5.Text = "PM2.5";
            // 
            // SK1
            // 
            this.SK1.DecimalPlaces = 2;
            this.SK1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK1.Location = new System.Drawing.Point(9, 32);
            this.SK1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.SK1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SK1.Name = "SK1";
            this.SK1.Size = new System.Drawing.Size(80, 20);
            this.SK1.TabIndex = 28;
            this.SK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SK1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelPM1
            // 
            this.LabelPM1.AutoSize = true;
            this.LabelPM1.Location = new System.Drawing.Point(6, 16);
            this.LabelPM1.Name = "LabelPM1";
            this.LabelPM1.Size = new System.Drawing.Size(29, 13);
            this.LabelPM1.TabIndex = 27;
            this.LabelPM1.Text = "PM1";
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
            this.GroupBoxSK.ResumeLayout(false);
            this.GroupBoxSK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SK5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SK1)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
