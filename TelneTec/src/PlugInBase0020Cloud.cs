/*
 * Adds a Cloud tab, with Set Up and Status pages, to the data plug-in, and hosts a
 * ZalleZoDevice0020 control that runs queued thread jobs. Incoming XML is handled in three steps:
 * device XML fills the carrier with connection, serial number, last record time and time zone;
 * query XML reports whether the job thread is busy; command XML selects tabs, starts a retrieve or
 * interrupts a job. Retrieve queues a chain of jobs. ZalleZoDeviceCtrl_OnJobStatusAvailable writes
 * each job's outcome into that job's response XML and hands it to the job's callback.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using ClassLibraryGenericDevice;
using CloudProcessors = ClassLibraryCloudProcessors;

namespace TelneTec
{
    [ToolboxItem(false)]
    public class PlugInBase0020Cloud : PlugInBase0010Data
    {
        /// <summary>
        /// Stays null until Init creates it. ProcessQueryXml, ProcessCommandXml and Retrieve all
        /// use it, so Init has to run before any query or command arrives.
        /// </summary>
        protected ZalleZoDevice0020 ZalleZoDeviceCtrl;
        /// <summary>
        /// Default English text, replaced by GlobalizeText.
        /// </summary>
        private String StrProcessingCsvData = "Processing CSV Data";

        public PlugInBase0020Cloud()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the base step first, then swaps this class's string and three tab captions for
        /// resource strings looked up by key, with the current text passed alongside each key.
        /// </summary>
        protected override void GlobalizeText()
        {
            base.GlobalizeText();
            StrProcessingCsvData = UtilityFunc.GetResourceString("PRCSVD", StrProcessingCsvData);

            TabPageCloud.Text = UtilityFunc.GetResourceString("CLD", TabPageCloud.Text);
            TabPageSetUp.Text = UtilityFunc.GetResourceString("STUP", TabPageSetUp.Text);
            TabPageStatus.Text = UtilityFunc.GetResourceString("Status", TabPageStatus.Text);
        }

        /// <summary>
        /// Once the page is removed, SelectSetUpTab lands on the Status page instead.
        /// </summary>
        protected void RemoveSetUpTab()
        {
            TabCtrlCloud.TabPages.Remove(TabPageSetUp);
        }

        protected void SelectSetUpTab()
        {
            TabCtrlPlugIn.SelectedTab = TabPageCloud;

            // IndexOf returns -1 when RemoveSetUpTab has taken the page out.
            if (TabCtrlCloud.TabPages.IndexOf(TabPageSetUp) >= 0)
            {
                TabCtrlCloud.SelectedTab = TabPageSetUp;
            }
            else
            {
                TabCtrlCloud.SelectedTab = TabPageStatus;
            }
        }

        protected void SelectStatusTab()
        {
            TabCtrlPlugIn.SelectedTab = TabPageCloud;
            TabCtrlCloud.SelectedTab = TabPageStatus;
        }

        protected override void Init()
        {
            base.Init();

            // The null check makes Init safe to call more than once. Without it, a second control
            // would be added and each handler subscribed twice, so every job status would trigger
            // two callbacks.
            if (ZalleZoDeviceCtrl == null)
            {
                ZalleZoDeviceCtrl = new ZalleZoDevice0020();
                ZalleZoDeviceCtrl.CreateControl();
                ZalleZoDeviceCtrl.BackColor = System.Drawing.Color.Transparent;
                ZalleZoDeviceCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
                ZalleZoDeviceCtrl.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ZalleZoDeviceCtrl.Location = new System.Drawing.Point(6, 6);
                ZalleZoDeviceCtrl.Name = "ZalleZoDeviceCtrl";
                ZalleZoDeviceCtrl.Padding = new System.Windows.Forms.Padding(3);
                ZalleZoDeviceCtrl.Size = new System.Drawing.Size(747, 548);
                ZalleZoDeviceCtrl.TabIndex = 0;

                ZalleZoDeviceCtrl.OnThreadTerminated += ZalleZoDeviceCtrl_OnThreadTerminated;
                ZalleZoDeviceCtrl.OnMessageAvailable += ZalleZoDeviceCtrl_OnMessageAvailable;
                ZalleZoDeviceCtrl.OnJobStatusAvailable += ZalleZoDeviceCtrl_OnJobStatusAvailable;

                // The device control fills the Status page, which is why Busy and status events
                // switch to that tab.
                TabPageStatus.Controls.Add(ZalleZoDeviceCtrl);
            }

            SelectSetUpTab();
        }

        /// <summary>
        /// Builds on the base function XML, or starts a new Func document when the base returns
        /// null or empty. It marks the device as a cloud device and lists the retrieve options
        /// under Retrieve/RetrieveData.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            String s = base.GetFuncXmlString();
            XmlControl pXml;

            if (String.IsNullOrEmpty(s))
            {
                pXml = new XmlControl(XmlTag.Func);
            }
            else
            {
                pXml = XmlControl.ReadXmlString(s);
            }

            pXml.UpdateXmlElement(null, XmlTag.IsCloudDevice, true);

            XmlNode node = pXml.UpdateXmlElement(null, XmlTag.Retrieve, true);
            XmlNode d = pXml.UpdateXmlElement(node, XmlTag.RetrieveData, true);

            pXml.UpdateXmlElement(d, XmlTag.All, false);
            pXml.UpdateXmlElement(d, XmlTag.New, true);
            // Unlike its siblings, Last carries the HoursCount tag as its value rather than a
            // boolean.
            pXml.UpdateXmlElement(d, XmlTag.Last, XmlTag.HoursCount);
            pXml.UpdateXmlElement(d, XmlTag.Since, true);
            pXml.UpdateXmlElement(d, XmlTag.DayLightSaving, true);

            return pXml.ToString();
        }

        protected override void ProcessDeviceXml(XmlNode Node, PlugInMsgCarrier Carrier)
        {
            base.ProcessDeviceXml(Node, Carrier);

            Int64 nMilliSec = 0;

            // Each child element is matched by name against XmlTag, and the handled cases copy its
            // value into Carrier. If a tag repeats, the later one overwrites the earlier.
            for (XmlNode n = Node.FirstChild; n != null; n = n.NextSibling)
            {
                XmlTag x = XmlTag.None;
                Enum.TryParse<XmlTag>(n.Name, out x);

                switch (x)
                {
                    case XmlTag.Connection:
                        Carrier.ConnectInfo = XmlControl.PopConnectInfo(n);
                        break;

                    case XmlTag.SerialNumber:
                        Carrier.SerialNumber = XmlControlBase.GetItemValue(n);
                        break;

                    case XmlTag.LastRecUtc:
                        Carrier.LastRecUtc = XmlControlBase.GetItemValue(n, nMilliSec);
                        break;

                    case XmlTag.TimeZoneID:
                        Carrier.TimeZoneID = XmlControlBase.GetItemValue(n);
                        break;
                }
            }
        }

        protected override void ProcessQueryXml(XmlNode Node, PlugInMsgCarrier Carrier)
        {
            base.ProcessQueryXml(Node, Carrier);

            for (XmlNode n = Node.FirstChild; n != null; n = n.NextSibling)
            {
                XmlTag x = XmlTag.None;
                Enum.TryParse<XmlTag>(n.Name, out x);

                switch (x)
                {
                    case XmlTag.IsThreadBusy:
                        // Answers under Response/IsThreadBusy with the live IsThreadRunning value
                        // of the device control.
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.IsThreadBusy }, ZalleZoDeviceCtrl.IsThreadRunning);
                        break;
                }
            }
        }

        protected override void ProcessCommandXml(XmlNode Node, PlugInMsgCarrier Carrier)
        {
            base.ProcessCommandXml(Node, Carrier);

            for (XmlNode n = Node.FirstChild; n != null; n = n.NextSibling)
            {
                XmlTag x = XmlTag.None;
                Enum.TryParse<XmlTag>(n.Name, out x);

                switch (x)
                {
                    case XmlTag.DefaultTab:
                        SelectSetUpTab();
                        break;

                    case XmlTag.Retrieve:
                        // The MQTT message is posted before the folder check, so a retrieve is
                        // reported even when it ends in DataFolderError.
                        ReportMQTT.PostMqttMsg(Carrier.StationInfo, x.ToString());
                        Carrier.FullPath = XmlControlBase.GetItemValue(n);

                        // The node's value is the output folder. If it does not exist, the
                        // response is DataFolderError and no dialog is shown.
                        if (Directory.Exists(Carrier.FullPath))
                        {
                            Retrieve(Carrier);
                        }
                        else/*error*/
                        {
                            Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, x }, XmlTag.DataFolderError);
                        }
                        break;

                    case XmlTag.InterruptJob:
                        // The Processing response is sent at once. The job's final state reaches
                        // the caller later through the job status handler.
                        ZalleZoDeviceCtrl.InterruptJob();
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, x }, XmlTag.Processing);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the retrieve dialog and, on OK, queues the work on ZalleZoDeviceCtrl in a fixed
        /// order: a start-status job that clears the display, the CloudRetrieve job, an end-status
        /// job, then a background-message clear. The status jobs carry RetrieveJobStart and
        /// RetrieveJobEnd, which the job status handler turns into responses, so the caller sees
        /// start, data and end in that sequence.
        /// </summary>
        protected virtual void Retrieve(PlugInMsgCarrier Carrier)
        {
            // The dialog is seeded with the LastRetrieve settings from the query XML, or null when
            // there is no Device node, and with the carrier's last record time.
            QueryRetrieveData pRetrieve = new QueryRetrieveData(Model, GetFuncXmlString(), Carrier.SerialNumber);
            XmlNode node = Carrier.QueryXmlCtrl.Search(null, XmlTag.Device, true);
            XmlNode d = null;

            if (node != null)
            {
                d = Carrier.QueryXmlCtrl.Search(node, XmlTag.LastRetrieve, false);
            }

            pRetrieve.Init(d, Carrier.LastRecUtc);

            // Both a cancelled dialog and an unchecked RetrieveData give the same Cancelled
            // response and queue nothing.
            if (pRetrieve.ShowDialog() != DialogResult.OK)
            {
                Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.Retrieve }, XmlTag.Cancelled);
                return;
            }

            if (!pRetrieve.RetrieveData)
            {
                Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.Retrieve }, XmlTag.Cancelled);
                return;
            }

            // The LastRetrieve element is emptied so that only this run's choices are recorded
            // under it.
            d = Carrier.ResponseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.LastRetrieve }, null);
            d.RemoveAll();

            ThreadJobControl pJob = new ThreadJobControl(ThreadJobType.CloudRetrieve);
            pJob.OutPutFile.FolderName = Carrier.FullPath;
            pJob.OutPutFile.FileName = UtilityFunc.FileNameData;
            pJob.ConnectInfo = Carrier.ConnectInfo;
            // The daylight-saving choice travels with the job. The Failed branch of the status
            // handler reads it back to convert EndDateTime to UTC.
            pJob.ConnectInfo.CloudInfo.DayLightSaving = pRetrieve.DayLightSaving;

            // Only one range branch runs, in the order All, New, Last, Since. If none is set,
            // neither DataTag nor a range element is written.
            XmlNode s = Carrier.ResponseXmlCtrl.UpdateXmlElement(d, XmlTag.RetrieveData, null);
            if (pRetrieve.RangeAll)
            {
                pJob.DataTag = new XmlItem(XmlTag.All, null, Carrier.ResponseXmlCtrl, Carrier.CallBack);

                pJob.DataRetrievalJob.IsRetrieveAll = true;
                pJob.DataRetrievalJob.StartDateTime = CloudProcessors.CloudProcessor0000.UtcDateTimeZero.ToLocalTime();
                Carrier.ResponseXmlCtrl.UpdateXmlElement(s, XmlTag.All, null);
            }
            else if (pRetrieve.RangeNew)
            {
                pJob.DataTag = new XmlItem(XmlTag.New, null, Carrier.ResponseXmlCtrl, Carrier.CallBack);
                // The start is one second after the last recorded time, in local time. For
                // example, LastRecUtc = 5000 gives UtcDateTimeZero plus 5 s, converted to local,
                // plus 1 s.
                pJob.DataRetrievalJob.StartDateTime = CloudProcessors.CloudProcessor0000.UtcDateTimeZero.AddMilliseconds(Carrier.LastRecUtc).ToLocalTime().AddSeconds(1);
                Carrier.ResponseXmlCtrl.UpdateXmlElement(s, XmlTag.New, null);
            }
            else if (pRetrieve.RangeLast)
            {
                pJob.DataTag = new XmlItem(XmlTag.Last, pRetrieve.Last, Carrier.ResponseXmlCtrl, Carrier.CallBack);
                // This range counts back from the local clock: Last = 24 starts 24 hours before
                // now.
                pJob.DataRetrievalJob.StartDateTime = DateTime.Now.AddHours(-pRetrieve.Last);
                Carrier.ResponseXmlCtrl.UpdateXmlElement(s, XmlTag.Last, pRetrieve.Last);
            }
            else if (pRetrieve.RangeSince)
            {
                pJob.DataTag = new XmlItem(XmlTag.Since, pRetrieve.Since, Carrier.ResponseXmlCtrl, Carrier.CallBack);
                pJob.DataRetrievalJob.StartDateTime = pRetrieve.Since;
                Carrier.ResponseXmlCtrl.UpdateXmlElement(s, XmlTag.Since, pRetrieve.Since);
            }

            Carrier.ResponseXmlCtrl.UpdateXmlElement(d, XmlTag.DayLightSaving, pRetrieve.DayLightSaving);

            ThreadJobControl pJobSt = new ThreadJobControl(ThreadJobType.ShowCloudRetrieveJobStatus);
            pJobSt.DataTag = new XmlItem(XmlTag.RetrieveJobStart, null, Carrier.ResponseXmlCtrl, Carrier.CallBack);
            pJobSt.ShowMessage = false;
            // Only the start status job clears the display. The end job leaves the output visible.
            pJobSt.ClearDisplay = true;
            ZalleZoDeviceCtrl.AddQueue(pJobSt);
            ZalleZoDeviceCtrl.AddQueue(pJob);

            ThreadJobControl pJobEnd = new ThreadJobControl(ThreadJobType.ShowCloudRetrieveJobStatus);
            pJobEnd.DataTag = new XmlItem(XmlTag.RetrieveJobEnd, null, Carrier.ResponseXmlCtrl, Carrier.CallBack);
            pJobEnd.ShowMessage = false;
            ZalleZoDeviceCtrl.AddQueue(pJobEnd);

            // This job has no XmlItem DataTag, so the status handler finds no callback for it and
            // sends no response.
            ThreadJobControl p = new ThreadJobControl(ThreadJobType.BkGrndMsgClear);
            ZalleZoDeviceCtrl.AddQueue(p);
        }

        /// <summary>
        /// Closes both the busy bar and the progress display, whatever state the job was in.
        /// </summary>
        private void ZalleZoDeviceCtrl_OnThreadTerminated(Object sender, EventArgs e)
        {
            ShortMessageWithBusyBar.Close();
            DeviceProgress.Close();
        }

        private void ZalleZoDeviceCtrl_OnMessageAvailable(object sender, ThreadResultControl e)
        {
        }

        /// <summary>
        /// Only jobs whose DataTag is an XmlItem produce a response, sent to that item's callback
        /// with its ResponseXmlCtrl.
        /// </summary>
        private void ZalleZoDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            XmlItem item = null;
            XmlControl responseXmlCtrl = null;
            InterfaceCallBack callBack = null;

            /*job control is xml*/
            if (e.JobCtrl != null && e.JobCtrl.DataTag is XmlItem)
            {
                item = e.JobCtrl.DataTag as XmlItem;
                callBack = item.CallBack;
                responseXmlCtrl = item.ResponseXmlCtrl;

                if (responseXmlCtrl != null)
                {
                    // Any Response left from an earlier event is removed first, so each callback
                    // carries only what this event wrote.
                    responseXmlCtrl.RemoveXmlElement(XmlTag.Response);
                }
            }

            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Busy:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.CloudRetrieve:
                            // Only the first Busy report, with Count 0, updates the progress
                            // display and switches to the Status tab. Later Busy reports for this
                            // job change nothing here.
                            if (e.Count == 0)
                            {
                                DeviceProgress.UpdateJobStatus(e);
                                SelectStatusTab();
                            }
                            break;

                        case ThreadJobType.XDataFileConvert:
                            DeviceProgress.UpdateJobStatus(e);
                            break;
                    }
                    break;

                case ThreadJobStatusType.Failed:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.XDataFileConvert:
                            ShortMessageWithBusyBar.Close();
                            break;

                        case ThreadJobType.CloudRetrieve:
                            if (responseXmlCtrl != null)
                            {
                                Int64 nLastRecUtc;

                                // EndDateTime is read as daylight-saving or standard time in the
                                // job's TimeZoneID, depending on the flag set in Retrieve. It is
                                // converted to UTC and then to epoch milliseconds.
                                if (e.JobCtrl.ConnectInfo.CloudInfo.DayLightSaving)
                                {
                                    nLastRecUtc = CloudProcessors.CloudProcessor0000.UtcDateTimeToEpochMilli(
                                                                   CloudProcessors.CloudProcessor0000.ConvertDayLightSavingTimeToUtcTime(e.JobCtrl.DataRetrievalJob.EndDateTime,
                                                                                                                                         e.JobCtrl.TimeZoneID));
                                }
                                else
                                {
                                    nLastRecUtc = CloudProcessors.CloudProcessor0000.UtcDateTimeToEpochMilli(
                                                                   CloudProcessors.CloudProcessor0000.ConvertStandardTimeToUtcTime(e.JobCtrl.DataRetrievalJob.EndDateTime,
                                                                                                                                   e.JobCtrl.TimeZoneID));
                                }
                                // These three values are what ProcessDeviceXml later reads back as
                                // LastRetrieve data, LastRecUtc and TimeZoneID.
                                responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.RetrieveData }, XmlTag.Done);
                                responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.LastRecUtc }, nLastRecUtc);
                                responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.TimeZoneID }, e.JobCtrl.TimeZoneID);
                            }
                            DeviceProgress.UpdateJobStatus(e);
                            break;

                        case ThreadJobType.ShowCloudRetrieveJobStatus:
                            if (item != null)
                            {
                                // Each start or end marker gets a Done response under its own tag.
                                // The two End markers also close the progress display.
                                switch (item.XmlName)
                                {
                                    case XmlTag.RetrieveJobStart:
                                        if (responseXmlCtrl != null)
                                        {
                                            responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.RetrieveJobStart }, XmlTag.Done);
                                        }
                                        break;

                                    case XmlTag.RetrieveJobEnd:
                                        if (responseXmlCtrl != null)
                                        {
                                            responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.RetrieveJobEnd }, XmlTag.Done);
                                        }
                                        DeviceProgress.Close();
                                        break;

                                    case XmlTag.BatchJobStart:
                                        if (responseXmlCtrl != null)
                                        {
                                            responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.BatchJobStart }, XmlTag.Done);
                                        }
                                        break;

                                    case XmlTag.BatchJobEnd:
                                        if (responseXmlCtrl != null)
                                        {
                                            responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, XmlTag.BatchJobEnd }, XmlTag.Done);
                                        }
                                        DeviceProgress.Close();
                                        break;
                                }
                            }
                            break;
                    }
                    break;

                case ThreadJobStatusType.Cancelled:
                    switch (e.JobToDo)
                    {
                        case ThreadJobType.CloudRetrieve:
                            // The result is written under Response/CloudRetrieve. The progress
                            // display is updated only when the job has response XML.
                            if (responseXmlCtrl != null)
                            {
                                responseXmlCtrl.UpdateXmlElement(null, new object[] { XmlTag.Response, ThreadJobType.CloudRetrieve }, XmlTag.Failed);
                                DeviceProgress.UpdateJobStatus(e);
                            }
                            break;

                        case ThreadJobType.XDataFileConvert:
                            ShortMessageWithBusyBar.Close();
                            break;
                    }
                    break;
            }

            // The response is sent only when this event wrote a Response element. The same string
            // is logged to XmlMonitor as outgoing, keyed by this control's window handle, and then
            // passed to the callback.
            if (callBack != null && responseXmlCtrl != null)
            {
                if (responseXmlCtrl.Search(null, XmlTag.Response, true) != null)
                {
                    String s = responseXmlCtrl.ToString();
                    XmlMonitor.Push(Handle.ToString(), XmlMonitorItem.XmlDirectionType.Out, s);
                    callBack.ExecCallBack(s);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then always lets the base dispose the
        /// rest.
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TabPageCloud = new System.Windows.Forms.TabPage();
            this.TabCtrlCloud = new System.Windows.Forms.TabControl();
            this.TabPageSetUp = new System.Windows.Forms.TabPage();
            this.TabPageStatus = new System.Windows.Forms.TabPage();
            this.TabCtrlPlugIn.SuspendLayout();
            this.TabPageCloud.SuspendLayout();
            this.TabCtrlCloud.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabCtrlPlugIn
            // 
            this.TabCtrlPlugIn.Controls.Add(this.TabPageCloud);
            this.TabCtrlPlugIn.Controls.SetChildIndex(this.TabPageCloud, 0);
            // 
            // TabPageCloud
            // 
            this.TabPageCloud.Controls.Add(this.TabCtrlCloud);
            this.TabPageCloud.Location = new System.Drawing.Point(4, 4);
            this.TabPageCloud.Name = "TabPageCloud";
            this.TabPageCloud.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageCloud.Size = new System.Drawing.Size(773, 592);
            this.TabPageCloud.TabIndex = 1;
            this.TabPageCloud.Text = "Cloud";
            this.TabPageCloud.UseVisualStyleBackColor = true;
            // 
            // TabCtrlCloud
            // 
            this.TabCtrlCloud.Controls.Add(this.TabPageSetUp);
            this.TabCtrlCloud.Controls.Add(this.TabPageStatus);
            this.TabCtrlCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrlCloud.Location = new System.Drawing.Point(3, 3);
            this.TabCtrlCloud.Name = "TabCtrlCloud";
            this.TabCtrlCloud.SelectedIndex = 0;
            this.TabCtrlCloud.Size = new System.Drawing.Size(767, 586);
            this.TabCtrlCloud.TabIndex = 0;
            // 
            // TabPageSetUp
            // 
            this.TabPageSetUp.Location = new System.Drawing.Point(4, 22);
            this.TabPageSetUp.Name = "TabPageSetUp";
            this.TabPageSetUp.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSetUp.Size = new System.Drawing.Size(759, 560);
            this.TabPageSetUp.TabIndex = 1;
            this.TabPageSetUp.Text = "Set Up";
            this.TabPageSetUp.UseVisualStyleBackColor = true;
            // 
            // TabPageStatus
            // 
            this.TabPageStatus.Location = new System.Drawing.Point(4, 22);
            this.TabPageStatus.Name = "TabPageStatus";
            this.TabPageStatus.Padding = new System.Windows.Forms.Padding(6);
            this.TabPageStatus.Size = new System.Drawing.Size(759, 560);
            this.TabPageStatus.TabIndex = 0;
            this.TabPageStatus.Text = "Status";
            this.TabPageStatus.UseVisualStyleBackColor = true;
            // 
            // PlugInBase0020Cloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInBase0020Cloud";
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.TabPageCloud.ResumeLayout(false);
            this.TabCtrlCloud.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private TabPage TabPageCloud;
        private TabControl TabCtrlCloud;
        private TabPage TabPageStatus;
        /// <summary>
        /// Unlike the other pages, this one is protected, so derived classes can reach the Set Up
        /// page directly.
        /// </summary>
        protected TabPage TabPageSetUp;
    }
}
