/*
 * Adapts the generic device plug-in base to one model. The constructor and Init fix the model
 * strings and the terminal thread, GlobalizeText localizes the designer labels, and
 * GetFuncXmlString describes which alarm and retrieval functions the host may offer. SetConfig
 * copies the setup controls into a DeviceParameterSet after a password prompt.
 * TerminalDeviceCtrl_OnJobStatusAvailable fills the same controls back in when a get-config job
 * finishes. The two methods use the same field-to-control mapping, so a change to one must be
 * mirrored in the other.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using ClassLibraryGenericDevice;
using TelneTec;


namespace PlugInBC1054
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PlugInDevice : PlugInBase0020Device
    {
        public PlugInDevice()
        {
            // InitializeComponent must run first, because it creates the controls on the setup tab
            // that the later methods read and write.
            InitializeComponent();
            this.Model = "BC 1054";        
            this.LegacyModel = "BC 1054";
            this.Category = CategoryTag.BlackCarbon;
        }

        protected override void GlobalizeText()
        {
            // Each label is looked up by a resource key, and its designer text is the fallback, so
            // a missing key leaves the English text in place.
            base.GlobalizeText();
            this.CheckBoxSyncClock.Text = (UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text));
            this.GroupBoxTapeAdvance.Text = (UtilityFunc.GetResourceString("TPER", GroupBoxTapeAdvance.Text));
            this.LabelTPER.Text = (UtilityFunc.GetResourceString("TPER", LabelTPER.Text));
            this.LabelTENA.Text = (UtilityFunc.GetResourceString("TENA", LabelTENA.Text));
            this.LabelTLOAD.Text = (UtilityFunc.GetResourceString("TLOAD", LabelTLOAD.Text));
            this.LabelSPOT.Text = (UtilityFunc.GetResourceString("SPOT", LabelSPOT.Text));
            this.LabelTCARBON.Text = (UtilityFunc.GetResourceString("TCARBON", LabelTCARBON.Text));
            this.LabelSS.Text= (UtilityFunc.GetResourceString("SS", LabelSS.Text));
            this.LabelID.Text= (UtilityFunc.GetResourceString("ID", LabelID.Text));
            this.GroupBoxFlow.Text = (UtilityFunc.GetResourceString("Flow", GroupBoxFlow.Text));
            this.LabelFLSP.Text = (UtilityFunc.GetResourceString("FLSP", LabelFLSP.Text));
            this.LabelFTSP.Text = (UtilityFunc.GetResourceString("FTSP", LabelFTSP.Text));
            this.GroupBoxKFactor.Text = (UtilityFunc.GetResourceString("KFCT", GroupBoxKFactor.Text));
            // Builds all ten channel labels from one trimmed resource word plus the channel
            // number, e.g. "Channel" gives "Channel 1" through "Channel 10".
            string choice = UtilityFunc.GetResourceString("CHNL", "Channel").Trim();            
            this.LabelK1.Text =  choice + " 1";
            this.LabelK2.Text = choice + " 2";
            this.LabelK3.Text = choice + " 3";
            this.LabelK4.Text = choice + " 4";
            this.LabelK5.Text = choice + " 5";
            this.LabelK6.Text = choice + " 6";
            this.LabelK7.Text = choice + " 7";
            this.LabelK8.Text = choice + " 8";
            this.LabelK9.Text = choice + " 9";
            this.LabelK10.Text = choice + " 10";
        }

        /// <summary>
        /// Every retrieval node gets the same four range children, with Last set to RecordCount.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            XmlControl xml = new XmlControl(XmlTag.Func);
            // Each alarm flag is added at the root with a true value. The settings node gets no
            // children, unlike the three record-retrieval nodes below.
            xml.UpdateXmlElement(null, XmlTag.BCAlarmOn, true);
            xml.UpdateXmlElement(null, XmlTag.FlowAlarmOn, true);
            xml.UpdateXmlElement(null, XmlTag.GasAlarmOn, true);
            xml.UpdateXmlElement(null, XmlTag.KFactorAlarmOn, true);
            xml.UpdateXmlElement(null, XmlTag.TapeAlarmOn, true);
            XmlNode param = xml.UpdateXmlElement(null, XmlTag.Retrieve, true);
            xml.UpdateXmlElement(param, XmlTag.RetrieveSettings, true);
            XmlNode spres = xml.UpdateXmlElement(param, XmlTag.RetrieveData, true);
            xml.UpdateXmlElement(spres, XmlTag.All, true);
            xml.UpdateXmlElement(spres, XmlTag.New, true);
            xml.UpdateXmlElement(spres, XmlTag.Last, XmlTag.RecordCount);
            xml.UpdateXmlElement(spres, XmlTag.Since, true);
            XmlNode temp = xml.UpdateXmlElement(param, XmlTag.RetrieveAlarm, true);
            xml.UpdateXmlElement(temp, XmlTag.All, true);
            xml.UpdateXmlElement(temp, XmlTag.New, true);
            xml.UpdateXmlElement(temp, XmlTag.Last, XmlTag.RecordCount);
            xml.UpdateXmlElement(temp, XmlTag.Since, true);
            XmlNode rh = xml.UpdateXmlElement(param, XmlTag.RetrieveDiagnostic, true);
            xml.UpdateXmlElement(rh, XmlTag.All, true);
            xml.UpdateXmlElement(rh, XmlTag.New, true);
            xml.UpdateXmlElement(rh, XmlTag.Last, XmlTag.RecordCount);
            xml.UpdateXmlElement(rh, XmlTag.Since, true);
            return xml.ToString();
        }

        protected override void Init()
        {
            base.Init();
            // The thread control is built with this.Model, which the constructor has already set.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(this.Model, TerminalDeviceCtrl));
        }
  
        protected override void ClearData(PlugInMsgCarrier Carrier)
        {
            // If the dialog is dismissed with anything other than OK, nothing is sent to the base
            // and the device is not touched.
            FrmPassword frmPass = new FrmPassword();
            if (frmPass.ShowDialog() == DialogResult.OK)
            {
                Carrier.Password = frmPass.Data;
                base.ClearData(Carrier);
            }
        }

        protected override void ClearAlarm(PlugInMsgCarrier Carrier)
        {
            FrmPassword frmPass = new FrmPassword();
            if (frmPass.ShowDialog() == DialogResult.OK)
            {
                Carrier.Password = frmPass.Data;
                base.ClearAlarm(Carrier);
            }
        }

        /// <summary>
        /// Like the two clear operations, this method only sends settings after the password dialog
        /// returns OK. The typed password travels inside the parameter set, not on the carrier.
        /// </summary>
        protected override void SetConfig(TelneTec.PlugInMsgCarrier Carrier)
        {
            FrmPassword frmPass = new FrmPassword();
            if (frmPass.ShowDialog() == DialogResult.OK)
            {
                DeviceParameterSet setting = new DeviceParameterSet();
                setting.UserPassword = frmPass.Data;
                // ID is limited by its control to 1 to 999 with no decimals, so the int cast loses
                // nothing.
                setting.ID = (int)this.ID.Value;
                // SS is read-only on the form, so this sends back whatever the last get-config put
                // there.
                setting.SS = this.SS.Text;
                // The K-factor controls only allow 0.1 to 9.999 with three decimals, so each
                // double sent lies in that range.
                setting.K[0] = (double)this.K1.Value;
                setting.K[1] = (double)this.K2.Value;
                setting.K[2] = (double)this.K3.Value;
                setting.K[3] = (double)this.K4.Value;
                setting.K[4] = (double)this.K5.Value;
                setting.K[5] = (double)this.K6.Value;
                setting.K[6] = (double)this.K7.Value;
                setting.K[7] = (double)this.K8.Value;
                setting.K[8] = (double)this.K9.Value;
                setting.K[9] = (double)this.K10.Value;
                // FLSP, TPER, TENA and TCARBON send the list index itself, e.g. TPER index 0 is
                // "Auto" and index 5 is "6 Hr". Reordering the designer item lists changes the
                // values sent.
                setting.FLSP = this.FLSP.SelectedIndex;
                setting.FTSP = (double)this.FTSP.Value;
                setting.TLOAD = (int)this.TLOAD.Value;
                setting.TPER = this.TPER.SelectedIndex;
                setting.TENA = this.TENA.SelectedIndex;
                // SPOT's list is "1","2", so index 0 or 1 becomes device value 1 or 2. The reverse
                // mapping subtracts one on read.
                setting.SPOT = this.SPOT.SelectedIndex + 1;
                setting.TCARBON = this.TCARBON.SelectedIndex;
                setting.Sync = this.CheckBoxSyncClock.Checked;
                Carrier.DataTag = setting;
                // The filled parameter set rides on Carrier.DataTag into the base call.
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
                            // Only a Done get-config whose payload is an XmlItem wrapping a
                            // DeviceParameterSet updates the form. Any other payload is ignored.
                            if (e.JobCtrl.DataTag is XmlItem xmlItem)
                            {
                                if (xmlItem.Value is DeviceParameterSet setting)
                                {
                                    // NumericUpDown.Value and ComboBox.SelectedIndex throw when
                                    // given a value outside their range. Assignments stop at the
                                    // first such value, so the later controls keep their old
                                    // contents. For example, a TLOAD of 130 (above 125) leaves
                                    // SPOT and TCARBON unchanged.
                                    try
                                    {
                                        this.ID.Value = setting.ID;
                                        this.SS.Text = setting.SS;
                                        this.K1.Value = (decimal)setting.K[0];
                                        this.K2.Value = (decimal)setting.K[1];
                                        this.K3.Value = (decimal)setting.K[2];
                                        this.K4.Value = (decimal)setting.K[3];
                                        this.K5.Value = (decimal)setting.K[4];
                                        this.K6.Value = (decimal)setting.K[5];
                                        this.K7.Value = (decimal)setting.K[6];
                                        this.K8.Value = (decimal)setting.K[7];
                                        this.K9.Value = (decimal)setting.K[8];
                                        this.K10.Value = (decimal)setting.K[9];
                                        this.FLSP.SelectedIndex = setting.FLSP;
                                        this.FTSP.Value = (decimal)setting.FTSP;
                                        this.TPER.SelectedIndex = setting.TPER;
                                        this.TENA.SelectedIndex = setting.TENA;
                                        this.TLOAD.Value = setting.TLOAD;
                                        // The device's spot value is one-based, so 1 selects index
                                        // 0, matching the +1 in SetConfig.
                                        this.SPOT.SelectedIndex = setting.SPOT - 1;
                                        this.TCARBON.SelectedIndex = setting.TCARBON;
                                    }
                                    catch
                                    {
                                        //NoAction
                                    }
                                    // Runs whether or not every field loaded, so a fresh read
                                    // never leaves a clock sync pending for the next set.
                                    this.CheckBoxSyncClock.Checked = false;
                                }
                            }
                            break;
                        default:
                            //NoAction:
                            break;
                    }
                    break;
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            // The failure text is assembled from three resource strings with
                            // English fallbacks, e.g. "Set Config Failed, Please Try Again.".
                            MessageBox.Show((UtilityFunc.GetResourceString("SCFG", "Set Config")
                                + " " + UtilityFunc.GetResourceString("FAILED", "Failed")) + ", " +
                                UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        case ThreadJobType.GetConfigJob:
                            MessageBox.Show((UtilityFunc.GetResourceString("GCFG", "Get Config")
                                + " " + UtilityFunc.GetResourceString("FAILED", "Failed")) + ", "
                                + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        default:
                            //NoAction:
                            break;
                    }
                    break;
                default:
                    //NoAction:
                    break;
            }
            // The base handler runs after this switch for every status and job type, including the
            // cases handled above.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }
    }
}
