/*
 * Runs cloud jobs on a background worker: it reads channel definitions and data records from a
 * ZalleZoProcessor, reports progress and status for each job, and echoes status lines into a text
 * box on the UI thread. The constructor maps four job types to handler methods. ExecThreadJob
 * takes each job, writes start and end markers with the elapsed time, and hands the job to
 * ExecThreadJobItem, which either calls the registered handler or walks a sequential job list
 * recursively. GetConfig and RetrieveData both rebuild the processor from the job's connection
 * info and reload the channel list before returning results through DataTag. All display writes go
 * through BeginInvoke and are dropped while DisplayCtrl is unset, so ExecBeforeThreadLoop has to
 * supply the control first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryCloudProcessors;

namespace ClassLibraryGenericDevice {
    public class ZalleZoThread0010 : GenericThreadControl0000<ThreadJobType, ThreadJobControl>, InterfaceThreadControl<ThreadJobControl> {
        /// <summary>
        /// Once the text box holds more than this many characters, ExecSendToTextEdit drops roughly
        /// the older half before appending.
        /// </summary>
        private const int MaxTextLength = 4096;

        /// <summary>
        /// Set in ExecBeforeThreadLoop from the DoWork argument; while it is null, SendToDisplay
        /// and ClearDisplay do nothing.
        /// </summary>
        private TextBoxBase DisplayCtrl;
        /// <summary>
        /// Both delegates are created once in the constructor and reused by every BeginInvoke call.
        /// </summary>
        private DelegateClearTextEdit ExecDelegateClearTextEdit;
        private DelegateSendToTextEdit ExecDelegateSendToTextEdit;
        /// <summary>
        /// Last error text from CreateCloudProcessor, GetChannelSet or CheckChannelInfo; job
        /// handlers copy it into JobCtrl.Message.
        /// </summary>
        private string ErrMessage = string.Empty;
        /// <summary>
        /// Replaced by CreateCloudProcessor on every GetConfig or RetrieveData job, and the event
        /// handlers are attached to each new instance.
        /// </summary>
        private ZalleZoProcessor Cloud;
        private string SerialNumber = string.Empty;
        private string ApiKey = string.Empty;
        /// <summary>
        /// Counts OnDataRecord callbacks within one RetrieveData run; RetrieveData resets it to 0.
        /// </summary>
        private int DataBlock = 0;
        protected List<ZalleZoFieldDef> GsFieldList;
        protected ChannelProcessorSet ChannelSet;
        /// <summary>
        /// A value of -1 means no primary field; RetrieveData passes it by ref to
        /// Cloud.RetrieveData.
        /// </summary>
        protected int PrimaryField = -1;
        #region Constructor & Destructor
        public ZalleZoThread0010(Object ParentCtrl) : base(ParentCtrl) {
            // Registering a job type again replaces the earlier handler, because the
            // RegisterThreadJob override below removes the existing entry first.
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.GetConfig, this.GetConfig));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveData, this.RetrieveData));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveDataAll, this.RetrieveDataAll));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearQueue, this.ClearQueue));
            ExecDelegateSendToTextEdit = new DelegateSendToTextEdit(ExecSendToTextEdit);
            ExecDelegateClearTextEdit = new DelegateClearTextEdit(ExecClearText);
        }
        #endregion
        /// <summary>
        /// <para> IMPORTANNT: the argument of the DoWork event is passed to this function (a.k.a. OnDoWork_PreProcess) before exection. </para>
        /// <para> [1] e.Argument should contain the TextEdit/TextBox Control for display, and base.WoorkerControl can be used for Thread Control </para>
        /// <para> [2] If the sub-thread always needs the parent object for information, e.Argument should contain the parent object. </para>
        /// </summary>
        /// <param name="Worker"></param>
        /// <param name="e"></param>
        protected override bool ExecBeforeThreadLoop(BackgroundWorker Worker, DoWorkEventArgs e) {
            // The display argument is read only after the base setup succeeds. The argument may be
            // a TextBoxBase itself or a CloudThreadArgumentControl wrapper; any other argument
            // leaves DisplayCtrl as it was.
            bool IsSuccess = base.ExecBeforeThreadLoop(Worker, e);
            if (IsSuccess) {
                if (e.Argument is TextBoxBase) {
                    DisplayCtrl = e.Argument as TextBoxBase;
                } else if (e.Argument is CloudThreadArgumentControl) {
                    CloudThreadArgumentControl Arg = e.Argument as CloudThreadArgumentControl;
                    DisplayCtrl = Arg.DisplayCtrl;
                }
            }
            return IsSuccess;
        }

        private void ExecClearText() {
            // Runs on the UI thread through BeginInvoke from ClearDisplay.
            DisplayCtrl.Text = string.Empty;
        }
        /// <summary>
        /// ZeroCount the textedit display data
        /// </summary>
        protected void ClearDisplay() {
            // BeginInvoke needs a window handle, so clears requested before the control's handle
            // exists are skipped.
            if (null != DisplayCtrl && DisplayCtrl.IsHandleCreated) {
                DisplayCtrl.BeginInvoke(ExecDelegateClearTextEdit);
            }
        }
        private void ExecSendToTextEdit(string Data) {
            // Trims the text at a line boundary. For example, with 5000 characters, S holds the
            // last 2952. If S contains "\r\n" at index 40, then I1=40 and I2=41, and the text is
            // cut after 41, so no stray LF is left. If S has no CR or LF, nothing is trimmed.
            if (DisplayCtrl.Text.Length > MaxTextLength) {
                string S = DisplayCtrl.Text.Substring(MaxTextLength / 2);
                int I1 = S.IndexOf('\r');
                int I2 = S.IndexOf('\n');
                int Len = Math.Max(I1, I2);
                if (Len >= 0) {
                    DisplayCtrl.Text = S.Substring(Len + 1);
                }
            }
            DisplayCtrl.AppendText(Data);
            // Keeps the newest line visible after each append.
            NativeDllImport.VScrollBottom(DisplayCtrl);
        }
        /// <summary>
        /// Send Data to TextEdit
        /// </summary>
        /// <param name="Data"></param>
        protected void SendToDisplay(string Data) {
            if (null != DisplayCtrl && DisplayCtrl.IsHandleCreated) {
                // The call is asynchronous, so the worker thread continues before the text
                // appears; Data is passed as the delegate's argument.
                DisplayCtrl.BeginInvoke(ExecDelegateSendToTextEdit, Data);
            }
        }

        protected sealed override void RegisterThreadJob(JobRegisterControl JobRegister) {
            // Holds the index of an existing registration for the same job type, or -1 if there is
            // none.
            int Count = -1;
            for (int idx = 0; idx < ListJobRegister.Count; idx++) {
                if (ListJobRegister[idx].JobToDo == JobRegister.JobToDo) {
                    Count = idx;
                    break;
                }
            }
            if (Count >= 0) {
                ListJobRegister.RemoveAt(Count);
            }
            // Because the old entry is removed first, each job type has at most one registration
            // made through this method.
            base.RegisterThreadJob(JobRegister);
        }


        /// <summary>
        /// Returns whether the job succeeded and sets JobCtrl.JobStatus. Sequential lists call this
        /// method again for each child, so lists can be nested.
        /// </summary>
        private bool ExecThreadJobItem(ThreadJobControl JobCtrl) {
            bool bRetV = false;
            switch (JobCtrl.JobToDo) {
                case ThreadJobType.SequentialJobList:
                    // Sequential Jobs
                    if (JobCtrl.SequentialJob.JobList != null) {
                        // A non-null but empty list counts as success. A null list leaves the
                        // result false, unless the list's own KeyJob decides it below.
                        bRetV = true;
                        bool JobSuccess = true;
                        for (int idx = 0; idx < JobCtrl.SequentialJob.JobList.Count; idx++) {
                            // A cancel or interrupt request stops the remaining jobs and marks the
                            // whole list as failed.
                            if (IsCancelThreadWorkerPending || IsInterruptJobPending) {
                                bRetV = false;
                                break;
                            }
                            ThreadJobControl Job = JobCtrl.SequentialJob.JobList[idx];
                            // A job runs if the last job that ran succeeded or if it does not
                            // require that. Skipped jobs do not update JobSuccess, so one failure
                            // also skips every later job that requires its predecessor.
                            bool ExecJob = (JobSuccess || !Job.SequentialJob.RequirePreviousJobDone);
                            // If the job's KeyJob appears earlier in the list, only that key job's
                            // Done status decides whether this job runs, overriding the rule
                            // above. If the KeyJob is not found earlier, the rule above stands.
                            if (Job.SequentialJob.KeyJob != null) {
                                for (int j = 0; j < idx; j++) {
                                    if (JobCtrl.SequentialJob.JobList[j].Equals(Job.SequentialJob.KeyJob)) {
                                        ExecJob = (Job.SequentialJob.KeyJob.JobStatus == ThreadJobStatusType.Done);
                                        break;
                                    }
                                }
                            }
                            if (ExecJob) {
                                // Each child job reports Processing, then its final status, then a
                                // Message report if it asks for one.
                                ReportProgressAndWait(0, new ThreadResultControl(Job.JobToDo, ThreadJobStatusType.Processing, Job));
                                JobSuccess = ExecThreadJobItem(Job);
                                if (JobSuccess) {
                                    Job.JobStatus = ThreadJobStatusType.Done;
                                } else {
                                    Job.JobStatus = ThreadJobStatusType.Failed;
                                }
                                ReportProgressAndWait(0, new ThreadResultControl(Job.JobToDo, Job.JobStatus, Job));
                                if (Job.ReportMessage) {
                                    ReportProgressAndWait(0, new ThreadResultControl(Job.JobToDo, ThreadJobStatusType.Message, Job));
                                }
                            }
                            // A single failure makes the whole list fail, even if later jobs
                            // succeed.
                            bRetV = (bRetV && JobSuccess);
                        }
                    }
                    // When the list has its own KeyJob, the list's result depends only on that job
                    // being Done, and other failures and cancellation are ignored.
                    if (JobCtrl.SequentialJob.KeyJob != null) {
                        if(JobCtrl.SequentialJob.KeyJob.JobStatus == ThreadJobStatusType.Done) {
                            JobCtrl.JobStatus = ThreadJobStatusType.Done;
                            bRetV = true;
                        } else {
                            JobCtrl.JobStatus = ThreadJobStatusType.Failed;
                            bRetV = false;
                        }
                    } else {
                        if(bRetV) {
                            JobCtrl.JobStatus = ThreadJobStatusType.Done;
                        } else {
                            JobCtrl.JobStatus = ThreadJobStatusType.Failed;
                        }
                    }
                    break;
                default:
                    // Uses the first registration with a matching type and a non-null delegate. If
                    // none matches, the method returns false and leaves JobStatus unchanged.
                    foreach (JobRegisterControl JobReg in ListJobRegister) {
                        if (JobReg.JobToDo == JobCtrl.JobToDo && JobReg.DelegateThreadJob != null) {
                            bRetV = JobReg.DelegateThreadJob(JobCtrl);
                            if (bRetV) {
                                JobCtrl.JobStatus = ThreadJobStatusType.Done;
                            } else {
                                JobCtrl.JobStatus = ThreadJobStatusType.Failed;
                            }
                            break;
                        }
                    }
                    break;
            }
            return bRetV;
        }


        protected sealed override ExecThreadJobResult ExecThreadJob(ThreadJobControl JobCtrl) {
            // The clear is queued before the header, so the header lands in the emptied box.
            if (JobCtrl.ClearDisplay) {
                ClearDisplay();
            }
            if (JobCtrl.ShowMessage) {
                if (JobCtrl.JobToDo == ThreadJobType.SequentialJobList) {
                    SendToDisplay(CtrlString.LF + "[" + JobCtrl.SequentialJob.JobName + "]");
                } else {
                    SendToDisplay(CtrlString.LF + "[" + JobCtrl.JobName + "]");
                }
            }
            // Processing is reported for every job, including StopThreadLoop.
            ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Processing, JobCtrl));
            // StopThreadLoop is handled here rather than through the registry, and it is the only
            // job that returns StopLoop.
            if (JobCtrl.JobToDo == ThreadJobType.StopThreadLoop) {
                ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.StopThreadLoop, ThreadJobStatusType.Done, JobCtrl));
                return ExecThreadJobResult.StopLoop;
            }

            // Times only the job itself, not the display and progress calls around it.
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Reset();
            stopWatch.Start();
            bool Success = ExecThreadJobItem(JobCtrl);
            stopWatch.Stop();

            if (Success) {
                if (JobCtrl.ShowMessage) {
                    if (JobCtrl.JobToDo == ThreadJobType.SequentialJobList) {
                        SendToDisplay(CtrlString.LF + "[" + JobCtrl.SequentialJob.JobName + "].." + ThreadJobStatusType.Done.ToString());
                    } else {
                        SendToDisplay(CtrlString.LF + "[" + JobCtrl.JobName + "].." + ThreadJobStatusType.Done.ToString());
                    }
                    // Shows minutes, seconds and milliseconds of the elapsed time. Hours are not
                    // shown, so 1h 2m 3.004s appears as "(02:03.004)".
                    SendToDisplay("(" + stopWatch.Elapsed.Minutes.ToString("00") + ":" + stopWatch.Elapsed.Seconds.ToString("00") + "." + stopWatch.Elapsed.Milliseconds.ToString("000") + ")" + CtrlString.LF);
                }
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Done, JobCtrl));
            } else {
                if (JobCtrl.ShowMessage) {
                    if (JobCtrl.JobToDo == ThreadJobType.SequentialJobList) {
                        SendToDisplay(CtrlString.LF + "[" + JobCtrl.SequentialJob.JobName + "].." + ThreadJobStatusType.Failed.ToString());
                    } else {
                        SendToDisplay(CtrlString.LF + "[" + JobCtrl.JobName + "].." + ThreadJobStatusType.Failed.ToString());
                    }
                    SendToDisplay("(" + stopWatch.Elapsed.Minutes.ToString("00") + ":" + stopWatch.Elapsed.Seconds.ToString("00") + "." + stopWatch.Elapsed.Milliseconds.ToString("000") + ")" + CtrlString.LF);
                }
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Failed, JobCtrl));
            }
            // The Message report comes after the final Done or Failed report.
            if (JobCtrl.ReportMessage) {
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
            }
            return ExecThreadJobResult.StayInLoop;
        }
        private bool CreateCloudProcessor() {
            ErrMessage = string.Empty;
            // Both values are required, and whitespace-only values count as missing.
            if (string.IsNullOrWhiteSpace(ApiKey) || string.IsNullOrWhiteSpace(SerialNumber)) {
                ErrMessage = "Missing ApiKey or SerialNumber";
                SendToDisplay(CtrlString.LF + ErrMessage);
                return false;
            }
            // A new processor is built on every call, so each job works with freshly configured
            // credentials.
            Cloud = new ZalleZoProcessor(SerialNumber, ApiKey);
            Cloud.OnDataRecord += Cloud_OnDataRecord;
            Cloud.OnMessage += Cloud_OnMessage;
            return true;
        }

        private void Cloud_OnURI(object sender, EventArgs e) {
            SendToDisplay(CtrlString.LF + Cloud.URI);
        }
        private void Cloud_OnNextToken(object sender, EventArgs e) {
            SendToDisplay(CtrlString.LF + Cloud.NextToken);
        }

        private void Cloud_OnMessage(object sender, EventArgsOnMessage e) {
            SendToDisplay(CtrlString.LF + e.Message);
        }

        private void Cloud_OnDataRecord(object sender, EventArgs e) {
            // Each record sends a Processing report whose Progress, Index and Count all equal the
            // running count; for example, the third record reports 3, 3, 3 with no job attached.
            DataBlock++;
            ThreadResultControl JobStatus = new ThreadResultControl(ThreadJobType.RetrieveData, ThreadJobStatusType.Processing, null);
            JobStatus.Progress = DataBlock;
            JobStatus.Index = DataBlock;
            JobStatus.Count = DataBlock;
            ReportProgressAndWait(DataBlock, JobStatus);
        }
        /// <summary>
        /// Job wrapper around the base ClearQueue; it always reports success.
        /// </summary>
        protected virtual bool ClearQueue(ThreadJobControl JobCtrl) {
            ClearQueue();
            return true;
        }
        private bool GetChannelSet() {
            // Requires a Cloud created by a successful CreateCloudProcessor call.
            ErrMessage = string.Empty;
            SendToDisplay(CtrlString.LF + "Retrieving Channel Information..");
            // ChannelSet is replaced before the fetch, so a failed call leaves it empty.
            ChannelSet = new ChannelProcessorSet();
            GsFieldList = Cloud.RetrieveChannelInfo();
            // A null or empty field list is a failure. If the processor has its own error text,
            // that text replaces the generic message, and both lines are displayed.
            if (null == GsFieldList || GsFieldList.Count == 0) {
                ErrMessage = "Channel Info Not Available";
                SendToDisplay(CtrlString.LF + ErrMessage);
                if(!string.IsNullOrWhiteSpace(Cloud.ErrMessage)) {
                    ErrMessage = Cloud.ErrMessage;
                    SendToDisplay(CtrlString.LF + ErrMessage);
                }
                return false;
            }
            int Count = 0;
            foreach (ZalleZoFieldDef Field in GsFieldList) {
                Count++;
                // Channel numbers start at 1 and follow the order of the field list.
                ChannelProcessor Channel = new ChannelProcessor(Count);
                Channel.ChannelName = Field.FieldId;
                Channel.AliasName = Field.FieldName;
                Channel.Unit = Field.FieldUnit;
                // Every channel gets the same fixed multiplier, offset and full-voltage values,
                // because the field definitions carry none.
                Channel.Multiplier = 1.0;
                Channel.OffSet = 0.0;
                Channel.FullVoltage = 1.0;
                Channel.Visible = Field.FieldVisible;
                // Maps the field's rollup method to a channel data type. Total maps to
                // Summary_High, and any unlisted method maps to Raw.
                switch (Field.FieldRollupMethod) {
                    case ZalleZoFieldDef.GsRollupMethodType.Min:
                        Channel.DataType = ChannelValue.CalculatedDataType.Summary_Min;
                        break;
                    case ZalleZoFieldDef.GsRollupMethodType.Max:
                        Channel.DataType = ChannelValue.CalculatedDataType.Summary_Max;
                        break;
                    case ZalleZoFieldDef.GsRollupMethodType.Avg:
                        Channel.DataType = ChannelValue.CalculatedDataType.Summary_Average;
                        break;
                    case ZalleZoFieldDef.GsRollupMethodType.Total:
                        Channel.DataType = ChannelValue.CalculatedDataType.Summary_High;
                        break;
                    default:
                        Channel.DataType = ChannelValue.CalculatedDataType.Raw;
                        break;
                }
                // Writes a column-aligned row. For example, channel 7 with id "temp", name
                // "Inside" and unit "C" becomes "[007] " + "temp" padded to 10 + "Inside" padded
                // to 20 + "(C)" padded to 20 + DataTypeString. PadRight does not shorten longer
                // values.
                SendToDisplay(CtrlString.LF + "[" + Channel.ChannelNumber.ToString("000") + "] " + Channel.ChannelName.PadRight(10) + Channel.AliasName.PadRight(20) + ("(" + Channel.Unit + ")").PadRight(20) + Channel.DataTypeString);
                ChannelSet.AddChannel(Channel);
            }
            return true;
        }

        /// <summary>
        /// Creates the processor, loads the channels, then returns the ChannelSet in DataTag
        /// together with the time zone. DataTag is cleared first, so any failure leaves it null.
        /// </summary>
        protected virtual bool GetConfig(ThreadJobControl JobCtrl) {
            SendToDisplay(CtrlString.LF);
            bool Success = false;
            JobCtrl.DataTag = null;

            ApiKey = JobCtrl.ConnectInfo.CloudInfo.ApiKey;
            SerialNumber = JobCtrl.ConnectInfo.CloudInfo.SerialNumber;
            Success = CreateCloudProcessor();
            if (!Success) {
                JobCtrl.Message = ErrMessage;
                return Success;
            }
            Success = GetChannelSet();
            if (!Success) {
                JobCtrl.Message = ErrMessage;
                return Success;
            }
            JobCtrl.DataTag = ChannelSet;
            JobCtrl.TimeZoneID = Cloud.TimeZoneID;
            JobCtrl.TimeZoneOffsetInMilliSecond = Cloud.TimeZoneOffsetInMilliSecond;
            return Success;
        }

        /// <summary>
        /// Extension point between loading channels and fetching data. If an override returns
        /// false, RetrieveData fails with ErrMessage as the job message.
        /// </summary>
        protected virtual bool CheckChannelInfo() {
            return true;
        }
        protected virtual bool RetrieveDataAll(ThreadJobControl JobCtrl) {
            // Sets the start to UtcDateTimeZero converted to local time; RetrieveData then sets
            // the end.
            JobCtrl.DataRetrievalJob.IsRetrieveAll = true;
            JobCtrl.DataRetrievalJob.StartDateTime = CloudProcessor0000.UtcDateTimeZero.ToLocalTime();
            return RetrieveData(JobCtrl);
        }
        protected virtual bool RetrieveData(ThreadJobControl JobCtrl) {
            SendToDisplay(CtrlString.LF);
            // Resets the per-run state so record counting and primary-field selection start fresh.
            PrimaryField = -1; // No PrimaryField
            DataBlock = 0;
            JobCtrl.DataTag = null;

            // The end time is always set to the current local time, overwriting any end time the
            // caller gave.
            JobCtrl.DataRetrievalJob.EndDateTime = DateTime.Now;
            ApiKey = JobCtrl.ConnectInfo.CloudInfo.ApiKey;
            SerialNumber = JobCtrl.ConnectInfo.CloudInfo.SerialNumber;
            bool Success = CreateCloudProcessor();
            if (!Success) {
                JobCtrl.Message = ErrMessage;
                return Success;
            }
            Success = GetChannelSet();
            if (!Success) {
                JobCtrl.Message = ErrMessage;
                return Success;
            }
            Success = CheckChannelInfo();
            if (!Success) {
                JobCtrl.Message = ErrMessage;
                return Success;
            }

            SendToDisplay(CtrlString.LF + CtrlString.LF + "Retrieving Channel Data..");
            // Fetches records between the job's start and end times for the loaded fields;
            // PrimaryField is passed by reference.
            Success = Cloud.RetrieveData(JobCtrl.DataRetrievalJob.StartDateTime, JobCtrl.DataRetrievalJob.EndDateTime, GsFieldList, ref PrimaryField);
            if (!Success) {
                JobCtrl.Message = Cloud.ErrMessage;
                SendToDisplay(CtrlString.LF + ErrMessage);
                return Success;
            }
            // On success the caller receives the field list passed to Cloud.RetrieveData, not
            // ChannelSet, in DataTag.
            JobCtrl.DataTag = GsFieldList;
            JobCtrl.TimeZoneID = Cloud.TimeZoneID;
            JobCtrl.TimeZoneOffsetInMilliSecond = Cloud.TimeZoneOffsetInMilliSecond;
            return Success;
        }

        /// <summary>
        /// Signatures match ExecClearText and ExecSendToTextEdit so they can be passed to
        /// BeginInvoke.
        /// </summary>
        private delegate void DelegateClearTextEdit();
        private delegate void DelegateSendToTextEdit(string Data);
    }
    /// <summary>
    /// Wrapper that can be passed as the DoWork argument in place of a bare text box; only
    /// DisplayCtrl is read from it.
    /// </summary>
    public class CloudThreadArgumentControl {
        public TextBoxBase DisplayCtrl;
    }
}
