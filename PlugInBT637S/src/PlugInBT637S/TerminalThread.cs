/*
 * Runs the BT-637S logger jobs over the terminal link. The constructor binds each job type to a
 * handler, and most handlers first wake the logger, then send carriage-return-terminated commands
 * through TerminalCtrl and read each reply with GetPortString. Each command sequence is chained on
 * busPass, so the first failed exchange skips all later commands and the handler returns false.
 * Identity and setting replies are parsed into a DeviceParameterSet. GetConfig hands a filled set
 * back through the job's XmlItem, and SetConfig takes one from there and writes it to the logger.
 * Record and settings downloads go through ExecGetCSV and ExecGetTXT with a numbered menu command.
 */
using System;
using System.Windows.Forms;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInBT637S
{
    public class TerminalThread : TerminalThreadBase
    {
        /// <summary>
        /// Binds each of the six job types to its handler, so a job of that type runs the matching
        /// method below with its ThreadJobControl.
        /// </summary>
        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.WakeUpLoggerJob, WakeUpLogger));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearDataJob, ClearData));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.GetConfigJob, GetConfig));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.SetConfigJob, SetConfig));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveSettings, RetrieveSettings));
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveRecords, RetrieveData));
        }

        #region thread jobs

        /// <summary>
        /// Reads the logger's model reply, station ID and serial number, then brings the job's
        /// identity fields in line with them.
        /// </summary>
        protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)
        {
            bool busPass = ExecWakeUp();

            // Cancellation or an interrupt is checked right after wake-up and again after the
            // three queries. Either one makes the job return false with no identity field changed.
            if (!busPass || IsCancelThreadWorkerPending || IsInterruptJobPending) return false;

            DeviceParameterSet Dps = new DeviceParameterSet();

            if (busPass)
                busPass = TerminalCtrl.TalkToLogger("RV" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);

            if (busPass)
                busPass = Dps.ParseRV(TerminalCtrl.GetPortString());

            if (busPass)
                busPass = TerminalCtrl.TalkToLogger("ID" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);

            // Push returns nothing, so an unparsable ID or SS reply does not stop the sequence;
            // only a failed exchange does.
            if (busPass)
                Dps.Push(TerminalCtrl.GetPortString());

            if (busPass)
                busPass = TerminalCtrl.TalkToLogger("SS" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);

            if (busPass)
                Dps.Push(TerminalCtrl.GetPortString());

            if (!busPass || IsCancelThreadWorkerPending || IsInterruptJobPending) return false;

            bool CodeValueChanged = false;

            // The job aborts only when both the job and the logger have a serial number and the
            // two differ. An empty serial on the job is instead filled from the logger below.
            if (!string.IsNullOrEmpty(JobCtrl.SerialNumber) && !string.IsNullOrEmpty(Dps.SS) && JobCtrl.SerialNumber != Dps.SS)
            {
                TerminalCtrl.LineFeedTerminal();
                TerminalCtrl.SendToTerminal("Station Serial Number not matched");
                TerminalCtrl.LineFeedTerminal();
                // The job is reported with this status before false is returned, so the caller can
                // see that it stopped on the serial check.
                JobCtrl.JobStatus = ThreadJobStatusType.JobTerminatedUnexpectedly;
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
                return false;
            }

            if (JobCtrl.SerialNumber != Dps.SS)
            {
                JobCtrl.SerialNumber = Dps.SS;
                CodeValueChanged = true;
            }
            // The station code is the ID padded to three digits, so ID 7 becomes "007". Comparing
            // the formatted text means a code already held as "007" does not count as a change.
            if (JobCtrl.StationCode != Dps.ID.ToString("000"))
            {
                JobCtrl.StationCode = Dps.ID.ToString("000");
                CodeValueChanged = true;
            }
            if (JobCtrl.PartNumber != Dps.PartNumber)
            {
                JobCtrl.PartNumber = Dps.PartNumber;
                CodeValueChanged = true;
            }
            if (JobCtrl.FirmwareVersion != Dps.FirmwareVersion)
            {
                JobCtrl.FirmwareVersion = Dps.FirmwareVersion;
                CodeValueChanged = true;
            }

            // JobFinishedWithPlugInInfoAvailable tells the caller that at least one identity field
            // changed. IdentificationConfirmed means all of them already matched.
            if (CodeValueChanged)
                JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;
            else
                JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;

            // One report is sent with whichever status was chosen; busPass is always true at this
            // point.
            ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));

            return busPass;
        }

        /// <summary>
        /// Runs a two-step clear dialogue. "C" is sent, and the reply must contain
        /// UtilityFunc.PhrasePressEnterToCancel. Then "Y" is sent, using the long wait for
        /// following bytes as well. Nothing is sent unless DataTag is an XmlItem and wake-up
        /// succeeds.
        /// </summary>
        protected virtual bool ClearData(ThreadJobControl JobCtrl)
        {
            bool busPass = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (busPass)
            {
                XmlItem xi = JobCtrl.DataTag as XmlItem;

                // The terminal's receive setting is saved here and restored after both exchanges,
                // whether or not they passed.
                bool tempRcv = TerminalCtrl.TerminalReceiveData;

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("C\r", UtilityFunc.PhrasePressEnterToCancel, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("Y\r", LongWaitFirstByte, LongWaitNextByte, PortRecordingType.Buffer);

                TerminalCtrl.TerminalReceiveData = tempRcv;
            }

            return busPass;
        }

        /// <summary>
        /// StartingID is set to the model string before the settings download. ExecGetTXT sends
        /// menu command "1" and writes to the job's output file; ExecWakeUp is not called in this
        /// method.
        /// </summary>
        protected virtual bool RetrieveSettings(ThreadJobControl JobCtrl)
        {
            StartingID = Model;

            return ExecGetTXT("1\r", JobCtrl.OutPutFile.FullFileName);
        }

        protected virtual bool RetrieveData(ThreadJobControl JobCtrl)
        {
            bool busPass = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (busPass)
            {
                // StartingID is set to the Time column title before any CSV download starts.
                StartingID = IdCsvTitle.Time.ToString();

                XmlItem xi = JobCtrl.DataTag as XmlItem;

                // XmlName picks the download command. All sends "2", New sends "3", and Last sends
                // "4" followed by the count in Value, so Value 50 gives "4 50\r". Any other name
                // matches no case, so no download runs and the method returns true from the
                // wake-up alone.
                switch (xi.XmlName)
                {
                    case XmlTag.All:
                        busPass = ExecGetCSV("2\r", JobCtrl);
                        break;

                    case XmlTag.New:
                        busPass = ExecGetCSV("3\r", JobCtrl);
                        break;

                    case XmlTag.Last:
                        busPass = ExecGetCSV("4 " + ((int)xi.Value).ToString() + "\r", JobCtrl);
                        break;
                }
            }

            return busPass;
        }

        /// <summary>
        /// Reads the full configuration. RV must first pass the model check. Then SS, ID, RZ, ST,
        /// SH, SR, CU, TU, SM, SF, FA1, FA2, FS1, FS2, FD1 and FD2 are queried one at a time, and
        /// each reply is pushed into a fresh set.
        /// </summary>
        protected virtual bool GetConfig(ThreadJobControl JobCtrl)
        {
            bool busPass = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (busPass)
            {
                // A new set is used here, so a partly read configuration never reaches the caller.
                DeviceParameterSet CURdps = new DeviceParameterSet();

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("RV" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = CURdps.ParseRV(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SS" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("ID" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("RZ" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("ST" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SH" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SR" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("CU" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("TU" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SM" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SF" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FA1" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FA2" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FS1" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FS2" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FD1" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FD2" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    CURdps.Push(TerminalCtrl.GetPortString());

                // The set is stored in the job's XmlItem only when every exchange passed; on
                // failure, Value keeps whatever it held before.
                if (busPass)
                    (JobCtrl.DataTag as XmlItem).Value = CURdps;
            }

            return busPass;
        }

        /// <summary>
        /// Writes the DeviceParameterSet held in the job's XmlItem, one keyword-and-value command
        /// per field. Nothing is sent unless Value is such a set and wake-up succeeds. RZ and SS
        /// are not written.
        /// </summary>
        protected virtual bool SetConfig(ThreadJobControl JobCtrl)
        {
            bool busPass = (JobCtrl.DataTag is XmlItem) && ((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet) && ExecWakeUp();

            if (busPass)
            {
                DeviceParameterSet Dps = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;

                // Integers are sent with plain ToString, so ID 7 goes out as "ID 7\r", not the
                // padded "007" used for StationCode.
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("ID " + Dps.ID.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("ST " + Dps.ST.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SH " + Dps.SH.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SR " + Dps.SR.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("CU " + Dps.CU.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("TU " + Dps.TU.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("SM " + Dps.SM.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                {
                    // The boolean SF is sent as 1 or 0, the same form ExecPush reads back.
                    if (Dps.SF)
                        busPass = TerminalCtrl.TalkToLogger("SF 1" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    else
                        busPass = TerminalCtrl.TalkToLogger("SF 0" + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FA1 " + Dps.FA1.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FA2 " + Dps.FA2.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FS1 " + Dps.FS1.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FS2 " + Dps.FS2.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FD1 " + Dps.FD1.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (busPass)
                    busPass = TerminalCtrl.TalkToLogger("FD2 " + Dps.FD2.ToString() + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                // When Sync is set, the logger's clock is set from this computer's local time. The
                // date is sent as "D MM/dd/yy", then the time as "T HH:mm:ss", both formatted with
                // AccessoryLibrary.CultureInfoCtrl. The time command is sent only if the date
                // command passed.
                if (busPass && Dps.Sync)
                {
                    busPass = TerminalCtrl.TalkToLogger("D " + DateTime.Now.ToString("MM/dd/yy", AccessoryLibrary.CultureInfoCtrl) + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    if (busPass)
                        busPass = TerminalCtrl.TalkToLogger("T " + DateTime.Now.ToString("HH:mm:ss", AccessoryLibrary.CultureInfoCtrl) + CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }

            return busPass;
        }

        #endregion
    }
}
