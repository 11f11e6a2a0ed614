/*
 * Binds this analyzer model's setup-tab controls to a terminal job channel, TerminalDeviceCtrl,
 * that comes from the base class. The constructor fixes the model identity and remote-control
 * type, and Init attaches a TerminalThread to that channel. ClearData, ClearAlarm and SetConfig
 * each ask for a password first and hand off to the base only when the dialog returns OK, so
 * cancelling sends nothing. Job results come back through TerminalDeviceCtrl_OnJobStatusAvailable,
 * which fills the controls after a finished get-config job and reports failed get- or set-config
 * jobs before passing every event to the base.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInEBAMplus
{
    [ToolboxItem(false)]
    public partial class PlugInDevice : PlugInBase0020Device
    {
        public PlugInDevice()
        {
            // InitializeComponent adds the new controls to TabPageSetUp and suspends the inherited
            // tab pages, so those inherited controls must already exist when it runs.
            InitializeComponent();

            // Model is also given to the TerminalThread created in Init.
            Model = "E-BAM Plus";
            LegacyModel = "E-BAM PLUS";
            RemoteCtrlType = RemoteControlType.LcdRemote;
            base.Category = CategoryTag.BAM;
        }

        protected override void GlobalizeText()
        {
            base.GlobalizeText();

            // Each text is looked up by resource key, with the designer text as the fallback; the
            // tape-advance group and its label share the key TPER.
            CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);
            LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);
            LabelID.Text = UtilityFunc.GetResourceString("ID", LabelID.Text);
            GroupBoxAnalogOutput.Text = UtilityFunc.GetResourceString("AnalogOpt", GroupBoxAnalogOutput.Text);
            LabelCR.Text = UtilityFunc.GetResourceString("CR", LabelCR.Text);

            GroupBoxTapeAdvance.Text = UtilityFunc.GetResourceString("TPER", GroupBoxTapeAdvance.Text);
            LabelTPER.Text = UtilityFunc.GetResourceString("TPER", LabelTPER.Text);

            GroupBoxSampling.Text = UtilityFunc.GetResourceString("SMPLING", GroupBoxSampling.Text);
            LabelCU.Text = UtilityFunc.GetResourceString("CU", LabelCU.Text);
            LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text);
        }

        /// <summary>
        /// Data, alarms and diagnostics each get All, New, Last and Since entries. Settings gets
        /// only its own node. Last entries carry RecordCount instead of true.
        /// </summary>
        protected override String GetFuncXmlString()
        {
            // Capability flags are built under a Func root: calibration, quick config, report
            // format and alarms at the top, then a Retrieve node holding the data, settings, alarm
            // and diagnostic branches.
            XmlControl config = new XmlControl(XmlTag.Func);
            config.UpdateXmlElement(null, XmlTag.DeviceCalibration, true);
            config.UpdateXmlElement(null, XmlTag.QuickConfig, true);
            config.UpdateXmlElement(null, XmlTag.ReportFormat, true);

            config.UpdateXmlElement(null, XmlTag.Alarms, true);
            XmlNode nodeAlam = config.UpdateXmlElement(null, XmlTag.Retrieve, true);
            XmlNode nodeAlamItem = config.UpdateXmlElement(nodeAlam, XmlTag.RetrieveData, true);
            config.UpdateXmlElement(nodeAlamItem, XmlTag.All, true);
            config.UpdateXmlElement(nodeAlamItem, XmlTag.New, true);
            config.UpdateXmlElement(nodeAlamItem, XmlTag.Last, XmlTag.RecordCount);
            config.UpdateXmlElement(nodeAlamItem, XmlTag.Since, true);
            config.UpdateXmlElement(nodeAlam, XmlTag.RetrieveSettings, true);
            XmlNode nodeAlamItem1 = config.UpdateXmlElement(nodeAlam, XmlTag.RetrieveAlarm, true);
            config.UpdateXmlElement(nodeAlamItem1, XmlTag.All, true);
            config.UpdateXmlElement(nodeAlamItem1, XmlTag.New, true);
            config.UpdateXmlElement(nodeAlamItem1, XmlTag.Last, XmlTag.RecordCount);
            config.UpdateXmlElement(nodeAlamItem1, XmlTag.Since, true);
            XmlNode nodeAlamItem2 = config.UpdateXmlElement(nodeAlam, XmlTag.RetrieveDiagnostic, true);
            config.UpdateXmlElement(nodeAlamItem2, XmlTag.All, true);
            config.UpdateXmlElement(nodeAlamItem2, XmlTag.New, true);
            config.UpdateXmlElement(nodeAlamItem2, XmlTag.Last, XmlTag.RecordCount);
            config.UpdateXmlElement(nodeAlamItem2, XmlTag.Since, true);
            return config.ToString();
        }

        protected override void Init()
        {
            base.Init();
            // This runs after base.Init; the thread receives the model name and the same control
            // it is attached to.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        protected override void ClearData(PlugInMsgCarrier Carrier)
        {
            // The entered password travels on the carrier; any result other than OK drops the
            // request.
            TelneTec.FrmPassword frmPass = new TelneTec.FrmPassword();
            if (frmPass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Carrier.Password = frmPass.Data;
                base.ClearData(Carrier);
            }
        }

        protected override void ClearAlarm(PlugInMsgCarrier Carrier)
        {
            TelneTec.FrmPassword frmPass = new TelneTec.FrmPassword();
            if (frmPass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Carrier.Password = frmPass.Data;
                base.ClearAlarm(Carrier);
            }
        }

        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            TelneTec.FrmPassword frmPass = new TelneTec.FrmPassword();
            if (frmPass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Combo boxes send SelectedIndex, so positions in the designer item lists are the
                // encoding, and -1 goes out when nothing is selected; for example, choosing "15
                // Min" sends ST = 3, and ID ranges from 1 to 999.
                DeviceParameterSet data = new DeviceParameterSet();
                data.UserPassword = frmPass.Data;
                data.ID = (int)ID.Value;
                data.SS = SS.Text;
                data.ST = ST.SelectedIndex;
                data.CU = CU.SelectedIndex;
                data.TPER = TPER.SelectedIndex;
                data.CR = CR.SelectedIndex;
                data.Sync = CheckBoxSyncClock.Checked;
                Carrier.DataTag = data;

                base.SetConfig(Carrier);
            }
        }

        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Done:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.GetConfigJob:
                            // Only a DeviceParameterSet payload updates the form; any other value
                            // leaves the controls as they were.
                            XmlItem itemSel = e.JobCtrl.DataTag as XmlItem;
                            if (itemSel.Value is DeviceParameterSet)
                            {
                                DeviceParameterSet devparam = itemSel.Value as DeviceParameterSet;

                                // The value is clamped to the spin box range so that assigning it
                                // cannot throw; for example, 0 becomes 1 and 1200 becomes 999.
                                ID.Value = Math.Max(ID.Minimum, Math.Min(ID.Maximum, devparam.ID));
                                SS.Text = devparam.SS;
                                // An out-of-range index throws, and the empty catch swallows the
                                // exception, so that control and every one after it stay
                                // unchanged; for example, a TPER value of 9 is past the nine-item
                                // list, so CR is never set.
                                try
                                {
                                    ST.SelectedIndex = (int)devparam.ST;
                                    CU.SelectedIndex = (int)devparam.CU;
                                    TPER.SelectedIndex = (int)devparam.TPER;
                                    CR.SelectedIndex = (int)devparam.CR;
                                }
                                catch { }
                                // Clock sync is never read from the device, so the user must tick
                                // the box again before each set.
                                CheckBoxSyncClock.Checked = false;
                            }
                            break;
                    }
                    break;
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            // The message is built from localized pieces with English fallbacks,
                            // for example "Set Config Failed, Please Try Again."
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " " +
                                            UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
                                            UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        case ThreadJobType.GetConfigJob:
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " " +
                                            UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
                                            UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                    }
                    break;
            }
            // The base handler runs for every status after this form has been updated.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }
    }
}
