/*
 * Windows Forms set-up panel for the BC 1060, built on PlugInBase0020Device. The constructor
 * creates the controls and sets Model, which Init then passes to the TerminalThread it registers.
 * When the user sends settings, SetConfig asks for a password, copies every control into a new
 * DeviceParameterSet and passes it to base.SetConfig inside the carrier. When a GetConfigJob
 * completes, the job-status handler copies that set back into the controls; failed get or set jobs
 * show a message box instead. ClearData and ClearAlarm also go through the password dialog, and
 * GlobalizeText swaps the designer texts for resource strings.
 */
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PlugInBC1060
{
    /// <summary>
    /// Set-up panel for the BC 1060. It fills its controls from GetConfig results and sends them
    /// back with SetConfig.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugInDevice : PlugInBase0020Device
    {
        // ** MethodTable
        #region MethodTable
        #endregion


        //** FieldTable
        #region FieldTable

        private IContainer components = null;

        #region Form

        /// <summary>
        /// Copied into DeviceParameterSet.Sync by SetConfig and unticked after every completed
        /// read.
        /// </summary>
        private CheckBox CheckBoxSyncClock;
        private GroupBox GroupBoxTapeAdvance;
        private Label LabelTENA;
        /// <summary>
        /// The SelectedIndex, not the item text, is what is sent and read back.
        /// </summary>
        private ComboBox TENA;
        /// <summary>
        /// Items "1" and "2" sit at indices 0 and 1, one below the device's spot number.
        /// </summary>
        private ComboBox SPOT;
        /// <summary>
        /// Limited to 75 to 125; a device value outside that range throws during read-back.
        /// </summary>
        private NumericUpDown TLOAD;
        private ComboBox TPER;
        private Label LabelTPER;
        private Label LabelTLOAD;
        private Label LabelSPOT;
        private GroupBox GroupBoxFlow;
        /// <summary>
        /// Limited to 25.0 to 40.0 with one decimal place.
        /// </summary>
        private NumericUpDown FTSP;
        /// <summary>
        /// Disabled in the designer, so the user cannot change it; only read-back sets it.
        /// </summary>
        private ComboBox FLSP;
        private Label LabelFLSP;
        private Label LabelFTSP;
        private Panel PanelDeviceID;
        /// <summary>
        /// Read-only, so only a device read fills it.
        /// </summary>
        private MaskedTextBox SS;
        private Label LabelSS;
        /// <summary>
        /// Minimum 1 and maximum 999; a device ID of 0 would throw during read-back.
        /// </summary>
        private NumericUpDown ID;
        private Label LabelID;
        private ComboBox TCARBON;
        private Label LabelTCARBON;
        private GroupBox GroupBoxKFactor;
        /// <summary>
        /// K1 and K2 map to DeviceParameterSet.K[0] and K[1] in both directions.
        /// </summary>
        private NumericUpDown K2;
        private Label LabelK2;
        private NumericUpDown K1;
        private Label LabelK1;

        #endregion

        #endregion


        //** ConstructorTable
        #region ConstructorTable

        public PlugInDevice()
            : base()
        {
            // Creates every control field used below; until it runs they are null.
            InitializeComponent();
            // Init passes Model to the TerminalThread, so it has to be set here first.
            Model = "BC 1060";
            // Same value as Model.
            LegacyModel = "BC 1060";
            RemoteCtrlType = RemoteControlType.BC1060Remote;
            // Category groups this plug-in with the other black carbon devices.
            Category = CategoryTag.BlackCarbon;
        }

        #endregion


        //** PropertyTable
        #region PropertyTable
        #endregion


        //** WndMethodTable
        #region WndMethodTable

        protected override void GlobalizeText()
        {
            // The base runs first, then each call below passes the control's current text as the
            // fallback, so a missing resource key keeps the designer text.
            base.GlobalizeText();
            CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);
            // The group box and LabelTPER share the "TPER" key, so both show the same string.
            GroupBoxTapeAdvance.Text = UtilityFunc.GetResourceString("TPER", GroupBoxTapeAdvance.Text);
            LabelTPER.Text = UtilityFunc.GetResourceString("TPER", LabelTPER.Text);
            LabelTENA.Text = UtilityFunc.GetResourceString("TENA", LabelTENA.Text);
            LabelTLOAD.Text = UtilityFunc.GetResourceString("TLOAD", LabelTLOAD.Text);
            LabelSPOT.Text = UtilityFunc.GetResourceString("SPOT", LabelSPOT.Text);
            LabelTCARBON.Text = UtilityFunc.GetResourceString("TCARBON", LabelTCARBON.Text);
            LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);
            LabelID.Text = UtilityFunc.GetResourceString("ID", LabelID.Text);
            GroupBoxFlow.Text = UtilityFunc.GetResourceString("Flow", GroupBoxFlow.Text);
            LabelFLSP.Text = UtilityFunc.GetResourceString("FLSP", LabelFLSP.Text);
            LabelFTSP.Text = UtilityFunc.GetResourceString("FTSP", LabelFTSP.Text);
            GroupBoxKFactor.Text = UtilityFunc.GetResourceString("KFCT", GroupBoxKFactor.Text);
            // One resource string is shared by both channel labels and is trimmed so that exactly
            // one space comes before the number.
            string sChannel = UtilityFunc.GetResourceString("CHNL", "Channel").Trim();
            // With the fallback this gives "Channel 1".
            LabelK1.Text = sChannel + " 1";
            LabelK2.Text = sChannel + " 2";
        }

        /// <summary>
        /// Under Retrieve, the RetrieveData, RetrieveAlarm, RetrieveDiagnostic and SP nodes each
        /// get the same children: All, New, Last and Since.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            // Builds the Func XML that lists what this device supports and returns it as a string.
            XmlControl RootControl = new XmlControl(XmlTag.Func);

            // These top-level flags are set directly under the root, with no parent node.
            RootControl.UpdateXmlElement(null, XmlTag.Password, true);
            RootControl.UpdateXmlElement(null, XmlTag.FLSP, true);
            RootControl.UpdateXmlElement(null, XmlTag.FTSP, true);
            RootControl.UpdateXmlElement(null, XmlTag.ID, true);
            RootControl.UpdateXmlElement(null, XmlTag.SS, true);
            RootControl.UpdateXmlElement(null, XmlTag.TCARBON, true);
            // Retrieve is kept so the retrieval nodes below can be added as its children.
            XmlNode NodeConfig = RootControl.UpdateXmlElement(null, XmlTag.Retrieve, true);
            RootControl.UpdateXmlElement(NodeConfig, XmlTag.RetrieveSettings, true);
            XmlNode NodeTA = RootControl.UpdateXmlElement(NodeConfig, XmlTag.RetrieveData, true);
            RootControl.UpdateXmlElement(NodeTA, XmlTag.All, true);
            RootControl.UpdateXmlElement(NodeTA, XmlTag.New, true);
            // Last takes RecordCount as its value where the sibling nodes take true.
            RootControl.UpdateXmlElement(NodeTA, XmlTag.Last, XmlTag.RecordCount);
            RootControl.UpdateXmlElement(NodeTA, XmlTag.Since, true);
            XmlNode NodeK1 = RootControl.UpdateXmlElement(NodeConfig, XmlTag.RetrieveAlarm, true);
            RootControl.UpdateXmlElement(NodeK1, XmlTag.All, true);
            RootControl.UpdateXmlElement(NodeK1, XmlTag.New, true);
            RootControl.UpdateXmlElement(NodeK1, XmlTag.Last, XmlTag.RecordCount);
            RootControl.UpdateXmlElement(NodeK1, XmlTag.Since, true);
            XmlNode NodeK2 = RootControl.UpdateXmlElement(NodeConfig, XmlTag.RetrieveDiagnostic, true);
            RootControl.UpdateXmlElement(NodeK2, XmlTag.All, true);
            RootControl.UpdateXmlElement(NodeK2, XmlTag.New, true);
            RootControl.UpdateXmlElement(NodeK2, XmlTag.Last, XmlTag.RecordCount);
            RootControl.UpdateXmlElement(NodeK2, XmlTag.Since, true);
            // SP is the fourth retrieval node and follows the same pattern.
            XmlNode NodeSP = RootControl.UpdateXmlElement(NodeConfig, XmlTag.SP, true);
            RootControl.UpdateXmlElement(NodeSP, XmlTag.All, true);
            RootControl.UpdateXmlElement(NodeSP, XmlTag.New, true);
            RootControl.UpdateXmlElement(NodeSP, XmlTag.Last, XmlTag.RecordCount);
            RootControl.UpdateXmlElement(NodeSP, XmlTag.Since, true);
            return RootControl.ToString();
        }

        #endregion


        #region DevPlugIn Control Event-handling

        protected override void Init()
        {
            // base.Init runs before the thread is attached to TerminalDeviceCtrl.
            base.Init();
            // The thread receives Model, which the constructor has already set, and the control it
            // reports to.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        protected override void ClearData(PlugInMsgCarrier Carrier)
        {
            // Data is cleared only after a password is entered; cancelling sends nothing.
            FrmPassword FormPW = new FrmPassword();
            if (FormPW.ShowDialog() == DialogResult.OK)
            {
                // The typed password travels to the base handler in Carrier.Password.
                Carrier.Password = FormPW.Data;
                base.ClearData(Carrier);
            }
        }

        protected override void ClearAlarm(PlugInMsgCarrier Carrier)
        {
            // Same rule as ClearData: cancelling the dialog leaves the alarms untouched.
            FrmPassword FormPW = new FrmPassword();
            if (FormPW.ShowDialog() == DialogResult.OK)
            {
                // As in ClearData, the password goes in Carrier.Password before the base call.
                Carrier.Password = FormPW.Data;
                base.ClearAlarm(Carrier);
            }
        }

        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            // Cancelling the password dialog skips base.SetConfig, so nothing is sent to the
            // device.
            FrmPassword FormPW = new FrmPassword();
            if (FormPW.ShowDialog() == DialogResult.OK)
            {
                // A new set is built on each send, so every field comes from what the controls
                // show now.
                DeviceParameterSet DeviceParameter = new DeviceParameterSet();
                // Here the password rides inside the parameter set rather than in
                // Carrier.Password.
                DeviceParameter.UserPassword = FormPW.Data;
                // Location is limited to 1 to 999.
                DeviceParameter.ID = (int)ID.Value;
                // SS is read-only, so this echoes the serial number last read from the device.
                DeviceParameter.SS = SS.Text;
                // K1 and K2 accept 0.100 to 9.999 in steps of 0.001, so any value written here
                // stays within that range.
                DeviceParameter.K[0] = (double)K1.Value;
                DeviceParameter.K[1] = (double)K2.Value;
                // FLSP is disabled in the designer, so the index read from the device is sent back
                // unchanged (0 = 2 LPM, 1 = 5 LPM).
                DeviceParameter.FLSP = FLSP.SelectedIndex;
                // The temperature set point ranges from 25.0 to 40.0 °C with one decimal place.
                DeviceParameter.FTSP = (double)FTSP.Value;
                // Loading level is an integer from 75 to 125.
                DeviceParameter.TLOAD = (int)TLOAD.Value;
                // The list index is sent, not hours: 0 is Auto, and 1 to 8 stand for 1, 2, 3, 4,
                // 6, 8, 12 and 24 Hr, so index 5 means 6 Hr. Reordering the list items changes
                // what the device receives.
                DeviceParameter.TPER = TPER.SelectedIndex;
                // 0 = Off, 1 = On, following the item order.
                DeviceParameter.TENA = TENA.SelectedIndex;
                // The device counts spots from 1 while the combo box is 0-based, so item "2" at
                // index 1 is sent as 2.
                DeviceParameter.SPOT = SPOT.SelectedIndex + 1;
                // 0 = UVPM, 1 = BC, following the item order.
                DeviceParameter.TCARBON = TCARBON.SelectedIndex;
                DeviceParameter.Sync = CheckBoxSyncClock.Checked;
                // The set is handed on as the carrier's DataTag for the base to send.
                Carrier.DataTag = DeviceParameter;
                base.SetConfig(Carrier);
            }
        }

        /// <summary>
        /// Runs for each job status report; only GetConfigJob and SetConfigJob get panel-specific
        /// handling.
        /// </summary>
        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            // Statuses other than Done and Failed skip straight to the base handler.
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Done:
                    // Completed jobs other than GetConfigJob change nothing on the panel.
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.GetConfigJob:
                            // Only an XmlItem wrapping a DeviceParameterSet fills the controls;
                            // any other payload is ignored.
                            if (e.JobCtrl.DataTag is XmlItem)
                            {
                                XmlItem item = e.JobCtrl.DataTag as XmlItem;
                                if (item.Value is DeviceParameterSet)
                                {
                                    try
                                    {
                                        // The 'is' check above guarantees this cast yields a
                                        // non-null set.
                                        DeviceParameterSet DeviceParameter = item.Value as DeviceParameterSet;
                                        // Assignments run in the order listed and stop at the
                                        // first exception; a device ID of 0 stops here and leaves
                                        // every control below unchanged.
                                        ID.Value = DeviceParameter.ID;
                                        SS.Text = DeviceParameter.SS;
                                        // The double is converted to decimal; a K of 0.05 is below
                                        // the 0.100 minimum and throws here, so K2 onward keep
                                        // their old values.
                                        K1.Value = (decimal)DeviceParameter.K[0];
                                        K2.Value = (decimal)DeviceParameter.K[1];
                                        // FLSP has two items, so an index of 2 throws, while -1
                                        // clears the selection.
                                        FLSP.SelectedIndex = DeviceParameter.FLSP;
                                        FTSP.Value = (decimal)DeviceParameter.FTSP;
                                        // TPER has nine items, so indices 0 to 8 are accepted.
                                        TPER.SelectedIndex = DeviceParameter.TPER;
                                        TENA.SelectedIndex = DeviceParameter.TENA;
                                        // TLOAD of 150 exceeds the 125 maximum and throws, leaving
                                        // SPOT and TCARBON unchanged.
                                        TLOAD.Value = DeviceParameter.TLOAD;
                                        // This reverses the +1 applied in SetConfig, so spot 2
                                        // selects index 1. If any assignment in this block throws,
                                        // for example a value outside a NumericUpDown's Minimum
                                        // and Maximum or a list index out of range, the controls
                                        // after it keep their old values.
                                        SPOT.SelectedIndex = DeviceParameter.SPOT - 1;
                                        // Two items, so only 0, 1 or -1 are accepted.
                                        TCARBON.SelectedIndex = DeviceParameter.TCARBON;
                                    }
                                    catch
                                    { }
                                    // This is cleared after every read, so the clock is
                                    // synchronized only when the user ticks the box again before
                                    // the next SetConfig.
                                    CheckBoxSyncClock.Checked = false;
                                }
                            }
                            break;
                    }
                    break;

                // A failed job leaves the controls as they were and only reports the failure.
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            // With the fallback strings this reads "Set Config Failed, Please Try
                            // Again.".
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " "
                                + UtilityFunc.GetResourceString("FAILED", "Failed") + ", "
                                + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;

                        case ThreadJobType.GetConfigJob:
                            // With the fallback strings this reads "Get Config Failed, Please Try
                            // Again.".
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " "
                                + UtilityFunc.GetResourceString("FAILED", "Failed") + ", "
                                + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            // Failures of other jobs, such as ClearData or ClearAlarm, show no
                            // message here.
                            break;
                    }
                    break;
            }
            // The base handler runs for every status after the device-specific handling above.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }

        #endregion


        //** Operater Event Handling
        #region Operater Event Handling

        #endregion


        #region DevPlugIn Operation Commands

        #endregion


        // ** InterfaceTable
        #region InterfaceTable
        #endregion


        // ** EventTable
        #region EventTable
        #endregion


        #region INIT

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, suspends layout on the inherited tab pages and the new containers,
        /// places the four containers and the sync check box on TabPageSetUp, then resumes layout
        /// in matching order. Each decimal(new int[]{lo, mid, hi, flags}) keeps its scale in bits
        /// 16 to 23 of flags, so {9999,0,0,196608} is 9999 with scale 3, or 9.999, and
        /// {1,0,0,65536} is 1 with scale 1, or 0.1. Each NumericUpDown gets its Maximum and Minimum
        /// before its Value, so the default starts inside the range.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.GroupBoxTapeAdvance = new System.Windows.Forms.GroupBox();
            this.TCARBON = new System.Windows.Forms.ComboBox();
            this.LabelTCARBON = new System.Windows.Forms.Label();
            this.LabelTENA = new System.Windows.Forms.Label();
            this.TENA = new System.Windows.Forms.ComboBox();
            this.SPOT = new System.Windows.Forms.ComboBox();
            this.TLOAD = new System.Windows.Forms.NumericUpDown();
            this.TPER = new System.Windows.Forms.ComboBox();
            this.LabelTPER = new System.Windows.Forms.Label();
            this.LabelTLOAD = new System.Windows.Forms.Label();
            this.LabelSPOT = new System.Windows.Forms.Label();
            this.GroupBoxFlow = new System.Windows.Forms.GroupBox();
            this.FTSP = new System.Windows.Forms.NumericUpDown();
            this.FLSP = new System.Windows.Forms.ComboBox();
            this.LabelFLSP = new System.Windows.Forms.Label();
            this.LabelFTSP = new System.Windows.Forms.Label();
            this.LabelK1 = new System.Windows.Forms.Label();
            this.GroupBoxKFactor = new System.Windows.Forms.GroupBox();
            this.K2 = new System.Windows.Forms.NumericUpDown();
            this.LabelK2 = new System.Windows.Forms.Label();
            this.K1 = new System.Windows.Forms.NumericUpDown();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.GroupBoxTapeAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLOAD)).BeginInit();
            this.GroupBoxFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FTSP)).BeginInit();
            this.GroupBoxKFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.K2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxTapeAdvance);
            this.TabPageSetUp.Controls.Add(this.GroupBoxFlow);
            this.TabPageSetUp.Controls.Add(this.GroupBoxKFactor);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 338);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 49;
            this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // PanelDeviceID
            // 
            this.PanelDeviceID.Controls.Add(this.SS);
            this.PanelDeviceID.Controls.Add(this.LabelSS);
            this.PanelDeviceID.Controls.Add(this.ID);
            this.PanelDeviceID.Controls.Add(this.LabelID);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            this.PanelDeviceID.TabIndex = 50;
            // 
            // SS
            // 
            this.SS.Location = new System.Drawing.Point(245, 9);
            this.SS.Name = "SS";
            this.SS.ReadOnly = true;
            this.SS.Size = new System.Drawing.Size(107, 20);
            this.SS.TabIndex = 30;
            this.SS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSS
            // 
            this.LabelSS.AutoSize = true;
            this.LabelSS.Location = new System.Drawing.Point(166, 12);
            this.LabelSS.Name = "LabelSS";
            this.LabelSS.Size = new System.Drawing.Size(73, 13);
            this.LabelSS.TabIndex = 29;
            this.LabelSS.Text = "Serial Number";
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
            // GroupBoxTapeAdvance
            // 
            this.GroupBoxTapeAdvance.Controls.Add(this.TCARBON);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTCARBON);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTENA);
            this.GroupBoxTapeAdvance.Controls.Add(this.TENA);
            this.GroupBoxTapeAdvance.Controls.Add(this.SPOT);
            this.GroupBoxTapeAdvance.Controls.Add(this.TLOAD);
            this.GroupBoxTapeAdvance.Controls.Add(this.TPER);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTPER);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelTLOAD);
            this.GroupBoxTapeAdvance.Controls.Add(this.LabelSPOT);
            this.GroupBoxTapeAdvance.Location = new System.Drawing.Point(212, 132);
            this.GroupBoxTapeAdvance.Name = "GroupBoxTapeAdvance";
            this.GroupBoxTapeAdvance.Size = new System.Drawing.Size(251, 200);
            this.GroupBoxTapeAdvance.TabIndex = 53;
            this.GroupBoxTapeAdvance.TabStop = false;
            this.GroupBoxTapeAdvance.Text = "Tape Advance";
            // 
            // TCARBON
            // 
            this.TCARBON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCARBON.FormattingEnabled = true;
            this.TCARBON.Items.AddRange(new object[] {
            "UVPM",
            "BC"});
            this.TCARBON.Location = new System.Drawing.Point(141, 126);
            this.TCARBON.Name = "TCARBON";
            this.TCARBON.Size = new System.Drawing.Size(100, 21);
            this.TCARBON.TabIndex = 34;
            // 
            // LabelTCARBON
            // 
            this.LabelTCARBON.AutoSize = true;
            this.LabelTCARBON.Location = new System.Drawing.Point(3, 129);
            this.LabelTCARBON.Name = "LabelTCARBON";
            this.LabelTCARBON.Size = new System.Drawing.Size(68, 13);
            this.LabelTCARBON.TabIndex = 33;
            this.LabelTCARBON.Text = "Carbon Type";
            // 
            // LabelTENA
            // 
            this.LabelTENA.AutoSize = true;
            this.LabelTENA.Location = new System.Drawing.Point(3, 49);
            this.LabelTENA.Name = "LabelTENA";
            this.LabelTENA.Size = new System.Drawing.Size(81, 13);
            this.LabelTENA.TabIndex = 32;
            this.LabelTENA.Text = "Loading Enable";
            // 
            // TENA
            // 
            this.TENA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TENA.FormattingEnabled = true;
            this.TENA.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.TENA.Location = new System.Drawing.Point(141, 46);
            this.TENA.Name = "TENA";
            this.TENA.Size = new System.Drawing.Size(100, 21);
            this.TENA.TabIndex = 31;
            // 
            // SPOT
            // 
            this.SPOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SPOT.FormattingEnabled = true;
            this.SPOT.Items.AddRange(new object[] {
            "1",
            "2"});
            this.SPOT.Location = new System.Drawing.Point(141, 99);
            this.SPOT.Name = "SPOT";
            this.SPOT.Size = new System.Drawing.Size(100, 21);
            this.SPOT.TabIndex = 30;
            // 
            // TLOAD
            // 
            this.TLOAD.Location = new System.Drawing.Point(141, 73);
            this.TLOAD.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.TLOAD.Minimum = new decimal(new int[] {
            75,
            0,
            0,
            0});
            this.TLOAD.Name = "TLOAD";
            this.TLOAD.Size = new System.Drawing.Size(100, 20);
            this.TLOAD.TabIndex = 27;
            this.TLOAD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TLOAD.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            // 
            // TPER
            // 
            this.TPER.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TPER.FormattingEnabled = true;
            this.TPER.Items.AddRange(new object[] {
            "Auto",
            "1 Hr",
            "2 Hr",
            "3 Hr",
            "4 Hr",
            "6 Hr",
            "8 Hr",
            "12 Hr",
            "24 Hr"});
            this.TPER.Location = new System.Drawing.Point(141, 19);
            this.TPER.Name = "TPER";
            this.TPER.Size = new System.Drawing.Size(100, 21);
            this.TPER.TabIndex = 19;
            // 
            // LabelTPER
            // 
            this.LabelTPER.AutoSize = true;
            this.LabelTPER.Location = new System.Drawing.Point(3, 22);
            this.LabelTPER.Name = "LabelTPER";
            this.LabelTPER.Size = new System.Drawing.Size(78, 13);
            this.LabelTPER.TabIndex = 12;
            this.LabelTPER.Text = "Tape Advance";
            // 
            // LabelTLOAD
            // 
            this.LabelTLOAD.AutoSize = true;
            this.LabelTLOAD.Location = new System.Drawing.Point(3, 75);
            this.LabelTLOAD.Name = "LabelTLOAD";
            this.LabelTLOAD.Size = new System.Drawing.Size(74, 13);
            this.LabelTLOAD.TabIndex = 10;
            this.LabelTLOAD.Text = "Loading Level";
            // 
            // LabelSPOT
            // 
            this.LabelSPOT.AutoSize = true;
            this.LabelSPOT.Location = new System.Drawing.Point(3, 102);
            this.LabelSPOT.Name = "LabelSPOT";
            this.LabelSPOT.Size = new System.Drawing.Size(75, 13);
            this.LabelSPOT.TabIndex = 11;
            this.LabelSPOT.Text = "Spot Advance";
            // 
            // GroupBoxFlow
            // 
            this.GroupBoxFlow.Controls.Add(this.FTSP);
            this.GroupBoxFlow.Controls.Add(this.FLSP);
            this.GroupBoxFlow.Controls.Add(this.LabelFLSP);
            this.GroupBoxFlow.Controls.Add(this.LabelFTSP);
            this.GroupBoxFlow.Location = new System.Drawing.Point(212, 45);
            this.GroupBoxFlow.Name = "GroupBoxFlow";
            this.GroupBoxFlow.Size = new System.Drawing.Size(251, 81);
            this.GroupBoxFlow.TabIndex = 52;
            this.GroupBoxFlow.TabStop = false;
            this.GroupBoxFlow.Text = "Flow";
            // 
            // FTSP
            // 
            this.FTSP.DecimalPlaces = 1;
            this.FTSP.Location = new System.Drawing.Point(141, 46);
            this.FTSP.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.FTSP.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.FTSP.Name = "FTSP";
            this.FTSP.Size = new System.Drawing.Size(100, 20);
            this.FTSP.TabIndex = 27;
            this.FTSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FTSP.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // FLSP
            // 
            this.FLSP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FLSP.Enabled = false;
            this.FLSP.FormattingEnabled = true;
            this.FLSP.Items.AddRange(new object[] {
            "2 LPM",
            "5 LPM"});
            this.FLSP.Location = new System.Drawing.Point(141, 19);
            this.FLSP.Name = "FLSP";
            this.FLSP.Size = new System.Drawing.Size(100, 21);
            this.FLSP.TabIndex = 19;
            // 
            // LabelFLSP
            // 
            this.LabelFLSP.AutoSize = true;
            this.LabelFLSP.Location = new System.Drawing.Point(6, 22);
            this.LabelFLSP.Name = "LabelFLSP";
            this.LabelFLSP.Size = new System.Drawing.Size(101, 13);
            this.LabelFLSP.TabIndex = 12;
            this.LabelFLSP.Text = "Flow Rate Set Point";
            // 
            // LabelFTSP
            // 
            this.LabelFTSP.AutoSize = true;
            this.LabelFTSP.Location = new System.Drawing.Point(6, 49);
            this.LabelFTSP.Name = "LabelFTSP";
            this.LabelFTSP.Size = new System.Drawing.Size(129, 13);
            this.LabelFTSP.TabIndex = 10;
            this.LabelFTSP.Text = "Temperature Set Point (C)";
            // 
            // LabelK1
            // 
            this.LabelK1.AutoSize = true;
            this.LabelK1.Location = new System.Drawing.Point(6, 22);
            this.LabelK1.Name = "LabelK1";
            this.LabelK1.Size = new System.Drawing.Size(55, 13);
            this.LabelK1.TabIndex = 12;
            this.LabelK1.Text = "Channel 1";
            // 
            // GroupBoxKFactor
            // 
            this.GroupBoxKFactor.Controls.Add(this.K2);
            this.GroupBoxKFactor.Controls.Add(this.LabelK2);
            this.GroupBoxKFactor.Controls.Add(this.K1);
            this.GroupBoxKFactor.Controls.Add(this.LabelK1);
            this.GroupBoxKFactor.Location = new System.Drawing.Point(6, 45);
            this.GroupBoxKFactor.Name = "GroupBoxKFactor";
            this.GroupBoxKFactor.Size = new System.Drawing.Size(200, 287);
            this.GroupBoxKFactor.TabIndex = 51;
            this.GroupBoxKFactor.TabStop = false;
            this.GroupBoxKFactor.Text = "K-Factors";
            // 
            // K2
            // 
            this.K2.DecimalPlaces = 3;
            this.K2.Location = new System.Drawing.Point(94, 46);
            this.K2.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K2.Name = "K2";
            this.K2.Size = new System.Drawing.Size(100, 20);
            this.K2.TabIndex = 30;
            this.K2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K2.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // LabelK2
            // 
            this.LabelK2.AutoSize = true;
            this.LabelK2.Location = new System.Drawing.Point(6, 48);
            this.LabelK2.Name = "LabelK2";
            this.LabelK2.Size = new System.Drawing.Size(55, 13);
            this.LabelK2.TabIndex = 29;
            this.LabelK2.Text = "Channel 2";
            // 
            // K1
            // 
            this.K1.DecimalPlaces = 3;
            this.K1.Location = new System.Drawing.Point(94, 20);
            this.K1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.K1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.K1.Name = "K1";
            this.K1.Size = new System.Drawing.Size(100, 20);
            this.K1.TabIndex = 28;
            this.K1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.K1.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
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
            this.GroupBoxTapeAdvance.ResumeLayout(false);
            this.GroupBoxTapeAdvance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLOAD)).EndInit();
            this.GroupBoxFlow.ResumeLayout(false);
            this.GroupBoxFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FTSP)).EndInit();
            this.GroupBoxKFactor.ResumeLayout(false);
            this.GroupBoxKFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.K2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
