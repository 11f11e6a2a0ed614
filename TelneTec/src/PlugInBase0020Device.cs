/*
 * This code turns XML messages from the host into device work on an embedded terminal control.
 * Device messages fill the carrier with connection and identity data. Query messages are answered
 * at once from the terminal's port and thread state. Command messages become ordered batches of
 * ThreadJobControl jobs on the terminal's queue, usually a start marker, an optional port open and
 * switch, a wake-up, the actual work, an end marker, and a close plus dummy job when the batch
 * opened the port itself. The terminal reports back through events: the status handler rebuilds
 * the Response element of the response XML each job carries and passes it to that job's callback,
 * and it also switches tabs and closes progress windows as jobs advance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Numerics;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    [ToolboxItem(false)]
    public partial class PlugInBase0020Device : PlugInBase0010Data
    {
        /// <summary>
        /// The embedded terminal that owns the port, the worker thread and the job queue used by
        /// every command below. It stays null until the first Init call, and the query, command and
        /// batch methods read PortStatus, IsThreadRunning or AddQueue from it without a null check,
        /// so they rely on Init having run first.
        /// </summary>
        protected TerminalDeviceBase TerminalDeviceCtrl;

        /// <summary>
        /// True after a successful Get Config.
        /// </summary>
        private bool ConfigRetrieved = false;

        /// <summary>
        /// Chooses which remote panel GenerateRemoteControl builds. Each non-None value maps to
        /// exactly one panel class there. None builds nothing, and Remote then returns without
        /// queueing any job.
        /// </summary>
        protected enum RemoteControlType
        {
            None,
            GuiRemote,
            LcdRemote,
            BC1060Remote
        }
        /// <summary>
        /// Read by Remote each time it builds a new panel, after CheckRemoteCtrlType has had its
        /// chance to change it. Nothing in this class resets it after use, so whatever value was
        /// last set stays in effect for every later Remote command.
        /// </summary>
        protected RemoteControlType RemoteCtrlType = RemoteControlType.None;

        /// <summary>
        /// Fallback texts for the confirmation dialogs of the command handler. GlobalizeText
        /// replaces each of them with its resource string. The two clear-log prompts gain their
        /// trailing question mark only at that point, so until GlobalizeText has run they are shown
        /// without one.
        /// </summary>
        private string StrClearDataLog = "Clear Data Log";
        private string StrClearAlarmLog = "Clear Alarm Log";
        private string StrCaution = "Caution";
        private string StrGetConfig = "Get Config";
        private string StrGetConfigWarning = "Previously retrieved Configuration Parameters will be overwritten!!";
        private string StrSetConfig = "Set Config";
        private string StrSetConfigWarning1 = "Send Config Parameters to Device?";
        /// <summary>
        /// The embedded newline splits the message box text into two lines: the statement that no
        /// configuration has been read yet, then the offer to run Get Config in place of Set
        /// Config.
        /// </summary>
        private string StrSetConfigWarning2 = "Configuration NOT retrieved yet!!\nExecute [Get Config]?"; 

        public PlugInBase0020Device()
        {
            // InitializeComponent builds the designer-made controls, including the tab controls
            // and the four device tab pages switched on and off below. The terminal control itself
            // is not built here; Init creates it, so it is still null right after construction.
            InitializeComponent();
        }

        /// <summary>
        /// Adding or removing a tab only when needed makes repeated calls harmless.
        /// </summary>
        private void TerminalTabVisible(bool Visible)
        {
            // IndexOf returns -1 when the page is not in the collection, so Add runs only for a
            // detached page and Remove only for an attached one. A removed page object stays alive
            // in its field with its controls, and Add appends at the end, so a page that comes
            // back appears after the pages currently shown.
            if (Visible)
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageTerminal) < 0)
                {
                    TabCtrlDevice.TabPages.Add(TabPageTerminal);
                }
            }
            else
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageTerminal) >= 0)
                {
                    TabCtrlDevice.TabPages.Remove(TabPageTerminal);
                }
            }
        }

        /// <summary>
        /// Same add-or-remove guard as TerminalTabVisible, here for the settings page that
        /// SelectSetUpTab reveals when a configuration job reports Done.
        /// </summary>
        private void SetUpTabVisible(bool Visible)
        {
            if (Visible)
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageSetUp) < 0)
                {
                    TabCtrlDevice.TabPages.Add(TabPageSetUp);
                }
            }
            else
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageSetUp) >= 0)
                {
                    TabCtrlDevice.TabPages.Remove(TabPageSetUp);
                }
            }
        }

        /// <summary>
        /// Same guard, for the page holding RichTextBoxMonitorData, which SelectMonitorTab reveals
        /// when a monitor job starts processing.
        /// </summary>
        private void MonitorTabVisible(bool Visible)
        {
            if (Visible)
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageMonitor) < 0)
                {
                    TabCtrlDevice.TabPages.Add(TabPageMonitor);
                }
            }
            else
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageMonitor) >= 0)
                {
                    TabCtrlDevice.TabPages.Remove(TabPageMonitor);
                }
            }
        }

        /// <summary>
        /// Same guard, for the page that hosts the remote panel built by Remote. Removing the page
        /// from TabCtrlDevice does not touch its own controls, so a panel placed on it stays there
        /// while the page is hidden.
        /// </summary>
        private void RemtoeControlTabVisible(bool Visible)
        {
            if (Visible)
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageRemtoeControl) < 0)
                {
                    TabCtrlDevice.TabPages.Add(TabPageRemtoeControl);
                }
            }
            else
            {
                if (TabCtrlDevice.TabPages.IndexOf(TabPageRemtoeControl) >= 0)
                {
                    TabCtrlDevice.TabPages.Remove(TabPageRemtoeControl);
                }
            }
        }

        /// <summary>
        /// The outer tab has to be selected as well, or the inner tab would change while hidden.
        /// </summary>
        protected void SelectTerminalTab()
        {
            // The page is put back into the collection before it is selected, so the selection
            // below always has a page in TabCtrlDevice to point at. The status handler calls this
            // for every OpenPortJob that starts processing, and Retrieve calls it once a batch has
            // at least one job.
            TerminalTabVisible(true);

            TabCtrlPlugIn.SelectedTab = TabPageConnect;
            TabCtrlDevice.SelectedTab = TabPageTerminal;
        }

        /// <summary>
        /// Called from the status handler when a SetConfigJob or GetConfigJob reports Done, so the
        /// settings page appears and comes to the front after each configuration exchange.
        /// </summary>
        protected void SelectSetUpTab()
        {
            SetUpTabVisible(true);

            TabCtrlPlugIn.SelectedTab = TabPageConnect;
            TabCtrlDevice.SelectedTab = TabPageSetUp;
        }

        /// <summary>
        /// Called from the status handler when a MonitorJob starts processing, right after the
        /// monitor text box has been emptied for the new run.
        /// </summary>
        protected void SelectMonitorTab()
        {
            MonitorTabVisible(true);

            TabCtrlPlugIn.SelectedTab = TabPageConnect;
            TabCtrlDevice.SelectedTab = TabPageMonitor;
        }

        /// <summary>
        /// Called from the status handler when a RemoteJob starts processing, so the panel that
        /// Remote placed on this page becomes visible while the instrument connects.
        /// </summary>
        protected void SelectRemtoeControlTab()
        {
            RemtoeControlTabVisible(true);

            TabCtrlPlugIn.SelectedTab = TabPageConnect;
            TabCtrlDevice.SelectedTab = TabPageRemtoeControl;
        }

        /// <summary>
        /// Re-reads every user-visible string. The terminal control is translated only once it has
        /// been created in Init.
        /// </summary>
        protected override void GlobalizeText()
        {
            base.GlobalizeText();

            if (TerminalDeviceCtrl != null)
            {
                TerminalDeviceCtrl.GlobalizeText();
            }

            // The question mark is appended after the translated text, so the resource strings
            // must not already end with one.
            StrClearDataLog = UtilityFunc.GetResourceString("CLRDATLG", StrClearDataLog) + "?";
            StrClearAlarmLog = UtilityFunc.GetResourceString("CLRALMLG", StrClearAlarmLog) + "?";
            StrCaution = UtilityFunc.GetResourceString("CAU", StrCaution);
            StrGetConfig = UtilityFunc.GetResourceString("GCFG", StrGetConfig);
            StrGetConfigWarning = UtilityFunc.GetResourceString("GCFGW", StrGetConfigWarning);
            StrSetConfig = UtilityFunc.GetResourceString("SCFG", StrSetConfig);
            StrSetConfigWarning1 = UtilityFunc.GetResourceString("SCFGW1", StrSetConfigWarning1);
            StrSetConfigWarning2 = UtilityFunc.GetResourceString("SCFGW2", StrSetConfigWarning2);

            // Tab captions are translated whether or not the page is currently in TabCtrlDevice,
            // because each page object is held by its field even while it is detached, and keeps
            // the new caption when it is added back later.
            TabPageConnect.Text = UtilityFunc.GetResourceString("DEV", TabPageConnect.Text);
            TabPageTerminal.Text = UtilityFunc.GetResourceString("TML", TabPageTerminal.Text);
            TabPageSetUp.Text = UtilityFunc.GetResourceString("STGS", TabPageSetUp.Text);
            TabPageMonitor.Text = UtilityFunc.GetResourceString("MNTR", TabPageMonitor.Text);
            TabPageRemtoeControl.Text = UtilityFunc.GetResourceString("RMTCTRL", TabPageRemtoeControl.Text);
        }

        /// <summary>
        /// Init may run more than once. The terminal control is created and wired only on the first
        /// call, but the tab visibility is reset on every call.
        /// </summary>
        protected override void Init()
        {
            // The base initialisation runs before this class creates its terminal control, so on
            // the very first call any base code reached from here still sees TerminalDeviceCtrl as
            // null.
            base.Init();

            // The null check keeps the four event handlers from being attached again on later Init
            // calls. Without it each call would add another set of subscriptions, and every job
            // status would be handled, and sent to the caller, once per call.
            if (TerminalDeviceCtrl == null)
            {
                TerminalDeviceCtrl = new TerminalDeviceBase();
                // CreateControl creates the control immediately instead of waiting until the
                // terminal page is first displayed.
                TerminalDeviceCtrl.CreateControl();
                TerminalDeviceCtrl.Dock = DockStyle.Fill;
                // A fixed-width font at the tab's size keeps terminal columns aligned.
                TerminalDeviceCtrl.Font =
                        new Font("Courier New", TabPageTerminal.Font.Size);
                TerminalDeviceCtrl.Name = "TerminalDeviceCtrl";
                // The terminal's own connection settings are switched off. Every OpenPortJob and
                // SwitchPortJob queued in this class carries its connection details from
                // Carrier.ConnectInfo instead.
                TerminalDeviceCtrl.CommConfigEnabled = false;

                TerminalDeviceCtrl.ExtendFuncSwitchVisible = false;
                TerminalDeviceCtrl.PanelExecVisible = false;
                TerminalDeviceCtrl.PanelFuncButtonVisible = false;
                TerminalDeviceCtrl.PanelTerminalSignalVisible = true;

                // Job status events drive the Response XML and the callbacks, message events carry
                // device identity and unexpected terminations, thread termination closes the open
                // dialogs, and port closing notifies the default callback.
                TerminalDeviceCtrl.OnJobStatusAvailable +=
                        TerminalDeviceCtrl_OnJobStatusAvailable;
                TerminalDeviceCtrl.OnMessageAvailable +=
                        TerminalDeviceCtrl_OnMessageAvailable;
                TerminalDeviceCtrl.OnThreadTerminated +=
                        TerminalDeviceCtrl_OnThreadTerminated;
                TerminalDeviceCtrl.OnPortClosed +=
                        TerminalDeviceCtrl_OnPortClosed;

                // The control is parented to the page object, not to TabCtrlDevice, so it stays
                // with the page when the page is removed from and re-added to the tab control.
                TabPageTerminal.Controls.Add(TerminalDeviceCtrl);
            }

            // Only the terminal tab starts visible. The other tabs appear when a job first selects
            // them.
            TerminalTabVisible(true);
            // Because this runs on every Init call, a re-initialised plug-in drops back to the
            // single terminal page even if earlier jobs had revealed the settings, monitor or
            // remote pages.
            SetUpTabVisible(false);
            MonitorTabVisible(false);
            RemtoeControlTabVisible(false);
        }

        private void TerminalDeviceCtrl_OnPortOpened(object sender, EventArgs e)
        {
        }

        private void TerminalDeviceCtrl_OnPortFailed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing the port always notifies the default callback, whichever caller queued the
        /// close.
        /// </summary>
        private void TerminalDeviceCtrl_OnPortClosed(object sender, EventArgs e)
        {
            // A fresh document is built for this notice instead of using any caller's response
            // XML. It holds only Response/ClosePort set to Done, so it carries no results of the
            // batch that led to the close.
            XmlControl XmlMessageCtrl = new XmlControl(XmlTag.Root);
            XmlMessageCtrl.UpdateXmlElement(null, XmlTag.Response, XmlTag.ClosePort, XmlTag.Done);
            // The progress window is closed here as well as in the ClosePortJob Done branch of the
            // status handler, so it ends whenever the terminal reports its port closed.
            DeviceProgress.Close();

            string Message = XmlMessageCtrl.ToString();
            // Each of the four callback sends in this class pushes the message to XmlMonitor
            // first, under this control's window handle and tagged as CallBack, and only then
            // calls ExecCallBack.
            XmlMonitor.Push(Handle.ToString(), XmlMonitorItem.XmlDirectionType.CallBack, Message);
            DefaultCallBack.ExecCallBack(Message);
        }

        /// <summary>
        /// Copies the device description sent by the host into the carrier, for use by the jobs
        /// queued later. Children whose names match no XmlTag, or match a tag without a case here,
        /// are skipped.
        /// </summary>
        protected override void ProcessDeviceXml(System.Xml.XmlNode Node, PlugInMsgCarrier Carrier)
        {
            // The base handler sees the same Device node first. The loop below copies only the
            // fields that this layer's jobs read later.
            base.ProcessDeviceXml(Node, Carrier);

            // This zero only chooses the long overload of GetItemValue, which makes LastRecUtc a
            // long.
            long Long = 0;
            XmlNode CurrentNode = Node.FirstChild;
            while (CurrentNode != null)
            {
                XmlTag Tag = XmlTag.None;
                // This TryParse overload matches names case-sensitively. When a child name matches
                // no XmlTag, Tag is set to the enum's zero value and no case below applies to it.
                Enum.TryParse(CurrentNode.Name, out Tag);

                switch (Tag)
                {
                    // These two tags are recognised but not copied. Retrieve reads LastRetrieve
                    // itself, from the Device element of Carrier.QueryXmlCtrl, to prefill its
                    // dialog.
                    case XmlTag.IsCloudDevice:
                    case XmlTag.LastRetrieve:
                        break;
                    case XmlTag.Connection:
                        // The manual OpenPort command and every batch copy Carrier.ConnectInfo
                        // into their open and switch jobs and read
                        // ConnectInfo.ModemInfo.SwitchPort while queueing, so they depend on a
                        // Connection element having been processed for this carrier.
                        Carrier.ConnectInfo =
                            XmlControl.PopConnectInfo(CurrentNode);
                        break;
                    case XmlTag.LocationID:
                        // The host's LocationID is stored as StationID. Each wake-up job receives
                        // it as StationCode, and OnMessageAvailable sends StationCode back to the
                        // host under LocationID again.
                        Carrier.StationID = 
                            XmlControlBase.GetItemValue(CurrentNode);
                        break;
                    // Serial number, firmware version and part number are copied onto every
                    // WakeUpLoggerJob built below. Retrieve also hands the serial number to its
                    // dialog.
                    case XmlTag.SerialNumber:
                        Carrier.SerialNumber =
                            XmlControlBase.GetItemValue(CurrentNode);
                        break;
                    case XmlTag.Firmware:
                        Carrier.FirmwareVersion =
                            XmlControlBase.GetItemValue(CurrentNode);
                        break;
                    case XmlTag.PartNumber:
                        Carrier.PartNumber =
                            XmlControlBase.GetItemValue(CurrentNode);
                        break;
                    case XmlTag.LastRecUtc:
                        // This is the epoch-millisecond value that the RetrieveRecords Done branch
                        // reported to the host earlier. Retrieve passes it to the dialog's Init
                        // together with the previous LastRetrieve settings.
                        Carrier.LastRecUtc =
                            XmlControlBase.GetItemValue(CurrentNode, Long);
                        break;
                    case XmlTag.TimeZoneID:
                        // Copied like the other text fields. The RetrieveRecords Done branch
                        // reports the job's own TimeZoneID back next to LastRecUtc.
                        Carrier.TimeZoneID =
                            XmlControlBase.GetItemValue(CurrentNode);
                        break;
                }
                // Only direct children of the Device node are visited; deeper elements are read
                // only through the calls made on the child that holds them, such as
                // PopConnectInfo.
                CurrentNode = CurrentNode.NextSibling;
            }
        }

        /// <summary>
        /// Answers port and thread state queries immediately from the terminal control, without
        /// queueing anything.
        /// </summary>
        protected override void ProcessQueryXml(System.Xml.XmlNode Node, PlugInMsgCarrier Carrier)
        {
            base.ProcessQueryXml(Node, Carrier);

            XmlNode CurrentNode = Node.FirstChild;
            while (CurrentNode != null)
            {
                XmlTag Tag = XmlTag.None;
                Enum.TryParse(CurrentNode.Name, out Tag);

                switch (Tag)
                {
                    // The answer is the terminal's state at the moment the query arrives, written
                    // at once into the carrier's XML as Response/IsPortOpened. Jobs already
                    // waiting in the queue may change that state shortly afterwards.
                    case XmlTag.IsPortOpened:
                        Carrier.UpdateXmlElement(null,
                                                XmlTag.Response,
                                                XmlTag.IsPortOpened,
                                                TerminalDeviceCtrl.PortStatus);
                        break;
                    // IsThreadBusy reports whether the terminal's worker thread is running, the
                    // same flag MonitorOFF checks before it interrupts anything.
                    case XmlTag.IsThreadBusy:
                        Carrier.UpdateXmlElement(null,
                                                XmlTag.Response,
                                                XmlTag.IsThreadBusy,
                                                TerminalDeviceCtrl.IsThreadRunning);
                        break;
                }
                CurrentNode = CurrentNode.NextSibling;
            }
        }

        /// <summary>
        /// Processes each command child in document order, so several commands in one message are
        /// queued in that order.
        /// </summary>
        protected override void ProcessCommandXml(System.Xml.XmlNode Node, PlugInMsgCarrier Carrier)
        {
            // The base handler sees the command node first; the loop below then handles the
            // commands this layer knows, one child element at a time.
            base.ProcessCommandXml(Node, Carrier);

            XmlNode CurrentNode = Node.FirstChild;
            while (CurrentNode != null)
            {
                XmlTag Tag = XmlTag.None;
                Enum.TryParse(CurrentNode.Name, out Tag);

                switch (Tag)
                {
                    // DefaultTab only brings the terminal page forward. No job is queued and Done
                    // is written at once.
                    case XmlTag.DefaultTab:
                        SelectTerminalTab();

                        Carrier.UpdateXmlElement(null,
                                                 XmlTag.Response,
                                                 Tag,
                                                 XmlTag.Done);
                        break;
                    case XmlTag.OpenPort:
                        // The terminal page is brought forward even when the port is already open
                        // and nothing else happens.
                        SelectTerminalTab();

                        // If the port is already open, this command does nothing and writes no
                        // response for OpenPort.
                        if (!TerminalDeviceCtrl.PortStatus)
                        {
                            // The MQTT notice names the command. For OpenPort it is posted only
                            // when a job is really about to be queued, because it sits inside the
                            // port check.
                            ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());

                            ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                            // Unlike the open jobs queued inside batches, which set ClearDisplay
                            // to true, this manual open sets it to false.
                            JobCtrl.ClearDisplay = false;
                            JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                            // The XmlItem ties the job to the carrier's response XML and callback.
                            // The status handler reads both back from DataTag to report the
                            // OpenPort progress to the same caller.
                            JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                                          null,
                                                          Carrier.ResponseXmlCtrl,
                                                          Carrier.CallBack);

                            // The manual open goes through the same hook as batch jobs, so an
                            // override of CheckAndAddJobToTerminalQueue also sees it.
                            CheckAndAddJobToTerminalQueue(JobCtrl);

                            // When SwitchPort is set, a switch job follows the open in the same
                            // queue, so the switch runs on the port that was just opened.
                            if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                            {
                                ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                                SwitchJobCtrl.ClearDisplay = true;
                                SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                                SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                                    null,
                                                                    Carrier.ResponseXmlCtrl,
                                                                    Carrier.CallBack);

                                CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                            }

                            // AddToQueue means only that the jobs were handed to the queue. Their
                            // real outcome arrives later through OnJobStatusAvailable as
                            // Processing, Done or Failed, each as a separate message to the
                            // caller.
                            Carrier.UpdateXmlElement(null,
                                                     XmlTag.Response,
                                                     Tag,
                                                     XmlTag.AddToQueue);
                        }
                        break;
                    case XmlTag.ClosePort:
                        {
                            // If the port is already closed, nothing is queued and no ClosePort
                            // response is written.
                            if (TerminalDeviceCtrl.PortStatus)
                            {
                                ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());

                                // The close goes to the back of the queue, so jobs that are
                                // already waiting run before the port is closed.
                                ThreadJobControl CloseJobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                                CloseJobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                                                   null,
                                                                   Carrier.ResponseXmlCtrl,
                                                                   Carrier.CallBack);
                                CheckAndAddJobToTerminalQueue(CloseJobCtrl);

                                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                                CheckAndAddJobToTerminalQueue(JobCtrl);

                                Carrier.UpdateXmlElement(null,
                                                         XmlTag.Response,
                                                         Tag,
                                                         XmlTag.AddToQueue);
                            }
                        }
                        break;
                    case XmlTag.ClearPlugIn:
                        // Disconnects immediately instead of queueing; the response only says
                        // Processing.
                        TerminalDeviceCtrl.Disconnect();

                        Carrier.UpdateXmlElement(null,
                                                 XmlTag.Response,
                                                 XmlTag.ClearPlugIn,
                                                 XmlTag.Processing);

                        break;
                    case XmlTag.InterruptJob:
                        // Unlike MonitorOFF, this interrupts without first checking
                        // IsThreadRunning, and Processing is written whether or not a job was
                        // running at the time.
                        TerminalDeviceCtrl.InterruptJob();

                        Carrier.UpdateXmlElement(null,
                                                 XmlTag.Response,
                                                 XmlTag.InterruptJob,
                                                 XmlTag.Processing);
                        break;
                    case XmlTag.Retrieve:
                        // The MQTT notice is posted before anything is checked, so it goes out
                        // even when the folder check below fails or the retrieval dialog is
                        // cancelled.
                        ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());

                        // The element's value is the target folder. Every output file of the batch
                        // is placed in it, including the job log written when the end marker
                        // completes.
                        Carrier.FullPath = XmlControlBase.GetItemValue(CurrentNode);

                        // A missing target folder is reported as DataFolderError before any dialog
                        // is shown or job queued.
                        if (Directory.Exists(Carrier.FullPath))
                        {
                            // The Retrieve response is written after Retrieve returns, into the
                            // same Response element under which Retrieve has just rebuilt
                            // LastRetrieve.
                            XmlTag ResponseTag = Retrieve(Carrier);
                            Carrier.UpdateXmlElement(null,
                                                XmlTag.Response,
                                                XmlTag.Retrieve,
                                                ResponseTag);
                        }
                        else
                        {
                            Carrier.UpdateXmlElement(null,
                                                XmlTag.Response,
                                                Tag,
                                                XmlTag.DataFolderError);
                        }
                        break;
                    case XmlTag.ClearData:
                        // The confirmation appears before anything is posted or queued. Choosing
                        // Cancel writes no ClearData response at all, so the caller gets no entry
                        // for this command.
                        if (MessageBox.Show(StrClearDataLog, StrCaution,
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());

                            ClearData(Carrier);

                            Carrier.UpdateXmlElement(null,
                                                XmlTag.Response,
                                                Tag,
                                                XmlTag.AddToQueue);
                        }
                        break;
                    case XmlTag.ClearAlarm:
                        // Same confirm-then-queue flow as ClearData; Cancel leaves the response
                        // without a ClearAlarm entry and posts no MQTT notice.
                        if (MessageBox.Show(StrClearAlarmLog, StrCaution, 
                                            MessageBoxButtons.OKCancel, 
                                            MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());

                            ClearAlarm(Carrier);

                            Carrier.UpdateXmlElement(null,
                                                     XmlTag.Response,
                                                     Tag,
                                                     XmlTag.AddToQueue);
                        }
                        break;
                    case XmlTag.Remote:
                        // AddToQueue is written whatever Remote did, including when it only
                        // interrupted an active remote job or ignored the command because of the
                        // panel's status.
                        ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());
                        Remote(Carrier);

                        Carrier.UpdateXmlElement(null,
                                                XmlTag.Response,
                                                Tag,
                                                XmlTag.AddToQueue);

                        break;
                    case XmlTag.MonitorON:
                        // Unlike Retrieve, the MQTT notice for MonitorON is posted only after the
                        // folder exists and the dialog has been confirmed.
                        Carrier.FullPath = 
                            XmlControlBase.GetItemValue(CurrentNode);

                        // The folder is checked before the dialog opens; when it is missing, no
                        // dialog appears and no MQTT notice is posted.
                        if (Directory.Exists(Carrier.FullPath))
                        {
                            FrmMonitor Dlg = new FrmMonitor();
                            // Interval and Count are passed to MonitorON exactly as the dialog
                            // returns them; no range check is made in this class.
                            if (Dlg.ShowDialog() == DialogResult.OK)
                            {
                                ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());
                                MonitorON(Carrier, Dlg.Interval, Dlg.Count);

                                Carrier.UpdateXmlElement(null,
                                                        XmlTag.Response,
                                                        Tag,
                                                        XmlTag.AddToQueue);
                            }
                            else
                            {
                                // If the monitor dialog is cancelled, the response is written as
                                // MonitorOFF Cancelled, not under MonitorON.
                                Carrier.UpdateXmlElement(null,
                                                        XmlTag.Response,
                                                        XmlTag.MonitorOFF,
                                                        XmlTag.Cancelled);
                            }
                        }
                        else
                        {
                            Carrier.UpdateXmlElement(null,
                                                    XmlTag.Response,
                                                    Tag,
                                                    XmlTag.DataFolderError);
                        }
                        break;
                    case XmlTag.MonitorOFF:
                        // No response is written here for MonitorOFF. A MonitorOFF Done or Failed
                        // entry reaches the caller only later, from the status handler, when the
                        // monitor job ends.
                        ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());
                        MonitorOFF(Carrier);
                        break;
                    case XmlTag.GetConfig:
                        ReportMQTT.PostMqttMsg(Carrier.StationInfo, Tag.ToString());

                        Carrier.DataTag = null;

                        // A repeat Get Config overwrites the configuration retrieved earlier, so
                        // it needs confirmation. The first Get Config runs without asking. The
                        // MQTT notice is posted before the dialog, so it is sent even if the user
                        // cancels.
                        if (ConfigRetrieved == true)
                        {
                            if (MessageBox.Show(StrGetConfigWarning, StrGetConfig,
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                GetConfig(Carrier);

                                Carrier.UpdateXmlElement(null,
                                                         XmlTag.Response,
                                                         Tag,
                                                         XmlTag.AddToQueue);
                            }
                        }
                        else
                        {
                            GetConfig(Carrier);

                            Carrier.UpdateXmlElement(null,
                                                     XmlTag.Response,
                                                     Tag,
                                                     XmlTag.AddToQueue);
                        }
                        break;
                    case XmlTag.SetConfig:
                        // DataTag is reset here, so no configuration left on the carrier by an
                        // earlier message is sent. SetConfig queues its jobs only when DataTag is
                        // non-null at the time it runs.
                        Carrier.DataTag = null;

                        // Configuration can be sent only after it has been retrieved once. Until
                        // then, confirming the dialog runs Get Config instead, and the response is
                        // tagged GetConfig, not SetConfig.
                        if (ConfigRetrieved == true)
                        {
                            if (MessageBox.Show(StrSetConfigWarning1, StrSetConfig,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                ReportMQTT.PostMqttMsg(Carrier.StationInfo, XmlTag.SetConfig.ToString());
                                SetConfig(Carrier);

                                Carrier.UpdateXmlElement(null,
                                                             XmlTag.Response,
                                                             XmlTag.SetConfig,
                                                             XmlTag.AddToQueue);
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(StrSetConfigWarning2, StrSetConfig,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                // The MQTT notice names GetConfig, matching the job that is queued
                                // on this path, not the SetConfig command that was received.
                                ReportMQTT.PostMqttMsg(Carrier.StationInfo, XmlTag.GetConfig.ToString());
                                GetConfig(Carrier);

                                Carrier.UpdateXmlElement(null,
                                                             XmlTag.Response,
                                                             XmlTag.GetConfig,
                                                             XmlTag.AddToQueue);
                            }
                        }
                        break;
                }
                CurrentNode = CurrentNode.NextSibling;
            }
        }

        /// <summary>
        /// The single point where jobs enter the terminal queue. Derived classes can override it to
        /// inspect or filter jobs.
        /// </summary>
        protected virtual void CheckAndAddJobToTerminalQueue(ThreadJobControl JobCtrl)
        {
            // Overrides also see the recovery close and dummy jobs that the failure and message
            // handlers queue while a batch is being unwound, not only jobs built from commands.
            TerminalDeviceCtrl.AddQueue(JobCtrl);
        }

        /// <summary>
        /// Builds the retrieval batch from the choices made in the dialog. Returns Cancelled when
        /// the dialog is dismissed or nothing was selected, and AddToQueue once jobs have been
        /// queued. The response XML records what was requested under LastRetrieve.
        /// </summary>
        protected virtual XmlTag Retrieve(PlugInMsgCarrier Carrier)
        {
            // The previous selection is read from the query XML the host sent, while the new
            // selection is written below into Carrier.ResponseXmlCtrl.
            XmlControlBase XmlCtrl = Carrier.QueryXmlCtrl;

            // The previous LastRetrieve settings from the query, if any, prefill the dialog. When
            // the query has no Device element, the dialog gets null.
            XmlNode xn = XmlCtrl.Search(null, XmlTag.Device, true);
            XmlNode xn2 = null;
            if (xn != null)
            {
                xn2 = XmlCtrl.Search(xn, XmlTag.LastRetrieve, false);
            }

            // The dialog receives the model, the function list from GetFuncXmlString and the
            // serial number; which retrieval options it offers is decided inside the dialog, not
            // here.
            QueryRetrieveData Dlg = new QueryRetrieveData(Model, GetFuncXmlString(), Carrier.SerialNumber);

            Dlg.Init(xn2, Carrier.LastRecUtc);
            // Any result other than OK, such as closing the window, returns Cancelled before the
            // response XML has been touched.
            if (Dlg.ShowDialog() != DialogResult.OK)
            {
                return XmlTag.Cancelled;
            }

            // The response's LastRetrieve element is emptied and then refilled, so it lists only
            // the current selection.
            xn2 = Carrier.ResponseXmlCtrl.UpdateXmlElement(null, XmlTag.Response, XmlTag.LastRetrieve, null);
            xn2.RemoveAll();

            List<ThreadJobControl> Jobs = new List<ThreadJobControl>();

            // Each selected category adds one job to the local list and one child under
            // LastRetrieve. The list order here, settings, records, alarm, flow statistics,
            // five-minute flow, hourly or diagnostic, RBAM, is the order in which the jobs later
            // run.
            if (Dlg.RetrieveSettings)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.RetrieveSettings);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileNameSettings;
                // The settings job carries true as its value, while the range-based jobs below
                // carry their range parameter, or nothing for All and New.
                JobCtrl.DataTag = new XmlItem(XmlTag.RetrieveSettings, true,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                Jobs.Add(JobCtrl);

                Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.RetrieveSettings,
                                                         null);
            }
            if (Dlg.RetrieveData)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.RetrieveRecords);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileNameData;
                // Records use two output files in the same target folder, the data file and the
                // event-data file.
                JobCtrl.OutPutFile2.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile2.FileName = UtilityFunc.FileNameEvtData;

                XmlNode DeviceXn =
                    Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.RetrieveData, null);
                // Exactly one range is used, checked in the order All, New, Last, Since. If none
                // is set, DataTag stays unassigned for this job.
                if (Dlg.RangeAll)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.All, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.All,
                                                             null);
                }
                else if (Dlg.RangeNew)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.New, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.New,
                                                             null);
                }
                else if (Dlg.RangeLast)
                {
                    // Dlg.Last is used both as the job value and as the value written under
                    // LastRetrieve, so the next dialog can be prefilled with the same setting.
                    JobCtrl.DataTag = new XmlItem(XmlTag.Last, Dlg.Last,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Last,
                                                             Dlg.Last);
                }
                else if (Dlg.RangeSince)
                {
                    // The job receives the DateTime itself, while the XML receives it as text
                    // formatted with DateTimeFormatCSV.
                    JobCtrl.DataTag = new XmlItem(XmlTag.Since, Dlg.Since,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Since,
                                                             Dlg.Since.ToString(UtilityFunc.DateTimeFormatCSV));
                }
                Jobs.Add(JobCtrl);
            }
            if (Dlg.RetrieveAlarm)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.RetrieveAlarmLog);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileNameAlarm;

                XmlNode DeviceXn =
                    Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.RetrieveAlarm, null);
                // The alarm log uses the same range choice as the records: the dialog has one set
                // of range options, shared by every category selected in this call.
                if (Dlg.RangeAll)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.All, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.All,
                                                             null);
                }
                else if (Dlg.RangeNew)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.New, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.New,
                                                             null);
                }
                else if (Dlg.RangeLast)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Last, Dlg.Last,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Last,
                                                             Dlg.Last);
                }
                else if (Dlg.RangeSince)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Since, Dlg.Since,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Since,
                                                             Dlg.Since);
                }
                Jobs.Add(JobCtrl);
            }
            // Flow statistics, five-minute flow, hourly concentration, diagnostic and RBAM follow
            // the same pattern as the alarm log: one output file in the target folder, one child
            // under LastRetrieve, and the shared range.
            if (Dlg.RetrieveFlowStatics)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.RetrieveFlowStatics);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileNameFlowStatics;

                XmlNode DeviceXn =
                    Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.RetrieveFlowStatics, null);
                if (Dlg.RangeAll)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.All, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.All,
                                                             null);
                }
                else if (Dlg.RangeNew)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.New, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.New,
                                                             null);
                }
                else if (Dlg.RangeLast)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Last, Dlg.Last,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Last,
                                                             Dlg.Last);
                }
                else if (Dlg.RangeSince)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Since, Dlg.Since,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Since,
                                                             Dlg.Since);
                }
                Jobs.Add(JobCtrl);
            }
            if (Dlg.Retrieve5MinFlow)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.Retrieve5MinFlow);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileName5MinFlow;

                XmlNode DeviceXn =
                    Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.Retrieve5MinFlow, null);
                if (Dlg.RangeAll)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.All, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.All,
                                                             null);
                }
                else if (Dlg.RangeNew)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.New, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.New,
                                                             null);
                }
                else if (Dlg.RangeLast)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Last, Dlg.Last,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Last,
                                                             Dlg.Last);
                }
                else if (Dlg.RangeSince)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Since, Dlg.Since,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Since,
                                                             Dlg.Since);
                }
                Jobs.Add(JobCtrl);
            }
            // Hourly concentration and diagnostic are exclusive. When both are selected, the
            // diagnostic log is still written, as OutPutFile2 of the hourly job, and no separate
            // diagnostic job is queued.
            if (Dlg.RetrieveHrConc)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.RetrieveHrConc);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileNameHrConc;
                JobCtrl.OutPutFile2.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile2.FileName = UtilityFunc.FileNameDiagnostic;

                XmlNode DeviceXn =
                    Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.RetrieveHrConc, null);
                if (Dlg.RangeAll)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.All, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.All,
                                                             null);
                }
                else if (Dlg.RangeNew)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.New, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.New,
                                                             null);
                }
                else if (Dlg.RangeLast)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Last, Dlg.Last,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Last,
                                                             Dlg.Last);
                }
                else if (Dlg.RangeSince)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Since, Dlg.Since,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Since,
                                                             Dlg.Since);
                }
                Jobs.Add(JobCtrl);
            }
            else if (Dlg.RetrieveDiagnostic)
            {
                // Reached only when RetrieveHrConc is false, so a diagnostic job of its own exists
                // only without the hourly job.
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.RetrieveDiagnostic);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileNameDiagnostic;

                XmlNode DeviceXn =
                    Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.RetrieveDiagnostic, null);
                if (Dlg.RangeAll)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.All, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.All,
                                                             null);
                }
                else if (Dlg.RangeNew)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.New, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.New,
                                                             null);
                }
                else if (Dlg.RangeLast)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Last, Dlg.Last,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Last,
                                                             Dlg.Last);
                }
                else if (Dlg.RangeSince)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Since, Dlg.Since,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Since,
                                                             Dlg.Since);
                }
                Jobs.Add(JobCtrl);
            }

            // The RBAM check is independent of the hourly or diagnostic choice, so it can be
            // queued together with either of them.
            if (Dlg.RetrieveRBAM)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.RetrieveRbam);
                JobCtrl.OutPutFile.FolderName = Carrier.FullPath;
                JobCtrl.OutPutFile.FileName = UtilityFunc.FileNameRBAM;

                XmlNode DeviceXn =
                    Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.RetrieveRBAM, null);
                if (Dlg.RangeAll)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.All, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.All,
                                                             null);
                }
                else if (Dlg.RangeNew)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.New, null,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.New,
                                                             null);
                }
                else if (Dlg.RangeLast)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Last, Dlg.Last,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Last,
                                                             Dlg.Last);
                }
                else if (Dlg.RangeSince)
                {
                    JobCtrl.DataTag = new XmlItem(XmlTag.Since, Dlg.Since,
                                                  Carrier.ResponseXmlCtrl,
                                                  Carrier.CallBack);

                    Carrier.ResponseXmlCtrl.UpdateXmlElement(DeviceXn, XmlTag.Since,
                                                             Dlg.Since.ToString(UtilityFunc.DateTimeFormatCSV));
                }
                Jobs.Add(JobCtrl);
            }

            // DayLightSaving is recorded even when the method then returns Cancelled because
            // nothing was selected.
            Carrier.ResponseXmlCtrl.UpdateXmlElement(xn2, XmlTag.DayLightSaving,
                                                     Dlg.DayLightSaving);

            // No jobs at all means nothing is queued, including the markers, and the terminal tab
            // is not selected.
            if (Jobs.Count == 0)
            {
                return XmlTag.Cancelled;
            }

            // The terminal page is brought forward only once there is work, before the first job
            // of the batch is queued.
            SelectTerminalTab();

            // The start marker is queued before the port is opened. Its Done adds
            // RetrieveJobStart to the response, and the error handlers search for that element to
            // tell that a failure belongs to a Retrieve.
            ThreadJobControl JobStartCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            JobStartCtrl.DataTag = new XmlItem(XmlTag.RetrieveJobStart,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            // Marker jobs set ShowMessage to false, while the open, switch, wake-up and retrieval
            // jobs keep the default.
            JobStartCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobStartCtrl);

            // The port state is read when the jobs are queued, not when they run. If the port is
            // already open now, the batch neither opens nor closes it, and the terminal stays
            // connected afterwards.
            bool TerminalWasOpen = TerminalDeviceCtrl.PortStatus;

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                JobCtrl.ClearDisplay = true;
                JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                CheckAndAddJobToTerminalQueue(JobCtrl);

                if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                {
                    ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                    SwitchJobCtrl.ClearDisplay = true;
                    SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                    SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                        null,
                                                        Carrier.ResponseXmlCtrl,
                                                        Carrier.CallBack);

                    CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                }
            }

            // Only wake-up jobs get StationCode, SerialNumber, FirmwareVersion and PartNumber set
            // here. When a job reports JobFinishedWithPlugInInfoAvailable, OnMessageAvailable
            // sends exactly these four fields back to the host as NewDeviceInfo.
            ThreadJobControl BegJobCtrl = new ThreadJobControl(ThreadJobType.WakeUpLoggerJob);
            BegJobCtrl.StationCode = Carrier.StationID;
            BegJobCtrl.SerialNumber = Carrier.SerialNumber;
            BegJobCtrl.FirmwareVersion = Carrier.FirmwareVersion;
            BegJobCtrl.PartNumber = Carrier.PartNumber;
            BegJobCtrl.DataTag = new XmlItem(XmlTag.WakeUpLogger,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);

            CheckAndAddJobToTerminalQueue(BegJobCtrl);

            // Batch order: start marker, optional open and switch, wake-up, the selected
            // retrievals in dialog order, end marker, then optional close and dummy. The end
            // marker saves the progress log, so it must come after the last retrieval job.
            for (int i = 0; i < Jobs.Count; i++)
            {
                CheckAndAddJobToTerminalQueue(Jobs[i]);
            }

            // This end marker has the same job type as the start marker; only the RetrieveJobEnd
            // tag in DataTag separates them. Its OutPutFile names the job log file that
            // DeviceProgress writes to when this marker completes.
            ThreadJobControl EndJobCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            EndJobCtrl.OutPutFile.FolderName = Carrier.FullPath;
            EndJobCtrl.OutPutFile.FileName = UtilityFunc.FileNameJobLog;
            EndJobCtrl.DataTag = new XmlItem(XmlTag.RetrieveJobEnd,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            EndJobCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(EndJobCtrl);

            // The close and the dummy job are queued only when this batch opened the port itself,
            // which restores the state the port was in before the batch. Every close in this class
            // is followed by a DummyJob; keep the two together.
            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                JobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);
                CheckAndAddJobToTerminalQueue(JobCtrl);

                JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                CheckAndAddJobToTerminalQueue(JobCtrl);
            }

            // For example, with the port closed, no SwitchPort and Records plus Alarm selected,
            // eight jobs are queued: start marker, open, wake-up, records, alarm, end marker,
            // close and dummy. With the port already open the same choice queues only five.
            return XmlTag.AddToQueue;
        }

        /// <summary>
        /// Clears the device's data log. The start marker carries no callback, so its completion is
        /// not sent to a caller; the later steps are. The job receives Carrier.Password.
        /// </summary>
        protected virtual void ClearData(PlugInMsgCarrier Carrier)
        {
            ThreadJobControl JobStartCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            JobStartCtrl.DataTag = new XmlItem(XmlTag.BatchJobStart,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          null);
            JobStartCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobStartCtrl);

            // As in Retrieve, the port state is read while queueing, so a port the user opened
            // before Clear Data stays open after it.
            bool TerminalWasOpen = TerminalDeviceCtrl.PortStatus;

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                JobCtrl.ClearDisplay = true;
                JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                CheckAndAddJobToTerminalQueue(JobCtrl);

                if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                {
                    ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                    SwitchJobCtrl.ClearDisplay = true;
                    SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                    SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                        null,
                                                        Carrier.ResponseXmlCtrl,
                                                        Carrier.CallBack);

                    CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                }
            }

            ThreadJobControl BegJobCtrl = new ThreadJobControl(ThreadJobType.WakeUpLoggerJob);
            BegJobCtrl.StationCode = Carrier.StationID;
            BegJobCtrl.SerialNumber = Carrier.SerialNumber;
            BegJobCtrl.FirmwareVersion = Carrier.FirmwareVersion;
            BegJobCtrl.PartNumber = Carrier.PartNumber;
            BegJobCtrl.DataTag = new XmlItem(XmlTag.WakeUpLogger,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(BegJobCtrl);

            ThreadJobControl JobStartCtrl2 = new ThreadJobControl(ThreadJobType.ClearDataJob);
            // The clear job is the only step of this batch that receives Carrier.Password; it is
            // passed on as the job value without any check in this class.
            JobStartCtrl2.DataTag = new XmlItem(XmlTag.ClearData,
                                          Carrier.Password,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);

            CheckAndAddJobToTerminalQueue(JobStartCtrl2);

            ThreadJobControl EndJobCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            // BatchJobEnd closes the progress window in the status handler but, unlike
            // RetrieveJobEnd, saves no log, which is why no OutPutFile is set on this marker.
            EndJobCtrl.DataTag = new XmlItem(XmlTag.BatchJobEnd,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            EndJobCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(EndJobCtrl);

            // For example, with the port closed and SwitchPort set, this batch is start, open,
            // switch, wake-up, clear, end, close and dummy, eight jobs; with the port already open
            // it is four.
            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                JobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);
                CheckAndAddJobToTerminalQueue(JobCtrl);

                JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                CheckAndAddJobToTerminalQueue(JobCtrl);
            }
        }

        /// <summary>
        /// The same sequence as ClearData, but the clear step is a ClearAlarmJob.
        /// </summary>
        protected virtual void ClearAlarm(PlugInMsgCarrier Carrier)
        {
            ThreadJobControl JobStartCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            JobStartCtrl.DataTag = new XmlItem(XmlTag.BatchJobStart,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          null);
            JobStartCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobStartCtrl);

            // The bracketing steps are written out separately in ClearData and here, so a change
            // to one sequence needs the same change in the other.
            bool TerminalWasOpen = TerminalDeviceCtrl.PortStatus;

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                JobCtrl.ClearDisplay = true;
                JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                CheckAndAddJobToTerminalQueue(JobCtrl);

                if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                {
                    ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                    SwitchJobCtrl.ClearDisplay = true;
                    SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                    SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                        null,
                                                        Carrier.ResponseXmlCtrl,
                                                        Carrier.CallBack);

                    CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                }
            }

            ThreadJobControl BegJobCtrl = new ThreadJobControl(ThreadJobType.WakeUpLoggerJob);
            BegJobCtrl.StationCode = Carrier.StationID;
            BegJobCtrl.SerialNumber = Carrier.SerialNumber;
            BegJobCtrl.FirmwareVersion = Carrier.FirmwareVersion;
            BegJobCtrl.PartNumber = Carrier.PartNumber;
            BegJobCtrl.DataTag = new XmlItem(XmlTag.WakeUpLogger,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(BegJobCtrl);

            // The alarm clear receives Carrier.Password as its value in the same way as the data
            // clear.
            ThreadJobControl JobStartCtrl2 = new ThreadJobControl(ThreadJobType.ClearAlarmJob);
            JobStartCtrl2.DataTag = new XmlItem(XmlTag.ClearAlarm,
                                          Carrier.Password,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);

            CheckAndAddJobToTerminalQueue(JobStartCtrl2);

            ThreadJobControl EndJobCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            EndJobCtrl.DataTag = new XmlItem(XmlTag.BatchJobEnd,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            EndJobCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(EndJobCtrl);


            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                JobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);
                CheckAndAddJobToTerminalQueue(JobCtrl);

                JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                CheckAndAddJobToTerminalQueue(JobCtrl);        
            }
        }

        /// <summary>
        /// Stops monitoring by interrupting whatever job is running, so it stops the current job
        /// even if that job is not a monitor job. If nothing is running, it does nothing and writes
        /// no response.
        /// </summary>
        private void MonitorOFF(PlugInMsgCarrier Carrier)
        {
            // Checking IsThreadRunning first means InterruptJob is called only while a job is
            // actually running.
            if (TerminalDeviceCtrl.IsThreadRunning)
            {
                TerminalDeviceCtrl.InterruptJob();
            }
        }

        /// <summary>
        /// Queues a live monitoring run that writes into the data file in the chosen folder. The
        /// run is bracketed by the same open/wake-up and close steps as the other batches, but it
        /// has no start or end markers.
        /// </summary>
        private void MonitorON(PlugInMsgCarrier Carrier, int Interval, int Count)
        {
            // Interval and Count travel to the monitor job packed as one Complex value, with
            // Interval as the real part and Count as the imaginary part. For example, Interval 10
            // with Count 5 gives (10, 5). The job must unpack them in that order.
            Complex C = new Complex(Interval, Count);

            // The port state is read after the Complex value is built but before any job is
            // queued, with the same open and close rule as the other batches.
            bool TerminalWasOpen = TerminalDeviceCtrl.PortStatus;

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                JobCtrl.ClearDisplay = true;
                JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                CheckAndAddJobToTerminalQueue(JobCtrl);

                if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                {
                    ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                    SwitchJobCtrl.ClearDisplay = true;
                    SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                    SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                        null,
                                                        Carrier.ResponseXmlCtrl,
                                                        Carrier.CallBack);

                    CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                }
            }

            ThreadJobControl BegJobCtrl = new ThreadJobControl(ThreadJobType.WakeUpLoggerJob);
            BegJobCtrl.StationCode = Carrier.StationID;
            BegJobCtrl.SerialNumber = Carrier.SerialNumber;
            BegJobCtrl.FirmwareVersion = Carrier.FirmwareVersion;
            BegJobCtrl.PartNumber = Carrier.PartNumber;
            BegJobCtrl.DataTag = new XmlItem(XmlTag.WakeUpLogger,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(BegJobCtrl);

            ThreadJobControl JobCtrl2 = new ThreadJobControl(ThreadJobType.MonitorJob);
            JobCtrl2.OutPutFile.FolderName = Carrier.FullPath;
            // The monitor job writes into the same file name that record retrieval uses,
            // FileNameData, inside the folder given with MonitorON, so both write to one file when
            // the folders are the same.
            JobCtrl2.OutPutFile.FileName = UtilityFunc.FileNameData;
            JobCtrl2.DataTag = new XmlItem(XmlTag.MonitorON,
                                          C,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            // With no end marker, the progress window is closed by the MonitorJob Processing
            // branch and, for a batch that opened the port, by the ClosePortJob Done branch.
            CheckAndAddJobToTerminalQueue(JobCtrl2);


            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                JobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);
                CheckAndAddJobToTerminalQueue(JobCtrl);

                JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                CheckAndAddJobToTerminalQueue(JobCtrl);
            }
        }

        /// <summary>
        /// Writes configuration to the device. When Carrier.DataTag is null, nothing is queued, not
        /// even the start marker. Otherwise DataTag is passed unchanged to the SetConfigJob as the
        /// configuration to send.
        /// </summary>
        protected virtual void SetConfig(PlugInMsgCarrier Carrier)
        {
            if (Carrier.DataTag == null)
            { 
                return; 
            }

            ThreadJobControl JobStartCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            // Unlike ClearData, ClearAlarm and Remote, this start marker carries the caller's
            // callback, so its BatchJobStart Done is sent to the caller.
            JobStartCtrl.DataTag = new XmlItem(XmlTag.BatchJobStart,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            JobStartCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobStartCtrl);

            bool TerminalWasOpen = TerminalDeviceCtrl.PortStatus;

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                JobCtrl.ClearDisplay = true;
                JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                CheckAndAddJobToTerminalQueue(JobCtrl);

                if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                {
                    ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                    SwitchJobCtrl.ClearDisplay = true;
                    SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                    SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                        null,
                                                        Carrier.ResponseXmlCtrl,
                                                        Carrier.CallBack);

                    CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                }
            }

            ThreadJobControl BegJobCtrl = new ThreadJobControl(ThreadJobType.WakeUpLoggerJob);
            BegJobCtrl.StationCode = Carrier.StationID;
            BegJobCtrl.SerialNumber = Carrier.SerialNumber;
            BegJobCtrl.FirmwareVersion = Carrier.FirmwareVersion;
            BegJobCtrl.PartNumber = Carrier.PartNumber;
            BegJobCtrl.DataTag = new XmlItem(XmlTag.WakeUpLogger,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(BegJobCtrl);

            ThreadJobControl JobCtrl2 = new ThreadJobControl(ThreadJobType.SetConfigJob);
            JobCtrl2.DataTag = new XmlItem(XmlTag.SetConfig,
                                          Carrier.DataTag,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(JobCtrl2);

            ThreadJobControl JobCtrl3 = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            JobCtrl3.DataTag = new XmlItem(XmlTag.BatchJobEnd,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            JobCtrl3.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobCtrl3);

            // For example, with the port closed and no SwitchPort, a write queues seven jobs:
            // start, open, wake-up, set, end, close and dummy.
            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                JobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);
                CheckAndAddJobToTerminalQueue(JobCtrl);

                JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                CheckAndAddJobToTerminalQueue(JobCtrl);
            }
        }

        /// <summary>
        /// Reads configuration from the device. ConfigRetrieved becomes true only when the
        /// GetConfigJob reports Done; queueing the job does not set it.
        /// </summary>
        protected virtual void GetConfig(PlugInMsgCarrier Carrier)
        {
            ThreadJobControl JobStartCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            // As in SetConfig, the start marker reports to the caller's callback.
            JobStartCtrl.DataTag = new XmlItem(XmlTag.BatchJobStart,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            JobStartCtrl.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobStartCtrl);

            bool TerminalWasOpen = TerminalDeviceCtrl.PortStatus;

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                JobCtrl.ClearDisplay = true;
                JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                CheckAndAddJobToTerminalQueue(JobCtrl);

                if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                {
                    ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                    SwitchJobCtrl.ClearDisplay = true;
                    SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                    SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                        null,
                                                        Carrier.ResponseXmlCtrl,
                                                        Carrier.CallBack);

                    CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                }
            }

            ThreadJobControl BegJobCtrl = new ThreadJobControl(ThreadJobType.WakeUpLoggerJob);
            BegJobCtrl.StationCode = Carrier.StationID;
            BegJobCtrl.SerialNumber = Carrier.SerialNumber;
            BegJobCtrl.FirmwareVersion = Carrier.FirmwareVersion;
            BegJobCtrl.PartNumber = Carrier.PartNumber;
            BegJobCtrl.DataTag = new XmlItem(XmlTag.WakeUpLogger,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(BegJobCtrl);

            // The read job carries no value and no output file; only its Done status changes this
            // class's state.
            ThreadJobControl JobCtrl2 = new ThreadJobControl(ThreadJobType.GetConfigJob);
            JobCtrl2.DataTag = new XmlItem(XmlTag.GetConfig,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(JobCtrl2);

            ThreadJobControl JobCtrl3 = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            JobCtrl3.DataTag = new XmlItem(XmlTag.BatchJobEnd,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            JobCtrl3.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobCtrl3);

            // For example, with the port already open, a read queues four jobs: start, wake-up,
            // get and end, and the port stays open afterwards.
            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                JobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);
                CheckAndAddJobToTerminalQueue(JobCtrl);

                JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                CheckAndAddJobToTerminalQueue(JobCtrl);
            }
        }

        /// <summary>
        /// Returns null for None or any unlisted value; callers must handle that.
        /// </summary>
        protected InterfaceRemoteControl GenerateRemoteControl(RemoteControlType RemoteCtrlType)
        {
            InterfaceRemoteControl RemoteCtrl = null;
            // Each call builds a new panel instance. Remote clears the tab before calling this, so
            // at most one panel sits on the remote page at a time.
            switch (RemoteCtrlType)
            {
                case RemoteControlType.GuiRemote:
                    RemoteCtrl = new GuiRemoteControl();
                    break;
                case RemoteControlType.LcdRemote:
                    RemoteCtrl = new LcdRemoteControl();
                    break;
                case RemoteControlType.BC1060Remote:
                    RemoteCtrl = new BC1060RemoteControl();
                    break;
            }
            return RemoteCtrl;
        }

        /// <summary>
        /// Status text from the remote panel is echoed into the terminal, one line per status
        /// update.
        /// </summary>
        private void RemoteCtrl_OnRemoteStatus(object sender, RemoteControlStatusEventArgs e)
        {
            TerminalDeviceCtrl.SendToTerminal(e.Status + "\n");
        }

        /// <summary>
        /// The default does nothing, so RemoteCtrlType keeps its current value.
        /// </summary>
        protected virtual void CheckRemoteCtrlType(PlugInMsgCarrier Carrier)
        {
        }

        /// <summary>
        /// The remote command acts as a toggle. If a remote panel already exists and is active, the
        /// running remote job is interrupted and no new panel is built. A new panel is built only
        /// when there is no panel or its status is NONE or STOPPED.
        /// </summary>
        protected virtual void Remote(PlugInMsgCarrier Carrier)
        {
            InterfaceRemoteControl RemoteCtrl = null;
            // The code assumes the remote panel, when present, is the first child of the remote
            // tab. Any other control added to that tab before it would prevent the existing panel
            // from being found.
            if (TabPageRemtoeControl.Controls.Count > 0 &&
                TabPageRemtoeControl.Controls[0] is InterfaceRemoteControl)
            {
                RemoteCtrl = TabPageRemtoeControl.Controls[0] as InterfaceRemoteControl;
                // The panel's status decides between rebuilding, ignoring and stopping. For
                // example, a panel in STOPPED falls through to rebuild, OFFLINE returns at once,
                // and any status not listed in this switch leads to an interrupt.
                switch (RemoteCtrl.DeviceStatus)
                {
                    case RemoteControlStatus.NONE:
                    case RemoteControlStatus.STOPPED:
                        break;
                    case RemoteControlStatus.ONLINEFAILED:
                    case RemoteControlStatus.OFFLINE:
                    // While the panel is offline, stopping, or has failed to go online, the
                    // command is ignored. No job is queued and no new panel replaces the old one.
                    case RemoteControlStatus.STOPPING:
                        return;
                    default:
                        // InterruptJob stops whatever job the terminal is running. The remote
                        // job's end then reaches the caller as RemoteOFF through the status
                        // handler.
                        TerminalDeviceCtrl.InterruptJob();
                        return;
                }
            }

            // Any earlier panel is removed before CheckRemoteCtrlType runs, because that method
            // may set RemoteCtrlType, which decides which panel is built next.
            TabPageRemtoeControl.Controls.Clear();
            CheckRemoteCtrlType(Carrier);

            // Pending window messages are processed before and after the panel is created.
            Application.DoEvents();
            RemoteCtrl = GenerateRemoteControl(RemoteCtrlType);
            Application.DoEvents();

            // An unrecognised or None RemoteCtrlType yields no panel. The method then returns
            // before queueing anything, while the Remote command handler still reports AddToQueue.
            if (RemoteCtrl != null)
            {
                RemoteCtrl.OnRemoteStatus += RemoteCtrl_OnRemoteStatus;
                Control WindowControl = RemoteCtrl as Control;
                // The panel keeps its own size and sits 6 pixels from the page's top-left corner
                // instead of filling the page.
                WindowControl.Left = 6;
                WindowControl.Top = 6;
                WindowControl.Dock = DockStyle.None;
                // The new panel becomes the page's first child, which is where the check at the
                // top of Remote looks for it on the next command.
                TabPageRemtoeControl.Controls.Add(WindowControl);
            }
            else
            {
                return;
            }


            ThreadJobControl BegJobCtrl = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            BegJobCtrl.DataTag = new XmlItem(XmlTag.BatchJobStart,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          null);
            BegJobCtrl.ShowMessage = false;
            // As in ClearData, the start marker has no callback, so its Done is not sent; the
            // first report the caller gets is for the open or wake-up step.
            CheckAndAddJobToTerminalQueue(BegJobCtrl);

            bool TerminalWasOpen = TerminalDeviceCtrl.PortStatus;

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
                JobCtrl.ClearDisplay = true;
                JobCtrl.ConnectInfo = Carrier.ConnectInfo;
                JobCtrl.DataTag = new XmlItem(XmlTag.OpenPort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);

                CheckAndAddJobToTerminalQueue(JobCtrl);


                // Unlike the other batches, the switch job here keeps the default ClearDisplay.
                if (!string.IsNullOrEmpty(Carrier.ConnectInfo.ModemInfo.SwitchPort))
                {
                    ThreadJobControl SwitchJobCtrl = new ThreadJobControl(ThreadJobType.SwitchPortJob);
                    SwitchJobCtrl.ConnectInfo = Carrier.ConnectInfo;
                    SwitchJobCtrl.DataTag = new XmlItem(XmlTag.SwitchPort,
                                                        null,
                                                        Carrier.ResponseXmlCtrl,
                                                        Carrier.CallBack);

                    CheckAndAddJobToTerminalQueue(SwitchJobCtrl);
                }
            }

            ThreadJobControl BegJobCtrl1 = new ThreadJobControl(ThreadJobType.WakeUpLoggerJob);
            BegJobCtrl1.StationCode = Carrier.StationID;
            BegJobCtrl1.SerialNumber = Carrier.SerialNumber;
            BegJobCtrl1.FirmwareVersion = Carrier.FirmwareVersion;
            BegJobCtrl1.PartNumber = Carrier.PartNumber;
            BegJobCtrl1.DataTag = new XmlItem(XmlTag.WakeUpLogger,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(BegJobCtrl1);

            ThreadJobControl JobCtrl2 = new ThreadJobControl(ThreadJobType.RemoteJob);
            // The panel object itself is handed to the remote job as data, so the job and the
            // panel visible on the tab are the same instance.
            JobCtrl2.DataTag = new XmlItem(XmlTag.Remote,
                                          RemoteCtrl,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            CheckAndAddJobToTerminalQueue(JobCtrl2);

            ThreadJobControl JobCtrl3 = new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy);
            JobCtrl3.DataTag = new XmlItem(XmlTag.BatchJobEnd,
                                          null,
                                          Carrier.ResponseXmlCtrl,
                                          Carrier.CallBack);
            JobCtrl3.ShowMessage = false;
            CheckAndAddJobToTerminalQueue(JobCtrl3);

            if (!TerminalWasOpen)
            {
                ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                JobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              Carrier.ResponseXmlCtrl,
                                              Carrier.CallBack);
                CheckAndAddJobToTerminalQueue(JobCtrl);

                JobCtrl = new ThreadJobControl(ThreadJobType.DummyJob);
                // For example, with the port closed and SwitchPort set, the session is start,
                // open, switch, wake-up, remote, end, close and dummy, eight jobs.
                CheckAndAddJobToTerminalQueue(JobCtrl);
            }
        }

        /// <summary>
        /// When the worker thread ends, any open busy or progress dialog is closed.
        /// </summary>
        private void TerminalDeviceCtrl_OnThreadTerminated(object sender, EventArgs e)
        {
            // Both Close calls are made unconditionally, whether or not those windows are showing.
            ShortMessageWithBusyBar.Close();
            DeviceProgress.Close();
        }

        /// <summary>
        /// Handles device-info messages from the job thread. Messages go to the job's own callback
        /// when its DataTag carries one, and to DefaultCallBack otherwise.
        /// </summary>
        protected virtual void TerminalDeviceCtrl_OnMessageAvailable(object sender, ThreadResultControl e)
        {
            XmlControl QueryXmlCtrl = null;
            InterfaceCallBack CallBack = null;
            // A job without XmlItem data, such as a DummyJob, leaves both the XML and the callback
            // null here, and the message falls back to DefaultCallBack.
            if (e.JobCtrl != null)
            {
                if (e.JobCtrl.DataTag is XmlItem)
                {
                    XmlItem XmlItem = e.JobCtrl.DataTag as XmlItem;
                    QueryXmlCtrl = XmlItem.ResponseXmlCtrl;
                    CallBack = XmlItem.CallBack;
                }
            }

            if (CallBack == null)
            {
                CallBack = DefaultCallBack;
            }

            // This handler switches on the job's own JobStatus, while the status handler below
            // switches on e.JobStatus.
            switch (e.JobCtrl.JobStatus)
            {
                // The identity read from the instrument is sent to the host as NewDeviceInfo, so
                // the host can update its station record.
                case ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable:
                    if (CallBack != null)
                    {
                        // A fresh document is built, so the identity message is separate from the
                        // caller's response XML and leaves its Response element untouched.
                        XmlControl XmlMessageCtrl = new XmlControl(XmlTag.Root);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                        XmlTag.NewDeviceInfo, XmlTag.LocationID,
                                                        e.JobCtrl.StationCode);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                        XmlTag.NewDeviceInfo, XmlTag.SerialNumber,
                                                        e.JobCtrl.SerialNumber);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                        XmlTag.NewDeviceInfo, XmlTag.Firmware,
                                                        e.JobCtrl.FirmwareVersion);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                        XmlTag.NewDeviceInfo, XmlTag.PartNumber,
                                                        e.JobCtrl.PartNumber);

                        string Message = XmlMessageCtrl.ToString();

                        XmlMonitor.Push(Handle.ToString(), XmlMonitorItem.XmlDirectionType.CallBack, Message);
                        CallBack.ExecCallBack(Message);
                    }
                    break;
                // After an unexpected termination, the identity is sent as ErrDeviceInfo. The
                // queue is then dropped and the port closed, so no later job runs against the
                // instrument.
                case ThreadJobStatusType.JobTerminatedUnexpectedly:
                    // Recovery runs only when a callback was found; with no callback at all,
                    // neither the message nor the queue clearing happens.
                    if (CallBack != null)
                    {
                        XmlControl XmlMessageCtrl = new XmlControl(XmlTag.Root);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                                XmlTag.ErrDeviceInfo, XmlTag.LocationID,
                                                                e.JobCtrl.StationCode);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                        XmlTag.ErrDeviceInfo, XmlTag.SerialNumber,
                                                        e.JobCtrl.SerialNumber);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                        XmlTag.ErrDeviceInfo, XmlTag.Firmware,
                                                        e.JobCtrl.FirmwareVersion);
                        XmlMessageCtrl.UpdateXmlElement(null,
                                                       XmlTag.ErrDeviceInfo, XmlTag.PartNumber,
                                                       e.JobCtrl.PartNumber);

                        string Message = XmlMessageCtrl.ToString();

                        XmlMonitor.Push(Handle.ToString(), XmlMonitorItem.XmlDirectionType.CallBack, Message);
                        CallBack.ExecCallBack(Message);

                        TerminalDeviceCtrl.ClearQueue();

                        // This recovery close writes into the failed job's response XML and keeps
                        // the callback chosen above, unlike the recovery closes in the status
                        // handler, which report through DefaultCallBack.
                        ThreadJobControl ClosePortJobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                        ClosePortJobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                          null,
                                          QueryXmlCtrl,
                                          CallBack);
                        CheckAndAddJobToTerminalQueue(ClosePortJobCtrl);

                        CheckAndAddJobToTerminalQueue(new ThreadJobControl(ThreadJobType.DummyJob));
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles every status change from the terminal's job queue. The caller's Response element
        /// is removed first and rebuilt from this one job's outcome. The host is then sent the
        /// document only if a Response element exists again afterwards, so a status that matches no
        /// case reaches no caller.
        /// </summary>
        protected virtual void TerminalDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            XmlItem XmlItem = null;
            XmlControl CallerXml = null;
            InterfaceCallBack CallBack = null;

            // A job without XmlItem data, such as a DummyJob, leaves XmlItem, CallerXml and
            // CallBack null, so only the UI steps below run for it and nothing is sent.
            if (e.JobCtrl.DataTag is XmlItem)
            {
                XmlItem = e.JobCtrl.DataTag as XmlItem;
                CallBack = XmlItem.CallBack;
                CallerXml = XmlItem.ResponseXmlCtrl;

                if (CallerXml != null)
                {
                    // Without this removal, Response entries from earlier jobs in the same batch
                    // would be sent again with this update, because all jobs in a batch share one
                    // ResponseXmlCtrl.
                    CallerXml.RemoveXmlElement(XmlTag.Response);
                }
            }

            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Processing:
                    #region Processing
                    // This relies on the order of ThreadJobType: only job types declared between
                    // PrepareRetrieveRange and PrepareDummy count as retrieval steps for the
                    // progress display. A new retrieval job type must be declared inside that
                    // range, or it will not show progress.
                    if (e.JobToDo > ThreadJobType.PrepareRetrieveRange &&
                        e.JobToDo < ThreadJobType.PrepareDummy)
                    {
                        DeviceProgress.UpdateJobStatus(e);
                    }

                    switch (e.JobToDo)
                    {
                        case ThreadJobType.OpenPortJob:
                            // Every open shows the terminal page, so the connection output is in
                            // front even if another device page was selected.
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.OpenPort,
                                                           XmlTag.Processing);

                            }
                            SelectTerminalTab();
                            break;
                        // Processing for the remote job triggers the switch to the remote tab
                        // while the panel connects. The response is tagged RemoteON here, and
                        // RemoteOFF when the job ends.
                        case ThreadJobType.RemoteJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.RemoteON,
                                                          XmlTag.Processing);
                            }
                            SelectRemtoeControlTab();
                            // Any progress window from earlier steps is closed before the
                            // connecting message appears.
                            DeviceProgress.Close();
                            ShortMessage.Show("Connecting Instrument...");
                            break;
                        case ThreadJobType.MonitorJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.MonitorON,
                                                          XmlTag.Processing);
                            }
                            // Earlier monitor output is cleared before the monitor tab is shown
                            // for a new run.
                            RichTextBoxMonitorData.Text = string.Empty;
                            SelectMonitorTab();
                            ShortMessage.Close();
                            DeviceProgress.Close();
                            break;
                    }
                    #endregion
                    break;
                case ThreadJobStatusType.Done:
                    #region Done
                    // The busy-bar message is closed for every Done status before the per-job
                    // handling below.
                    ShortMessageWithBusyBar.Close();
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.OpenPortJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.OpenPort,
                                                           XmlTag.Done);
                            }
                            // Focus moves to the terminal once the port is open, so keyboard input
                            // goes to the terminal.
                            TerminalDeviceCtrl.Focus();
                            break;
                        case ThreadJobType.SwitchPortJob:

                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.SwitchPort,
                                                           XmlTag.Done);
                            }
                            TerminalDeviceCtrl.Focus();
                            break;
                        case ThreadJobType.ClosePortJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.ClosePort,
                                                           XmlTag.Done);
                            }
                            // Closing the port also ends the progress display.
                            DeviceProgress.Close();
                            break;
                        case ThreadJobType.WakeUpLoggerJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.WakeUpLogger,
                                                           XmlTag.Done);
                            }
                            break;
                        case ThreadJobType.DischargeDataFile:
                            ShortMessageWithBusyBar.Close();
                            break;
                        case ThreadJobType.SetConfigJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.SetConfig,
                                                           XmlTag.Done);
                            }
                            // Finishing a config read or write shows the settings tab.
                            DeviceProgress.UpdateJobStatus(e);
                            SelectSetUpTab();
                            break;
                        case ThreadJobType.GetConfigJob:
                            // From here on, Get Config asks before overwriting and Set Config asks
                            // for confirmation instead of falling back to Get Config. No shown
                            // code sets this flag back to false.
                            ConfigRetrieved = true;

                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.GetConfig,
                                                           XmlTag.Done);
                            }
                            DeviceProgress.UpdateJobStatus(e);
                            SelectSetUpTab();
                            break;
                        case ThreadJobType.RemoteJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.RemoteOFF,
                                                          XmlTag.Done);
                            }
                            break;
                        case ThreadJobType.MonitorJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.MonitorOFF,
                                                          XmlTag.Done);
                            }
                            break;
                        // The marker jobs share one job type and are told apart only by
                        // XmlItem.XmlName. The end markers close the progress display; only the
                        // retrieve end marker saves it to a file first.
                        case ThreadJobType.RetrieveJobStartDummy:
                            // A marker without XmlItem data has no name to switch on and passes
                            // through with no effect.
                            if (XmlItem != null)
                            {
                                switch (XmlItem.XmlName)
                                {
                                    case XmlTag.RetrieveJobStart:
                                        if (CallerXml != null)
                                        {
                                            CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.RetrieveJobStart,
                                                                       XmlTag.Done);
                                        }
                                        break;
                                    case XmlTag.RetrieveJobEnd:
                                        if (CallerXml != null)
                                        {
                                            CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.RetrieveJobEnd,
                                                                       XmlTag.Done);
                                        }
                                        // The log path is the OutPutFile that Retrieve set on its
                                        // end marker: the target folder plus FileNameJobLog.
                                        DeviceProgress.SaveToFile(e.JobCtrl.OutPutFile.FullFileName);
                                        DeviceProgress.Close();
                                        break;
                                    case XmlTag.BatchJobStart:
                                        if (CallerXml != null)
                                        {
                                            CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.BatchJobStart,
                                                                       XmlTag.Done);
                                        }
                                        break;
                                    case XmlTag.BatchJobEnd:
                                        if (CallerXml != null)
                                        {
                                            CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.BatchJobEnd,
                                                                       XmlTag.Done);
                                        }
                                        // ClearData, ClearAlarm, SetConfig, GetConfig and Remote
                                        // batches all end with this marker, so their progress
                                        // window closes here without being saved.
                                        DeviceProgress.Close();
                                        break;
                                }
                            }
                            break;
                        // The end time of the retrieved records is reported as LastRecUtc in epoch
                        // milliseconds. It is converted from the device's standard time when the
                        // job has a time-zone id, and from local time otherwise. The host returns
                        // this value later through ProcessDeviceXml.
                        case ThreadJobType.RetrieveRecords:
                            if (CallerXml != null)
                            {
                                DateTime LastDateTime;
                                if (string.IsNullOrEmpty(e.JobCtrl.TimeZoneID))
                                {
                                    LastDateTime = e.JobCtrl.DataRetrievalJob.EndDateTime.ToUniversalTime();
                                }
                                else
                                {
                                    LastDateTime = CloudProcessor0000.ConvertStandardTimeToUtcTime(e.JobCtrl.DataRetrievalJob.EndDateTime,
                                                                                                   e.JobCtrl.TimeZoneID);
                                }
                                // For example, a last record at 1970-01-01 00:00:01 UTC gives
                                // 1000.
                                long LastUtc = CloudProcessor0000.UtcDateTimeToEpochMilli(LastDateTime);

                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.RetrieveData, XmlTag.Done);
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.LastRecUtc, LastUtc);
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.TimeZoneID, e.JobCtrl.TimeZoneID);

                            }
                            // Progress is updated whether or not the job carries a response XML.
                            DeviceProgress.UpdateJobStatus(e);
                            break;
                        default:
                            // A retrieval job with no case of its own is reported under the XML
                            // tag mapped from its job type. Job types that map to None still
                            // update progress but write no response.
                            if (e.JobToDo > ThreadJobType.PrepareRetrieveRange && e.JobToDo < ThreadJobType.PrepareDummy)
                            {
                                if (CallerXml != null)
                                {
                                    XmlTag ResponseTag = UtilityFunc.ToXmlTag(e.JobToDo);
                                    if (ResponseTag != XmlTag.None)
                                        CallerXml.UpdateXmlElement(null, XmlTag.Response, ResponseTag, XmlTag.Done);
                                }
                                DeviceProgress.UpdateJobStatus(e);
                            }
                            break;
                    }
                    #endregion
                    break;
                // The open, switch and wake-up steps are preconditions for everything queued after
                // them. If one of them fails, the rest of the queue is discarded and replaced by a
                // close followed by a dummy job, so the port does not stay half-open.
                case ThreadJobStatusType.Failed:
                    #region Failed
                    ShortMessageWithBusyBar.Close();
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.OpenPortJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.OpenPort,
                                                           XmlTag.Failed);
                                // A RetrieveJobStart element in the response shows that this
                                // failure happened inside a Retrieve batch. The whole Retrieve is
                                // then reported as Cancelled, in addition to the failed step.
                                if (CallerXml.Search(null, XmlTag.RetrieveJobStart, true) != null)
                                {
                                    CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.Retrieve,
                                                                XmlTag.Cancelled);
                                }
                            }

                            // ClearQueue has to run before the close is queued; otherwise the
                            // close would wait behind the remaining jobs of the failed batch.
                            TerminalDeviceCtrl.ClearQueue();

                            ThreadJobControl ClosePortJobCtrl = new ThreadJobControl(ThreadJobType.ClosePortJob);
                            // The recovery close reports through DefaultCallBack, not the caller's
                            // callback, while still writing into the caller's XML.
                            ClosePortJobCtrl.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              CallerXml,
                                              DefaultCallBack);

                            CheckAndAddJobToTerminalQueue(ClosePortJobCtrl);

                            CheckAndAddJobToTerminalQueue(new ThreadJobControl(ThreadJobType.DummyJob));
                            break;
                        // Switch and wake-up failures are unwound the same way as an open failure:
                        // failure entry, Retrieve cancellation if found, ClearQueue, then a close
                        // and a dummy reporting to DefaultCallBack.
                        case ThreadJobType.SwitchPortJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.SwitchPort,
                                                           XmlTag.Failed);
                                if (CallerXml.Search(null, XmlTag.RetrieveJobStart, true) != null)
                                {
                                    CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.Retrieve,
                                                                XmlTag.Cancelled);
                                }
                            }
                            TerminalDeviceCtrl.ClearQueue();

                            ThreadJobControl ClosePortJobCtrl1 = new ThreadJobControl(ThreadJobType.ClosePortJob);
                            ClosePortJobCtrl1.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              CallerXml,
                                              DefaultCallBack);

                            CheckAndAddJobToTerminalQueue(ClosePortJobCtrl1);

                            CheckAndAddJobToTerminalQueue(new ThreadJobControl(ThreadJobType.DummyJob));
                            break;
                        // A failed close is only reported and ends the progress window; nothing
                        // further is queued after it.
                        case ThreadJobType.ClosePortJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.ClosePort,
                                                           XmlTag.Failed);
                            }
                            DeviceProgress.Close();
                            break;
                        case ThreadJobType.WakeUpLoggerJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.WakeUpLogger,
                                                           XmlTag.Failed);
                                if (CallerXml.Search(null, XmlTag.RetrieveJobStart, true) != null)
                                {
                                    CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.Retrieve,
                                                                XmlTag.Cancelled);
                                }
                            }

                            TerminalDeviceCtrl.ClearQueue();

                            ThreadJobControl ClosePortJobCtrl2 = new ThreadJobControl(ThreadJobType.ClosePortJob);
                            ClosePortJobCtrl2.DataTag = new XmlItem(XmlTag.ClosePort,
                                              null,
                                              CallerXml,
                                              DefaultCallBack);

                            CheckAndAddJobToTerminalQueue(ClosePortJobCtrl2);

                            CheckAndAddJobToTerminalQueue(new ThreadJobControl(ThreadJobType.DummyJob));
                            break;
                        case ThreadJobType.DischargeDataFile:
                            ShortMessageWithBusyBar.Close();
                            break;
                        // A failed remote or monitor job is reported under its OFF tag, as its
                        // Done is. The queue is not cleared, so later jobs of the batch, such as
                        // the end marker and the close, still run.
                        case ThreadJobType.RemoteJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.RemoteOFF,
                                                          XmlTag.Failed);
                            }
                            break;
                        case ThreadJobType.MonitorJob:
                            if (CallerXml != null)
                            {
                                CallerXml.UpdateXmlElement(null, XmlTag.Response, XmlTag.MonitorOFF,
                                                          XmlTag.Failed);
                            }
                            break;
                        default:
                            if (CallerXml != null)
                            {
                                if (e.JobToDo > ThreadJobType.PrepareRetrieveRange && e.JobToDo < ThreadJobType.PrepareDummy)
                                {

                                    // On failure, progress is updated only when the job type maps
                                    // to an XML tag, unlike the Done path, which always updates
                                    // it.
                                    XmlTag ResponseTag = UtilityFunc.ToXmlTag(e.JobToDo);
                                    if (ResponseTag != XmlTag.None)
                                    {
                                        CallerXml.UpdateXmlElement(null, XmlTag.Response, ResponseTag, XmlTag.Failed);
                                        DeviceProgress.UpdateJobStatus(e);
                                    }
                                }
                            }
                            break;
                    }
                    #endregion
                    break;
            }

            // Nothing is sent to the caller unless this job put a Response element back into its
            // XML.
            if (CallBack != null)
            {
                // CallerXml lost its Response element at the top, so this check passes only if a
                // branch above wrote a new entry. For example, a DischargeDataFile Done, or a
                // Processing status for a retrieval job without its own case, sends nothing.
                if (CallerXml != null &&
                    
                CallerXml.Search(null, XmlTag.Response, true) != null)
                {
                    // The whole caller document is sent, not just Response, so anything else the
                    // carrier placed in it goes along with each status.
                    string Message = CallerXml.ToString();
                    XmlMonitor.Push(Handle.ToString(), XmlMonitorItem.XmlDirectionType.CallBack, Message);
                    CallBack.ExecCallBack(Message);
                }
            }
        }
    }
}
