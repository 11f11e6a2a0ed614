/*
 * Backs the settings panel for one particle-counter model. The constructor builds the controls and
 * sets the model identity, and Init installs that model's TerminalThread on the terminal control.
 * Downloads get a longer wait between bytes before any job is queued. On a write, SetConfig copies
 * every control into a new DeviceParameterSet and hands it to the base in Carrier.DataTag. On a
 * finished read, the job status handler copies the returned set back into the controls, clamping
 * each number to its control's range, and failed config jobs show a message before the base
 * handler runs.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

using ClassLibraryBase;
using ClassLibraryGenericDevice;
using TelneTec;

namespace PlugInGT521
{
    #region Device Instance Plug-In Class PlugInDevice : PlugInBase0020Device

    /// <summary>
    /// Settings panel for the GT-521: reads and writes ID, sampling, per-channel alarms and the
    /// temperature alarm.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugInDevice : PlugInBase0020Device
    {
        /// <summary>
        /// Builds the controls first, then sets the identity fields; Init later passes Model to the
        /// terminal thread, so Model has to be set by then.
        /// </summary>
        public PlugInDevice()
        {
            InitializeComponent();
            Model = "GT-521";
            LegacyModel = "GT-521";
            Category = CategoryTag.ParticleCounter;
        }

        /// <summary>
        /// Each lookup passes the control's current text as its second argument, so the designer
        /// text acts as the default.
        /// </summary>
        protected override void GlobalizeText()
        {
            base.GlobalizeText();

            CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);

            LabelID.Text = UtilityFunc.GetResourceString("ID", LabelID.Text);
            LabelVersion.Text = UtilityFunc.GetResourceString("VER", LabelVersion.Text);
            GroupBoxTemperatureAlarm.Text = UtilityFunc.GetResourceString("TA", GroupBoxTemperatureAlarm.Text);
            // Both channel titles share one resource string with the channel number appended, for
            // example "Channel 1".
            string textCh = UtilityFunc.GetResourceString("CHNL", "Channel");
            GroupBoxChannel1.Text = textCh + " 1";
            GroupBoxChannel2.Text = textCh + " 2";
            // One lookup feeds both channels' labels, so the two channel boxes always read alike;
            // the same holds for the high alarm and size labels below.
            string textHHA = UtilityFunc.GetResourceString("HHA", LabelHH1.Text);
            LabelHH1.Text = textHHA;
            LabelHH2.Text = textHHA;
            string textHA = UtilityFunc.GetResourceString("HA", LabelH1.Text);
            LabelH1.Text = textHA;
            LabelH2.Text = textHA;

            string textSIZ = UtilityFunc.GetResourceString("SIZ", LabelCS1.Text);
            LabelCS1.Text = textSIZ;
            LabelCS2.Text = textSIZ;

            GroupBoxSampling.Text = UtilityFunc.GetResourceString("SMPLING", GroupBoxSampling.Text);
            LabelSH.Text = UtilityFunc.GetResourceString("SH", LabelSH.Text);
            LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text);
            LabelSM.Text = UtilityFunc.GetResourceString("SM", LabelSM.Text);
            ARR.Text = UtilityFunc.GetResourceString("ARR", ARR.Text);
        }

        /// <summary>
        /// The timing change is made on the job's own ConnectInfo object before queueing, so it
        /// stays with that job.
        /// </summary>
        protected override void CheckAndAddJobToTerminalQueue(ThreadJobControl JobCtrl)
        {
            ThreadJobType jobToDo = JobCtrl.JobToDo;

            switch (jobToDo)
            {
                case ThreadJobType.RetrieveRecords:
                    // Raises the wait for the next byte to at least 400 for downloads only and
                    // never lowers a larger value: 250 becomes 400, while 600 stays 600. Other
                    // jobs, and a download that carries no connection, pass through unchanged.
                    if (JobCtrl.ConnectInfo != null)
                        JobCtrl.ConnectInfo.TimeInfo.WaitNextByte = Math.Max(400, JobCtrl.ConnectInfo.TimeInfo.WaitNextByte);
                    break;
            }

            // Every job, adjusted or not, goes on to the base queue.
            base.CheckAndAddJobToTerminalQueue(JobCtrl);
        }

        /// <summary>
        /// Builds the function list as nested XML: RetrieveData holds All and New, and SetUp holds
        /// lock1 and a PageSetting node that carries VersionDependentSetUp and the layout.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            XmlControl Func = new XmlControl(XmlTag.Func);
            Func.UpdateXmlElement(null, XmlTag.RetrieveSettings, true);
            XmlNode Download = Func.UpdateXmlElement(null, XmlTag.RetrieveData, true);
            Func.UpdateXmlElement(Download, XmlTag.All, true);
            Func.UpdateXmlElement(Download, XmlTag.New, true);
            Func.UpdateXmlElement(null, XmlTag.Communication, true);
            Func.UpdateXmlElement(null, XmlTag.cfg, true);
            Func.UpdateXmlElement(null, XmlTag.ClockSync, true);
            XmlNode Setup = Func.UpdateXmlElement(null, XmlTag.SetUp, true);
            Func.UpdateXmlElement(Setup, XmlTag.lock1, true);
            XmlNode Page = Func.UpdateXmlElement(Setup, XmlTag.PageSetting, true);
            Func.UpdateXmlElement(Page, XmlTag.VersionDependentSetUp, true);
            // Declares the functions this plug-in offers, with the setup page laid out in compact
            // form.
            Func.UpdateXmlElement(Page, XmlTag.PageLayout, XmlTag.Compact);

            return Func.ToString();
        }

        protected override void Init()
        {
            base.Init();

            // Runs after base.Init, so this model's TerminalThread, built with Model, is the
            // thread control left in place.
            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        /// <summary>
        /// Fills a new parameter set from every control on each write, not only from the controls
        /// the user changed.
        /// </summary>
        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            DeviceParameterSet Param = new DeviceParameterSet();

            // Casting a control's decimal Value to int drops any fractional part.
            Param.ID = (int)ID.Value;
            // Version is read-only, so the firmware text from the last read goes back unchanged.
            Param.FirmwareVersion = Version.Text;
            // ST cannot go below 6 here because its control's Minimum is 6.
            Param.ST = (int)ST.Value;
            Param.HT = (int)HT.Value;
            Param.SM = SM.SelectedIndex;
            // Sent as 1 or 0, while the read side treats any nonzero value as checked.
            if (ARR.Checked) Param.ARR = 1; else Param.ARR = 0;

            // CS1 and CS2 are read-only labels, so the size sent back is the text shown from the
            // last read, parsed back from Param.CS1.ToString().
            ParsingUtility.DoubleTryParse(CS1.Text, out Param.CS1);
            Param.H1 = (int)H1.Value;
            Param.HH1 = (int)HH1.Value;

            ParsingUtility.DoubleTryParse(CS2.Text, out Param.CS2);
            Param.H2 = (int)H2.Value;
            Param.HH2 = (int)HH2.Value;

            // TemperatureUnit is a label, so the unit goes back exactly as last read, and it is
            // empty if no read has happened yet.
            Param.TA = (int)TA.Value;
            Param.TemperatureUnit = TemperatureUnit.Text;
            Param.Sync = CheckBoxSyncClock.Checked;
            
            // The parameter set travels to the base class in DataTag, so it must be filled before
            // base.SetConfig runs.
            Carrier.DataTag = Param;

            base.SetConfig(Carrier);
        }

        /// <summary>
        /// Only the Done and Failed statuses get their own handling here; any other status goes
        /// straight to the base handler.
        /// </summary>
        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            ThreadJobStatusType Status = e.JobStatus;

            switch (Status)
            {
                case ThreadJobStatusType.Done:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.GetConfigJob:
                            // The panel changes only when the result is an XmlItem wrapping a
                            // DeviceParameterSet; any other payload leaves it as it was.
                            if (e.JobCtrl.DataTag is XmlItem)
                            {
                                // The item has already been type-checked, so the as-cast here does
                                // not produce null.
                                XmlItem DataXml = e.JobCtrl.DataTag as XmlItem;
                                if (DataXml.Value is DeviceParameterSet)
                                {
                                    DeviceParameterSet Param = DataXml.Value as DeviceParameterSet;
                                    // Each device value is held within its control's
                                    // Minimum..Maximum, as the assignment throws outside. The ranges
                                    // are ID 1–99, ST 6–999, HT 0–999, H and HH 0–99999999, and TA
                                    // 0–100 by default.
                                    ID.Value = Math.Max(ID.Minimum, Math.Min(ID.Maximum, Param.ID));
                                    Version.Text = Param.FirmwareVersion;
                                    ST.Value = Math.Max(ST.Minimum, Math.Min(ST.Maximum, Param.ST));
                                    HT.Value = Math.Max(HT.Minimum, Math.Min(HT.Maximum, Param.HT));
                                    ARR.Checked = Param.ARR != 0;
                                    // The size is shown with double.ToString(), which uses the
                                    // current culture, and SetConfig parses this same text back.
                                    CS1.Text = Param.CS1.ToString();
                                    H1.Value = Math.Max(H1.Minimum, Math.Min(H1.Maximum, Param.H1));
                                    HH1.Value = Math.Max(HH1.Minimum, Math.Min(HH1.Maximum, Param.HH1));
                                    CS2.Text = Param.CS2.ToString();
                                    H2.Value = Math.Max(H2.Minimum, Math.Min(H2.Maximum, Param.H2));
                                    HH2.Value = Math.Max(HH2.Minimum, Math.Min(HH2.Maximum, Param.HH2));
                                    TA.Value = Math.Max(TA.Minimum, Math.Min(TA.Maximum, Param.TA));
                                    TemperatureUnit.Text = Param.TemperatureUnit;
                                    // SM holds two items, so only indexes 0 and 1 are accepted.
                                    // Any other device value throws here and is swallowed, and the
                                    // previous selection stays. SM is hidden but is still written
                                    // back in SetConfig, and it reads -1 when nothing is selected.
                                    try
                                    {
                                        SM.SelectedIndex = Param.SM;
                                    }
                                    catch { }
                                    // Cleared after every read, so the device clock is set only
                                    // when the user ticks this again before the next write.
                                    CheckBoxSyncClock.Checked = false;
                                }
                            }
                            break;
                    }
                    break;

                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        // Only failed SetConfigJob and GetConfigJob jobs show a message here; all
                        // statuses still reach the base handler below.
                        case ThreadJobType.SetConfigJob:
                            // Builds the text from three resource strings; with the defaults it
                            // reads "Set Config Failed, Please Try Again.".
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " " +
                                UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
                                UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;

                        case ThreadJobType.GetConfigJob:
                            // The same message as above, with the Get Config prefix.
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " " +
                                UtilityFunc.GetResourceString("FAILED", "Failed") + ", " +
                                UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                    }
                    break;
            }

            // Runs after the panel update or message, so the base sees the same status with the
            // controls already refreshed.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private CheckBox CheckBoxSyncClock;
        private GroupBox GroupBoxTemperatureAlarm;
        /// <summary>
        /// A label rather than an input, so the temperature unit can be shown but not edited.
        /// </summary>
        private Label TemperatureUnit;
        /// <summary>
        /// No Minimum or Maximum is set, so the NumericUpDown defaults of 0 and 100 apply.
        /// </summary>
        private NumericUpDown TA;
        private GroupBox GroupBoxChannel2;
        /// <summary>
        /// A bordered label, so channel 2's size is display-only and is copied back as shown.
        /// </summary>
        private Label CS2;
        private NumericUpDown HH2;
        private NumericUpDown H2;
        private Label LabelHH2;
        private Label LabelH2;
        private Label LabelCS2;
        private GroupBox GroupBoxChannel1;
        /// <summary>
        /// Channel 1's size is display-only in the same way.
        /// </summary>
        private Label CS1;
        private NumericUpDown HH1;
        private NumericUpDown H1;
        private Label LabelHH1;
        private Label LabelH1;
        private Label LabelCS1;
        private GroupBox GroupBoxSampling;
        /// <summary>
        /// Read as checked for any nonzero ARR value and written back as 1 or 0.
        /// </summary>
        private CheckBox ARR;
        /// <summary>
        /// The hold time ranges from 0 to 999 seconds; its Minimum is left at the default.
        /// </summary>
        private NumericUpDown HT;
        private Label LabelSH;
        private NumericUpDown ST;
        private Label LabelST;
        /// <summary>
        /// A drop-down list with two items, so the user can only pick index 0 or 1; it and its
        /// label start hidden.
        /// </summary>
        private ComboBox SM;
        private Label LabelSM;
        private Panel PanelDeviceID;
        /// <summary>
        /// Read-only, and filled only from the firmware version returned by a read.
        /// </summary>
        private MaskedTextBox Version;
        private Label LabelVersion;
        /// <summary>
        /// Limited to 1–99 and starting at 1; its label's default text is "Location".
        /// </summary>
        private NumericUpDown ID;
        private Label LabelID;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
            this.ARR = new System.Windows.Forms.CheckBox();
            this.HT = new System.Windows.Forms.NumericUpDown();
            this.LabelSH = new System.Windows.Forms.Label();
            this.ST = new System.Windows.Forms.NumericUpDown();
            this.LabelST = new System.Windows.Forms.Label();
            this.SM = new System.Windows.Forms.ComboBox();
            this.LabelSM = new System.Windows.Forms.Label();
            this.GroupBoxTemperatureAlarm = new System.Windows.Forms.GroupBox();
            this.TemperatureUnit = new System.Windows.Forms.Label();
            this.TA = new System.Windows.Forms.NumericUpDown();
            this.GroupBoxChannel2 = new System.Windows.Forms.GroupBox();
            this.CS2 = new System.Windows.Forms.Label();
            this.HH2 = new System.Windows.Forms.NumericUpDown();
            this.H2 = new System.Windows.Forms.NumericUpDown();
            this.LabelHH2 = new System.Windows.Forms.Label();
            this.LabelH2 = new System.Windows.Forms.Label();
            this.LabelCS2 = new System.Windows.Forms.Label();
            this.GroupBoxChannel1 = new System.Windows.Forms.GroupBox();
            this.CS1 = new System.Windows.Forms.Label();
            this.HH1 = new System.Windows.Forms.NumericUpDown();
            this.H1 = new System.Windows.Forms.NumericUpDown();
            this.LabelHH1 = new System.Windows.Forms.Label();
            this.LabelH1 = new System.Windows.Forms.Label();
            this.LabelCS1 = new System.Windows.Forms.Label();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.Version = new System.Windows.Forms.MaskedTextBox();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();

            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.GroupBoxTemperatureAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TA)).BeginInit();
            this.GroupBoxChannel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.H2)).BeginInit();
            this.GroupBoxChannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.H1)).BeginInit();
            this.GroupBoxSampling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).BeginInit();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            this.TabPageSetUp.Controls.Add(this.GroupBoxTemperatureAlarm);
            this.TabPageSetUp.Controls.Add(this.GroupBoxChannel2);
            this.TabPageSetUp.Controls.Add(this.GroupBoxChannel1);
            this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 278);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 51;
            this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // GroupBoxSampling
            // 
            this.GroupBoxSampling.Controls.Add(this.ARR);
            this.GroupBoxSampling.Controls.Add(this.HT);
            this.GroupBoxSampling.Controls.Add(this.LabelSH);
            this.GroupBoxSampling.Controls.Add(this.ST);
            this.GroupBoxSampling.Controls.Add(this.LabelST);
            this.GroupBoxSampling.Controls.Add(this.SM);
            this.GroupBoxSampling.Controls.Add(this.LabelSM);
            this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSampling.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxSampling.Name = "GroupBoxSampling";
            this.GroupBoxSampling.Size = new System.Drawing.Size(753, 63);
            this.GroupBoxSampling.TabIndex = 46;
            this.GroupBoxSampling.TabStop = false;
            this.GroupBoxSampling.Text = "Sampling";
            // 
            // ARR
            // 
            this.ARR.AutoSize = true;
            this.ARR.Location = new System.Drawing.Point(329, 32);
            this.ARR.Name = "ARR";
            this.ARR.Size = new System.Drawing.Size(121, 17);
            this.ARR.TabIndex = 33;
            this.ARR.Text = "Auto Record Report";
            this.ARR.UseVisualStyleBackColor = true;
            // 
            // HT
            // 
            this.HT.Location = new System.Drawing.Point(115, 31);
            this.HT.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.HT.Name = "HT";
            this.HT.Size = new System.Drawing.Size(100, 20);
            this.HT.TabIndex = 32;
            this.HT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSH
            // 
            this.LabelSH.AutoSize = true;
            this.LabelSH.Location = new System.Drawing.Point(112, 14);
            this.LabelSH.Name = "LabelSH";
            this.LabelSH.Size = new System.Drawing.Size(86, 13);
            this.LabelSH.TabIndex = 31;
            this.LabelSH.Text = "Hold Time (Sec.)";
            // 
            // ST
            // 
            this.ST.Location = new System.Drawing.Point(9, 32);
            this.ST.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.ST.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.ST.Name = "ST";
            this.ST.Size = new System.Drawing.Size(100, 20);
            this.ST.TabIndex = 26;
            this.ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ST.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // LabelST
            // 
            this.LabelST.AutoSize = true;
            this.LabelST.Location = new System.Drawing.Point(6, 15);
            this.LabelST.Name = "LabelST";
            this.LabelST.Size = new System.Drawing.Size(99, 13);
            this.LabelST.TabIndex = 23;
            this.LabelST.Text = "Sample Time (Sec.)";
            // 
            // SM
            // 
            this.SM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SM.FormattingEnabled = true;
            this.SM.Items.AddRange(new object[] {
            "Auto Off",
            "Auto On"});
            this.SM.Location = new System.Drawing.Point(221, 31);
            this.SM.Name = "SM";
            this.SM.Size = new System.Drawing.Size(100, 21);
            this.SM.TabIndex = 22;
            this.SM.Visible = false;
            // 
            // LabelSM
            // 
            this.LabelSM.AutoSize = true;
            this.LabelSM.Location = new System.Drawing.Point(218, 15);
            this.LabelSM.Name = "LabelSM";
            this.LabelSM.Size = new System.Drawing.Size(72, 13);
            this.LabelSM.TabIndex = 21;
            this.LabelSM.Text = "Sample Mode";
            this.LabelSM.Visible = false;
            // 
            // GroupBoxTemperatureAlarm
            // 
            this.GroupBoxTemperatureAlarm.Controls.Add(this.TemperatureUnit);
            this.GroupBoxTemperatureAlarm.Controls.Add(this.TA);
            this.GroupBoxTemperatureAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxTemperatureAlarm.Location = new System.Drawing.Point(3, 222);
            this.GroupBoxTemperatureAlarm.Name = "GroupBoxTemperatureAlarm";
            this.GroupBoxTemperatureAlarm.Size = new System.Drawing.Size(753, 50);
            this.GroupBoxTemperatureAlarm.TabIndex = 50;
            this.GroupBoxTemperatureAlarm.TabStop = false;
            this.GroupBoxTemperatureAlarm.Text = "Temperature Alarm";
            // 
            // TemperatureUnit
            // 
            this.TemperatureUnit.Location = new System.Drawing.Point(115, 18);
            this.TemperatureUnit.Name = "TemperatureUnit";
            this.TemperatureUnit.Size = new System.Drawing.Size(100, 23);
            this.TemperatureUnit.TabIndex = 30;
            this.TemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TA
            // 
            this.TA.Location = new System.Drawing.Point(9, 19);
            this.TA.Name = "TA";
            this.TA.Size = new System.Drawing.Size(100, 20);
            this.TA.TabIndex = 29;
            this.TA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GroupBoxChannel2
            // 
            this.GroupBoxChannel2.Controls.Add(this.CS2);
            this.GroupBoxChannel2.Controls.Add(this.HH2);
            this.GroupBoxChannel2.Controls.Add(this.H2);
            this.GroupBoxChannel2.Controls.Add(this.LabelHH2);
            this.GroupBoxChannel2.Controls.Add(this.LabelH2);
            this.GroupBoxChannel2.Controls.Add(this.LabelCS2);
            this.GroupBoxChannel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxChannel2.Location = new System.Drawing.Point(3, 162);
            this.GroupBoxChannel2.Name = "GroupBoxChannel2";
            this.GroupBoxChannel2.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxChannel2.TabIndex = 49;
            this.GroupBoxChannel2.TabStop = false;
            this.GroupBoxChannel2.Text = "Channel 2";
            // 
            // CS2
            // 
            this.CS2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CS2.Location = new System.Drawing.Point(6, 33);
            this.CS2.Name = "CS2";
            this.CS2.Size = new System.Drawing.Size(99, 20);
            this.CS2.TabIndex = 34;
            this.CS2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HH2
            // 
            this.HH2.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.HH2.Location = new System.Drawing.Point(221, 33);
            this.HH2.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.HH2.Name = "HH2";
            this.HH2.Size = new System.Drawing.Size(100, 20);
            this.HH2.TabIndex = 33;
            this.HH2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // H2
            // 
            this.H2.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.H2.Location = new System.Drawing.Point(115, 33);
            this.H2.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.H2.Name = "H2";
            this.H2.Size = new System.Drawing.Size(100, 20);
            this.H2.TabIndex = 32;
            this.H2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelHH2
            // 
            this.LabelHH2.AutoSize = true;
            this.LabelHH2.Location = new System.Drawing.Point(218, 16);
            this.LabelHH2.Name = "LabelHH2";
            this.LabelHH2.Size = new System.Drawing.Size(80, 13);
            this.LabelHH2.TabIndex = 29;
            this.LabelHH2.Text = "HighHigh Alarm";
            // 
            // LabelH2
            // 
            this.LabelH2.AutoSize = true;
            this.LabelH2.Location = new System.Drawing.Point(112, 16);
            this.LabelH2.Name = "LabelH2";
            this.LabelH2.Size = new System.Drawing.Size(58, 13);
            this.LabelH2.TabIndex = 27;
            this.LabelH2.Text = "High Alarm";
            // 
            // LabelCS2
            // 
            this.LabelCS2.AutoSize = true;
            this.LabelCS2.Location = new System.Drawing.Point(6, 16);
            this.LabelCS2.Name = "LabelCS2";
            this.LabelCS2.Size = new System.Drawing.Size(27, 13);
            this.LabelCS2.TabIndex = 27;
            this.LabelCS2.Text = "Size";
            // 
            // GroupBoxChannel1
            // 
            this.GroupBoxChannel1.Controls.Add(this.CS1);
            this.GroupBoxChannel1.Controls.Add(this.HH1);
            this.GroupBoxChannel1.Controls.Add(this.H1);
            this.GroupBoxChannel1.Controls.Add(this.LabelHH1);
            this.GroupBoxChannel1.Controls.Add(this.LabelH1);
            this.GroupBoxChannel1.Controls.Add(this.LabelCS1);
            this.GroupBoxChannel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxChannel1.Location = new System.Drawing.Point(3, 102);
            this.GroupBoxChannel1.Name = "GroupBoxChannel1";
            this.GroupBoxChannel1.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxChannel1.TabIndex = 47;
            this.GroupBoxChannel1.TabStop = false;
            this.GroupBoxChannel1.Text = "Channel 1";
            // 
            // CS1
            // 
            this.CS1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CS1.Location = new System.Drawing.Point(6, 32);
            this.CS1.Name = "CS1";
            this.CS1.Size = new System.Drawing.Size(99, 20);
            this.CS1.TabIndex = 32;
            this.CS1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HH1
            // 
            this.HH1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.HH1.Location = new System.Drawing.Point(221, 32);
            this.HH1.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.HH1.Name = "HH1";
            this.HH1.Size = new System.Drawing.Size(100, 20);
            this.HH1.TabIndex = 31;
            this.HH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // H1
            // 
            this.H1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.H1.Location = new System.Drawing.Point(115, 32);
            this.H1.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.H1.Name = "H1";
            this.H1.Size = new System.Drawing.Size(100, 20);
            this.H1.TabIndex = 30;
            this.H1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelHH1
            // 
            this.LabelHH1.AutoSize = true;
            this.LabelHH1.Location = new System.Drawing.Point(218, 16);
            this.LabelHH1.Name = "LabelHH1";
            this.LabelHH1.Size = new System.Drawing.Size(80, 13);
            this.LabelHH1.TabIndex = 29;
            this.LabelHH1.Text = "HighHigh Alarm";
            // 
            // LabelH1
            // 
            this.LabelH1.AutoSize = true;
            this.LabelH1.Location = new System.Drawing.Point(112, 16);
            this.LabelH1.Name = "LabelH1";
            this.LabelH1.Size = new System.Drawing.Size(58, 13);
            this.LabelH1.TabIndex = 27;
            this.LabelH1.Text = "High Alarm";
            // 
            // LabelCS1
            // 
            this.LabelCS1.AutoSize = true;
            this.LabelCS1.Location = new System.Drawing.Point(6, 16);
            this.LabelCS1.Name = "LabelCS1";
            this.LabelCS1.Size = new System.Drawing.Size(27, 13);
            this.LabelCS1.TabIndex = 27;
            this.LabelCS1.Text = "Size";
            // 
            // PanelDeviceID
            // 
            this.PanelDeviceID.Controls.Add(this.Version);
            this.PanelDeviceID.Controls.Add(this.LabelVersion);
            this.PanelDeviceID.Controls.Add(this.ID);
            this.PanelDeviceID.Controls.Add(this.LabelID);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            this.PanelDeviceID.TabIndex = 48;
            // 
            // Version
            // 
            this.Version.Location = new System.Drawing.Point(259, 9);
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            this.Version.Size = new System.Drawing.Size(107, 20);
            this.Version.TabIndex = 30;
            this.Version.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new System.Drawing.Point(166, 12);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(87, 13);
            this.LabelVersion.TabIndex = 29;
            this.LabelVersion.Text = "Firmware Version";
            // 
            // ID
            // 
            this.ID.Location = new System.Drawing.Point(60, 10);
            this.ID.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.ID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(100, 20);
            this.ID.TabIndex = 28;
            this.ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ID.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.GroupBoxTemperatureAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TA)).EndInit();
            this.GroupBoxChannel2.ResumeLayout(false);
            this.GroupBoxChannel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.H2)).EndInit();
            this.GroupBoxChannel1.ResumeLayout(false);
            this.GroupBoxChannel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.H1)).EndInit();
            this.GroupBoxSampling.ResumeLayout(false);
            this.GroupBoxSampling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).EndInit();
            this.PanelDeviceID.ResumeLayout(false);
            this.PanelDeviceID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
