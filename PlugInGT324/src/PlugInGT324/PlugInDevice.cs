/*
 * Backs the GT-324 setup tab: it builds a DeviceParameterSet from the controls for Set Config, and
 * it fills the controls from the DeviceParameterSet that a completed Get Config job returns. Init
 * installs the terminal thread and empties the four channel-size lists. A later read refills those
 * lists from the reported sizes, and SetConfig turns CS1's items back into AvailableSizes. Channel
 * sizes travel as 1-based positions in that list, while sample mode and units travel as 0-based
 * item indexes. Job results reach the panel through TerminalDeviceCtrl_OnJobStatusAvailable, which
 * then passes each status on to the base class.
 */
using TelneTec;
using ClassLibraryGenericDevice;
using ClassLibraryBase;
using System;
using System.Windows.Forms;

namespace PlugInGT324
{
    /// <summary>
    /// Setup panel for the GT-324: reads the device settings into the controls and writes them
    /// back.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class PlugInDevice : PlugInBase0020Device
    {
        private System.ComponentModel.IContainer components;

        private CheckBox CheckBoxSyncClock;

        private GroupBox GroupBoxUnits;

        private Label LabelCU;

        private ComboBox CU;

        private GroupBox GroupBoxSampling;

        private ComboBox CS4;

        private Label LabelCS4;

        private ComboBox CS3;

        private Label LabelCS3;

        private ComboBox CS2;

        private Label LabelCS2;

        private ComboBox CS1;

        private Label LabelCS1;

        private NumericUpDown ST;

        private Label LabelST;

        private ComboBox SM;

        private Label LabelSM;

        private Panel PanelDeviceID;

        private MaskedTextBox SS;

        private Label LabelSS;

        private NumericUpDown ID;

        private Label LabelID;

        private MaskedTextBox Firmware;

        private Label LabelVersion;

        private ComboBox TU;

        private Label LabelTU;

        /// <summary>
        /// InitializeComponent has to run first, because every other member here works on the
        /// controls it creates. Model is the value Init hands to the terminal thread.
        /// </summary>
        public PlugInDevice()
        {
            this.InitializeComponent();
            this.Model = "GT-324";
            this.LegacyModel = "GT-324";
            this.Category = TelneTec.CategoryTag.ParticleCounter;
        }

        /// <summary>
        /// Each lookup passes the control's designer text as its second argument. That is the same
        /// role "Channel" and "Size" play for the channel labels below.
        /// </summary>
        protected override void GlobalizeText()
        {
            base.GlobalizeText();
            this.CheckBoxSyncClock.Text = TelneTec.UtilityFunc.GetResourceString("SyncClk", this.CheckBoxSyncClock.Text);
            this.LabelID.Text = TelneTec.UtilityFunc.GetResourceString("ID", this.LabelID.Text);
            this.LabelSS.Text = TelneTec.UtilityFunc.GetResourceString("SS", this.LabelSS.Text);
            this.LabelVersion.Text = TelneTec.UtilityFunc.GetResourceString("VER", this.LabelVersion.Text);
            this.GroupBoxUnits.Text = TelneTec.UtilityFunc.GetResourceString("Units", this.GroupBoxUnits.Text);
            this.LabelCU.Text = TelneTec.UtilityFunc.GetResourceString("CU", this.LabelCU.Text);
            this.LabelTU.Text = TelneTec.UtilityFunc.GetResourceString("TU", this.LabelTU.Text);
            this.GroupBoxSampling.Text = TelneTec.UtilityFunc.GetResourceString("SMPLING", this.GroupBoxSampling.Text);
            this.LabelST.Text = TelneTec.UtilityFunc.GetResourceString("ST", this.LabelST.Text);
            this.LabelSM.Text = TelneTec.UtilityFunc.GetResourceString("SM", this.LabelSM.Text);
            // The channel labels are built from two resource strings; with the defaults they read
            // "Channel 1 Size" and so on.
            string resourceString = TelneTec.UtilityFunc.GetResourceString("CHNL", "Channel");
            string resourceString2 = TelneTec.UtilityFunc.GetResourceString("SIZ", "Size");
            this.LabelCS1.Text = resourceString + " 1 " + resourceString2;
            this.LabelCS2.Text = resourceString + " 2 " + resourceString2;
            this.LabelCS3.Text = resourceString + " 3 " + resourceString2;
            this.LabelCS4.Text = resourceString + " 4 " + resourceString2;
        }

        /// <summary>
        /// Declares what the host may ask of this device. Location, temperature, count and
        /// concentration sit at the top level. The Retrieve node holds settings, alarm and data
        /// records by all, new or the last record count.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            XmlControl xmlControl = new XmlControl(XmlTag.Func);
            xmlControl.UpdateXmlElement(null, XmlTag.Location, true);
            xmlControl.UpdateXmlElement(null, XmlTag.Temperature, true);
            xmlControl.UpdateXmlElement(null, XmlTag.COUNT, true);
            xmlControl.UpdateXmlElement(null, XmlTag.CONCENTRATION, true);
            System.Xml.XmlNode xmlNode = xmlControl.UpdateXmlElement(null, XmlTag.Retrieve, true);
            xmlControl.UpdateXmlElement(xmlNode, XmlTag.RetrieveSettings, true);
            System.Xml.XmlNode xmlNode2 = xmlControl.UpdateXmlElement(xmlNode, XmlTag.RetrieveData, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.All, true);
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.New, true);
            // Last carries RecordCount as its value instead of true.
            xmlControl.UpdateXmlElement(xmlNode2, XmlTag.Last, XmlTag.RecordCount);
            xmlControl.UpdateXmlElement(xmlNode, XmlTag.RetrieveAlarm, true);
            return xmlControl.ToString();
        }

        protected override void Init()
        {
            base.Init();
            ((TerminalDeviceBase0010)this.TerminalDeviceCtrl).SetThreadControl(new TerminalThread(this.Model, this.TerminalDeviceCtrl));
            // The sizes from the designer are dropped so that only sizes the device reports are
            // offered. Until a read completes, the lists stay empty and every channel is sent as
            // 0.
            this.CS1.Items.Clear();
            this.CS2.Items.Clear();
            this.CS3.Items.Clear();
            this.CS4.Items.Clear();
        }

        /// <summary>
        /// Builds a new parameter set from the current controls on every call, so nothing from an
        /// earlier read is reused except what the controls still show.
        /// </summary>
        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            DeviceParameterSet deviceParameterSet = new DeviceParameterSet();
            deviceParameterSet.FirmwareVersion = this.Firmware.Text;
            // SS and Firmware are hidden read-only boxes, so their text is whatever the last
            // successful read put there.
            deviceParameterSet.SS = this.SS.Text;
            deviceParameterSet.ID = (int)this.ID.Value;
            deviceParameterSet.ST = (int)this.ST.Value;
            // Channel sizes are 1-based positions in the list. If the list holds 0.3u, 0.5u and
            // 1.0u and 0.5u is selected, CS1 becomes 1 + 1 = 2. With no selection, -1 + 1 gives 0.
            deviceParameterSet.CS1 = this.CS1.SelectedIndex + 1;
            deviceParameterSet.CS2 = this.CS2.SelectedIndex + 1;
            deviceParameterSet.CS3 = this.CS3.SelectedIndex + 1;
            deviceParameterSet.CS4 = this.CS4.SelectedIndex + 1;
            // Mode and units are sent as plain list indexes, and the read side selects by the same
            // index. Their item order is therefore the device's code order.
            deviceParameterSet.SM = this.SM.SelectedIndex;
            deviceParameterSet.CU = this.CU.SelectedIndex;
            deviceParameterSet.TU = this.TU.SelectedIndex;
            deviceParameterSet.Sync = this.CheckBoxSyncClock.Checked;
            // The array has exactly as many slots as CS1 has items, so an empty list gives a
            // zero-length array.
            deviceParameterSet.AvailableSizes = new double[this.CS1.Items.Count];
            // CS1's list stands for all four channels, because all four lists are filled with the
            // same values when the settings are read.
            for (int i = 0; i < this.CS1.Items.Count; i++)
            {
                // Items added on read have the "#0.0u" form, such as "0.3u". Each one is parsed
                // back to a number in the same slot as its list position, so the 1-based CS values
                // keep pointing at the right size.
                ParsingUtility.DoubleTryParse(this.CS1.Items[i].ToString(), out deviceParameterSet.AvailableSizes[i]);
            }
            // Only a set that passes ValidateCS goes to the base class. Otherwise nothing is sent
            // to the device.
            if (deviceParameterSet.ValidateCS())
            {
                // DataTag is how the set reaches base.SetConfig.
                Carrier.DataTag = deviceParameterSet;
                base.SetConfig(Carrier);
            }
            else
            {
                // This text is fixed English; it is not read through GetResourceString like the
                // failure messages below.
                MessageBox.Show("Size Error!!", "Set Config", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Other job types and statuses leave the panel untouched and go straight to the base call
        /// at the end.
        /// </summary>
        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            switch (e.JobStatus)
            {
                // Only a failed Set Config or Get Config shows a message here.
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            // Built from three resource strings. With the defaults it reads "Set
                            // Config Failed, Please Try Again."
                            MessageBox.Show(TelneTec.UtilityFunc.GetResourceString("SCFG", "Set Config") + " " + TelneTec.UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + TelneTec.UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        case ThreadJobType.GetConfigJob:
                            MessageBox.Show(TelneTec.UtilityFunc.GetResourceString("GCFG", "Get Config") + " " + TelneTec.UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + TelneTec.UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                    }
                    break;
                case ThreadJobStatusType.Done:
                    // Only a completed GetConfigJob whose result is an XmlItem holding a
                    // DeviceParameterSet refreshes the panel.
                    if (e.JobToDo == ThreadJobType.GetConfigJob && e.JobCtrl.DataTag is XmlItem)
                    {
                        // The is test above ensures this cast yields an XmlItem, not null.
                        XmlItem xmlItem = e.JobCtrl.DataTag as XmlItem;
                        if (xmlItem.Value is DeviceParameterSet)
                        {
                            DeviceParameterSet deviceParameterSet = xmlItem.Value as DeviceParameterSet;
                            this.Firmware.Text = deviceParameterSet.FirmwareVersion;
                            this.SS.Text = deviceParameterSet.SS;
                            // These values are set outside the try block. ID is held within
                            // 1–999 and ST within 3–60, because NumericUpDown throws
                            // ArgumentOutOfRangeException for anything else.
                            this.ID.Value = Math.Max(this.ID.Minimum, Math.Min(this.ID.Maximum, deviceParameterSet.ID));
                            // Worked values: an ID of 0 becomes Max(1, Min(999, 0)) = 1, and 1500
                            // becomes 999. An ST of 90 becomes 60, and 2 becomes 3.
                            this.ST.Value = Math.Max(this.ST.Minimum, Math.Min(this.ST.Maximum, deviceParameterSet.ST));
                            // Clearing before refilling means sizes from an earlier read never
                            // linger. If AvailableSizes is null, the lists stay empty.
                            this.CS1.Items.Clear();
                            this.CS2.Items.Clear();
                            this.CS3.Items.Clear();
                            this.CS4.Items.Clear();
                            // A selection index the list cannot hold throws here; the empty catch
                            // then skips every assignment still left in this block, so SM, CU and
                            // TU can keep their old selection.
                            try
                            {
                                // When no sizes are reported, the four lists stay empty with
                                // nothing selected, but the mode and units below are still
                                // applied.
                                if (deviceParameterSet.AvailableSizes != null)
                                {
                                    double[] availableSizes = deviceParameterSet.AvailableSizes;
                                    for (int i = 0; i < availableSizes.Length; i++)
                                    {
                                        double num = availableSizes[i];
                                        // The format keeps one decimal and adds a literal "u", so
                                        // 0.3 becomes "0.3u" and 10 becomes "10.0u".
                                        this.CS1.Items.Add(num.ToString("#0.0u"));
                                        this.CS2.Items.Add(num.ToString("#0.0u"));
                                        this.CS3.Items.Add(num.ToString("#0.0u"));
                                        this.CS4.Items.Add(num.ToString("#0.0u"));
                                    }
                                    // A reported 1 selects the first size. A reported 0 gives -1,
                                    // which a ComboBox accepts as no selection. A value above the
                                    // list length throws into the catch, which skips the later
                                    // channels as well as SM, CU and TU.
                                    this.CS1.SelectedIndex = deviceParameterSet.CS1 - 1;
                                    this.CS2.SelectedIndex = deviceParameterSet.CS2 - 1;
                                    this.CS3.SelectedIndex = deviceParameterSet.CS3 - 1;
                                    this.CS4.SelectedIndex = deviceParameterSet.CS4 - 1;
                                }
                                // These indexes follow the designer item order: SM 0 is Manual and
                                // 1 is Continuous; CU 0, 1 and 2 are CF, /L and TC; TU 0 is C and
                                // 1 is F. An index outside the list throws into the catch.
                                this.SM.SelectedIndex = deviceParameterSet.SM;
                                this.CU.SelectedIndex = deviceParameterSet.CU;
                                this.TU.SelectedIndex = deviceParameterSet.TU;
                            }
                            catch
                            {
                            }
                            // Cleared after every successful read, so a clock sync has to be asked
                            // for again each time.
                            this.CheckBoxSyncClock.Checked = false;
                        }
                    }
                    break;
            }
            // Runs for every status, after this panel has handled its own updates.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }

        /// <summary>
        /// components is disposed only when disposing and not null. base.Dispose runs in every
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the setup-tab controls inside the base class's tab pages,
        /// suspending layout until all are added. It also fixes the ranges the read path clamps
        /// against (ID 1–999, ST 3–60) and the item order that the 0-based SM, CU and TU codes
        /// index into. The seven channel sizes listed here are removed again by Init. SS, Firmware
        /// and their labels are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.GroupBoxUnits = new System.Windows.Forms.GroupBox();
            this.LabelCU = new System.Windows.Forms.Label();
            this.CU = new System.Windows.Forms.ComboBox();
            this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
            this.CS4 = new System.Windows.Forms.ComboBox();
            this.LabelCS4 = new System.Windows.Forms.Label();
            this.CS3 = new System.Windows.Forms.ComboBox();
            this.LabelCS3 = new System.Windows.Forms.Label();
            this.CS2 = new System.Windows.Forms.ComboBox();
            this.LabelCS2 = new System.Windows.Forms.Label();
            this.CS1 = new System.Windows.Forms.ComboBox();
            this.LabelCS1 = new System.Windows.Forms.Label();
            this.ST = new System.Windows.Forms.NumericUpDown();
            this.LabelST = new System.Windows.Forms.Label();
            this.SM = new System.Windows.Forms.ComboBox();
            this.LabelSM = new System.Windows.Forms.Label();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.Firmware = new System.Windows.Forms.MaskedTextBox();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.TU = new System.Windows.Forms.ComboBox();
            this.LabelTU = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.GroupBoxUnits.SuspendLayout();
            this.GroupBoxSampling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).BeginInit();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.SuspendLayout();
            this.TabPageSetUp.Controls.Add(this.GroupBoxUnits);
            this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 214);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 51;
            this.CheckBoxSyncClock.Text = "Synchronize Device's Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            this.GroupBoxUnits.Controls.Add(this.TU);
            this.GroupBoxUnits.Controls.Add(this.LabelTU);
            this.GroupBoxUnits.Controls.Add(this.LabelCU);
            this.GroupBoxUnits.Controls.Add(this.CU);
            this.GroupBoxUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxUnits.Location = new System.Drawing.Point(3, 148);
            this.GroupBoxUnits.Name = "GroupBoxUnits";
            this.GroupBoxUnits.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxUnits.TabIndex = 53;
            this.GroupBoxUnits.TabStop = false;
            this.GroupBoxUnits.Text = "Units";
            this.LabelCU.AutoSize = true;
            this.LabelCU.Location = new System.Drawing.Point(6, 16);
            this.LabelCU.Name = "LabelCU";
            this.LabelCU.Size = new System.Drawing.Size(57, 13);
            this.LabelCU.TabIndex = 27;
            this.LabelCU.Text = "Count Unit";
            this.CU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CU.FormattingEnabled = true;
            this.CU.Items.AddRange(new object[] {
            "CF",
            "/L",
            "TC"});
            this.CU.Location = new System.Drawing.Point(9, 32);
            this.CU.Name = "CU";
            this.CU.Size = new System.Drawing.Size(100, 21);
            this.CU.TabIndex = 28;
            this.GroupBoxSampling.Controls.Add(this.CS4);
            this.GroupBoxSampling.Controls.Add(this.LabelCS4);
            this.GroupBoxSampling.Controls.Add(this.CS3);
            this.GroupBoxSampling.Controls.Add(this.LabelCS3);
            this.GroupBoxSampling.Controls.Add(this.CS2);
            this.GroupBoxSampling.Controls.Add(this.LabelCS2);
            this.GroupBoxSampling.Controls.Add(this.CS1);
            this.GroupBoxSampling.Controls.Add(this.LabelCS1);
            this.GroupBoxSampling.Controls.Add(this.ST);
            this.GroupBoxSampling.Controls.Add(this.LabelST);
            this.GroupBoxSampling.Controls.Add(this.SM);
            this.GroupBoxSampling.Controls.Add(this.LabelSM);
            this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSampling.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxSampling.Name = "GroupBoxSampling";
            this.GroupBoxSampling.Size = new System.Drawing.Size(753, 109);
            this.GroupBoxSampling.TabIndex = 52;
            this.GroupBoxSampling.TabStop = false;
            this.GroupBoxSampling.Text = "Sampling";
            this.CS4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CS4.FormattingEnabled = true;
            this.CS4.Items.AddRange(new object[] {
            "0.3",
            "0.5",
            "0.7",
            "1.0",
            "2.5",
            "5.0",
            "10.0"});
            this.CS4.Location = new System.Drawing.Point(327, 78);
            this.CS4.Name = "CS4";
            this.CS4.Size = new System.Drawing.Size(100, 21);
            this.CS4.TabIndex = 34;
            this.LabelCS4.AutoSize = true;
            this.LabelCS4.Location = new System.Drawing.Point(324, 62);
            this.LabelCS4.Name = "LabelCS4";
            this.LabelCS4.Size = new System.Drawing.Size(78, 13);
            this.LabelCS4.TabIndex = 33;
            this.LabelCS4.Text = "Channel 4 Size";
            this.CS3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CS3.FormattingEnabled = true;
            this.CS3.Items.AddRange(new object[] {
            "0.3",
            "0.5",
            "0.7",
            "1.0",
            "2.5",
            "5.0",
            "10.0"});
            this.CS3.Location = new System.Drawing.Point(221, 78);
            this.CS3.Name = "CS3";
            this.CS3.Size = new System.Drawing.Size(100, 21);
            this.CS3.TabIndex = 32;
            this.LabelCS3.AutoSize = true;
            this.LabelCS3.Location = new System.Drawing.Point(218, 62);
            this.LabelCS3.Name = "LabelCS3";
            this.LabelCS3.Size = new System.Drawing.Size(78, 13);
            this.LabelCS3.TabIndex = 31;
            this.LabelCS3.Text = "Channel 3 Size";
            this.CS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CS2.FormattingEnabled = true;
            this.CS2.Items.AddRange(new object[] {
            "0.3",
            "0.5",
            "0.7",
            "1.0",
            "2.5",
            "5.0",
            "10.0"});
            this.CS2.Location = new System.Drawing.Point(115, 78);
            this.CS2.Name = "CS2";
            this.CS2.Size = new System.Drawing.Size(100, 21);
            this.CS2.TabIndex = 30;
            this.LabelCS2.AutoSize = true;
            this.LabelCS2.Location = new System.Drawing.Point(112, 62);
            this.LabelCS2.Name = "LabelCS2";
            this.LabelCS2.Size = new System.Drawing.Size(78, 13);
            this.LabelCS2.TabIndex = 29;
            this.LabelCS2.Text = "Channel 2 Size";
            this.CS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CS1.FormattingEnabled = true;
            this.CS1.Items.AddRange(new object[] {
            "0.3",
            "0.5",
            "0.7",
            "1.0",
            "2.5",
            "5.0",
            "10.0"});
            this.CS1.Location = new System.Drawing.Point(9, 78);
            this.CS1.Name = "CS1";
            this.CS1.Size = new System.Drawing.Size(100, 21);
            this.CS1.TabIndex = 28;
            this.LabelCS1.AutoSize = true;
            this.LabelCS1.Location = new System.Drawing.Point(6, 62);
            this.LabelCS1.Name = "LabelCS1";
            this.LabelCS1.Size = new System.Drawing.Size(78, 13);
            this.LabelCS1.TabIndex = 27;
            this.LabelCS1.Text = "Channel 1 Size";
            this.ST.Location = new System.Drawing.Point(9, 32);
            this.ST.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ST.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ST.Name = "ST";
            this.ST.Size = new System.Drawing.Size(100, 20);
            this.ST.TabIndex = 26;
            this.ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ST.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.LabelST.AutoSize = true;
            this.LabelST.Location = new System.Drawing.Point(6, 15);
            this.LabelST.Name = "LabelST";
            this.LabelST.Size = new System.Drawing.Size(99, 13);
            this.LabelST.TabIndex = 23;
            this.LabelST.Text = "Sample Time (Sec.)";
            this.SM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SM.FormattingEnabled = true;
            this.SM.Items.AddRange(new object[] {
            "Manual",
            "Continuous"});
            this.SM.Location = new System.Drawing.Point(115, 31);
            this.SM.Name = "SM";
            this.SM.Size = new System.Drawing.Size(100, 21);
            this.SM.TabIndex = 22;
            this.LabelSM.AutoSize = true;
            this.LabelSM.Location = new System.Drawing.Point(112, 15);
            this.LabelSM.Name = "LabelSM";
            this.LabelSM.Size = new System.Drawing.Size(72, 13);
            this.LabelSM.TabIndex = 21;
            this.LabelSM.Text = "Sample Mode";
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
            this.Firmware.Location = new System.Drawing.Point(451, 9);
            this.Firmware.Name = "Firmware";
            this.Firmware.ReadOnly = true;
            this.Firmware.Size = new System.Drawing.Size(107, 20);
            this.Firmware.TabIndex = 32;
            this.Firmware.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Firmware.Visible = false;
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new System.Drawing.Point(358, 12);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(87, 13);
            this.LabelVersion.TabIndex = 31;
            this.LabelVersion.Text = "Firmware Version";
            this.LabelVersion.Visible = false;
            this.SS.Location = new System.Drawing.Point(245, 9);
            this.SS.Name = "SS";
            this.SS.ReadOnly = true;
            this.SS.Size = new System.Drawing.Size(107, 20);
            this.SS.TabIndex = 30;
            this.SS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SS.Visible = false;
            this.LabelSS.AutoSize = true;
            this.LabelSS.Location = new System.Drawing.Point(166, 12);
            this.LabelSS.Name = "LabelSS";
            this.LabelSS.Size = new System.Drawing.Size(73, 13);
            this.LabelSS.TabIndex = 29;
            this.LabelSS.Text = "Serial Number";
            this.LabelSS.Visible = false;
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
            this.LabelID.AutoSize = true;
            this.LabelID.Location = new System.Drawing.Point(6, 12);
            this.LabelID.Name = "LabelID";
            this.LabelID.Size = new System.Drawing.Size(48, 13);
            this.LabelID.TabIndex = 5;
            this.LabelID.Text = "Location";
            this.TU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TU.FormattingEnabled = true;
            this.TU.Items.AddRange(new object[] {
            "C",
            "F"});
            this.TU.Location = new System.Drawing.Point(115, 32);
            this.TU.Name = "TU";
            this.TU.Size = new System.Drawing.Size(100, 21);
            this.TU.TabIndex = 32;
            this.LabelTU.AutoSize = true;
            this.LabelTU.Location = new System.Drawing.Point(112, 16);
            this.LabelTU.Name = "LabelTU";
            this.LabelTU.Size = new System.Drawing.Size(89, 13);
            this.LabelTU.TabIndex = 31;
            this.LabelTU.Text = "Temperature Unit";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInDevice";
            this.TabPageConnect.ResumeLayout(false);
            this.TabCtrlDevice.ResumeLayout(false);
            this.TabPageSetUp.ResumeLayout(false);
            this.TabPageSetUp.PerformLayout();
            this.TabPageMonitor.ResumeLayout(false);
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.GroupBoxUnits.ResumeLayout(false);
            this.GroupBoxUnits.PerformLayout();
            this.GroupBoxSampling.ResumeLayout(false);
            this.GroupBoxSampling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).EndInit();
            this.PanelDeviceID.ResumeLayout(false);
            this.PanelDeviceID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
