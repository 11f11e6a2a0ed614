/*
 * A device plug-in that adapts the generic base device to one instrument model. The constructor
 * sets the model identity. GetFuncXmlString describes which downloads the model supports, and Init
 * attaches a terminal thread built for this model. Clearing data or alarms first asks the user for
 * a password. RemoteCtrlType starts as None and is recomputed from the first token of the firmware
 * version: once after the base check, and again whenever the terminal thread reports an identity.
 */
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
		/// <summary>
		/// LegacyModel packs two alternative names into one string separated by a pipe. Model is
		/// also the name Init hands to the TerminalThread.
		/// </summary>
		public PlugInDevice()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		    Model = "BAM-1020";
		    LegacyModel = "BAM 1020|BAM 2.5";
            Category = CategoryTag.BAM;
            // Stays None until a firmware version has been parsed successfully in
            // CheckRemoteCtrlType or in the message handler.
            RemoteCtrlType = RemoteControlType.None;


		}
		#endregion

		/// <summary>
		/// Builds the XML that lists the downloads this model supports. Each Last element is given
		/// XmlTag.HoursCount instead of true.
		/// </summary>
		protected override String GetFuncXmlString()
		{
			// The root element is XmlTag.Func, and a null parent in the calls below attaches an
			// element directly under this root.
			XmlControl xmlControl = new XmlControl(XmlTag.Func);

			xmlControl.UpdateXmlElement(null, XmlTag.EmptyTest, true);
            xmlControl.UpdateXmlElement(null, XmlTag.Serial, true);
            xmlControl.UpdateXmlElement(null, XmlTag.RTC, true);
            xmlControl.UpdateXmlElement(null, XmlTag.NumberOfMemory, true);

            XmlNode xmlNode1 = null;
            // RetrieveAlarm, RetrieveFlowStatics, Retrieve5MinFlow and RetrieveDiagnostic are placed
            // under Retrieve, next to RetrieveData, and each has the same All, New, Last and Since
            // children.
            xmlNode1 = xmlControl.UpdateXmlElement(null, XmlTag.Retrieve, true);
            xmlControl.UpdateXmlElement(xmlNode1, XmlTag.RetrieveSettings, true);
            xmlControl.UpdateXmlElement(xmlNode1, XmlTag.RetrieveHrConc, true);
            // The returned RetrieveData element is kept so its All, New, Last and Since children
            // can hang under it. RetrieveSettings and RetrieveHrConc are left without children.
            XmlNode DataNode = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.RetrieveData, true);
            xmlControl.UpdateXmlElement(DataNode, XmlTag.All, true);
            xmlControl.UpdateXmlElement(DataNode, XmlTag.New, true);
            xmlControl.UpdateXmlElement(DataNode, XmlTag.Last, XmlTag.HoursCount);
            xmlControl.UpdateXmlElement(DataNode, XmlTag.Since, true);

            XmlNode xmlNode2 = null;
            xmlNode2 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.RetrieveAlarm, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.All, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.New, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.Last, XmlTag.HoursCount);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.Since, true);

			XmlNode xmlNode3 = null;
			xmlNode3 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.RetrieveFlowStatics, true);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.All, true);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.New, true);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.Last, XmlTag.HoursCount);
			xmlControl.UpdateXmlElement(xmlNode3, XmlTag.Since, true);

			XmlNode xmlNode4 = null;
			xmlNode4 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.Retrieve5MinFlow, true);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.All, true);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.New, true);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.Last, XmlTag.HoursCount);
			xmlControl.UpdateXmlElement(xmlNode4, XmlTag.Since, true);

            XmlNode xmlNode5 = null;
            xmlNode5 = xmlControl.UpdateXmlElement(xmlNode1, XmlTag.RetrieveDiagnostic, true);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.All, true);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.New, true);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.Last, XmlTag.HoursCount);
            xmlControl.UpdateXmlElement(xmlNode5, XmlTag.Since, true);

			// Returns the whole built tree as text, which is the form the base class asks this
			// override for.
			return xmlControl.ToString();
		}

		protected override void Init()
		{
			// Base initialisation runs before the thread control is replaced with one specific to
			// this model.
			base.Init();

			// The TerminalThread receives the model name and the same TerminalDeviceCtrl it is
			// being installed into.
			TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
		}

		protected override void ClearData(PlugInMsgCarrier Carrier)
		{
			// If the dialog closes with anything but OK, the request is dropped and base.ClearData
			// is never called. On OK, the entered password travels to the base inside the Carrier.
			FrmPassword frmPassword = new FrmPassword();
			if(frmPassword.ShowDialog() == DialogResult.OK)
			{
				Carrier.Password = frmPassword.Data;
				base.ClearData(Carrier);
			}
		}

		protected override void ClearAlarm(PlugInMsgCarrier Carrier)
		{
			// Same password gate as ClearData. A cancelled dialog leaves the alarms untouched.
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

            // An empty version string yields no tokens, and an unparsable first token fails the
            // parse. Either way, the value the base just set is kept. Example: a first token of
            // "R6" becomes "6", which parses to 6 and gives LcdRemote.
            String[] tokens = Carrier.FirmwareVersion.Split(UtilityFunc.SplitterDot, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length >= 1)
            {
                int version;
                // Every R and V in the token is removed, not only a leading one, before the number
                // is parsed.
                Boolean success = ParsingUtility.IntTryParse(tokens[0].Replace("R", "").Replace("V", ""), out version);
                if(success == true)
                {
                    // Major version 6 maps to LcdRemote, anything above 6 to GuiRemote, and
                    // anything below 6 to None.
                    if (version == 6) { RemoteCtrlType = RemoteControlType.LcdRemote; }
                    else if (version > 6) { RemoteCtrlType = RemoteControlType.GuiRemote; }
                    else { RemoteCtrlType = RemoteControlType.None; }
                }
            }
        }

		protected override void TerminalDeviceCtrl_OnMessageAvailable(object sender, ThreadResultControl e)
		{
			// The base handler processes the message first; only the remote-control type is
			// adjusted afterwards.
			base.TerminalDeviceCtrl_OnMessageAvailable(sender, e);

            ThreadJobStatusType status = e.JobCtrl.JobStatus;
            // The firmware version is checked again whenever the wake-up reports an identity, using the same
            // rule as CheckRemoteCtrlType. A change to the mapping has to be made in both places.
            if (status == ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable || status == ThreadJobStatusType.IdentificationConfirmed)
            {
                // Statuses other than the two identity-related ones leave RemoteCtrlType as it
                // was.
                String[] tokens = e.JobCtrl.FirmwareVersion.Split(UtilityFunc.SplitterDot, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length >= 1)
                {
                    int version;
                    Boolean success = ParsingUtility.IntTryParse(tokens[0].Replace("R", "").Replace("V", ""), out version);
                    if (success == true)
                    {
                        if (version == 6) { RemoteCtrlType = RemoteControlType.LcdRemote; }
                        else if (version > 6) { RemoteCtrlType = RemoteControlType.GuiRemote; }
                        else { RemoteCtrlType = RemoteControlType.None; }
                    }
                }
            }
		}
    }
}
