using System.Windows.Forms;
using System.Xml;

using TelneTec;

namespace PlugInESeqFrm
{
    /// <summary>
    /// The E-SEQ-FRM sequential filter sampler: a 7500-family instrument whose thread unlocks it
    /// with the user's password before clearing data or alarms.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class PlugInDevice : PlugInBase0020Device
    {
        public PlugInDevice()
        {
            // Model is handed to the terminal thread in Init.
            Model = "E-SEQ-FRM";
            LegacyModel = "E-SEQ-FRM";
            Category = CategoryTag.FilterSampler;
            RemoteCtrlType = RemoteControlType.LcdRemote;
        }

        /// <summary>
        /// What the Retrieve dialog offers: settings, alarms, the diagnostic CSV, and the data
        /// records by all, new, the last count or a start time.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            XmlControl Xml = new XmlControl(XmlTag.Func);
            XmlNode Retrieve = Xml.UpdateXmlElement(null, XmlTag.Retrieve, true);
            Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveSettings, true);
            Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveAlarm, true);
            Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveDiagnostic, true);
            XmlNode Records = Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveData, true);
            Xml.UpdateXmlElement(Records, XmlTag.All, true);
            Xml.UpdateXmlElement(Records, XmlTag.New, true);
            Xml.UpdateXmlElement(Records, XmlTag.Last, XmlTag.RecordCount);
            Xml.UpdateXmlElement(Records, XmlTag.Since, true);
            return Xml.ToString();
        }

        protected override void Init()
        {
            base.Init();

            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        /// <summary>
        /// The thread unlocks the instrument with the password before clearing; cancelling the
        /// prompt sends nothing.
        /// </summary>
        protected override void ClearData(PlugInMsgCarrier Carrier)
        {
            FrmPassword frmPassword = new FrmPassword();
            if (frmPassword.ShowDialog() == DialogResult.OK)
            {
                Carrier.Password = frmPassword.Data;
                base.ClearData(Carrier);
            }
        }

        protected override void ClearAlarm(PlugInMsgCarrier Carrier)
        {
            FrmPassword frmPassword = new FrmPassword();
            if (frmPassword.ShowDialog() == DialogResult.OK)
            {
                Carrier.Password = frmPassword.Data;
                base.ClearAlarm(Carrier);
            }
        }
    }
}
