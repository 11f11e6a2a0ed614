using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;


using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInBAM1020
{
	[ToolboxItem(false)]
	public partial class PlugInDevice : PlugInBase0020Device
	{
		#region /// Constructor & Destructor ///
		public PlugInDevice()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		    Model = "BAM-1020";
		    // Other model names this plug-in also accepts, separated by "|".
		    LegacyModel = "BAM 1020|BAM 2.5";
            Category = CategoryTag.BloodAlcoholTester;
            // Starting value, kept until a firmware version can be parsed.
            RemoteCtrlType = RemoteControlType.Unused;


		}
		#endregion

		/// <summary>
		/// Builds the XML that lists the functions and limits this model supports. Each Default
		/// element is given XmlTag.false1 instead of true.
		/// </summary>
		protected override String GetFuncXmlString()
		{
			XmlControl xmlControl = new XmlControl(XmlTag.Device);

			xmlControl.UpdateXmlElement(null, XmlTag.EmptyTest, true);
            xmlControl.UpdateXmlElement(null, XmlTag.Serial, true);
            xmlControl.UpdateXmlElement(null, XmlTag.RTC, true);
            xmlControl.UpdateXmlElement(null, XmlTag.NumberOfMemory, true);

            XmlNode xmlNode1 = null;
            // FirstMemory, CurrentMemory, BACMemory and SecondMemory are placed under
            // AlcoholSensitivity, next to ResultValues, and each has the same Min, Max, Default
            // and Step children.
            xmlNode1 = xmlControl.UpdateXmlElement(null, XmlTag.AlcoholSensitivity, true);
            xmlControl.UpdateXmlElement(xmlNode1, XmlTag.LimitMgL, true);
            xmlControl.UpdateXmlElement(xmlNode1, XmlTag.LimitBAC, true);
            XmlNode AlcoholSensitivityResultValuesNode = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.ResultValues, true);
            xmlControl.UpdateXmlElement(AlcoholSensitivityResultValuesNode, XmlTag.Min, true);
            xmlControl.UpdateXmlElement(AlcoholSensitivityResultValuesNode, XmlTag.Max, true);
            xmlControl.UpdateXmlElement(AlcoholSensitivityResultValuesNode, XmlTag.Default, XmlTag.false1);
            xmlControl.UpdateXmlElement(AlcoholSensitivityResultValuesNode, XmlTag.Step, true);

            XmlNode xmlNode2 = null;
            xmlNode2 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.FirstMemory, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.Min, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.Max, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.Default, XmlTag.false1);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.Step, true);

			XmlNode xmlNode3 = null;
			xmlNode3 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.CurrentMemory, true);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.Min, true);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.Max, true);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.Default, XmlTag.false1);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.Step, true);

			XmlNode xmlNode4 = null;
			xmlNode4 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.BACMemory, true);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.Min, true);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.Max, true);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.Default, XmlTag.false1);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.Step, true);

            XmlNode xmlNode5 = null;
            xmlNode5 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.SecondMemory, true);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.Min, true);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.Max, true);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.Default, XmlTag.false1);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.Step, true);

			return xmlControl.ToString();
		}

		protected override void Init()
		{
			base.Init();

			// Needs base.Init to have run, and Model must already be set because it is passed to
			// the terminal thread.
			TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
		}

		/// <summary>
		/// Asks for a password first. If the dialog is cancelled, base.ClearData is never called
		/// and nothing is cleared.
		/// </summary>
		protected override void ClearData(PlugInMsgCarrier Carrier)
		{
			FrmPassword frmPassword = new FrmPassword();
			if(frmPassword.ShowDialog() == DialogResult.OK)
			{
				Carrier.Password = frmPassword.Data;
				base.ClearData(Carrier);
			}
		}

		/// <summary>
		/// Same rule as ClearData: the alarm is cleared only after the password dialog returns OK.
		/// </summary>
		protected override void ClearAlarm(PlugInMsgCarrier Carrier)
		{
			FrmPassword frmPassword = new FrmPassword();
			if(frmPassword.ShowDialog() == DialogResult.OK)
			{
				Carrier.Password = frmPassword.Data;
				base.ClearAlarm(Carrier);
			}
		}

        protected override void CheckRemoteCtrlType(PlugInMsgCarrier Carrier)
		{
            base.CheckRemoteCtrlType(Carrier);

            // Takes the part before the first dot, drops "R" and "V" and parses it as an integer,
            // so "V6.2" gives 6. If there is no token or the parse fails, RemoteCtrlType keeps the
            // value set in the constructor or by an earlier check.
            String[] tokens = Carrier.FirmwareVersion.Split(UtilityFunc.SplitterDot, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length >= 1)
            {
                int version;
                Boolean success = ParsingUtility.IntTryParse(tokens[0].Replace("R", "").Replace("V", ""), out version);
                if(success == true)
                {
                    // Major version 6 maps to Remote2, anything above 6 to Remote, and anything
                    // below 6 to Unused.
                    if (version == 6) { RemoteCtrlType = RemoteControlType.Remote2; }
                    else if (version > 6) { RemoteCtrlType = RemoteControlType.Remote; }
                    else { RemoteCtrlType = RemoteControlType.Unused; }
                }
            }
        }

		protected override void TerminalDeviceCtrl_OnMessageAvailable(object sender, ThreadResultControl e)
		{
			// The base handler runs first, so the remote mode set here is the one left after the
			// message is handled.
			base.TerminalDeviceCtrl_OnMessageAvailable(sender, e);

            ThreadJobStatusType status = e.JobCtrl.JobStatus;
            // The firmware version is checked again on both connect and disconnect, using the same
            // rule as CheckRemoteCtrlType. A change to the mapping has to be made in both places.
            if (status == ThreadJobStatusType.Connected || status == ThreadJobStatusType.Disconnected)
            {
                String[] tokens = e.JobCtrl.FirmwareVersion.Split(UtilityFunc.SplitterDot, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length >= 1)
                {
                    int version;
                    Boolean success = ParsingUtility.IntTryParse(tokens[0].Replace("R", "").Replace("V", ""), out version);
                    if (success == true)
                    {
                        if (version == 6) { RemoteCtrlType = RemoteControlType.Remote2; }
                        else if (version > 6) { RemoteCtrlType = RemoteControlType.Remote; }
                        else { RemoteCtrlType = RemoteControlType.Unused; }
                    }
                }
            }
		}
    }
}
