/*
 * Serves as the GT-521S setup panel, moving a DeviceParameterSet between the form's controls and
 * the device jobs. Init installs a TerminalThread built with this panel's Model and device
 * control. SetConfig reads every control into a new set and puts it in the carrier's DataTag
 * before the base call. When a Get job reports Done, the handler copies the set from the XmlItem
 * back into the controls, holding numbers within each spinner's range. A failed Get or Set shows a
 * message box, and every event then goes on to the base handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInGT521S
{
    /// <summary>
    /// Hidden from the designer toolbox, so it is created only in code.
    /// </summary>
    [
    System.ComponentModel.ToolboxItem(false)
    ]
    public class PlugInDevice : TelneTec.PlugInBase0020Device
    {
        public PlugInDevice() : base()
        {
            // The controls are created here, so none of the code that sets their text or values
            // can run before this line.
            this.InitializeComponent();

            // Init passes base.Model to the TerminalThread, so the model string must be set here.
            base.Model = "GT-521S";
            base.LegacyModel = "GT-521S";
            base.Category = TelneTec.CategoryTag.ParticleCounter;
        }

        /// <summary>
        /// Each lookup falls back to the control's current text, so a missing resource key leaves
        /// the designer text in place.
        /// </summary>
        protected override void GlobalizeText()
        {
            // The base text is localized first; every line below touches only controls that this
            // class creates in InitializeComponent.
            base.GlobalizeText();

            this.CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", this.CheckBoxSyncClock.Text);

            this.LabelSS.Text = UtilityFunc.GetResourceString("SS", this.LabelSS.Text);
            this.LabelID.Text = UtilityFunc.GetResourceString("ID", this.LabelID.Text);

            // Only the word is localized; the channel numbers are always appended as " 1" and "
            // 2".
            string channel = UtilityFunc.GetResourceString("CHNL", "Channel");
            this.GroupBoxChannel1.Text = channel + " 1";
            this.GroupBoxChannel2.Text = channel + " 2";

            // One lookup feeds both alarm labels, so the two channels always show the same word,
            // with channel 1's current text as the fallback.
            string almFA = UtilityFunc.GetResourceString("ALM", this.LabelFA1.Text);

            this.LabelFA1.Text = almFA;
            this.LabelFA2.Text = almFA;


            // The size labels share a single lookup in the same way, falling back to channel 1's
            // text.
            string sizCS = UtilityFunc.GetResourceString("SIZ", this.LabelCS1.Text);
            this.LabelCS1.Text = sizCS;
            this.LabelCS2.Text = sizCS;

            this.GroupBoxSampling.Text =UtilityFunc.GetResourceString("SMPLING", this.GroupBoxSampling.Text);
            this.LabelST.Text = UtilityFunc.GetResourceString("ST", this.LabelST.Text);
            this.LabelSH.Text = UtilityFunc.GetResourceString("SH", this.LabelSH.Text);
            this.LabelSN.Text = UtilityFunc.GetResourceString("SN", this.LabelSN.Text);

            this.GroupBoxUnits.Text = UtilityFunc.GetResourceString("Units", this.GroupBoxUnits.Text);
            this.LabelCU.Text = UtilityFunc.GetResourceString("CU", this.LabelCU.Text);
            this.LabelTU.Text = UtilityFunc.GetResourceString("TU", this.LabelTU.Text);

            this.GroupBoxReport.Text =UtilityFunc.GetResourceString("Report", this.GroupBoxReport.Text);
            this.LabelSR.Text = UtilityFunc.GetResourceString("SR", this.LabelSR.Text);

            // Resetting to the English text first makes the fallback always "Alarm Enabled".
            // Without it, a second call with a missing key would keep whatever the previous call
            // set.
            this.SF.Text = "Alarm Enabled";
            this.SF.Text = UtilityFunc.GetResourceString("ENALM", this.SF.Text);
        }

        /// <summary>
        /// Builds the function tree. RetrieveSettings, RetrieveData and RetrieveAlarm sit under
        /// Retrieve, and All, New and Last under RetrieveData. The trailing numbers count the
        /// elements in order.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            XmlControl xout = new XmlControl(XmlTag.Func);

            xout.UpdateXmlElement(null, XmlTag.IDSN, true);//0 
            xout.UpdateXmlElement(null, XmlTag.ChlSN, true);//1            
            xout.UpdateXmlElement(null, XmlTag.Ch1FA, true);//2 
            xout.UpdateXmlElement(null, XmlTag.Ch2FA, true);//3 

            // Only Retrieve and RetrieveData keep their returned nodes, because they are the two
            // elements that get children. Last is given XmlTag.RecordCount as its value where the
            // others get true.
            XmlNode nRecordSet = xout.UpdateXmlElement(null, XmlTag.Retrieve, true);//4 
            xout.UpdateXmlElement(nRecordSet, XmlTag.RetrieveSettings, true);//5 

            XmlNode nInterval = xout.UpdateXmlElement(nRecordSet, XmlTag.RetrieveData, true);//6 
            xout.UpdateXmlElement(nInterval, XmlTag.All, true);//7 
            xout.UpdateXmlElement(nInterval, XmlTag.New, true);//8 
            xout.UpdateXmlElement(nInterval, XmlTag.Last, XmlTag.RecordCount);//9 
            xout.UpdateXmlElement(nRecordSet, XmlTag.RetrieveAlarm, true);//10 

            return xout.ToString();
        }

        protected override void Init()
        {
            // The base setup runs before the thread is attached, so the new thread replaces
            // whatever control the device held by then.
            base.Init();
            this.TerminalDeviceCtrl.SetThreadControl(new TerminalThread(base.Model, this.TerminalDeviceCtrl));
        }


        protected override void SetConfig(TelneTec.PlugInMsgCarrier Carrier)
        {
            // A fresh set is built on every call, so no value from an earlier Get or Set carries
            // over except through the controls.
            DeviceParameterSet c = new DeviceParameterSet();

            // These NumericUpDown ranges (ID 1-999, ST 6-999, SH and SN 0-999, FA 0-9999999) all
            // fit in an int, so the decimal casts cannot overflow.
            c.ID = (int)this.ID.Value;

            // SS is a read-only text box, so the serial number sent back is the text the last Get
            // wrote there.
            c.SS = this.SS.Text;

            // CS1 and CS2 are read-only labels, so the sizes sent back are whatever text the last
            // Get wrote there.
            ClassLibraryBase.ParsingUtility.DoubleTryParse(this.CS1.Text, out c.CS1);
            ClassLibraryBase.ParsingUtility.DoubleTryParse(this.CS2.Text, out c.CS2);
            // The alarm spinners step by 100 when clicked, but the value sent is whatever whole
            // number they hold.
            c.FA1 = (int)this.FA1.Value;
            c.FA2 = (int)this.FA2.Value;

            c.ST = (int)this.ST.Value;
            c.SH = (int)this.SH.Value;
            c.SN = (int)this.SN.Value;

            // The selected index itself is the value sent, so the designer item order is the code
            // mapping. SR is 0-2 (NONE, CSV, PRINTER), CU is 0-3 (CF, /L, TC, M3), TU is 0-1 (C,
            // F). With nothing selected the value is -1.
            c.SR = this.SR.SelectedIndex;
            c.CU = this.CU.SelectedIndex;
            c.TU = this.TU.SelectedIndex;

            // SF and Sync are plain check states. Sync is cleared after each Get, so a clock sync
            // happens only when the box was ticked after the last Get.
            c.SF = this.SF.Checked;
            c.Sync = this.CheckBoxSyncClock.Checked;

            // DataTag must be filled before the base call below hands the carrier on.
            Carrier.DataTag = c;

            base.SetConfig(Carrier);//this has to be at the end.
        }

        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            // Only two cases act locally: a finished Get fills the controls, and a failed Get or
            // Set shows a message. Every other status and job pair does nothing here.
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Done:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.GetConfigJob:

                            //has come from a Get action.
                            if (e.JobCtrl.DataTag is XmlItem)
                            {
                                XmlItem xItem = e.JobCtrl.DataTag as XmlItem;

                                if (xItem.Value is DeviceParameterSet)
                                {
                                    DeviceParameterSet c = xItem.Value as DeviceParameterSet;

                                    // NumericUpDown throws when a value lies outside its
                                    // Minimum..Maximum, so each value is held within them. The
                                    // ranges are listed in SetConfig.
                                    this.ID.Value = Math.Max(this.ID.Minimum, Math.Min(this.ID.Maximum, c.ID));

                                    this.SS.Text = c.SS;

                                    this.CS1.Text = c.CS1.ToString();
                                    this.CS2.Text = c.CS2.ToString();
                                    // The clamp changes values that lie outside the spinner's
                                    // range. For example, a device alarm of 12000000 shows as
                                    // 9999999, and that is the value a following Set sends.
                                    this.FA1.Value = Math.Max(this.FA1.Minimum, Math.Min(this.FA1.Maximum, c.FA1));
                                    this.FA2.Value = Math.Max(this.FA2.Minimum, Math.Min(this.FA2.Maximum, c.FA2));

                                    // With ST's minimum of 6, a device sample time of 3 is shown,
                                    // and later sent, as 6.
                                    this.ST.Value = Math.Max(this.ST.Minimum, Math.Min(this.ST.Maximum, c.ST));
                                    this.SH.Value = Math.Max(this.SH.Minimum, Math.Min(this.SH.Maximum, c.SH));
                                    this.SN.Value = Math.Max(this.SN.Minimum, Math.Min(this.SN.Maximum, c.SN));

                                    this.SF.Checked = c.SF;
                                    // SelectedIndex throws for an index outside -1..Count-1. The
                                    // first out-of-range index skips the remaining assignments and
                                    // leaves those boxes unchanged.
                                    try
                                    {
                                        this.SR.SelectedIndex = c.SR;
                                        this.CU.SelectedIndex = c.CU;
                                        this.TU.SelectedIndex = c.TU;
                                    }
                                    catch 
                                    {
                                    
                                    }

                                    // This also means a later Set syncs the clock only if the user
                                    // ticks the box again.
                                    this.CheckBoxSyncClock.Checked = false;//sync is only meaningful for the "get" cmd on a particular device.
                                }//end of uDevice
                            }//end of if dataTag

                            break;

                        default:
                            break;
                    }//end of switch job to do
                    break;

                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:

                            // Builds, for example, "Set Config Failed, Please Try Again." from the
                            // three resource strings.
                            MessageBox.Show(
                                           UtilityFunc.GetResourceString("SCFG", "Set Config")
                                           + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", "
                                           + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again")
                                           + ".");
                            break;

                        case ThreadJobType.GetConfigJob:

                            // The Get message is built from the same three resource strings as the
                            // Set message, with the "GCFG" key for its first part.
                            MessageBox.Show(
                               UtilityFunc.GetResourceString("GCFG", "Get Config")
                               + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", "
                               + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again")
                               + ".");
                            break;

                        default:
                            break;

                    }//end of switch job to do
                    break;

                default:
                    break;
            }//end of switch(e.JobStatus)

            // The base handler runs after the local handling for every status and job type.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            // The base cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SF = new System.Windows.Forms.CheckBox();
            this.GroupBoxReport = new System.Windows.Forms.GroupBox();
            this.LabelSR = new System.Windows.Forms.Label();
            this.SR = new System.Windows.Forms.ComboBox();
            this.GroupBoxUnits = new System.Windows.Forms.GroupBox();
            this.LabelTU = new System.Windows.Forms.Label();
            this.TU = new System.Windows.Forms.ComboBox();
            this.LabelCU = new System.Windows.Forms.Label();
            this.CU = new System.Windows.Forms.ComboBox();
            this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
            this.SN = new System.Windows.Forms.NumericUpDown();
            this.SH = new System.Windows.Forms.NumericUpDown();
            this.LabelSH = new System.Windows.Forms.Label();
            this.ST = new System.Windows.Forms.NumericUpDown();
            this.LabelST = new System.Windows.Forms.Label();
            this.LabelSN = new System.Windows.Forms.Label();
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.GroupBoxChannel2 = new System.Windows.Forms.GroupBox();
            this.CS2 = new System.Windows.Forms.Label();
            this.FA2 = new System.Windows.Forms.NumericUpDown();
            this.LabelFA2 = new System.Windows.Forms.Label();
            this.LabelCS2 = new System.Windows.Forms.Label();
            this.GroupBoxChannel1 = new System.Windows.Forms.GroupBox();
            this.CS1 = new System.Windows.Forms.Label();
            this.FA1 = new System.Windows.Forms.NumericUpDown();
            this.LabelFA1 = new System.Windows.Forms.Label();
            this.LabelCS1 = new System.Windows.Forms.Label();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.GroupBoxAlarmAndClock = new System.Windows.Forms.GroupBox();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.GroupBoxReport.SuspendLayout();
            this.GroupBoxUnits.SuspendLayout();
            this.GroupBoxSampling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).BeginInit();
            this.GroupBoxChannel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FA2)).BeginInit();
            this.GroupBoxChannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FA1)).BeginInit();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.GroupBoxAlarmAndClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxAlarmAndClock);
            this.TabPageSetUp.Controls.Add(this.GroupBoxReport);
            this.TabPageSetUp.Controls.Add(this.GroupBoxUnits);
            this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(this.GroupBoxChannel2);
            this.TabPageSetUp.Controls.Add(this.GroupBoxChannel1);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            // 
            // SF
            // 
            this.SF.AutoSize = true;
            this.SF.Location = new System.Drawing.Point(9, 19);
            this.SF.Name = "SF";
            this.SF.Size = new System.Drawing.Size(94, 17);
            this.SF.TabIndex = 60;
            this.SF.Text = "Alarm Enabled";
            this.SF.UseVisualStyleBackColor = true;
            // 
            // GroupBoxReport
            // 
            this.GroupBoxReport.Controls.Add(this.LabelSR);
            this.GroupBoxReport.Controls.Add(this.SR);
            this.GroupBoxReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxReport.Location = new System.Drawing.Point(3, 285);
            this.GroupBoxReport.Name = "GroupBoxReport";
            this.GroupBoxReport.Size = new System.Drawing.Size(753, 63);
            this.GroupBoxReport.TabIndex = 57;
            this.GroupBoxReport.TabStop = false;
            this.GroupBoxReport.Text = "Report";
            // 
            // LabelSR
            // 
            this.LabelSR.AutoSize = true;
            this.LabelSR.Location = new System.Drawing.Point(6, 16);
            this.LabelSR.Name = "LabelSR";
            this.LabelSR.Size = new System.Drawing.Size(69, 13);
            this.LabelSR.TabIndex = 24;
            this.LabelSR.Text = "Report Mode";
            // 
            // SR
            // 
            this.SR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SR.FormattingEnabled = true;
            this.SR.Items.AddRange(new object[] {
            "NONE",
            "CSV",
            "PRINTER"});
            this.SR.Location = new System.Drawing.Point(9, 32);
            this.SR.Name = "SR";
            this.SR.Size = new System.Drawing.Size(100, 21);
            this.SR.TabIndex = 0;
            // 
            // GroupBoxUnits
            // 
            this.GroupBoxUnits.Controls.Add(this.LabelTU);
            this.GroupBoxUnits.Controls.Add(this.TU);
            this.GroupBoxUnits.Controls.Add(this.LabelCU);
            this.GroupBoxUnits.Controls.Add(this.CU);
            this.GroupBoxUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxUnits.Location = new System.Drawing.Point(3, 222);
            this.GroupBoxUnits.Name = "GroupBoxUnits";
            this.GroupBoxUnits.Size = new System.Drawing.Size(753, 63);
            this.GroupBoxUnits.TabIndex = 56;
            this.GroupBoxUnits.TabStop = false;
            this.GroupBoxUnits.Text = "Units";
            // 
            // LabelTU
            // 
            this.LabelTU.AutoSize = true;
            this.LabelTU.Location = new System.Drawing.Point(112, 16);
            this.LabelTU.Name = "LabelTU";
            this.LabelTU.Size = new System.Drawing.Size(89, 13);
            this.LabelTU.TabIndex = 26;
            this.LabelTU.Text = "Temperature Unit";
            // 
            // TU
            // 
            this.TU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TU.FormattingEnabled = true;
            this.TU.Items.AddRange(new object[] {
            "C",
            "F"});
            this.TU.Location = new System.Drawing.Point(115, 32);
            this.TU.Name = "TU";
            this.TU.Size = new System.Drawing.Size(100, 21);
            this.TU.TabIndex = 25;
            // 
            // LabelCU
            // 
            this.LabelCU.AutoSize = true;
            this.LabelCU.Location = new System.Drawing.Point(6, 16);
            this.LabelCU.Name = "LabelCU";
            this.LabelCU.Size = new System.Drawing.Size(57, 13);
            this.LabelCU.TabIndex = 24;
            this.LabelCU.Text = "Count Unit";
            // 
            // CU
            // 
            this.CU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CU.FormattingEnabled = true;
            this.CU.Items.AddRange(new object[] {
            "CF",
            "/L",
            "TC",
            "M3"});
            this.CU.Location = new System.Drawing.Point(9, 32);
            this.CU.Name = "CU";
            this.CU.Size = new System.Drawing.Size(100, 21);
            this.CU.TabIndex = 0;
            // 
            // GroupBoxSampling
            // 
            this.GroupBoxSampling.Controls.Add(this.SN);
            this.GroupBoxSampling.Controls.Add(this.SH);
            this.GroupBoxSampling.Controls.Add(this.LabelSH);
            this.GroupBoxSampling.Controls.Add(this.ST);
            this.GroupBoxSampling.Controls.Add(this.LabelST);
            this.GroupBoxSampling.Controls.Add(this.LabelSN);
            this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSampling.Location = new System.Drawing.Point(3, 159);
            this.GroupBoxSampling.Name = "GroupBoxSampling";
            this.GroupBoxSampling.Size = new System.Drawing.Size(753, 63);
            this.GroupBoxSampling.TabIndex = 51;
            this.GroupBoxSampling.TabStop = false;
            this.GroupBoxSampling.Text = "Sampling";
            // 
            // SN
            // 
            this.SN.Location = new System.Drawing.Point(221, 32);
            this.SN.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.SN.Name = "SN";
            this.SN.Size = new System.Drawing.Size(100, 20);
            this.SN.TabIndex = 33;
            this.SN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SH
            // 
            this.SH.Location = new System.Drawing.Point(115, 32);
            this.SH.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.SH.Name = "SH";
            this.SH.Size = new System.Drawing.Size(100, 20);
            this.SH.TabIndex = 32;
            this.SH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelSH
            // 
            this.LabelSH.AutoSize = true;
            this.LabelSH.Location = new System.Drawing.Point(112, 16);
            this.LabelSH.Name = "LabelSH";
            this.LabelSH.Size = new System.Drawing.Size(86, 13);
            this.LabelSH.TabIndex = 31;
            this.LabelSH.Text = "Hold Time (Sec.)";
            // 
            // ST
            // 
            this.ST.Location = new System.Drawing.Point(9, 32);
            this.ST.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ST.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.ST.Name = "ST";
            this.ST.Size = new System.Drawing.Size(100, 20);
            this.ST.TabIndex = 26;
            this.ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ST.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // LabelST
            // 
            this.LabelST.AutoSize = true;
            this.LabelST.Location = new System.Drawing.Point(6, 16);
            this.LabelST.Name = "LabelST";
            this.LabelST.Size = new System.Drawing.Size(99, 13);
            this.LabelST.TabIndex = 23;
            this.LabelST.Text = "Sample Time (Sec.)";
            // 
            // LabelSN
            // 
            this.LabelSN.AutoSize = true;
            this.LabelSN.Location = new System.Drawing.Point(218, 16);
            this.LabelSN.Name = "LabelSN";
            this.LabelSN.Size = new System.Drawing.Size(155, 13);
            this.LabelSN.TabIndex = 21;
            this.LabelSN.Text = "Number of Samples (0=Repeat)";
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(115, 19);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 55;
            this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // GroupBoxChannel2
            // 
            this.GroupBoxChannel2.Controls.Add(this.CS2);
            this.GroupBoxChannel2.Controls.Add(this.FA2);
            this.GroupBoxChannel2.Controls.Add(this.LabelFA2);
            this.GroupBoxChannel2.Controls.Add(this.LabelCS2);
            this.GroupBoxChannel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxChannel2.Location = new System.Drawing.Point(3, 99);
            this.GroupBoxChannel2.Name = "GroupBoxChannel2";
            this.GroupBoxChannel2.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxChannel2.TabIndex = 59;
            this.GroupBoxChannel2.TabStop = false;
            this.GroupBoxChannel2.Text = "Channel 2";
            // 
            // CS2
            // 
            this.CS2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CS2.Location = new System.Drawing.Point(9, 32);
            this.CS2.Name = "CS2";
            this.CS2.Size = new System.Drawing.Size(99, 20);
            this.CS2.TabIndex = 35;
            this.CS2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FA2
            // 
            this.FA2.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.FA2.Location = new System.Drawing.Point(115, 32);
            this.FA2.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.FA2.Name = "FA2";
            this.FA2.Size = new System.Drawing.Size(100, 20);
            this.FA2.TabIndex = 32;
            this.FA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelFA2
            // 
            this.LabelFA2.AutoSize = true;
            this.LabelFA2.Location = new System.Drawing.Point(112, 16);
            this.LabelFA2.Name = "LabelFA2";
            this.LabelFA2.Size = new System.Drawing.Size(33, 13);
            this.LabelFA2.TabIndex = 27;
            this.LabelFA2.Text = "Alarm";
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
            this.GroupBoxChannel1.Controls.Add(this.FA1);
            this.GroupBoxChannel1.Controls.Add(this.LabelFA1);
            this.GroupBoxChannel1.Controls.Add(this.LabelCS1);
            this.GroupBoxChannel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxChannel1.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxChannel1.Name = "GroupBoxChannel1";
            this.GroupBoxChannel1.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxChannel1.TabIndex = 58;
            this.GroupBoxChannel1.TabStop = false;
            this.GroupBoxChannel1.Text = "Channel 1";
            // 
            // CS1
            // 
            this.CS1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CS1.Location = new System.Drawing.Point(9, 32);
            this.CS1.Name = "CS1";
            this.CS1.Size = new System.Drawing.Size(99, 20);
            this.CS1.TabIndex = 33;
            this.CS1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FA1
            // 
            this.FA1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.FA1.Location = new System.Drawing.Point(115, 32);
            this.FA1.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.FA1.Name = "FA1";
            this.FA1.Size = new System.Drawing.Size(100, 20);
            this.FA1.TabIndex = 30;
            this.FA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelFA1
            // 
            this.LabelFA1.AutoSize = true;
            this.LabelFA1.Location = new System.Drawing.Point(112, 16);
            this.LabelFA1.Name = "LabelFA1";
            this.LabelFA1.Size = new System.Drawing.Size(33, 13);
            this.LabelFA1.TabIndex = 27;
            this.LabelFA1.Text = "Alarm";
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
            this.PanelDeviceID.Controls.Add(this.SS);
            this.PanelDeviceID.Controls.Add(this.LabelSS);
            this.PanelDeviceID.Controls.Add(this.ID);
            this.PanelDeviceID.Controls.Add(this.LabelID);
            this.PanelDeviceID.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDeviceID.Location = new System.Drawing.Point(3, 3);
            this.PanelDeviceID.Name = "PanelDeviceID";
            this.PanelDeviceID.Size = new System.Drawing.Size(753, 36);
            this.PanelDeviceID.TabIndex = 52;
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
            // GroupBoxAlarmAndClock
            // 
            this.GroupBoxAlarmAndClock.Controls.Add(this.SF);
            this.GroupBoxAlarmAndClock.Controls.Add(this.CheckBoxSyncClock);
            this.GroupBoxAlarmAndClock.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxAlarmAndClock.Location = new System.Drawing.Point(3, 348);
            this.GroupBoxAlarmAndClock.Name = "GroupBoxAlarmAndClock";
            this.GroupBoxAlarmAndClock.Size = new System.Drawing.Size(753, 51);
            this.GroupBoxAlarmAndClock.TabIndex = 61;
            this.GroupBoxAlarmAndClock.TabStop = false;
            // 
            // PlugInDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInDevice";
            this.TabPageConnect.ResumeLayout(false);
            this.TabCtrlDevice.ResumeLayout(false);
            this.TabPageSetUp.ResumeLayout(false);
            this.TabPageMonitor.ResumeLayout(false);
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.GroupBoxReport.ResumeLayout(false);
            this.GroupBoxReport.PerformLayout();
            this.GroupBoxUnits.ResumeLayout(false);
            this.GroupBoxUnits.PerformLayout();
            this.GroupBoxSampling.ResumeLayout(false);
            this.GroupBoxSampling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ST)).EndInit();
            this.GroupBoxChannel2.ResumeLayout(false);
            this.GroupBoxChannel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FA2)).EndInit();
            this.GroupBoxChannel1.ResumeLayout(false);
            this.GroupBoxChannel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FA1)).EndInit();
            this.PanelDeviceID.ResumeLayout(false);
            this.PanelDeviceID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).EndInit();
            this.GroupBoxAlarmAndClock.ResumeLayout(false);
            this.GroupBoxAlarmAndClock.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The one check box whose state becomes c.SF; GlobalizeText resets its text each time.
        /// </summary>
        private System.Windows.Forms.CheckBox SF;
        private System.Windows.Forms.GroupBox GroupBoxReport;
        private System.Windows.Forms.Label LabelSR;
        /// <summary>
        /// The item order NONE, CSV, PRINTER is the code sent as c.SR, so reordering these items
        /// changes what the device receives.
        /// </summary>
        private System.Windows.Forms.ComboBox SR;
        private System.Windows.Forms.GroupBox GroupBoxUnits;
        private System.Windows.Forms.Label LabelTU;
        /// <summary>
        /// TU holds C then F, so index 0 or 1 is sent as c.TU.
        /// </summary>
        private System.Windows.Forms.ComboBox TU;
        private System.Windows.Forms.Label LabelCU;
        /// <summary>
        /// CU holds CF, /L, TC, M3, so indexes 0 to 3 are sent as c.CU.
        /// </summary>
        private System.Windows.Forms.ComboBox CU;
        private System.Windows.Forms.GroupBox GroupBoxSampling;
        /// <summary>
        /// SN runs from 0 to 999, with 0 labelled as repeat in the designer text.
        /// </summary>
        private System.Windows.Forms.NumericUpDown SN;
        private System.Windows.Forms.NumericUpDown SH;
        private System.Windows.Forms.Label LabelSH;
        /// <summary>
        /// ST starts at 60 with a minimum of 6, so a panel that has never had a Get sends 60.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ST;
        private System.Windows.Forms.Label LabelST;
        private System.Windows.Forms.Label LabelSN;
        private System.Windows.Forms.CheckBox CheckBoxSyncClock;
        private System.Windows.Forms.GroupBox GroupBoxChannel2;
        /// <summary>
        /// CS2 is a Label, not an input, so the user cannot edit the channel 2 size; only a Get
        /// changes it.
        /// </summary>
        private System.Windows.Forms.Label CS2;
        /// <summary>
        /// FA2 holds 0 to 9999999 in steps of 100, the same range as FA1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown FA2;
        private System.Windows.Forms.Label LabelFA2;
        private System.Windows.Forms.Label LabelCS2;
        private System.Windows.Forms.GroupBox GroupBoxChannel1;
        /// <summary>
        /// CS1 is likewise a display-only Label filled by Get.
        /// </summary>
        private System.Windows.Forms.Label CS1;
        private System.Windows.Forms.NumericUpDown FA1;
        private System.Windows.Forms.Label LabelFA1;
        private System.Windows.Forms.Label LabelCS1;
        private System.Windows.Forms.Panel PanelDeviceID;
        /// <summary>
        /// SS is a MaskedTextBox set to read-only, so the serial number is shown rather than
        /// edited.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox SS;
        private System.Windows.Forms.Label LabelSS;
        /// <summary>
        /// ID runs from 1 to 999 and starts at 1, so a Set before any Get sends location 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ID;
        private System.Windows.Forms.Label LabelID;
        private System.Windows.Forms.GroupBox GroupBoxAlarmAndClock;
        #endregion
    }
}
