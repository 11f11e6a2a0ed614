using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInESampler
{
    /// <summary>
    /// Hidden from the designer toolbox. Sets the model name and category, publishes the function
    /// tree, and attaches the terminal thread that runs the jobs.
    /// </summary>
    [ToolboxItem(false)]
    public class PlugInDevice : TelneTec.PlugInBase0020Device
    {
        private IContainer components;

        public PlugInDevice()
            : base()
        {
            this.InitializeComponent();

            // Init passes Model to the TerminalThread constructor, so Model must already hold this
            // value when Init runs.
            base.Model = "E-Sampler";
            base.LegacyModel = "E-Sampler";
            base.Category = CategoryTag.FilterSampler;

            return;
        }

        /// <summary>
        /// Builds the function tree for this model. It has three control functions, then under
        /// Retrieve the settings record and two branches, RetrieveAlarm (all and last records) and
        /// RetrieveData (all, new and last records). These item names must match the XmlName cases
        /// switched on in RetrieveAlarm and RetrieveData.
        /// </summary>
        protected override string GetFuncXmlString()
        {
            TelneTec.XmlControl FuncXml = new TelneTec.XmlControl(XmlTag.Func);
            FuncXml.UpdateXmlElement(null, XmlTag.WakeUpLoggerCtrl, true);
            FuncXml.UpdateXmlElement(null, XmlTag.ClearDataCtrl, true);
            FuncXml.UpdateXmlElement(null, XmlTag.ClearAlarmCtrl, true);

            XmlNode OBDataReadNode = FuncXml.UpdateXmlElement(null, XmlTag.Retrieve, true);
            FuncXml.UpdateXmlElement(OBDataReadNode, XmlTag.RetrieveSettings, true);

            XmlNode AlarmLogNode = FuncXml.UpdateXmlElement(OBDataReadNode, XmlTag.RetrieveAlarm, true);
            FuncXml.UpdateXmlElement(AlarmLogNode, XmlTag.All, true);
            FuncXml.UpdateXmlElement(AlarmLogNode, XmlTag.Last, XmlTag.RecordCount);

            XmlNode DataReadNode = FuncXml.UpdateXmlElement(OBDataReadNode, XmlTag.RetrieveData, true);
            FuncXml.UpdateXmlElement(DataReadNode, XmlTag.All, true);
            FuncXml.UpdateXmlElement(DataReadNode, XmlTag.New, true);
            FuncXml.UpdateXmlElement(DataReadNode, XmlTag.Last, XmlTag.RecordCount);
            return FuncXml.ToString();
        }

        protected override void Init()
        {
            base.Init();
            // The thread is built after base.Init and from the Model set in the constructor.
            base.TerminalDeviceCtrl.SetThreadControl(new TerminalThread(base.Model, base.TerminalDeviceCtrl));
            return;
        }

        /// <summary> 
        /// Clean up any resources being used.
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
            this.TabPageConnect.SuspendLayout();
            this.TabCtrlDevice.SuspendLayout();
            this.TabPageTerminal.SuspendLayout();
            this.TabCtrlPlugIn.SuspendLayout();
            this.SuspendLayout();
            //
            // PlugInESampler
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PlugInDevice";
            this.TabPageConnect.ResumeLayout(false);
            this.TabCtrlDevice.ResumeLayout(false);
            this.TabPageTerminal.ResumeLayout(false);
            this.TabCtrlPlugIn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Maps each job type to the method below that serves it over the terminal.
    /// </summary>
    public class TerminalThread : TerminalThreadBase
    {
        /// <summary>
        /// The last wake-up job: only it carries the station's identity, which RetrieveSettings
        /// checks the parameter file against.
        /// </summary>
        private ThreadJobControl WakeUpJobCtrl;

        /// <summary>
        /// Initializes a new instance of the TerminalThread class.
        /// </summary>
        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.WakeUpLoggerJob, WakeUpLogger));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearDataJob, ClearData));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearAlarmJob, ClearAlarm));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveSettings, RetrieveSettings));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveAlarmLog, RetrieveAlarm));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveRecords, RetrieveData));

            return;
        }

        /// <summary>
        /// Wakes the logger, sends "?" and takes the first reply line containing "E-Sampler" as the
        /// identity. Status is JobFinishedWithPlugInInfoAvailable only if the part number or firmware
        /// version changed, otherwise IdentificationConfirmed.
        /// </summary>
        protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)        // ThreadJobType.WakeUpLoggerJob
        {
            WakeUpJobCtrl = JobCtrl;
            bool IsSuccess = this.ExecWakeUp();

            // A failed wake-up or a pending cancel or interrupt returns before anything is
            // reported.
            if (!IsSuccess || this.IsCancelThreadWorkerPending || base.IsInterruptJobPending)
                return false;

            bool IsModelChange = false;

            if (IsSuccess)
            {
                IsSuccess = TerminalCtrl.TalkToLogger("?",                                                              // Request signal to response Logger Sensor Information (for E-Sampler Only)
                    base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

                if (IsSuccess)
                    foreach (string Response in TerminalCtrl.GetPortString().Split(UtilityFunc.SplitterCRLF))
                    {                                       
                        if (Response.IndexOf("E-Sampler", StringComparison.OrdinalIgnoreCase) >= 0)                         // E-Sampler response string. eg: E-Sampler  Version:4.21, April 2017
                        {
                            string Field = string.Empty;
                            string PartNumber = string.Empty;
                            string TentativeFirmwareVersion = string.Empty;
                            UtilityFunc.ParseRV(Response, ref Field, ref PartNumber, ref TentativeFirmwareVersion);     // E-Sampler doesn't have part number

                            if (JobCtrl.PartNumber != PartNumber)
                            {
                                JobCtrl.PartNumber = PartNumber;
                                IsModelChange = true;
                            }

                            if (JobCtrl.FirmwareVersion != TentativeFirmwareVersion)
                            {
                                JobCtrl.FirmwareVersion = TentativeFirmwareVersion;                                         // E-Sampler Firmware Version
                                IsModelChange = true;
                            }

                            // Only the first matching line is used.
                            break;
                        }
                    }
            }

            // Also reached when the "?" request failed or no line matched. The job then reports
            // IdentificationConfirmed, and the return value tells the two cases apart.
            if (IsModelChange)
                JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;
            else
                JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;

            base.ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
            return IsSuccess;
        }

        protected virtual bool ClearData(ThreadJobControl JobCtrl)                  // ThreadJobType.ClearDataJob
        {
            // The DataTag check runs before ExecWakeUp, so a job without an XmlItem never wakes
            // the logger or sends the command.
            bool IsSuccess = JobCtrl.DataTag is XmlItem && this.ExecWakeUp();

            if (IsSuccess)
                IsSuccess = TerminalCtrl.TalkToLogger("\x1BWF2 C\r", "F2 C",     // E-Sampler delete Event Log file command
                    base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

            return IsSuccess;
        }

        protected virtual bool ClearAlarm(ThreadJobControl JobCtrl)                 // ThreadJobType.ClearAlarmJob
        {
            // Same guard as ClearData.
            bool IsSuccess = JobCtrl.DataTag is XmlItem && this.ExecWakeUp();

            if (IsSuccess)
                IsSuccess = TerminalCtrl.TalkToLogger("\x1BWF3 C\r", "F3 C",     // E-Sampler delete Logger Sensor Information file command
                    base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
            return IsSuccess;
        }

        /// <summary>
        /// Reads the parameter file and checks or updates the serial number and station ID. It
        /// reports the result, then writes the reply to the output file.
        /// </summary>
        protected virtual bool RetrieveSettings(ThreadJobControl JobCtrl)           // ThreadJobType.RetrieveSettings
        {
            JobCtrl.SerialNumber = WakeUpJobCtrl.SerialNumber;
            JobCtrl.StationCode = WakeUpJobCtrl.StationCode;
            JobCtrl.FirmwareVersion = WakeUpJobCtrl.FirmwareVersion;
            JobCtrl.PartNumber = WakeUpJobCtrl.PartNumber;
            bool IsSuccess = this.ExecWakeUp();

            // Uses LongWaitNextByte rather than ShortWaitNextByte, allowing longer gaps between
            // bytes of the multi-line reply.
            if (IsSuccess)
                IsSuccess = TerminalCtrl.TalkToLogger("\x1BPFE\r",                  // E-Sampler request parameter/firmware information file command
                    base.LongWaitFirstByte, base.LongWaitNextByte, PortRecordingType.Buffer);

            if (IsSuccess)
            {
                string SettingInfo = TerminalCtrl.GetPortString();

                bool IsSettingChange = false;
                foreach (string Response in SettingInfo.Split(                                                         // dump Setting Record
                    UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (Response.IndexOf("SerialNum", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // The value is the second column after splitting on comma and space, e.g.
                        // "SerialNum, 1234" gives Columns[1] = "1234".
                        string[] Columns = Response.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
                        // An empty serial number is taken from the device. A different non-empty
                        // one fails the job and returns before the file is written.
                        if (Columns.Length > 1)
                            if (String.IsNullOrEmpty(JobCtrl.SerialNumber))
                            {
                                JobCtrl.SerialNumber = Columns[1];
                                IsSettingChange = true;
                            }
                            else if (JobCtrl.SerialNumber != Columns[1])
                            {
                                TerminalCtrl.LineFeedTerminal();
                                TerminalCtrl.SendToTerminal("Serial Number not matched");
                                TerminalCtrl.LineFeedTerminal();

                                JobCtrl.JobStatus = ThreadJobStatusType.JobTerminatedUnexpectedly;
                                base.ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
                                return false;
                            }
                    }
                    // Not an else-if, so one line can match both keys. Unlike the serial number,
                    // the station ID is simply overwritten whenever it differs.
                    if (Response.IndexOf("StationID", StringComparison.OrdinalIgnoreCase) >= 0)                            // E-Sampler log item
                    {
                        string[] Columns = Response.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
                        if (Columns.Length > 1)
                            if (JobCtrl.StationCode != Columns[1])
                            {
                                JobCtrl.StationCode = Columns[1];
                                IsSettingChange = true;
                            }
                    }
                }

                if (IsSettingChange)
                    JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;
                else
                    JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;
                // Reported before the file is written, so a failed write returns false after the
                // identity status has already been reported.
                base.ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));

                // Drops any text before the first "E-Sampler". If it is absent, the whole reply is
                // written.
                int Index = SettingInfo.IndexOf("E-Sampler", StringComparison.OrdinalIgnoreCase);
                if (Index >= 0)
                    SettingInfo = SettingInfo.Substring(Index);
                IsSuccess = ClassLibraryBase.FileReadWriteUtility.WriteToFile(JobCtrl.OutPutFile.FullFileName, SettingInfo);
            }

            return IsSuccess;
        }

        /// <summary>
        /// Execute retrieve alarm log
        /// </summary>
        protected virtual bool RetrieveAlarm(ThreadJobControl JobCtrl)                  // ThreadJobType.RetrieveAlarmLog
        {
            // An XmlName outside the two cases below leaves IsSuccess true with nothing read.
            bool IsSuccess = JobCtrl.DataTag is XmlItem && this.ExecWakeUp();

            if (IsSuccess)
            {
                // Set on every call because RetrieveData assigns a different value to the same
                // member.
                StartingID = "E-Sampler";
                XmlItem XmlCtrl = JobCtrl.DataTag as XmlItem;
                switch (XmlCtrl.XmlName)
                {
                    case XmlTag.All:
                        IsSuccess = this.ExecGetTXT("\x1BPF3 -999999\r", JobCtrl.OutPutFile.FullFileName);                  // E-Sampler Logger Sensor Information File
                        break;

                    case XmlTag.Last:
                        IsSuccess = this.ExecGetTXT("\x1BPF3 -" + ((int)XmlCtrl.Value).ToString() + "\r", JobCtrl.OutPutFile.FullFileName);  // E-Sampler Logger Sensor Information File
                        break;
                }
            }

            return IsSuccess;
        }

        protected virtual bool RetrieveData(ThreadJobControl JobCtrl)                   // ThreadJobType.RetrieveRecords
        {
            bool IsSuccess = JobCtrl.DataTag is XmlItem && this.ExecWakeUp();

            if (IsSuccess)
            {
                // Set on every call because RetrieveAlarm assigns a different value to the same
                // member. An XmlName outside the cases below leaves IsSuccess true with nothing
                // read.
                StartingID = IdCsvTitle.Time.ToString();
                XmlItem XmlCtrl = JobCtrl.DataTag as XmlItem;
                switch (XmlCtrl.XmlName)
                {
                    case XmlTag.All:                                                            // All                   2 displayed as column 1
                        IsSuccess = this.ExecGetCSV("2", JobCtrl, 1);
                        break;

                    case XmlTag.New:                                                            // New                   3 displayed as column 1
                        IsSuccess = this.ExecGetCSV("3", JobCtrl, 1);
                        break;

                    case XmlTag.Last:                                                           // Last N records
                        IsSuccess = this.ExecGetCSV("\x1BPF2 -" + ((int)XmlCtrl.Value).ToString() + "\r", JobCtrl, 1);
                        break;
                }
            }

            return IsSuccess;
        }
    }
}
