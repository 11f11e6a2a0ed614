/*
 * Drives the setup screen for a DR-528 particle counter plug-in. It sets the model and category,
 * attaches a TerminalThread built from that model to the terminal device control, and reports the
 * supported functions as XML. SetConfig copies the setup controls into a DeviceParameterSet and
 * hands it to the base class through the carrier's DataTag. When a get-config job finishes, the
 * job-status handler copies the returned DeviceParameterSet back into the same controls. Failed
 * set or get jobs show a localized message, and every status event is then passed on to the base
 * handler.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;


namespace PlugInDR528
{
	public partial class PlugInDevice : PlugInBase0020Device
	{
		public PlugInDevice()
		{
			InitializeComponent();

			// Init later passes Model to the TerminalThread, so the string set here is the one the
			// thread receives.
			this.Model = "DR-528";
			this.LegacyModel = "DR-528";
			this.Category = CategoryTag.ParticleCounter;
		}


		protected override void GlobalizeText()
		{
			// apply resource translation, default text: English

			base.GlobalizeText();

			// Each lookup falls back to the control's current designer text when the resource key
			// is not found.
			CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);
			LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);

			GroupBoxUnits.Text = UtilityFunc.GetResourceString("Units", GroupBoxUnits.Text);
			LabelCU.Text = UtilityFunc.GetResourceString("CU", LabelCU.Text);
			LabelTU.Text = UtilityFunc.GetResourceString("TU", LabelTU.Text);

			GroupBoxSampling.Text = UtilityFunc.GetResourceString("SMPLING", GroupBoxSampling.Text);
			LabelSH.Text = UtilityFunc.GetResourceString("SH", LabelSH.Text);
			LabelSM.Text = UtilityFunc.GetResourceString("SM", LabelSM.Text);
			LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text);

			GroupBoxAlarm.Text = UtilityFunc.GetResourceString("AlmGrp", GroupBoxAlarm.Text);
			// One translated prefix serves all eight alarm labels, so "Alarm " + "3" gives "Alarm
			// 3".
			string str = UtilityFunc.GetResourceString("ALM", "Alarm") + " ";

			LabelAL1.Text = str + "1";
			LabelAL2.Text = str + "2";
			LabelAL3.Text = str + "3";
			LabelAL4.Text = str + "4";
			LabelAL5.Text = str + "5";
			LabelAL6.Text = str + "6";
			LabelAL7.Text = str + "7";
			LabelAL8.Text = str + "8";

			GroupBoxLocations.Text = UtilityFunc.GetResourceString("LocNames", GroupBoxLocations.Text);
			str = UtilityFunc.GetResourceString("Location", "Location") + " ";

			LabelLN01.Text = str + "1";
			LabelLN02.Text = str + "2";
			LabelLN03.Text = str + "3";
			LabelLN04.Text = str + "4";
			LabelLN05.Text = str + "5";
			LabelLN06.Text = str + "6";
			LabelLN07.Text = str + "7";
			LabelLN08.Text = str + "8";
			LabelLN09.Text = str + "9";
			LabelLN10.Text = str + "10";
		}


		protected override void Init()
		{
			// apply device specific thread setup

			base.Init();

			// The base setup runs first, and only then is the device-specific thread installed on
			// the terminal control.
			TerminalDeviceCtrl.SetThreadControl(new TerminalThread(this.Model, this.TerminalDeviceCtrl));
		}


		protected override string GetFuncXmlString()
		{
			// describe function

			XmlControl fnNodeCtrl = new XmlControl(XmlTag.Func);

			// A null parent adds the element at the top level; the returned node is used as the
			// parent for nested entries.
			fnNodeCtrl.UpdateXmlElement(null, XmlTag.RetrieveSettings, true);

			fnNodeCtrl.UpdateXmlElement(null, XmlTag.GetMonitorData, true);
			fnNodeCtrl.UpdateXmlElement(null, XmlTag.LiveMonitorData, true);
			// The stored records, by all, new, the last count or a start time.
			XmlNode xnData = fnNodeCtrl.UpdateXmlElement(null, XmlTag.RetrieveData, true);
			fnNodeCtrl.UpdateXmlElement(xnData, XmlTag.All, true);
			fnNodeCtrl.UpdateXmlElement(xnData, XmlTag.New, true);
			// Unlike its sibling entries, Last carries the RecordCount tag as its value instead of
			// true.
			fnNodeCtrl.UpdateXmlElement(xnData, XmlTag.Last, XmlTag.RecordCount);
			fnNodeCtrl.UpdateXmlElement(xnData, XmlTag.Since, true);

			XmlNode xnCfgGrp = fnNodeCtrl.UpdateXmlElement(null, XmlTag.CfgGrp, true);
			fnNodeCtrl.UpdateXmlElement(xnCfgGrp, XmlTag.CfgGet, true);

			// The setter group is nested inside the config group, so set capabilities appear
			// beneath CfgGrp.
			XmlNode xnCfgSetGrp = fnNodeCtrl.UpdateXmlElement(xnCfgGrp, XmlTag.CfgSetGrp, true);
			fnNodeCtrl.UpdateXmlElement(xnCfgSetGrp, XmlTag.CfgSetLocations, true);
			fnNodeCtrl.UpdateXmlElement(xnCfgSetGrp, XmlTag.CfgSetAlarm, true);
			fnNodeCtrl.UpdateXmlElement(xnCfgSetGrp, XmlTag.CfgSetSampling, true);
			// The unit and sync capabilities are given as separate calls, like the other
			// entries.
			fnNodeCtrl.UpdateXmlElement(xnCfgSetGrp, XmlTag.CfgSetUnit, true);
			fnNodeCtrl.UpdateXmlElement(xnCfgSetGrp, XmlTag.CfgSetSync, true);

			return fnNodeCtrl.ToString();
		}


		protected override void SetConfig(PlugInMsgCarrier Carrier)
		{
			// update device specific config settings

			DeviceParameterSet setValues = new DeviceParameterSet();

			// misc.

			setValues.SS = SS.Text;

			// locations

			setValues.LN1 = LN1.Text.ToUpper();
			// Upper-casing is the only conversion applied here, so "rm101" is sent as "RM101".
			setValues.LN2 = LN2.Text.ToUpper();
			setValues.LN3 = LN3.Text.ToUpper();
			setValues.LN4 = LN4.Text.ToUpper();
			setValues.LN5 = LN5.Text.ToUpper();
			setValues.LN6 = LN6.Text.ToUpper();
			setValues.LN7 = LN7.Text.ToUpper();
			setValues.LN8 = LN8.Text.ToUpper();
			setValues.LN9 = LN9.Text.ToUpper();
			setValues.LN10 = LN10.Text.ToUpper();

			// alarms

			setValues.AL1 = (int)AL1.Value;
			// Each alarm control is limited to 0..9999999, so the cast to int cannot overflow.
			setValues.AL2 = (int)AL2.Value;
			setValues.AL3 = (int)AL3.Value;
			setValues.AL4 = (int)AL4.Value;
			setValues.AL5 = (int)AL5.Value;
			setValues.AL6 = (int)AL6.Value;
			setValues.AL7 = (int)AL7.Value;
			setValues.AL8 = (int)AL8.Value;

			// sampling

			setValues.SH = (int)SH.Value;
			// Combo boxes send their position, not their text; ST index 2 is "5 Min.s", and an
			// empty selection sends -1.
			setValues.SM = SM.SelectedIndex;
			setValues.ST = ST.SelectedIndex;

			// unit

			setValues.CU = CU.SelectedIndex;
			// TU index 0 is "C" and 1 is "F"; CU runs from 0 ("CF") to 3 ("M3").
			setValues.TU = TU.SelectedIndex;

			// synchronization

			setValues.Sync = CheckBoxSyncClock.Checked;

			// pass on

			Carrier.DataTag = setValues;

			// The base call runs after DataTag is filled, so it receives the completed parameter
			// set.
			base.SetConfig(Carrier);
		}


		protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
		{
			// cross-thread call, show job result status

			switch (e.JobStatus)
			{
				case ThreadJobStatusType.Done:

					switch (e.JobToDo)
					{
						case ThreadJobType.GetConfigJob:

							// update local cfg

							if (e.JobCtrl.DataTag is XmlItem)
							{
								XmlItem item = e.JobCtrl.DataTag as XmlItem;

								// The controls change only when the finished job carries an
								// XmlItem whose Value is a DeviceParameterSet; any other payload
								// leaves the screen unchanged.
								if (item.Value is DeviceParameterSet)
								{
									DeviceParameterSet in_set = item.Value as DeviceParameterSet;

									// misc.

									SS.Text = in_set.SS;

									// locations

									LN1.Text = in_set.LN1;
									LN2.Text = in_set.LN2;
									LN3.Text = in_set.LN3;
									LN4.Text = in_set.LN4;
									LN5.Text = in_set.LN5;
									LN6.Text = in_set.LN6;
									LN7.Text = in_set.LN7;
									LN8.Text = in_set.LN8;
									LN9.Text = in_set.LN9;
									LN10.Text = in_set.LN10;

									// alarms

									AL1.Value = Math.Max(AL1.Minimum, Math.Min(AL1.Maximum, in_set.AL1));
									AL2.Value = Math.Max(AL2.Minimum, Math.Min(AL2.Maximum, in_set.AL2));
									AL3.Value = Math.Max(AL3.Minimum, Math.Min(AL3.Maximum, in_set.AL3));
									AL4.Value = Math.Max(AL4.Minimum, Math.Min(AL4.Maximum, in_set.AL4));
									AL5.Value = Math.Max(AL5.Minimum, Math.Min(AL5.Maximum, in_set.AL5));
									AL6.Value = Math.Max(AL6.Minimum, Math.Min(AL6.Maximum, in_set.AL6));
									AL7.Value = Math.Max(AL7.Minimum, Math.Min(AL7.Maximum, in_set.AL7));
									AL8.Value = Math.Max(AL8.Minimum, Math.Min(AL8.Maximum, in_set.AL8));

									// sampling

									try
									{
										// Setting a value or index outside the control's range
										// throws. The empty catch then skips the rest of this
										// block, so hold time 1200 leaves SM, ST, CU and TU as
										// they were.
										SH.Value = (decimal)in_set.SH;
										SM.SelectedIndex = in_set.SM;
										ST.SelectedIndex = in_set.ST;

										// unit

										CU.SelectedIndex = in_set.CU;
										TU.SelectedIndex = in_set.TU;
									}
									catch
									{
									}

									// synchronization

									CheckBoxSyncClock.Checked = false;
								}
							}

							// The Sync flag is cleared after each read, so a clock sync is sent
							// only when the user ticks the box again.
							break;
					}
					break;

				case ThreadJobStatusType.Failed:

					switch (e.JobToDo)
					{
						case ThreadJobType.SetConfigJob:

							// The text is built from three resources, giving "Set Config Failed,
							// Please Try Again." in English.
							MessageBox.Show
							(
								UtilityFunc.GetResourceString("SCFG", "Set Config") + " " +
								UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
								UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + "."
							);

							break;

						case ThreadJobType.GetConfigJob:

							MessageBox.Show
							(
								UtilityFunc.GetResourceString("GCFG", "Get Config") + " " +
								UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
								UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + "."
							);

							break;
					}
					break;
			}

			// The base handler runs for every status, including after a message box has been
			// shown.
			base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
		}


		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose; the base then
			// releases its own resources.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
