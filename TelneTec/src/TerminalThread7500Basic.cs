/*
 * Runs jobs against a data logger over a terminal connection. The constructor registers one
 * handler per job type with the base class. Most handlers first wake the logger with ExecWakeUp.
 * They then either send escape-prefixed commands through TerminalCtrl and parse the replies
 * (identity), issue a clear command, or dump text or CSV output into the job's output file through
 * ExecGetTXT or ExecGetCSV. The inherited StartingID is set before each dump: null for text dumps
 * and the Time column title for CSV. The diagnostic, get-config and set-config handlers do no I/O
 * and report success.
 */
using System;
using System.Windows.Forms;
using System.Numerics;

using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public class TerminalThread7500Basic : TerminalThreadBase
    {
        /// <summary>
        /// Binds each ThreadJobType to its handler; because the handlers are virtual, the delegates
        /// built here call a derived class's override, so a subclass can replace one job without
        /// registering it again.
        /// </summary>
        public TerminalThread7500Basic(string Model, Object ParentCtrl):base(Model, ParentCtrl)
        {
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.WakeUpLoggerJob, WakeUpLogger));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearDataJob, ClearData));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearAlarmJob, ClearAlarm));

            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveSettings, RetrieveSettings));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveRecords, RetrieveData));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveAlarmLog, RetrieveAlarm));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveDiagnostic, RetrieveDiagnostic));

            RegisterThreadJob(new JobRegisterControl(ThreadJobType.GetConfigJob, GetConfig));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.SetConfigJob, SetConfig));
        }

        /// <summary>
        /// Identifies the connected logger by reading its revision, station ID and serial number,
        /// then compares them with the identity held in JobCtrl and reports the result through
        /// progress.
        /// </summary>
        protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)
        {
            string PortString;
            string RVstr;

            string PartNumberTemp = string.Empty;
            string PartNumberStr = string.Empty;
            string FirmwareVersionStr = string.Empty;
            string StationCodeStr = string.Empty;
            string SerialNumberStr = string.Empty;

            // If wake-up fails nothing is queried, JobCtrl is not touched and no progress is
            // reported.
            bool RetVal = ExecWakeUp();
            if (RetVal == false)
            {
                return false;
            }

            //check if already closed connection from terminal
            if (TerminalCtrl.PortStatus == false)
            {
                return false;
            }

            //check if interrupt signal raised from extern entity
            if (IsInterruptJobPending == true)
            {
                return false;
            }

            //check if cancel pending from extern entity
            if (IsCancelThreadWorkerPending == true)
            {
                return false;
            }

            if (RetVal == true)
            {
                //get RV string
				TerminalCtrl.TalkToLogger("\u001BRV" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                PortString = TerminalCtrl.GetPortString();
                // The RV reply can span several lines; the first line ParseRV accepts fills the
                // part number and firmware version and the rest are ignored, so if none parses
                // both stay empty strings.
                string[] RVstrAry = PortString.Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries);
                for (int ii = 0; ii < RVstrAry.Length; ++ii)
                {
                    RVstr = RVstrAry[ii];
                    if (UtilityFunc.ParseRV(RVstr, ref PartNumberTemp, ref PartNumberStr, ref FirmwareVersionStr) == true)
                    {
                        break;
                    }
                }

                //get ID string
				TerminalCtrl.TalkToLogger("\u001BID" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                PortString = TerminalCtrl.GetPortString();
                // Only a reply whose first token is exactly "ID" is used; its second token,
                // trimmed, becomes the station code, otherwise the code stays empty.
                string[] IDstrAry = PortString.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
                if (IDstrAry.Length > 1 && IDstrAry[0] == "ID")
                {
                    StationCodeStr = IDstrAry[1].Trim();
                }
				TerminalCtrl.TalkToLogger("\u001BSS" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                PortString = TerminalCtrl.GetPortString();
                // Same rule as the ID reply: the second token of a reply starting with "SS"
                // becomes the serial number.
                string[] SSstrAry = PortString.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
                if (SSstrAry.Length > 1 && SSstrAry[0] == "SS")
                {
                    SerialNumberStr = SSstrAry[1].Trim();
                }
            }

            //check if already closed connection from terminal
            if (TerminalCtrl.PortStatus == false)
            {
                // These checks repeat after the queries, so a port closed or a job interrupted or
                // cancelled during them ends the job without changing JobCtrl or reporting
                // progress.
                return false;
            }

            //check if interrupt signal raised from extern entity
            if (IsInterruptJobPending == true)
            {
                return false;
            }

            //check if cancel pending from extern entity
            if (IsCancelThreadWorkerPending == true)
            {
                return false;
            }
            bool Flush = false;
            // A mismatch needs both serial numbers to be non-empty and different; if either is
            // empty the else branch adopts the logger's values, e.g. job serial "" and logger
            // serial "A1" sets JobCtrl.SerialNumber to "A1" and Flush to true.
            if (string.IsNullOrEmpty(JobCtrl.SerialNumber) == false
                && string.IsNullOrEmpty(SerialNumberStr) == false
                && JobCtrl.SerialNumber != SerialNumberStr)
            {
                TerminalCtrl.LineFeedTerminal();
                TerminalCtrl.SendToTerminal("Station Serial Number not matched");
                TerminalCtrl.LineFeedTerminal();

                RetVal = false;
                JobCtrl.JobStatus = ThreadJobStatusType.JobTerminatedUnexpectedly;
                // Progress is reported as completed even on mismatch; the failure is carried in
                // JobCtrl.JobStatus being JobTerminatedUnexpectedly.
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
            }
            else
            {
                // Each identity field read from the logger overwrites the job's value when they
                // differ, even when the read value is empty because its reply did not parse, and
                // any overwrite marks the job as having new plug-in info.
                if (JobCtrl.SerialNumber != SerialNumberStr)
                {
                    JobCtrl.SerialNumber = SerialNumberStr;
                    Flush = true;
                }
                if (JobCtrl.StationCode != StationCodeStr)
                {
                    JobCtrl.StationCode = StationCodeStr;
                    Flush = true;
                }
                if (JobCtrl.FirmwareVersion != FirmwareVersionStr)
                {
                    JobCtrl.FirmwareVersion = FirmwareVersionStr;
                    Flush = true;
                }
                if (JobCtrl.PartNumber != PartNumberStr)
                {
                    JobCtrl.PartNumber = PartNumberStr;
                    Flush = true;
                }
                // JobFinishedWithPlugInInfoAvailable tells the receiver that identity fields
                // differ from what the job held; IdentificationConfirmed means nothing changed.
                if (Flush == true)
                {
                    JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;
                }
                else
                {
                    JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;
                }
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
            }

            // False only for a serial-number mismatch here; every successful identification
            // returns true.
            return RetVal;
        }

        /// <summary>
        /// Runs only when DataTag is an XmlItem; any other tag returns false without waking the
        /// logger.
        /// </summary>
        protected virtual bool ClearData(ThreadJobControl JobCtrl)
        {
            bool RetVal = false;

            if (JobCtrl.DataTag is XmlItem)
            {
                RetVal = ExecWakeUp();
                if (RetVal == true)
                {
                    // Sent as ESC + "C Y" + CR, with Cmd also passed as the second argument where
                    // the identity queries pass CtrlString.CR; RetVal is the result of that
                    // exchange.
                    string Cmd = "C Y";
                    RetVal = TerminalCtrl.TalkToLogger("\u001B" + Cmd + "\r", Cmd, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }
            return RetVal;
        }

        protected virtual bool ClearAlarm(ThreadJobControl JobCtrl)
        {
            bool RetVal = false;

            if (JobCtrl.DataTag is XmlItem)
            {
                RetVal = ExecWakeUp();
                if (RetVal == true)
                {
                    // Unlike ClearData, this uses the overload without a second string argument
                    // and waits LongWaitNextByte between bytes instead of ShortWaitNextByte.
                    string Cmd = "CA Y";
					RetVal = TerminalCtrl.TalkToLogger("\u001B" + Cmd + "\r", LongWaitFirstByte, LongWaitNextByte, PortRecordingType.Buffer);
                }
            }
            return RetVal;
        }

        protected virtual bool RetrieveSettings(ThreadJobControl JobCtrl)
        {
            //make sure logger is awaken
            bool RetVal = ExecWakeUp();
            if (RetVal == true)
            {
                // StartingID is cleared because this is a text dump; "1\r" selects the settings
                // output, which ExecGetTXT writes to the job's output file.
                StartingID = null;
                RetVal = ExecGetTXT("1\r", JobCtrl.OutPutFile.FullFileName);
            }
            return RetVal;
        }

        protected virtual bool RetrieveData(ThreadJobControl JobCtrl)
        {
            bool RetVal = false;

            // Needs an XmlItem in DataTag to know which records to fetch; otherwise returns false
            // without waking the logger.
            if (JobCtrl.DataTag is XmlItem)
            {
                //make sure logger is awaken
                RetVal = ExecWakeUp();
                if (RetVal == true)
                {
                    // decide starting id
                    StartingID = IdCsvTitle.Time.ToString();

                    //get data
                    XmlItem XmlCommand = JobCtrl.DataTag as XmlItem;
                    // XmlName picks the command: All sends "2", New sends "3", and Last sends "4"
                    // followed by the count, e.g. Value 100 gives "4 100\r".
                    switch (XmlCommand.XmlName)
                    {
                        case XmlTag.All:
                            RetVal = ExecGetCSV("2\r", JobCtrl, 1);
                            break;
                        case XmlTag.New:
                            RetVal = ExecGetCSV("3\r", JobCtrl, 1);
                            break;
                        case XmlTag.Last:
                            RetVal = ExecGetCSV("4 " + ((int)XmlCommand.Value) + "\r", JobCtrl, 1);
                            break;
                        // Any other XmlName leaves RetVal true from wake-up, so the job reports
                        // success without fetching records.
                        default:
                            break;
                    }
                }
            }
            return RetVal;
        }

        protected virtual bool RetrieveAlarm(ThreadJobControl JobCtrl)
        {
            //make sure logger is awaken
            bool RetVal = ExecWakeUp();
            if (RetVal == true)
            {
                // Text dump like RetrieveSettings, with "7\r" selecting the alarm log.
                StartingID = null;
                RetVal = ExecGetTXT("7\r", JobCtrl.OutPutFile.FullFileName);
            }

            return RetVal;            
        }

        protected virtual bool RetrieveDiagnostic(ThreadJobControl JobCtrl)
        {
            // Reports success without contacting the logger.
            bool RetVal = true;
            return RetVal;
        }

        protected virtual bool GetConfig(ThreadJobControl JobCtrl)
        {
            // Returns true without reading anything from the logger.
            return true;
        }

        protected virtual bool SetConfig(ThreadJobControl JobCtrl)
        {
            // Returns true without sending anything to the logger.
            return true;
        }
    }
}
