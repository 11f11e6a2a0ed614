using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using ClassLibraryBase;
using ClassLibraryGenericDevice;
using TelneTec;

namespace PlugInES405
{
    [System.ComponentModel.ToolboxItem(false)]
    public class PlugInDevice : PlugInBase0020Device
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PanelDeviceID;
        private System.Windows.Forms.MaskedTextBox SS;
        private System.Windows.Forms.Label LabelSS;
        private System.Windows.Forms.NumericUpDown ID;
        private System.Windows.Forms.Label LabelID;
        private System.Windows.Forms.CheckBox CheckBoxSyncClock;
        private System.Windows.Forms.GroupBox GroupBoxKFactor;
        private System.Windows.Forms.NumericUpDown PM10;
        private System.Windows.Forms.NumericUpDown PM4;
        private System.Windows.Forms.NumericUpDown PM2_5;
        private System.Windows.Forms.Label LabelPM4;
        private System.Windows.Forms.NumericUpDown PM1;
        private System.Windows.Forms.Label LabelPM10;
        private System.Windows.Forms.Label LabelPM1;
        private System.Windows.Forms.Label LabelPM2_5;
        private System.Windows.Forms.GroupBox GroupBoxSampling;
        private System.Windows.Forms.ComboBox ST;
        private System.Windows.Forms.Label LabelST;

        private int Version = 2;

        public PlugInDevice() : base()
        {
            InitializeComponent();
            Model = "ES-405";
            LegacyModel = "ES-405";
            Category = CategoryTag.Nephelometer;
            RemoteCtrlType = RemoteControlType.LcdRemote;
        }

        protected override void GlobalizeText()
        {
            base.GlobalizeText();

#if !BACnet
            CheckBoxSyncClock.Text = UtilityFunc.GetResourceString("SyncClk", CheckBoxSyncClock.Text);
            LabelSS.Text = UtilityFunc.GetResourceString("SS", LabelSS.Text);

            GroupBoxSampling.Text = UtilityFunc.GetResourceString("SMPLING", GroupBoxSampling.Text);
            LabelST.Text = UtilityFunc.GetResourceString("ST", LabelST.Text);

            GroupBoxKFactor.Text = UtilityFunc.GetResourceString("KFCT", GroupBoxKFactor.Text);
#endif
        }

        private void ExecUserInitTreeTraversal(XmlNode UserItem)
        {
            if (UserItem != null)
            {
                if (String.Compare(UserItem.Name, "Version", true) == 0)
                {
                    Version = XmlControlBase.GetItemValue(UserItem, 2);
                    if (Version == 1)
                    {
                        RemoteCtrlType = RemoteControlType.None;
                    }
                    else
                    {
                        RemoteCtrlType = RemoteControlType.LcdRemote;
                    }
                }
                else
                {
                    XmlNode NextItem = UserItem.FirstChild;
                    while (NextItem != null)
                    {
                        ExecUserInitTreeTraversal(NextItem);
                        NextItem = NextItem.NextSibling;
                    }
                }
            }
        }

        protected override void UserInit(XmlNode UserItem)
        {
            base.UserInit(UserItem);
            ExecUserInitTreeTraversal(UserItem);
        }

        protected override void Init()
        {
            base.Init();

            ((TerminalDeviceBase0010)TerminalDeviceCtrl).SetThreadControl(new TerminalThread(Model, TerminalDeviceCtrl));
        }

