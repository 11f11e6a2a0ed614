/*
 * Windows Forms plug-in page for the E-705 that links a few set-up controls to the device through
 * a TerminalThread. The constructor fixes the model identity, and Init attaches the thread built
 * from it. GetFuncXmlString tells the host which functions to offer. SetConfig packs the location
 * number, serial text and sync flag into a DeviceParameterSet for the write job. The job-status
 * handler copies a finished read back into the controls and reports failed reads or writes, then
 * always passes the event on to the base handler.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInE705
{
    /// <summary>
    /// Editor form for the E-705 instrument. It sets the model identity and adds clock sync plus
    /// location and serial fields to the set-up tab.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class PlugInDevice : PlugInBase0020Device
    {
        private System.ComponentModel.IContainer components;

        #region Constructor, Destructor & Gobalization

        public PlugInDevice()
        {
            InitializeComponent();
            // Model is also handed to the terminal thread in Init, so both must keep the same
            // value.
            Model = "E-705";
            LegacyModel = "E-705";
            RemoteCtrlType = RemoteControlType.LcdRemote;
            Category = CategoryTag.MET;
        }

        protected override void GlobalizeText()
        {
            base.GlobalizeText();

            // GetResourceString takes the current designer text as its fallback, so the English
            // captions stay when no translation is found.
            CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);
            LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);
            LabelID.Text = UtilityFunc.GetResourceString("ID", LabelID.Text);
        }
        #endregion
        #region Plug-In Standard Properties & Functions

        /// <summary>
        /// Builds the Func XML that lists the functions this device offers. The data ranges sit under
        /// RetrieveData, and each entry matches a case handled in TerminalThread.RetrieveData.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            XmlControl XmlCtrl = new XmlControl(XmlTag.Func);

            XmlCtrl.UpdateXmlElement(null, XmlTag.RetrieveAlarm, true);
            XmlCtrl.UpdateXmlElement(null, XmlTag.Monitor, true);
            XmlNode XmlNodeData = XmlCtrl.UpdateXmlElement(null, XmlTag.Data, true);
            // SyncClk is placed under the Data node, not at the root beside Monitor.
            XmlCtrl.UpdateXmlElement(XmlNodeData, XmlTag.SyncClk, true);

            // The RetrieveData node is created inside Data, so the All, New, Last and Since
            // entries sit two levels below Func.
            XmlNode XmlNodeDiag = XmlCtrl.UpdateXmlElement(XmlNodeData, XmlTag.RetrieveData, true);
            XmlCtrl.UpdateXmlElement(XmlNodeDiag, XmlTag.All, true);
            XmlCtrl.UpdateXmlElement(XmlNodeDiag, XmlTag.New, true);
            // The last-N query counts event records.
            XmlCtrl.UpdateXmlElement(XmlNodeDiag, XmlTag.Last, XmlTag.RecordCount);
            XmlCtrl.UpdateXmlElement(XmlNodeDiag, XmlTag.Since, true);

            return XmlCtrl.ToString();
        }

        /// <summary>
        /// The base initialisation runs first so TerminalDeviceCtrl exists before this model's
        /// thread is attached to it.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            TerminalDeviceCtrl.SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            DeviceParameterSet pset = new DeviceParameterSet();

            // The control's range of 1 to 999 means the decimal-to-int cast always fits.
            pset.ID = (int)ID.Value;
            // SS is read-only on the form, so this carries whatever the last read put there, or
            // the designer's empty text if nothing has been read yet.
            pset.SS = SS.Text;
            pset.Sync = CheckBoxSyncClock.Checked;
            Carrier.DataTag = pset;
            base.SetConfig(Carrier);
        }

        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Done:
                    // Only a finished GetConfig whose item holds a DeviceParameterSet updates the
                    // form. Other finished jobs fall through to the base handler with no local
                    // action.
                    if (e.JobToDo == ThreadJobType.GetConfigJob && e.JobCtrl.DataTag is XmlItem
                        && (e.JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet)
                    {
                        DeviceParameterSet currentConfig = (e.JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;
                        // A NumericUpDown throws when Value is set outside its range, so the
                        // device value is clamped first: 0 shows as 1 and 1500 shows as 999.
                        ID.Value = Math.Max(ID.Minimum, Math.Min(ID.Maximum, currentConfig.ID));
                        SS.Text = currentConfig.SS;
                        // The sync box is cleared after every read, so a clock sync must be chosen
                        // again before each write.
                        CheckBoxSyncClock.Checked = false;
                    }
                    break;
                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
                            // The message is built from three translated pieces, so with no
                            // translations it reads "Set Config Failed, Please Try Again."
                            MessageBox.Show(UtilityFunc.GetResourceString("SCFG", "Set Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        case ThreadJobType.GetConfigJob:
                            MessageBox.Show(UtilityFunc.GetResourceString("GCFG", "Get Config") + " " + UtilityFunc.GetResourceString("FAILED", "Failed") + ", " + UtilityFunc.GetResourceString("TRYAGAIN", "Please Try Again") + ".");
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Runs for every status, after any local update or message.
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }
        #endregion
        #region Private Function

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The panel and checkbox are added to the inherited set-up tab. Layout on the inherited
        /// tabs is suspended before the changes and resumed after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            // 
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 291);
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
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox CheckBoxSyncClock;
        private System.Windows.Forms.Panel PanelDeviceID;
        private System.Windows.Forms.MaskedTextBox SS;
        private System.Windows.Forms.Label LabelSS;
        /// <summary>
        /// The location number is limited to 1..999 and starts at 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ID;
        private System.Windows.Forms.Label LabelID;
        #endregion
        #endregion
    }
}
