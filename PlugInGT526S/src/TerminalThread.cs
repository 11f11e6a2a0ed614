/*
 * Drives a GT-526S logger over a terminal link by registering one handler per job type and running
 * each job as a chain of command-and-reply exchanges through TerminalCtrl. In every chain a single
 * flag, B, carries success forward, so the first failed exchange skips all later steps and becomes
 * the job's result. DeviceParameterSet holds the values parsed from the logger's replies.
 * GetConfig fills a new set and stores it in the job's XmlItem, and SetConfig later reads a set
 * back from that XmlItem and writes its fields to the unit. The firmware version read in GetConfig
 * decides whether the SN or the SM command is used in both directions.
 */
#region Namespaces
using System;



using System.Windows.Forms;


using TelneTec;
using ClassLibraryGenericDevice;
using ClassLibraryBase;
#endregion

namespace PlugInGT526S
{
    /// <summary>
    /// Terminal worker for this model; the base class dispatches jobs to the handlers registered in
    /// the constructor.
    /// </summary>
    public class TerminalThread : TerminalThreadBase
    {
        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
            // Each registration binds a job type to a handler; a job type with no registration
            // here has no GT-526S handler in this class.
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.WakeUpLoggerJob, WakeUpLogger));

            RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearDataJob, ClearData));

            RegisterThreadJob(new JobRegisterControl(ThreadJobType.GetConfigJob, GetConfig));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.SetConfigJob, SetConfig));

            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveSettings, RetrieveSettings));
            // RetrieveRecords jobs are handled by RetrieveData, not by a method of the same name.
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveRecords, RetrieveData));
        }

        /// <summary>
        /// Wakes the unit, reads its version, station ID and serial, and copies any changed
        /// identity field into JobCtrl; returns false on a failed exchange, a pending cancel or
        /// interrupt, or a serial mismatch.
        /// </summary>
        protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)
        {
            bool B = ExecWakeUp(); //---Step 01 - Comet TerminalThreadBase

            // Checked before any query so that a cancel or interrupt raised during wake-up stops
            // the job without further traffic.
            if (B == false || IsCancelThreadWorkerPending || IsInterruptJobPending)
            {
                return false;
            }

            DeviceParameterSet P = new DeviceParameterSet();

            if (B)
            {
                // The RV reply is parsed right away with ParseRV rather than pushed, because it
                // carries the version line, not a key-value setting.
                B = TerminalCtrl.TalkToLogger("\x1BRV" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }
            if (B)
            {
                P.ParseRV(TerminalCtrl.GetPortString());
            }

            if (B)
            {
                B = TerminalCtrl.TalkToLogger("\x1BID" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }
            if (B)
            {
                P.Push(TerminalCtrl.GetPortString());
            }

            if (B)
            {
                B = TerminalCtrl.TalkToLogger("\x1BSS" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }
            if (B)
            {
                P.Push(TerminalCtrl.GetPortString());
            }

            // A second cancel and interrupt check sits after the three queries, so that no
            // identity field is changed once a stop has been requested.
            if (B == false || IsCancelThreadWorkerPending || IsInterruptJobPending)
            {
                return false;
            }

            bool C = false; // C: IsLoggerUpdate

            // A mismatch counts only when both serials are non-empty; an empty serial on either
            // side falls through to the copy below instead of stopping the job.
            if (string.IsNullOrEmpty(JobCtrl.SerialNumber) == false
                && string.IsNullOrEmpty(P.SS) == false
                && JobCtrl.SerialNumber != P.SS)
            {
                TerminalCtrl.LineFeedTerminal();
                TerminalCtrl.SendToTerminal("Station Serial Number not matched");
                TerminalCtrl.LineFeedTerminal();

                // The mismatch is reported and the job stops here: the unit's identity must not
                // replace the station's.
                JobCtrl.JobStatus = ThreadJobStatusType.JobTerminatedUnexpectedly;
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
                return false;
            }

            // Reached when the serials are equal or one of them is empty; if the job had none and
            // the unit reports 123, the job takes 123 and C becomes true; if the unit reports an
            // empty serial, that empty value is copied in.
            if (JobCtrl.SerialNumber != P.SS)
            {
                JobCtrl.SerialNumber = P.SS;
                C = true;
            }

            // The station code is kept as three digits with leading zeros: an ID of 7 becomes 007,
            // so a stored code of 7 without padding still counts as a change.
            if (JobCtrl.StationCode != P.ID.ToString("000"))
            {
                JobCtrl.StationCode = P.ID.ToString("000");
                C = true;
            }

            if (JobCtrl.PartNumber != P.PartNumber)
            {
                JobCtrl.PartNumber = P.PartNumber;
                C = true;
            }

            if (JobCtrl.FirmwareVersion != P.FirmwareVersion)
            {
                JobCtrl.FirmwareVersion = P.FirmwareVersion;
                C = true;
            }

            // JobFinishedWithPlugInInfoAvailable tells the caller that at least one identity field
            // was updated. IdentificationConfirmed means nothing changed.
            if (C) JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;
            else JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;
            ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));

            // Every false path has already returned, so B is true here.
            return B;
        }

        /// <summary>
        /// Clears the logger's stored data in two exchanges, sending C and waiting for the cancel
        /// prompt, then confirming with Y; requires an XmlItem tag and a successful wake-up.
        /// </summary>
        protected virtual bool ClearData(ThreadJobControl JobCtrl)
        {
            //---Step 01 - Common initialization
            bool B = ((JobCtrl.DataTag is XmlItem) && ExecWakeUp()); //Step 01

            if (B)
            {
                // The terminal's receive flag is saved first and restored after both exchanges,
                // whether they succeed or fail.
                bool A = TerminalCtrl.TerminalReceiveData;

                if (B)
                {
                    // The confirmation is sent only after the prompt phrase was seen; if the
                    // prompt never comes, Y is not sent and nothing is cleared by this job.
                    B = TerminalCtrl.TalkToLogger("C" + CtrlString.CR, UtilityFunc.PhrasePressEnterToCancel, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    // Both byte waits are long here, unlike the other exchanges, which use a short
                    // wait after the first byte.
                    B = TerminalCtrl.TalkToLogger("Y" + CtrlString.CR, LongWaitFirstByte, LongWaitNextByte, PortRecordingType.Buffer);
                }

                TerminalCtrl.TerminalReceiveData = A;
            }

            return B;
        }

        /// <summary>
        /// Reads the full configuration into a new DeviceParameterSet and stores it as the Value of
        /// the job's XmlItem, but only when every exchange succeeded.
        /// </summary>
        protected virtual bool GetConfig(ThreadJobControl JobCtrl)
        {
            //---Step 01 - Comet TerminalThreadBase
            bool B = ((JobCtrl.DataTag is XmlItem) && ExecWakeUp()); //Step 01
            if (B)
            {
                DeviceParameterSet P = new DeviceParameterSet();
                //-------------------------------------------------------------------
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BRV" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                // A failed ParseRV does not clear B: the job goes on with UseSN left at its
                // default of false, so SM is queried later.
                if (B && P.ParseRV(TerminalCtrl.GetPortString()))
                {
                    // The letter R is stripped from the version before it is split into numbers; a
                    // result of {1, 2} sets UseSN to true, while {0, 9}, {1, 0} or fewer than two
                    // numbers set it to false.
                    string S = P.FirmwareVersion.Replace("R", string.Empty);
                    int[] N = P.GetFirmwareNumbers(S);
                    if (N != null && N.Length > 1)
                    {
                        P.UseSN = N[0] >= 1 && N[1] >= 1;
                    }
                    else
                    {
                        P.UseSN = false;
                    }
                }

                // Queries run in a fixed order of SS, ID, RZ, SF, FA1, FS1, FA2, FS2, SR, ST, SH,
                // SN or SM, then CU and TU; each reply goes to P.Push before the next command is
                // sent.
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BSS" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BID" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                //-------------------------------------------------------------------
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BRZ" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BSF" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BFA1" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BFS1" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BFA2" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BFS2" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BSR" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BST" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BSH" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                // Only one of SN and SM is read, so the field not chosen keeps its initial 0 in
                // this set.
                if (B)
                {
                    // Use SN or SM depending on the firmware version
                    if (P.UseSN)
                    {
                        B = TerminalCtrl.TalkToLogger("\x1BSN" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                        if (B) P.Push(TerminalCtrl.GetPortString());
                    }
                    else
                    {
                        B = TerminalCtrl.TalkToLogger("\x1BSM" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                        if (B) P.Push(TerminalCtrl.GetPortString());
                    }
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BCU" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BTU" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (B)
                {
                    P.Push(TerminalCtrl.GetPortString());
                }
                //-------------------------------------------------------------------

                if (B)
                {
                    (JobCtrl.DataTag as XmlItem).Value = P;
                }
            }

            return B;
        }

        /// <summary>
        /// Writes a DeviceParameterSet taken from the job's XmlItem back to the logger; the tag
        /// must be an XmlItem whose Value is a DeviceParameterSet, or nothing is sent and false is
        /// returned.
        /// </summary>
        protected virtual bool SetConfig(ThreadJobControl JobCtrl)
        {
            //---Step 01 - Comet TerminalThreadBase
            bool B = ((JobCtrl.DataTag is XmlItem) && ((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet) && ExecWakeUp()); //Step 01
            if (B)
            {
                // UseSN is not worked out again here; the set keeps the choice made when GetConfig
                // filled it, so a set built elsewhere writes SM unless UseSN was set to true.
                DeviceParameterSet P = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;
                //---------------------------------------------------------------
                if (B)
                {
                    // Values are written as a command, a space and the number; SS and RZ are read
                    // by GetConfig but never written by this method.
                    B = TerminalCtrl.TalkToLogger("\x1BID " + P.ID.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                //---------------------------------------------------------------

                if (B)
                {
                    // SF is sent as 1 or 0, the same form that ExecPush reads back as a non-zero
                    // test.
                    if (P.SF)
                    {
                        B = TerminalCtrl.TalkToLogger("\x1BSF 1" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                    else
                    {
                        B = TerminalCtrl.TalkToLogger("\x1BSF 0" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                }

                if (B)
                {
                    // The filter pairs go out as FS1 then FA1, the reverse of the order GetConfig
                    // reads them; each step still depends on the one before through B.
                    B = TerminalCtrl.TalkToLogger("\u001BFS1 " + P.FS1.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BFA1 " + P.FA1.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BFS2 " + P.FS2.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BFA2 " + P.FA2.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BSR " + P.SR.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BST " + P.ST.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BSH " + P.SH.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    // Use SN or SM depending on the firmware version
                    if (P.UseSN)
                    {
                        B = TerminalCtrl.TalkToLogger("\x1BSN " + P.SN.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                    else
                    {
                        B = TerminalCtrl.TalkToLogger("\x1BSM " + P.SM.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BCU " + P.CU.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (B)
                {
                    B = TerminalCtrl.TalkToLogger("\x1BTU " + P.TU.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                // The clock is set only when Sync is requested. Date and time are sent as two
                // commands from the local clock, with the date in MM/dd/yy form and the time in
                // HH:mm:ss form; the time is sent only after the date was.
                if (B && P.Sync)
                {
                    B = TerminalCtrl.TalkToLogger("\u001BD " + System.DateTime.Now.ToString("MM/dd/yy", AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    B = B && TerminalCtrl.TalkToLogger("\x1BT " + System.DateTime.Now.ToString("HH:mm:ss", AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }

            return B;
        }

        /// <summary>
        /// Downloads the settings listing as text into the job's output file; this method makes no
        /// wake-up call of its own.
        /// </summary>
        protected virtual bool RetrieveSettings(ThreadJobControl JobCtrl)
        {
            // StartingID is set before the download so that ExecGetTXT sees the model name as its
            // starting marker.
            StartingID = "GT-526S";
            return ExecGetTXT("\u001B1" + CtrlString.CR, JobCtrl.OutPutFile.FullFileName);
        }

        /// <summary>
        /// Downloads all, new or the last N records to CSV, depending on the XmlName of the job's
        /// XmlItem.
        /// </summary>
        protected virtual bool RetrieveData(ThreadJobControl JobCtrl)
        {
            //---Step 01 - Common initialization
            bool B = ((JobCtrl.DataTag is XmlItem) && ExecWakeUp()); //Step 01

            if (B)
            {
                // StartingID is set to the text of the CSV Time column title before any of the
                // downloads below starts.
                StartingID = IdCsvTitle.Time.ToString();
                XmlItem Xl = JobCtrl.DataTag as XmlItem;
                switch (Xl.XmlName)
                {
                    case XmlTag.All:
                        B = base.ExecGetCSV("\u001B2" + CtrlString.CR, JobCtrl, 1);
                        break;
                    case XmlTag.New:
                        B = base.ExecGetCSV("\u001B3" + CtrlString.CR, JobCtrl, 1);
                        break;
                    case XmlTag.Last:
                        // The count is taken from the XmlItem Value, which must hold a boxed int
                        // for this cast; a Value of 50 sends the command 4 followed by a space and
                        // 50.
                        B = base.ExecGetCSV("\u001B4 " + ((int)Xl.Value).ToString() + CtrlString.CR, JobCtrl, 1);
                        break;
                    // Any other XmlName sends nothing and leaves B true, so the job reports
                    // success with no download.
                    default:
                        break;
                }
            }

            return B;
        }
    }

    /// <summary>
    /// Model-specific parameter set: the fields hold values read from logger replies, and the
    /// overrides check the version line and parse each reply line into the matching field.
    /// </summary>
    public class DeviceParameterSet : DeviceParameterSetBase
    {
        public bool SF = false;
        /// <summary>
        /// Six readings filled from one RZ or CS reply, one per even token position from 2 to 12.
        /// </summary>
        public double[] RZ = new double[6];
        public int FA1 = 0;
        public int FS1 = 0;
        public int FA2 = 0;
        public int FS2 = 0;
        public int SR = 0;
        public int ST = 0;
        public int SH = 0;

        /// <summary>
        /// Chosen in GetConfig from the firmware numbers; read by both GetConfig and SetConfig to
        /// pick SN over SM.
        /// </summary>
        public bool UseSN;

        public int SM = 0; // On Alarm Trigger does nothing
                           //SN 1Snapshot
                           //SN 2Continuous
                           //SN 3Snap & Cont
        public int SN = 0;

        public int CU = 0; // X=C Sets Celsius
                           //X=F Sets Fahrenheit
        public int TU = 0; // 0-3 Sets Temperature Units following
                           // Convention:
                           //00=Degree F
                           //01=Degree C
                           //02=Kelvin
                           //03=Degree R

        protected override bool ExecParseRV(string Line)
        {
            // The version line is accepted if it contains GT-526S or the text 81027, compared
            // without regard to case, and only then is it passed to the base parser; any other
            // line returns false without calling the base.
            bool B = Line.IndexOf("GT-526S", StringComparison.OrdinalIgnoreCase) >= 0;
            if (B)
            {
                B = base.ExecParseRV(Line);
            }
            else
            {
                B = Line.IndexOf("81027", StringComparison.OrdinalIgnoreCase) >= 0;
                if (B)
                {
                    B = base.ExecParseRV(Line);
                }
            }

            return B;
        }

        protected override void ExecPush(string Line)
        {
            // Empty tokens are dropped, so runs of splitter characters do not produce empty fields
            // or shift positions.
            string[] Args = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

            // A line with fewer than two tokens is ignored, and a line whose first token matches
            // no key below changes no field.
            if (Args != null && Args.Length > 1)
            {
                if (Args[0] == "SS")
                {
                    SS = Args[1];
                    return;
                }

                if (Args[0] == "ID")
                {
                    ParsingUtility.IntTryParse(Args[1], out ID);
                    return;
                }

                // The RZ and CS lines need at least 13 tokens because the value at index 12 is the
                // last one read; a shorter RZ line falls through to the later checks and sets
                // nothing.
                if (Args.Length > 12)
                {
                    if (Args[0] == "RZ" || Args[0] == "CS")
                    {
                        ParsingUtility.DoubleTryParse(Args[2], out RZ[0]);
                        ParsingUtility.DoubleTryParse(Args[4], out RZ[1]);
                        ParsingUtility.DoubleTryParse(Args[6], out RZ[2]);
                        ParsingUtility.DoubleTryParse(Args[8], out RZ[3]);
                        ParsingUtility.DoubleTryParse(Args[10], out RZ[4]);
                        ParsingUtility.DoubleTryParse(Args[12], out RZ[5]);
                        return;
                    }
                }

                // This reply has no key at the front; a line such as 30 second sample with more
                // than three tokens puts the leading 30 into ST.
                if (Args.Length > 3 && Args[1] == "second" && Args[2] == "sample")
                {
                    ParsingUtility.IntTryParse(Args[0], out ST);  //samples
                    return;
                }

                if (Args[0] == "SH")
                {
                    ParsingUtility.IntTryParse(Args[1], out SH);
                    return;
                }

                if (Args[0] == "SM")
                {
                    ParsingUtility.IntTryParse(Args[1], out SM);
                    return;
                }

                if (Args[0] == "SN")
                {
                    ParsingUtility.IntTryParse(Args[1], out SN);
                    return;
                }

                if (Args[0] == "SR")
                {
                    ParsingUtility.IntTryParse(Args[1], out SR);
                    return;
                }

                if (Args[0] == "CU")
                {
                    ParsingUtility.IntTryParse(Args[1], out CU);
                    return;
                }

                if (Args[0] == "TU")
                {
                    ParsingUtility.IntTryParse(Args[1], out TU);
                    return;
                }

                if (Args[0] == "SF")
                {
                    int I = 0;
                    // SF becomes true only when the token parses and is non-zero; 1 gives true,
                    // while 0 or text that does not parse gives false.
                    SF = ParsingUtility.IntTryParse(Args[1], out I) && I != 0;
                    return;
                }

                if (Args[0] == "FA1")
                {
                    ParsingUtility.IntTryParse(Args[1], out FA1);
                    return;
                }

                if (Args[0] == "FA2")
                {
                    ParsingUtility.IntTryParse(Args[1], out FA2);
                    return;
                }

                if (Args[0] == "FS1")
                {
                    ParsingUtility.IntTryParse(Args[1], out FS1);
                    return;
                }

                if (Args[0] == "FS2")
                {
                    ParsingUtility.IntTryParse(Args[1], out FS2);
                    return;
                }
            }
        }
    }
}
