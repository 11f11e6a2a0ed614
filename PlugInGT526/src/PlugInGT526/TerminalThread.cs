/*
 * Runs serial jobs for the GT-526 particle counter. The constructor registers four job types, each
 * paired with a handler that takes the job's ThreadJobControl and returns a success flag. Each
 * handler first calls ExecWakeUp, then sends short carriage-return-ended commands through
 * TerminalCtrl. Within a handler, every step runs only if the one before it succeeded, so a single
 * boolean carries the outcome to the end. Identification sends RV and SS, parses the buffered
 * replies and copies part number, firmware version and serial number into the job control. The
 * clear, settings-export and record-download jobs send numbered menu commands; the download
 * command depends on the job's XmlItem tag.
 */
using System;
using System.IO.Ports;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInGT526
{
    /// <summary>
    /// Handlers are protected virtual, so a derived model can override one step and keep the
    /// registrations made here.
    /// </summary>
    public class TerminalThread : TelneTec.TerminalThreadBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalThread"/> class.
        /// </summary>
        /// <param name="Model">The model.</param>
        /// <param name="ParentCtrl">The parent control.</param>
        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
            // Each registration pairs a ThreadJobType with the handler for it; the handler's bool
            // result is the job's outcome.
            RegisterThreadJob(new GenericThreadControl0000<ThreadJobType, ThreadJobControl>.JobRegisterControl(ThreadJobType.WakeUpLoggerJob, WakeUpLogger));
            RegisterThreadJob(new GenericThreadControl0000<ThreadJobType, ThreadJobControl>.JobRegisterControl(ThreadJobType.ClearDataJob, ClearData));
            RegisterThreadJob(new GenericThreadControl0000<ThreadJobType, ThreadJobControl>.JobRegisterControl(ThreadJobType.RetrieveSettings, RetrieveSettings));
            // RetrieveRecords jobs go to RetrieveData, so the job type's name and the handler's
            // name differ.
            RegisterThreadJob(new GenericThreadControl0000<ThreadJobType, ThreadJobControl>.JobRegisterControl(ThreadJobType.RetrieveRecords, RetrieveData));
        }

        #endregion

        #region Public and Protected Methods

        #region Iterate Communication Jobs

        /// <summary>
        /// Wakes up logger
        /// </summary>
        /// <param name="JobCtrl">JobCtrl parameter</param>
        /// <returns>method execution status</returns>
        protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)
        {
            // These start empty and stay empty if no reply line parses, which affects the
            // comparisons with JobCtrl further down.
            string sRxD = string.Empty;
            string sPartNumber = string.Empty;
            string sDeviceVersion = string.Empty;
            string sSerialNumber = string.Empty;

            //////////////////////////////////////////////////////////////////////////
            // Exec the wake up function
            bool blnResult = ExecWakeUp();

            //////////////////////////////////////////////////////////////////////////
            // Obtain part number and version
            if (blnResult)
                blnResult = TerminalCtrl.TalkToLogger("RV" + CtrlString.CR,
                                                      CtrlString.CR,
                                                      LongWaitFirstByte,
                                                      ShortWaitNextByte,
                                                      PortRecordingType.Buffer);

            // Each reply is read from the port buffer right after its command, before the next
            // TalkToLogger call.
            if (blnResult)
            {
                // Splitting on CR/LF with empty entries removed leaves one entry per reply line;
                // ParseRV is tried on each line and the loop stops at the first that parses.
                string[] PortStrings = TerminalCtrl.GetPortString().Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries);
                if (PortStrings != null)
                    foreach (string Value in PortStrings)
                        if (UtilityFunc.ParseRV(Value, ref sRxD, ref sPartNumber, ref sDeviceVersion))
                            break;
            }

            //////////////////////////////////////////////////////////////////////////
            // Obtain serial number of the logger
            if (blnResult)
                blnResult = TerminalCtrl.TalkToLogger("SS" + CtrlString.CR,
                                                      CtrlString.CR,
                                                      LongWaitFirstByte,
                                                      ShortWaitNextByte,
                                                      PortRecordingType.Buffer);

            if (blnResult)
            {
                string[] PortStrings = TerminalCtrl.GetPortString().Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries);
                if (PortStrings != null)
                    foreach (string Value in PortStrings)
                    {
                        // A serial reply line is expected as "SS" followed by the serial,
                        // separated by commas or spaces; for example "SS, 12345" gives "12345".
                        // Lines that do not start with SS are skipped.
                        string[] SSResult = Value.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
                        if (SSResult != null && SSResult.Length > 1 && SSResult[0] == "SS")
                        {
                            sSerialNumber = SSResult[1];
                            break;
                        }
                    }
            }

            //////////////////////////////////////////////////////////////////////////
            // Exit if cancel command is issued
            if (!blnResult || IsCancelThreadWorkerPending || IsInterruptJobPending)
                return false;

            //////////////////////////////////////////////////////////////////////////
            // Check the connected station serial number
            bool IfJobDone = false;
            // The mismatch test runs only when both serials are non-empty, so a job with no stored
            // serial, or a device that returns none, passes through to the update below.
            if (!string.IsNullOrEmpty(JobCtrl.SerialNumber)
                && !string.IsNullOrEmpty(sSerialNumber)
                && JobCtrl.SerialNumber != sSerialNumber)
            {
                TerminalCtrl.LineFeedTerminal();
                TerminalCtrl.SendToTerminal("Station Serial Number not matched");
                TerminalCtrl.LineFeedTerminal();
                // The status set here travels back inside the reported ThreadResultControl, which
                // is how the caller learns the job stopped.
                JobCtrl.JobStatus = ThreadJobStatusType.JobTerminatedUnexpectedly;
                ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
                // The job stops here: the mismatching values must not replace the station's.
                return false;
            }
            //////////////////////////////////////////////////////////////////////////
            // Update Job Control from communication result
            if (JobCtrl.SerialNumber != sSerialNumber)
            {
                // Each field that differs from the device is overwritten and flags a change, so a
                // first-time identification ends as JobFinishedWithPlugInInfoAvailable.
                JobCtrl.SerialNumber = sSerialNumber;
                IfJobDone = true;
            }

            if (JobCtrl.PartNumber != sPartNumber)
            {
                JobCtrl.PartNumber = sPartNumber;
                IfJobDone = true;
            }

            if (JobCtrl.FirmwareVersion != sDeviceVersion)
            {
                JobCtrl.FirmwareVersion = sDeviceVersion;
                IfJobDone = true;
            }

            // When nothing changed, the device matched what the job already held, and the status
            // says identification was confirmed.
            if (IfJobDone)
                JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;
            else
                JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;

            ////////////////////////////////////////////////////////////////////////// 
            // Update the job result
            ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
            // This is true here, since every false case returned earlier.
            return blnResult;
        }

        /// <summary>
        /// Clears data of logger
        /// </summary>
        /// <param name="JobCtrl">The job control.</param>
        /// <returns>method execution status</returns>
        protected virtual bool ClearData(ThreadJobControl JobCtrl)
        {
            //////////////////////////////////////////////////////////////////////////
            // Check the clear data xml item
            bool blnResult = JobCtrl.DataTag is XmlItem
                             && ExecWakeUp();

            ////////////////////////////////////////////////////////////////////////// 
            // Cancel the memory/delay command
            if (blnResult)
                blnResult = TerminalCtrl.TalkToLogger("C\r",
                                                      UtilityFunc.PhrasePressEnterToCancel,
                                                      LongWaitFirstByte,
                                                      ShortWaitNextByte,
                                                      PortRecordingType.Buffer);

            ////////////////////////////////////////////////////////////////////////// 
            // Clear the memory
            if (blnResult)
                blnResult = TerminalCtrl.TalkToLogger("Y\r",
                                                      LongWaitFirstByte,
                                                      LongWaitNextByte,
                                                      PortRecordingType.Buffer);
            // Clearing is two steps. "C" must produce the press-Enter-to-cancel prompt before "Y"
            // is sent, and "Y" waits long for each byte because the device may answer slowly.
            return blnResult;
        }

        /// <summary>
        /// Retrieves settings
        /// </summary>
        /// <param name="JobCtrl">The job control.</param>
        /// <returns>method execution status</returns>
        protected virtual bool RetrieveSettings(ThreadJobControl JobCtrl)
        {
            // Unlike ClearData and RetrieveData, this job does not check DataTag. Only the wake-up
            // and the output file path are needed.
            bool blnResult = ExecWakeUp();

            ////////////////////////////////////////////////////////////////////////// 
            // Export setting
            if (blnResult)
            {
                // StartingID is assigned just before the export, so ExecGetTXT sees the
                // settings-report heading. RetrieveData assigns a different value, so each job
                // sets its own before its transfer.
                StartingID = "GT-526 Settings Report";
                blnResult = ExecGetTXT("1\r",
                                       JobCtrl.OutPutFile.FullFileName);
            }
            return blnResult;
        }

        /// <summary>
        /// Retrieves data
        /// </summary>
        /// <param name="JobCtrl">The job control.</param>
        /// <returns>method execution status</returns>
        protected virtual bool RetrieveData(ThreadJobControl JobCtrl)
        {
            //////////////////////////////////////////////////////////////////////////
            // Check the sampling data xml item
            bool blnResult = JobCtrl.DataTag is XmlItem
                             && ExecWakeUp();

            // A job whose DataTag is not an XmlItem fails without waking the device, because the
            // && stops before ExecWakeUp.
            if (blnResult)
            {
                // For CSV downloads, StartingID is the text of the Time column title rather than a
                // report heading.
                StartingID = IdCsvTitle.Time.ToString();

                // This cast cannot yield null here, because blnResult is true only when DataTag is
                // an XmlItem.
                XmlItem RetrieveType = JobCtrl.DataTag as XmlItem;

                // The switch has no default. An XmlName other than All, New or Last leaves
                // blnResult true from the wake-up, so the job reports success without any
                // download.
                switch (RetrieveType.XmlName)
                {
                    ////////////////////////////////////////////////////////////////////////// 
                    // Do data sample download
                    case XmlTag.All:
                        // Menu choice 2 downloads every stored sample. The job control is passed
                        // so ExecGetCSV can write to the job's output.
                        blnResult = ExecGetCSV("2\r",
                                               JobCtrl,
                                               1);
                        break;
                    // Menu choice 3 downloads only the new samples and otherwise matches the All
                    // case.
                    case XmlTag.New:
                        blnResult = ExecGetCSV("3\r",
                                               JobCtrl,
                                               1);
                        break;
                    // Menu choice 4 takes a count after a space, and the count is given as an
                    // integer.
                    case XmlTag.Last:
                        // The record count comes from the item's Value; for example, Value 3
                        // sends "4 3\r".
                        blnResult = ExecGetCSV("4 " + ((int)RetrieveType.Value).ToString() + "\r", // Get the Individual Sample Series Download
                                               JobCtrl,
                                               1);
                        break;
                }
            }
            // The result is false if the tag check, the wake-up or the selected download failed.
            return blnResult;
        }

        #endregion

        #endregion
    }
}
