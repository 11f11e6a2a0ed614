/*
 * Puts one AutoMet 500 series monitor behind the shared generic device plug-in, using the controls
 * laid out in the designer half of this class. The constructor fixes the model identity, and Init
 * gives the terminal controller a TerminalThread built from that model, so device jobs run on that
 * thread. The clear and set-configuration actions first ask for a password through FrmPassword and
 * forward to the base class only when the dialog returns OK. SetConfig packs the controls into a
 * DeviceParameterSet, and a finished GetConfigJob unpacks one back into the same controls, so both
 * directions must use the same index and offset mapping.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using TelneTec;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace PlugInAutoMetPlus
{
    [ToolboxItem(false)]
    public partial class PlugInDevice : PlugInBase0020Device
    {
        public PlugInDevice()
        {
            InitializeComponent();
            // Init passes Model to the TerminalThread, so the model must already be set here.
            Model = "AUTOMET 500 Series";
            LegacyModel = "AUTOMET 500 Series";
            RemoteCtrlType = RemoteControlType.LcdRemote;
            Category = CategoryTag.MET;
        }
        #region Function: Common

        /// <summary>
        /// Apply Globalization to non-memory resident items. 
        /// </summary>
        protected override void GlobalizeText()
        {
            // The base text is localised first, then each label of this page. Each lookup passes
            // the designer text as its fallback, so a missing resource key leaves the English text
            // in place.
            base.GlobalizeText();
            CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);
            LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);
            LabelID.Text = UtilityFunc.GetResourceString("ID", LabelID.Text);
            GroupBoxAnalogOutput.Text = UtilityFunc.GetResourceString("AnalogOpt", GroupBoxAnalogOutput.Text);
            LabelCR.Text = UtilityFunc.GetResourceString("CR", LabelCR.Text);
            // The group box and LabelTPER share the "TPER" key, so both show the same translated
            // text.
            GroupBoxTapeAdvance.Text = UtilityFunc.GetResourceString("TPER", GroupBoxTapeAdvance.Text);
            LabelTPER.Text = UtilityFunc.GetResourceString("TPER", LabelTPER.Text);
            LabelTENA.Text = UtilityFunc.GetResourceString("TENA", LabelTENA.Text);
            LabelTLOAD.Text = UtilityFunc.GetResourceString("TLOAD", LabelTLOAD.Text);
            LabelSPOT.Text = UtilityFunc.GetResourceString("SPOT", LabelSPOT.Text);
            GroupBoxAlarm.Text = UtilityFunc.GetResourceString("AlmCt", GroupBoxAlarm.Text);
            LabelASP.Text = UtilityFunc.GetResourceString("ASP", LabelASP.Text);
            LabelAC.Text = UtilityFunc.GetResourceString("AC", LabelAC.Text);
            GroupBoxSampling.Text = UtilityFunc.GetResourceString("SMPLING", GroupBoxSampling.Text);
            LabelCU.Text = UtilityFunc.GetResourceString("CU", LabelCU.Text);
            LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text);
        }

        /// <summary>
        /// Builds the XML that tells the host which control pages, serial options and retrievals
        /// this plug-in offers.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            //View Plugin Control
            XmlControl xmlCtrl = new XmlControl(XmlTag.Func);
            // Each call adds one element under the Func root; a null parent puts the element at
            // the top level.
            xmlCtrl.UpdateXmlElement(null, XmlTag.SetupCtrl, true);
            xmlCtrl.UpdateXmlElement(null, XmlTag.MonitorCtrl, true);
            xmlCtrl.UpdateXmlElement(null, XmlTag.AuditCtrl, true);

            XmlNode nodeJob = xmlCtrl.UpdateXmlElement(null, XmlTag.JobCtrl, true);
            xmlCtrl.UpdateXmlElement(nodeJob, XmlTag.ExternalCtrl, true);
            XmlNode nodeSerialCtrl = xmlCtrl.UpdateXmlElement(nodeJob, XmlTag.SerialCtrl, true);
            xmlCtrl.UpdateXmlElement(nodeSerialCtrl, XmlTag.SerialCtrlPort, true);
            xmlCtrl.UpdateXmlElement(nodeSerialCtrl, XmlTag.SerialCtrlBaudRate, true);
            // The advertised baud-rate list holds only the 9600 value, so the host offers no other
            // rate.
            xmlCtrl.UpdateXmlElement(nodeSerialCtrl, XmlTag.SerialCtrlBaudRateAvailable, XmlTag.Baudrate9600);

            // The retrievals of the 7500 command set the terminal thread runs, each with All, New,
            // Last and Since.
            XmlNode nodeRetrieve = xmlCtrl.UpdateXmlElement(null, XmlTag.Retrieve, true);
            xmlCtrl.UpdateXmlElement(nodeRetrieve, XmlTag.RetrieveSettings, true);
            foreach (XmlTag Retrieval in new XmlTag[] { XmlTag.RetrieveData, XmlTag.RetrieveAlarm, XmlTag.RetrieveDiagnostic })
            {
                XmlNode nodeRange = xmlCtrl.UpdateXmlElement(nodeRetrieve, Retrieval, true);
                xmlCtrl.UpdateXmlElement(nodeRange, XmlTag.All, true);
                xmlCtrl.UpdateXmlElement(nodeRange, XmlTag.New, true);
                // Last carries a record count instead of true, so the host can ask for the last N
                // records.
                xmlCtrl.UpdateXmlElement(nodeRange, XmlTag.Last, XmlTag.RecordCount);
                xmlCtrl.UpdateXmlElement(nodeRange, XmlTag.Since, true);
            }
            return xmlCtrl.ToString();
        }

        protected override void Init()
        {
            base.Init();
            // The thread is attached to TerminalDeviceCtrl after base.Init, and TerminalDeviceCtrl
            // reports back through TerminalDeviceCtrl_OnJobStatusAvailable.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        protected override void ClearData(PlugInMsgCarrier Carrier)
        {
            FrmPassword frmPassword = new FrmPassword();
            // When the dialog is cancelled, nothing is sent and the base action is not called.
            if (frmPassword.ShowDialog() == DialogResult.OK)
            {
                // The password goes into the carrier before the base call, so it travels with the
                // clear request.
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

        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            FrmPassword frmPassword = new FrmPassword();
            if (frmPassword.ShowDialog() == DialogResult.OK)
            {
                DeviceParameterSet dataSet = new DeviceParameterSet();
                dataSet.UserPassword = frmPassword.Data;
                // The decimal control values are cast to int here, so TLOAD becomes a whole number
                // and ASP keeps its one decimal place as a double.
                dataSet.ID = (int)ID.Value;
                dataSet.SS = SS.Text;
                // These are list positions, not display text, so the item order in the designer
                // must match the device's codes. An empty selection gives -1.
                dataSet.ST = ST.SelectedIndex;
                dataSet.CU = CU.SelectedIndex;
                dataSet.TPER = TPER.SelectedIndex;
                dataSet.TENA = TENA.SelectedIndex;
                dataSet.TLOAD = (int)TLOAD.Value;
                // SPOT goes out 1-based: list index 0 ("1") is sent as 1 and index 1 as 2. The
                // GetConfig path subtracts the 1 again.
                dataSet.SPOT = SPOT.SelectedIndex + 1;
                dataSet.ASP = (double)ASP.Value;
                dataSet.AC = AC.SelectedIndex;
                dataSet.CR = CR.SelectedIndex;
                dataSet.Sync = CheckBoxSyncClock.Checked;

                Carrier.DataTag = dataSet;
                base.SetConfig(Carrier);
            }
        }

        /// <summary>
        /// Both failure messages are built from three resource strings with English fallbacks, for
        /// example "Get Config Failed, Please Try Again.".
        /// </summary>
        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " " +
                                            UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
                                            UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;

                        case ThreadJobType.GetConfigJob:
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " " +
                                            UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
                                            UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;

                        default:
                            break;
                    }
                    break;

                case ThreadJobStatusType.Done:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.GetConfigJob:
                            // The controls are filled only when the job's DataTag is an XmlItem
                            // that wraps a DeviceParameterSet. Any other payload leaves the page
                            // as it was.
                            if (e.JobCtrl.DataTag is XmlItem && (e.JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet)
                            {
                                DeviceParameterSet dataSet = (e.JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;
                                //Assign received data to UI control
                                ID.Value = Math.Max(ID.Minimum, Math.Min(ID.Maximum, dataSet.ID));
                                SS.Text = dataSet.SS;
                                TLOAD.Value = Math.Max(TLOAD.Minimum, Math.Min(TLOAD.Maximum, dataSet.TLOAD));
                                // ASP is converted to decimal before clamping, so 1234.5 becomes
                                // the maximum of 1000.
                                ASP.Value = Math.Max(ASP.Minimum, Math.Min(ASP.Maximum, (decimal)dataSet.ASP));
                                // An index outside a list makes SelectedIndex throw. The empty
                                // catch then skips every assignment after it, so if CU is bad,
                                // TPER through CR keep their earlier values.
                                try
                                {
                                    ST.SelectedIndex = dataSet.ST;
                                    CU.SelectedIndex = dataSet.CU;
                                    TPER.SelectedIndex = dataSet.TPER;
                                    TENA.SelectedIndex = dataSet.TENA;
                                    // This reverses the +1 from SetConfig: a device SPOT of 2
                                    // selects list index 1.
                                    SPOT.SelectedIndex = dataSet.SPOT - 1;
                                    AC.SelectedIndex = dataSet.AC;
                                    CR.SelectedIndex = dataSet.CR;
                                }
                                catch { }
                                // The box is cleared after each load, so the clock is synchronised
                                // only when the user ticks it again before the next SetConfig.
                                CheckBoxSyncClock.Checked = false;
                            }
                            break;
                    }
                    break;
            }
            // The base handler runs for every status and job type, after the page-specific
            // handling above.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }


        #endregion
    }
}
