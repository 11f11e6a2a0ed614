/*
 * Provides the settings form for a BT-610 particle counter, built on the shared device plug-in
 * base. The constructor fixes the model identity, and Init later hands that model to a new
 * terminal thread. GlobalizeText replaces the captions with resource strings, and GetFuncXmlString
 * describes the functions the device offers as an XML tree. SetConfig copies every control into a
 * DeviceParameterSet for the base class. The job-status handler copies a fetched
 * DeviceParameterSet back into the controls, or shows a message when getting or setting the
 * configuration fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ClassLibraryGenericDevice;
using TelneTec;

namespace PlugInBT610
{
    [ToolboxItem(false)]
    public partial class PlugInDevice : PlugInBase0020Device
    {
        #region Constructor

        /// <summary>
        /// Model, LegacyModel and Category are set after InitializeComponent, and Init reads Model
        /// later, so these values must be in place before Init runs.
        /// </summary>
        public PlugInDevice()
        {
            // Creates the controls that GlobalizeText, SetConfig and the job-status handler read
            // and write.
            InitializeComponent();

            Model = "BT-610";
            LegacyModel = "BT-610";
            Category = CategoryTag.ParticleCounter;
        }

        #endregion

        #region Custom Methods

        /// <summary>
        /// The base captions are translated first. Each control's current text is passed as the
        /// second argument to GetResourceString under a short key.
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
            LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text);
            LabelSH.Text = UtilityFunc.GetResourceString("SH", LabelSH.Text);
            LabelSN.Text = UtilityFunc.GetResourceString("SN", LabelSN.Text);

            GroupBoxReport.Text = UtilityFunc.GetResourceString("Report", GroupBoxReport.Text);
            LabelSR.Text = UtilityFunc.GetResourceString("SR", LabelSR.Text);
            LabelPRT.Text = UtilityFunc.GetResourceString("PRT", LabelPRT.Text);

            GroupBoxFavorites.Text = UtilityFunc.GetResourceString("FAGrp", GroupBoxFavorites.Text);
            SF.Text = UtilityFunc.GetResourceString("SF", SF.Text);
            // One resource string serves both numbered labels. It is trimmed so exactly one space
            // comes before the number, so "Favorites Alarm Limit" gives "Favorites Alarm Limit 1"
            // and "Favorites Alarm Limit 2".
            string Str = UtilityFunc.GetResourceString("FA", "Favorites Alarm Limit").Trim();
            LabelFA1.Text = Str + " 1";
            LabelFA2.Text = Str + " 2";
            string Str1 = UtilityFunc.GetResourceString("FS", "Favorites Size").Trim();
            LabelFS1.Text = Str1 + " 1";
            LabelFS2.Text = Str1 + " 2";
            string Str2 = UtilityFunc.GetResourceString("FD", "Favorites DAC Range").Trim();
            LabelFD1.Text = Str2 + " 1";
            LabelFD2.Text = Str2 + " 2";
        }

        /// <summary>
        /// Builds the function tree: four top-level tags, then Retrieve with the settings, data and
        /// alarm downloads of TerminalThread7500Basic beneath it.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            // A null parent adds the element at the top level. The node returned for Retrieve and
            // RetrieveData is then used as the parent of the elements nested under it.
            XmlControl Ctrl = new XmlControl(XmlTag.Func);
            Ctrl.UpdateXmlElement(null, XmlTag.Location, true);

            Ctrl.UpdateXmlElement(null, XmlTag.Temperature, true);

            Ctrl.UpdateXmlElement(null, XmlTag.COUNT, true);
            Ctrl.UpdateXmlElement(null, XmlTag.CONCENTRATION, true);

            XmlNode GeneralNode = Ctrl.UpdateXmlElement(null, XmlTag.Retrieve,
                true);
            Ctrl.UpdateXmlElement(GeneralNode, XmlTag.RetrieveSettings, true);
            XmlNode ChildNode = Ctrl.UpdateXmlElement(GeneralNode, XmlTag.RetrieveData, true);
            Ctrl.UpdateXmlElement(ChildNode, XmlTag.All, true);
            Ctrl.UpdateXmlElement(ChildNode, XmlTag.New, true);
            // Unlike its siblings, Last is given XmlTag.RecordCount rather than true.
            Ctrl.UpdateXmlElement(ChildNode, XmlTag.Last, XmlTag.RecordCount);
            Ctrl.UpdateXmlElement(GeneralNode, XmlTag.RetrieveAlarm, true);

            // The form's function tree is returned as the serialized XML text.
            return Ctrl.ToString();
        }

        protected override void Init()
        {
            base.Init();

            // Model is set in the constructor, so the thread gets "BT-610". This runs after
            // base.Init.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        /// <summary>
        /// Reads every control into a new DeviceParameterSet and attaches it to Carrier.DataTag
        /// before base.SetConfig runs.
        /// </summary>
        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            DeviceParameterSet Param = new DeviceParameterSet();

            // Casting the decimal Value to int drops any fraction, so 12.7 becomes 12.
            Param.ID = (int)ID.Value;
            Param.SS = SS.Text;

            Param.SF = SF.Checked;
            Param.FA1 = (int)FA1.Value;
            Param.FD1 = (int)FD1.Value;
            // SelectedIndex is an index into the size list rebuilt from RZ on the last GetConfig,
            // or -1 if nothing is selected.
            Param.FS1 = FS1.SelectedIndex;
            Param.FA2 = (int)FA2.Value;
            Param.FD2 = (int)FD2.Value;
            Param.FS2 = FS2.SelectedIndex;

            Param.SR = SR.SelectedIndex;
            Param.PRT = PRT.SelectedIndex;
            Param.ST = (int)ST.Value;
            Param.SH = (int)SH.Value;
            Param.SN = (int)SN.Value;

            Param.CU = CU.SelectedIndex;
            Param.TU = TU.SelectedIndex;
            // The handler clears this checkbox after each GetConfig, so the user must tick it
            // again before every send.
            Param.Sync = CheckBoxSyncClock.Checked;

            Carrier.DataTag = Param;

            base.SetConfig(Carrier);
        }

        /// <summary>
        /// When a GetConfigJob finishes, this loads the result into the form. When a SetConfigJob
        /// or GetConfigJob fails, it shows a localized message. Every status then reaches the base
        /// handler.
        /// </summary>
        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Done:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.GetConfigJob:
                            // Only a GetConfigJob result whose DataTag is an XmlItem holding a
                            // DeviceParameterSet updates the form. Anything else is ignored.
                            if ((e.JobCtrl.DataTag is XmlItem) == true)
                            {
                                XmlItem XmlItem = e.JobCtrl.DataTag as XmlItem;
                                if ((XmlItem.Value is DeviceParameterSet) == true)
                                {
                                    DeviceParameterSet Param = XmlItem.Value as DeviceParameterSet;

                                    // The size lists are rebuilt from the six channel sizes of
                                    // the RZ reply before FS1 and FS2 are selected below, so the
                                    // device's indexes refer to its own sizes.
                                    FS1.Items.Clear();
                                    FS2.Items.Clear();
                                    // Each size is formatted with "#0.0u", where u is copied
                                    // literally, so 0.5 becomes "0.5u" and 10 becomes "10.0u". An
                                    // empty RZ leaves both lists empty.
                                    foreach (double d in Param.RZ)
                                    {
                                        FS1.Items.Add(d.ToString("#0.0u"));
                                        FS2.Items.Add(d.ToString("#0.0u"));
                                    }

                                    // Setting Value outside Minimum..Maximum throws, so each value
                                    // is held within its range. ID and ST allow 1..999, SH and SN
                                    // allow 0..999, and FA1, FA2, FD1 and FD2 allow 0..9999999.
                                    ID.Value = Math.Max(ID.Minimum, Math.Min(ID.Maximum, Param.ID));
                                    // SS is copied as is, with no range check.
                                    SS.Text = Param.SS;

                                    SF.Checked = Param.SF;
                                    FA1.Value = Math.Max(FA1.Minimum, Math.Min(FA1.Maximum, Param.FA1));
                                    FA2.Value = Math.Max(FA2.Minimum, Math.Min(FA2.Maximum, Param.FA2));
                                    FD1.Value = Math.Max(FD1.Minimum, Math.Min(FD1.Maximum, Param.FD1));
                                    FD2.Value = Math.Max(FD2.Minimum, Math.Min(FD2.Maximum, Param.FD2));

                                    ST.Value = Math.Max(ST.Minimum, Math.Min(ST.Maximum, Param.ST));
                                    SH.Value = Math.Max(SH.Minimum, Math.Min(SH.Maximum, Param.SH));
                                    SN.Value = Math.Max(SN.Minimum, Math.Min(SN.Maximum, Param.SN));
                                    // An index outside -1 to Count-1 throws, and the empty catch
                                    // then skips every later assignment in this block.
                                    try
                                    {
                                        FS1.SelectedIndex = Param.FS1;
                                        FS2.SelectedIndex = Param.FS2;
                                        SR.SelectedIndex = Param.SR;
                                        PRT.SelectedIndex = Param.PRT;
                                        CU.SelectedIndex = Param.CU;
                                        TU.SelectedIndex = Param.TU;
                                    }
                                    catch { }
                                    // This runs even when the catch above was taken, so Sync
                                    // always starts unticked after a load.
                                    CheckBoxSyncClock.Checked = false;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            // Built with the default strings, this reads "Set Config Failed,
                            // Please Try Again."
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config")
                                + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", "
                                + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") +
                                ".");
                            break;
                        case ThreadJobType.GetConfigJob:
                            // This is the same message as above, but with the "GCFG" key and "Get
                            // Config" as its default text.
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config")
                                + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", "
                                + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") +
                                ".");
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // The base handler runs last, for every status and job type, after this form has
            // reacted.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }

        #endregion
    }
}