        protected override string GetFuncXmlString()
        {
            XmlControl Xml = new XmlControl(XmlTag.Func);

            Xml.UpdateXmlElement(null, XmlTag.LegacyModel, true);

            // What the Retrieve dialog offers: settings, alarms, the diagnostic CSV, and the data
            // and RBAM records by all, new, the last count or a start time.
            XmlNode Retrieve = Xml.UpdateXmlElement(null, XmlTag.Retrieve, true);
            Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveSettings, true);
            Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveAlarm, true);
            Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveDiagnostic, true);
            XmlNode Records = Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveData, true);
            Xml.UpdateXmlElement(Records, XmlTag.All, true);
            Xml.UpdateXmlElement(Records, XmlTag.New, true);
            Xml.UpdateXmlElement(Records, XmlTag.Last, XmlTag.RecordCount);
            Xml.UpdateXmlElement(Records, XmlTag.Since, true);
            Xml.UpdateXmlElement(Retrieve, XmlTag.RetrieveRBAM, true);

            if (Version > 1)
            {
                Xml.UpdateXmlElement(null, XmlTag.XmlTagDevIDIsReadOnly, true);
                Xml.UpdateXmlElement(null, XmlTag.XmlTagConfigReadOnly, true);
                Xml.UpdateXmlElement(null, XmlTag.XmlTagConfigurationSeparated, true);
                Xml.UpdateXmlElement(null, XmlTag.XmlTagPullConfigFromDeviceWhenDevID, true);
                Xml.UpdateXmlElement(null, XmlTag.XmlTagDataFileColumnHeader2Test6000, true);
            }

            XmlNode root = Xml.UpdateXmlElement(null, XmlTag.XmlTagConfigTool, true);
            Xml.UpdateXmlElement(root, XmlTag.XmlTagConfigToolSerialPort, true);
            XmlNode serial = Xml.UpdateXmlElement(root, XmlTag.XmlTagConfigToolSerialPortFormat, true);

            Xml.UpdateXmlElement(serial, XmlTag.XmlTagDataBits, true);
            Xml.UpdateXmlElement(serial, XmlTag.XmlTagStopBits, true);
            Xml.UpdateXmlElement(serial, XmlTag.XmlTagParity, true);
            Xml.UpdateXmlElement(serial, XmlTag.BaudRate, XmlTag.Baudrate19200);

            if (Version == 1)
            {
                XmlNode V1 = Xml.UpdateXmlElement(root, XmlTag.XmlTagConfigToolEthTCP, true);
                Xml.UpdateXmlElement(V1, XmlTag.XmlTagDataBits, true);
                Xml.UpdateXmlElement(V1, XmlTag.XmlTagStopBits, true);
                Xml.UpdateXmlElement(V1, XmlTag.XmlTagParity, true);
                Xml.UpdateXmlElement(V1, XmlTag.BaudRate, XmlTag.Baudrate9600);
                XmlNode V2 = Xml.UpdateXmlElement(root, XmlTag.XmlTagConfigToolBluetooth, true);
                Xml.UpdateXmlElement(V2, XmlTag.XmlTagDataBits, true);
                Xml.UpdateXmlElement(V2, XmlTag.XmlTagStopBits, true);
                Xml.UpdateXmlElement(V2, XmlTag.XmlTagParity, true);
                Xml.UpdateXmlElement(V2, XmlTag.BaudRate, XmlTag.Baudrate19200);
            }
            else
             {
                XmlNode V1 = Xml.UpdateXmlElement(root, XmlTag.XmlTagConfigToolNetwork, true);
                Xml.UpdateXmlElement(V1, XmlTag.XmlTagDataBits, true);
                Xml.UpdateXmlElement(V1, XmlTag.XmlTagStopBits, true);
                Xml.UpdateXmlElement(V1, XmlTag.XmlTagParity, true);
                Xml.UpdateXmlElement(V1, XmlTag.BaudRate, XmlTag.Baudrate19200);
             }
            return (Xml.ToString());
        }

        protected override void SetConfig(PlugInMsgCarrier Carrier)
        {
            DeviceParameterSet pset = new DeviceParameterSet();

            pset.ID = (int)ID.Value;
            pset.SS = SS.Text;
            pset.PM1 = (double)PM1.Value;
            pset.PM2_5 = (double)PM2_5.Value;
            pset.PM4 = (double)PM4.Value;
            pset.PM10 = (double)PM10.Value;
            pset.ST = ST.SelectedIndex;
            pset.Sync = CheckBoxSyncClock.Checked;
            Carrier.DataTag = pset;
            base.SetConfig(Carrier);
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

        protected override void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Done:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.GetConfigJob:
                            if (e.JobCtrl.DataTag is XmlItem)
                            {
                                XmlItem item = e.JobCtrl.DataTag as XmlItem;
                                if (item.Value is DeviceParameterSet)
                                {
                                    DeviceParameterSet currentConfig = item.Value as DeviceParameterSet;
                                    ID.Value = Math.Max(ID.Minimum, Math.Min(ID.Maximum, currentConfig.ID));
                                    SS.Text = currentConfig.SS;
                                    PM1.Value = Math.Max(PM1.Minimum, Math.Min(PM1.Maximum, (decimal)currentConfig.PM1));
                                    PM2_5.Value = Math.Max(PM2_5.Minimum, Math.Min(PM2_5.Maximum, (decimal)currentConfig.PM2_5));
                                    PM4.Value = Math.Max(PM4.Minimum, Math.Min(PM4.Maximum, (decimal)currentConfig.PM4));
                                    PM10.Value = Math.Max(PM10.Minimum, Math.Min(PM10.Maximum, (decimal)currentConfig.PM10));
                                    try
                                    {
                                        ST.SelectedIndex = currentConfig.ST;
                                    }
                                    catch
                                    {
                                    }
                                    CheckBoxSyncClock.Checked = false; // Make sure this is false
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case ThreadJobStatusType.Failed:
                    switch(e.JobToDo)
                    {
                        case ThreadJobType.SetConfigJob:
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
            base.TerminalDeviceCtrl_OnJobStatusAvailable(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PanelDeviceID = new System.Windows.Forms.Panel();
            this.SS = new System.Windows.Forms.MaskedTextBox();
            this.LabelSS = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.NumericUpDown();
            this.LabelID = new System.Windows.Forms.Label();
            this.CheckBoxSyncClock = new System.Windows.Forms.CheckBox();
            this.GroupBoxKFactor = new System.Windows.Forms.GroupBox();
            this.PM10 = new System.Windows.Forms.NumericUpDown();
            this.PM4 = new System.Windows.Forms.NumericUpDown();
            this.PM2_5 = new System.Windows.Forms.NumericUpDown();
            this.LabelPM4 = new System.Windows.Forms.Label();
            this.PM1 = new System.Windows.Forms.NumericUpDown();
            this.LabelPM10 = new System.Windows.Forms.Label();
            this.LabelPM1 = new System.Windows.Forms.Label();
            this.LabelPM2_5 = new System.Windows.Forms.Label();
            this.GroupBoxSampling = new System.Windows.Forms.GroupBox();
            this.ST = new System.Windows.Forms.ComboBox();
            this.LabelST = new System.Windows.Forms.Label();
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageSetUp.SuspendLayout();
            this.TabPageMonitor.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.PanelDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ID)).BeginInit();
            this.GroupBoxKFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PM10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM2_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM1)).BeginInit();
            this.GroupBoxSampling.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Controls.Add(this.GroupBoxSampling);
            this.TabPageSetUp.Controls.Add(this.GroupBoxKFactor);
            this.TabPageSetUp.Controls.Add(this.CheckBoxSyncClock);
            this.TabPageSetUp.Controls.Add(this.PanelDeviceID);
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
            this.PanelDeviceID.TabIndex = 51;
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
            // CheckBoxSyncClock
            // 
            this.CheckBoxSyncClock.AutoSize = true;
            this.CheckBoxSyncClock.Location = new System.Drawing.Point(12, 165);
            this.CheckBoxSyncClock.Name = "CheckBoxSyncClock";
            this.CheckBoxSyncClock.Size = new System.Drawing.Size(158, 17);
            this.CheckBoxSyncClock.TabIndex = 52;
            this.CheckBoxSyncClock.Text = "Synchronize Device\'s Clock";
            this.CheckBoxSyncClock.UseVisualStyleBackColor = true;
            // 
            // GroupBoxKFactor
            // 
            this.GroupBoxKFactor.Controls.Add(this.PM10);
            this.GroupBoxKFactor.Controls.Add(this.PM4);
            this.GroupBoxKFactor.Controls.Add(this.PM2_5);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM4);
            this.GroupBoxKFactor.Controls.Add(this.PM1);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM10);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM1);
            this.GroupBoxKFactor.Controls.Add(this.LabelPM2_5);
            this.GroupBoxKFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxKFactor.Location = new System.Drawing.Point(3, 39);
            this.GroupBoxKFactor.Name = "GroupBoxKFactor";
            this.GroupBoxKFactor.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxKFactor.TabIndex = 56;
            this.GroupBoxKFactor.TabStop = false;
            this.GroupBoxKFactor.Text = "K-Factors";
            // 
            // PM10
            // 
            this.PM10.DecimalPlaces = 2;
            this.PM10.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM10.Location = new System.Drawing.Point(371, 35);
            this.PM10.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM10.Name = "PM10";
            this.PM10.Size = new System.Drawing.Size(100, 20);
            this.PM10.TabIndex = 33;
            this.PM10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PM4
            // 
            this.PM4.DecimalPlaces = 2;
            this.PM4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM4.Location = new System.Drawing.Point(245, 35);
            this.PM4.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM4.Name = "PM4";
            this.PM4.Size = new System.Drawing.Size(100, 20);
            this.PM4.TabIndex = 32;
            this.PM4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PM2_5
            // 
            this.PM2_5.DecimalPlaces = 2;
            this.PM2_5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM2_5.Location = new System.Drawing.Point(127, 35);
            this.PM2_5.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM2_5.Name = "PM2_5";
            this.PM2_5.Size = new System.Drawing.Size(100, 20);
            this.PM2_5.TabIndex = 31;
            this.PM2_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelPM4
            // 
            this.LabelPM4.AutoSize = true;
            this.LabelPM4.Location = new System.Drawing.Point(242, 18);
            this.LabelPM4.Name = "LabelPM4";
            this.LabelPM4.Size = new System.Drawing.Size(29, 13);
            this.LabelPM4.TabIndex = 29;
            this.LabelPM4.Text = "PM4";
            // 
            // PM1
            // 
            this.PM1.DecimalPlaces = 2;
            this.PM1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.PM1.Location = new System.Drawing.Point(9, 35);
            this.PM1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.PM1.Name = "PM1";
            this.PM1.Size = new System.Drawing.Size(100, 20);
            this.PM1.TabIndex = 26;
            this.PM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelPM10
            // 
            this.LabelPM10.AutoSize = true;
            this.LabelPM10.Location = new System.Drawing.Point(368, 19);
            this.LabelPM10.Name = "LabelPM10";
            this.LabelPM10.Size = new System.Drawing.Size(35, 13);
            this.LabelPM10.TabIndex = 13;
            this.LabelPM10.Text = "PM10";
            // 
            // LabelPM1
            // 
            this.LabelPM1.AutoSize = true;
            this.LabelPM1.Location = new System.Drawing.Point(6, 18);
            this.LabelPM1.Name = "LabelPM1";
            this.LabelPM1.Size = new System.Drawing.Size(29, 13);
            this.LabelPM1.TabIndex = 8;
            this.LabelPM1.Text = "PM1";
            // 
            // LabelPM2_5
            // 
            this.LabelPM2_5.AutoSize = true;
            this.LabelPM2_5.Location = new System.Drawing.Point(124, 18);
            this.LabelPM2_5.Name = "LabelPM2_5";
            this.LabelPM2_5.Size = new System.Drawing.Size(38, 13);
            this.LabelPM2_5.TabIndex = 12;
            this.LabelPM2_5.Text = "PM2.5";
            // 
            // GroupBoxSampling
            // 
            this.GroupBoxSampling.Controls.Add(this.ST);
            this.GroupBoxSampling.Controls.Add(this.LabelST);
            this.GroupBoxSampling.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSampling.Location = new System.Drawing.Point(3, 99);
            this.GroupBoxSampling.Name = "GroupBoxSampling";
            this.GroupBoxSampling.Size = new System.Drawing.Size(753, 60);
            this.GroupBoxSampling.TabIndex = 57;
            this.GroupBoxSampling.TabStop = false;
            this.GroupBoxSampling.Text = "Sampling";
            // 
            // ST
            // 
            this.ST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ST.FormattingEnabled = true;
            this.ST.Items.AddRange(new object[] {
            "1 Min",
            "5 Min.s",
            "10 Min.s",
            "15 Min.s",
            "30 Min.s",
            "1 Hour"});
            this.ST.Location = new System.Drawing.Point(9, 31);
            this.ST.Name = "ST";
            this.ST.Size = new System.Drawing.Size(100, 21);
            this.ST.TabIndex = 28;
            // 
            // LabelST
            // 
            this.LabelST.AutoSize = true;
            this.LabelST.Location = new System.Drawing.Point(6, 15);
            this.LabelST.Name = "LabelST";
            this.LabelST.Size = new System.Drawing.Size(68, 13);
            this.LabelST.TabIndex = 27;
            this.LabelST.Text = "Sample Time";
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
            this.GroupBoxKFactor.ResumeLayout(false);
            this.GroupBoxKFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PM10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM2_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PM1)).EndInit();
            this.GroupBoxSampling.ResumeLayout(false);
            this.GroupBoxSampling.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
