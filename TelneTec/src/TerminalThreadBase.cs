/*
 * Runs jobs against a logger over the terminal port (TerminalCtrl) inherited from the base thread
 * class. The constructor registers RemoteControl as the remote job, and OpenPort replaces the
 * default wait timings with the connection's settings. Short exchanges go through ExecSendCmd and
 * ExecGetCmdResponse. Bulk retrieval goes from ExecGetTXT, ExecGetBase64TXT or ExecGetCSV into
 * GetByteDataToStream, which captures a reply into a file; ExecGetCSV then passes that file
 * through ProcCSV and ParseCSV into the job's output file. Several methods save
 * TerminalReceiveData, clear it for the exchange and restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public class TerminalThreadBase : ClassLibraryGenericDevice.TerminalThreadBase0010
    {
        /// <summary>
        /// Set by RemoteControl from the job's DataTag and read by the event handlers below. It is
        /// not cleared when the session ends.
        /// </summary>
        private InterfaceRemoteControl RemoteCtrl;
        /// <summary>
        /// Marker text: ExecGetTXT cuts off everything before its first occurrence. It defaults to
        /// the name of IdCsvTitle.Time, and ExecGetBase64TXT restores it in its finally block.
        /// </summary>
        protected string StartingID = IdCsvTitle.Time.ToString();
        /// <summary>
        /// False only for the exact, case-sensitive model name "AQ Test". ParseCSV then skips its
        /// date/time header handling and flags no column as a date.
        /// </summary>
        private bool DateTimeInCSV = true;

        #region Protected Property

        protected string Model { get; private set; }

        #endregion

        public TerminalThreadBase(string Model, object ParentCtrl) : base(ParentCtrl)
        {
            this.Model = Model;
            this.DateTimeInCSV = Model != "AQ Test";

            // Binds the RemoteJob job type to RemoteControl, so that job runs on this worker
            // thread.
            this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RemoteJob, new DelegateThreadJobExec(RemoteControl)));

            // These library defaults are used only until OpenPort succeeds and overwrites all four
            // timings.
            this.LongWaitFirstByte = AccessoryLibrary.DefaultLongWaitFirstByte;
            this.LongWaitNextByte = AccessoryLibrary.DefaultLongWaitNextByte;

            this.ShortWaitFirstByte = AccessoryLibrary.DefaultWaitFirstByte;
            this.ShortWaitNextByte = AccessoryLibrary.DefaultWaitNextByte;
        }

        #region Public Methods

        /// <summary>
        /// An entry in a command list equal to this text runs ExecWakeUp instead of being sent to
        /// the port (see GetByteDataToStream).
        /// </summary>
        protected static readonly string IdExecWakeUp = "$WakeUp$";

        /// <summary>
        /// A null or empty password returns true without touching the port. Otherwise it sends ESC
        /// "PW ", the password and CR. The result is true only when TalkToLogger reports success
        /// and UtilityFunc.IsUnlocked accepts the buffered reply. Exceptions are reported through
        /// ReportMQTT.
        /// </summary>
        protected bool UserUnlock(string Password)
        {
            bool Status = string.IsNullOrEmpty(Password);

            if (Status == true)
            {
                return Status;
            }

            // Terminal echo is switched off for the exchange. The finally block restores the saved
            // value even when the exchange throws.
            bool RemoteCtrlStatus = TerminalCtrl.TerminalReceiveData;

            try
            {
                TerminalCtrl.TerminalReceiveData = false;

                Status = TerminalCtrl.TalkToLogger(
                    "\u001BPW " + Password + "\r",
                    ShortWaitFirstByte,
                    ShortWaitNextByte,
                    PortRecordingType.Buffer);

                if (Status)
                {
                    Status = UtilityFunc.IsUnlocked(TerminalCtrl.GetPortString());
                }
            }
            catch (System.Exception Ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Model, Ex);
            }
            finally
            {
                TerminalCtrl.TerminalReceiveData = RemoteCtrlStatus;
            }

            return Status;
        }

        /// <summary>
        /// Adds the character codes of everything before the first '*' and compares the sum with
        /// the number after it. Example: in "AB*131", 'A' (65) plus 'B' (66) gives 131, which
        /// matches, so the result is true. With no '*', or with a tail that Int64.TryParse rejects,
        /// the result stays false.
        /// </summary>
        protected bool ValidateCheckSum(string Data)
        {
            bool Status = false;

            try
            {
                Int64 Sum = 0;

                for (int Idx = 0; Idx < Data.Length; Idx++)
                {
                    if (Data[Idx] == '*')
                    {
                        Int64 Temp;

                        if (Int64.TryParse(Data.Substring(Idx + 1), out Temp) == false)
                        {
                            break;
                        }

                        Status = (Sum == Temp);
                        break;
                    }

                    Sum += (int)Data[Idx];
                }
            }
            catch (System.Exception Ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Model,Ex);
            }

            return (Status);
        }

        /// <summary>
        /// UseTimeSetting is set before base.OpenPort runs. Only on success are the four wait
        /// timings taken from the connection's TimeInfo and echoed to the terminal in milliseconds.
        /// NUL characters are then discarded whenever the recording type is not BYTE.
        /// </summary>
        protected override bool OpenPort(ClassLibraryGenericDevice.ThreadJobControl JobCtrl)
        {
            JobCtrl.ConnectInfo.TimeInfo.UseTimeSetting = true;

            bool Status = base.OpenPort(JobCtrl);

            if (Status == true)
            {
                ShortWaitFirstByte = JobCtrl.ConnectInfo.TimeInfo.WaitFirstByte;
                ShortWaitNextByte = JobCtrl.ConnectInfo.TimeInfo.WaitNextByte;
                LongWaitFirstByte = JobCtrl.ConnectInfo.TimeInfo.LongWaitFirstByte;
                LongWaitNextByte = JobCtrl.ConnectInfo.TimeInfo.LongWaitNextByte;

                TerminalCtrl.SendToTerminal("ShortWaitFirstByte(ms) = " + ShortWaitFirstByte.ToString() + "\n");
                TerminalCtrl.SendToTerminal("ShortWaitNextByte(ms)  = " + ShortWaitNextByte.ToString() + "\n");
                TerminalCtrl.SendToTerminal("LongWaitFirstByte(ms)  = " + LongWaitFirstByte.ToString() + "\n");
                TerminalCtrl.SendToTerminal("LongWaitNextByte(ms)   = " + LongWaitNextByte.ToString() + "\n");

                TerminalCtrl.DiscardNullCharWhenRecordingTypeIsNotBYTE = true;
            }

            return Status;
        }

        #endregion

        #region Protected Property

        /// <summary>
        /// The four wait timings have private setters and are written only by the constructor and
        /// OpenPort. Short first-byte waits serve brief replies, while the long first-byte wait is
        /// used for wake-up, commands and bulk captures.
        /// </summary>
        protected int LongWaitFirstByte { get; private set; }

        protected int LongWaitNextByte { get; private set; }

        protected int ShortWaitFirstByte { get; private set; }

        protected int ShortWaitNextByte { get; private set; }


        #endregion

        #region Thread Jobs

        /// <summary>
        /// Does nothing and returns false unless DataTag is an XmlItem whose Value implements
        /// InterfaceRemoteControl. After the ESC "#" CR exchange succeeds, recording switches to
        /// BYTE, port data is forwarded to the remote session and its commands are forwarded to the
        /// port. It then blocks in a polling loop until the session reports STOPPED.
        /// </summary>
        protected virtual bool RemoteControl(ThreadJobControl JobCtrl)
        {
            bool Status = (
                (JobCtrl.DataTag is XmlItem) &&
                ((JobCtrl.DataTag as XmlItem).Value is InterfaceRemoteControl));

            if (Status == true)
            {
                XmlItem ItemRemoteCtrl = JobCtrl.DataTag as XmlItem;

                RemoteCtrl = ItemRemoteCtrl.Value as InterfaceRemoteControl;

                TerminalCtrl.LineFeedTerminal();

                bool RemoteCtrlStatus = TerminalCtrl.TerminalReceiveData;

                TerminalCtrl.TerminalReceiveData = false;

                try
                {
                    Status = false;

                    // If this exchange fails, nothing is wired and started. The method falls
                    // through to the finally block and returns false.
                    if (TerminalCtrl.TalkToLogger(
                        "\u001B#\r",
                        "7500",
                        ShortWaitFirstByte,
                        ShortWaitNextByte,
                        PortRecordingType.Buffer) == true)
                    {
                        TerminalCtrl.SetRecordingType(PortRecordingType.BYTE);
                        // Each handler is detached before it is attached, so a second run of this
                        // job cannot register it twice.
                        TerminalCtrl.OnDataReceived -= TerminalCtrl_OnDataForRemoteCtrlReceived;
                        TerminalCtrl.OnDataReceived += TerminalCtrl_OnDataForRemoteCtrlReceived;

                        RemoteCtrl.OnRemoteCmd -= RemoteCtrl_OnRemoteCtrlCmd;
                        RemoteCtrl.OnRemoteCmd += RemoteCtrl_OnRemoteCtrlCmd;
                        RemoteCtrl.OnRemoteStatus -= RemoteCtrl_OnRemoteStatus;
                        RemoteCtrl.OnRemoteStatus += RemoteCtrl_OnRemoteStatus;
                        RemoteCtrl.StartRemoteCtrl();

                        Status = true;

                        // Polls with Sleep(0) until the session is STOPPED. Losing the port breaks
                        // out with false. A pending interrupt or cancel calls StopRemoteCtrl on
                        // every pass until the status changes.
                        while (RemoteCtrl.DeviceStatus != RemoteControlStatus.STOPPED)
                        {
                            System.Threading.Thread.Sleep(0);

                            if (TerminalCtrl.PortStatus == false)
                            {
                                Status = false;
                                break;
                            }

                            if (this.IsInterruptJobPending)
                            {
                                RemoteCtrl.StopRemoteCtrl();
                            }
                            else if (this.IsCancelThreadWorkerPending)
                            {
                                RemoteCtrl.StopRemoteCtrl();
                            }

                            switch (RemoteCtrl.DeviceStatus)
                            {
                                // ONLINEFAILED or OFFLINE marks the job failed but keeps polling,
                                // and nothing later sets Status back to true.
                                case RemoteControlStatus.ONLINEFAILED:
                                case RemoteControlStatus.OFFLINE:
                                    Status = false;
                                    break;
                            }
                        }
                    }
                }
                catch (System.Exception Ex)
                {
                    ReportMQTT.ShowExceptionAndPostMqtt(Ex);
                }
                finally
                {
                    // Runs on normal exit and on exception, so no handler is left attached. A 500
                    // ms pause follows before terminal echo is restored.
                    TerminalCtrl.OnDataReceived -= TerminalCtrl_OnDataForRemoteCtrlReceived;

                    if (RemoteCtrl != null)
                    {
                        RemoteCtrl.OnRemoteStatus -= RemoteCtrl_OnRemoteStatus;
                        RemoteCtrl.OnRemoteCmd -= RemoteCtrl_OnRemoteCtrlCmd;
                    }

                    System.Threading.Thread.Sleep(500);

                    TerminalCtrl.TerminalReceiveData = RemoteCtrlStatus;
                }
            }

            return Status;
        }

        /// <summary>
        /// String data takes precedence over byte data. An event carrying neither is dropped, as is
        /// any data that arrives while no session is set.
        /// </summary>
        private void TerminalCtrl_OnDataForRemoteCtrlReceived(object sender, PortDataEventArg e)
        {
            if (RemoteCtrl != null)
            {
                if (e.StringData != null)
                {
                    RemoteCtrl.PushToRemoteCtrl(e.StringData);
                }
                else if (e.ByteData != null)
                {
                    RemoteCtrl.PushToRemoteCtrl(e.ByteData, e.StartIdx, e.Count);
                }
            }

            return;
        }

        /// <summary>
        /// Detaches port forwarding as soon as STOPPED is reported, so no data is pushed after the
        /// stop even before RemoteControl's finally block runs.
        /// </summary>
        private void RemoteCtrl_OnRemoteStatus(object sender, RemoteControlStatusEventArgs e)
        {
            if (e.Status == RemoteControlStatus.STOPPED)
            {
                TerminalCtrl.OnDataReceived -= TerminalCtrl_OnDataForRemoteCtrlReceived;
            }
        }

        /// <summary>
        /// Char and String commands are written to the port unchanged. Any other command type is
        /// ignored.
        /// </summary>
        private void RemoteCtrl_OnRemoteCtrlCmd(object sender, RemtoeControlCommandEventArgs e)
        {
            switch (e.Type)
            {
                case RemtoeControlCommandEventArgs.DataType.Char:
                    TerminalCtrl.WriteToPort(e.CharData);
                    break;

                case RemtoeControlCommandEventArgs.DataType.String:
                    TerminalCtrl.WriteToPort(e.StrData);
                    break;
            }
        }

        /// <summary>
        /// Runs at most 4 rounds. Each round sends three bare CRs, then one CR that waits up to
        /// LongWaitFirstByte, and that last exchange decides success. A closed port, a pending
        /// interrupt or a pending cancel ends the loop early with false. Example: a silent logger
        /// gets 16 CRs over 4 rounds and the method returns false.
        /// </summary>
        protected virtual bool ExecWakeUp()
        {
            bool Status = false;
            bool RemoteCtrlStatus = TerminalCtrl.TerminalReceiveData;

            TerminalCtrl.TerminalReceiveData = false;

            try
            {
                int IterationCounter = 4;
                while ((Status == false) && (IterationCounter > 0))
                {
                    IterationCounter--;

                    System.Threading.Thread.Sleep(0);
                    TerminalCtrl.TalkToLogger(CtrlString.CR, false, PortRecordingType.Buffer);
                    TerminalCtrl.TalkToLogger(CtrlString.CR, false, PortRecordingType.Buffer);
                    TerminalCtrl.TalkToLogger(CtrlString.CR, false, PortRecordingType.Buffer);

                    if ((TerminalCtrl.PortStatus == false) || (this.IsInterruptJobPending == true) || (this.IsCancelThreadWorkerPending == true))
                    {
                        break;
                    }

                    Status = TerminalCtrl.TalkToLogger(
                        CtrlString.CR,
                        LongWaitFirstByte,
                        ShortWaitNextByte,
                        PortRecordingType.Buffer);
                }
                // Runs after the loop whatever the outcome, but is skipped when an exception is
                // thrown.
                TerminalCtrl.LineFeedTerminal();
            }
            catch (System.Exception Ex)
            {
                Status = false;
                ReportMQTT.ShowExceptionAndPostMqtt(Model, Ex);
            }
            finally
            {
                TerminalCtrl.TerminalReceiveData = RemoteCtrlStatus;
            }

            return (Status);
        }

        /// <summary>
        /// Returns the buffered reply only when TalkToLogger succeeds; otherwise it returns an
        /// empty string. The extra CR on a pending interrupt is written after the reply is read.
        /// </summary>
        protected string ExecSendCmd(string Cmd, int WaitNextByte)
        {
            string PortString = string.Empty;

            if (TerminalCtrl.TalkToLogger(Cmd, LongWaitFirstByte, WaitNextByte, PortRecordingType.Buffer) == true)
            {
                PortString = TerminalCtrl.GetPortString();
            }

            if (this.IsInterruptJobPending == true)
            {
                TerminalCtrl.WriteToPort(CtrlString.CR);
            }

            return PortString;
        }

        /// <summary>
        /// Searches the reply line by line, ignoring case, and returns the trimmed text after the
        /// first key that has text following it. Example: key "SN:" on the line "Unit SN: 1234 "
        /// yields "1234". A key at the very end of a line is skipped, and the method returns an
        /// empty string if nothing matches.
        /// </summary>
        protected string ExecGetCmdResponse(string Cmd, string Key)
        {
            string PortString = ExecSendCmd(Cmd, ShortWaitNextByte);

            if (string.IsNullOrEmpty(PortString) == false)
            {
                string[] Lines = PortString.Split(UtilityFunc.SplitterCRLF);
                foreach (string Ln in Lines)
                {
                    int Idx = Ln.IndexOf(Key, StringComparison.OrdinalIgnoreCase);
                    if ((Idx >= 0) && (Ln.Length > (Idx + Key.Length)))
                    {
                        return Ln.Substring(Idx + Key.Length).Trim();
                    }
                }
            }

            return string.Empty;
        }

        private static readonly string NoDataId = "No Data";
        /// <summary>
        /// A null or empty array gives false. Every entry but the last runs in order as a setup
        /// step, either as IdExecWakeUp or as a buffered command, and the first failure skips the
        /// remaining steps and the capture. Only the last entry is captured to the stream. Example:
        /// {"$WakeUp$", "PR 1"} wakes the logger and then captures the reply to "PR 1".
        /// </summary>
        private bool GetByteDataToStream(string[] Cmd, FileStream ByteWriter)
        {
            bool Status = ((Cmd != null) && (Cmd.Length > 0));

            if (Status == true)
            {
                if (Cmd.Length > 1)
                {
                    for (int Idx = 0; Idx < (Cmd.Length - 1); Idx++)
                    {
                        if (Status == true)
                        {
                            if (Cmd[Idx] == IdExecWakeUp)
                            {
                                Status = ExecWakeUp();
                            }
                            else
                            {
                                Status = TerminalCtrl.TalkToLogger(Cmd[Idx], LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                            }
                        }
                    }
                }

                if (Status == true)
                {
                    Status = GetByteDataToStream(Cmd[Cmd.Length - 1], ByteWriter);
                }
            }

            return Status;
        }

        /// <summary>
        /// Success in every branch is judged by TotalReceivedDataLength &gt; 0, not by
        /// TalkToLogger's return value.
        /// </summary>
        private bool GetByteDataToStream(string Cmd, FileStream ByteWriter)
        {
            // special case for '\r'

            bool Status;

            // A command containing ESC is sent whole, and its reply goes straight to the stream.
            if (Cmd.IndexOf('\u001B') >= 0)
            {
                Status = TerminalCtrl.TalkToLogger(Cmd, NoDataId, LongWaitFirstByte, LongWaitNextByte, ByteWriter);
                Status = (TerminalCtrl.TotalReceivedDataLength > 0);
            }
            else
            {
                // Only the last CR is removed. Example: for "PR 1\r", "PR 1" is sent and answered
                // into the buffer, then a lone CR is sent and its reply is captured to the stream.
                // A command with no CR is sent as it is.
                int Idx = Cmd.LastIndexOf('\r');
                if (Idx >= 0)
                {
                    Cmd = Cmd.Remove(Idx, 1);
                    Status = TerminalCtrl.TalkToLogger(Cmd, Cmd, LongWaitFirstByte, LongWaitNextByte, PortRecordingType.Buffer);
                    if (Status == true)
                    {
                        Status = TerminalCtrl.TalkToLogger(CtrlString.CR, NoDataId, LongWaitFirstByte, LongWaitNextByte, ByteWriter);
                        Status = (TerminalCtrl.TotalReceivedDataLength > 0);
                    }
                }
                else
                {
                    Status = TerminalCtrl.TalkToLogger(Cmd, NoDataId, LongWaitFirstByte, LongWaitNextByte, ByteWriter);
                    Status = (TerminalCtrl.TotalReceivedDataLength > 0);
                }
            }

            // On a pending interrupt, four CRs are written after the capture, whichever branch
            // ran.
            if (IsInterruptJobPending == true)
            {
                TerminalCtrl.WriteToPort(CtrlString.CR);
                TerminalCtrl.WriteToPort(CtrlString.CR);
                TerminalCtrl.WriteToPort(CtrlString.CR);
                TerminalCtrl.WriteToPort(CtrlString.CR);
            }

            return Status;
        }

        /// <summary>
        /// CmdList must be a string[] or a string. Any other type returns false and creates no
        /// file. The raw capture is written directly to FileName. The writer is closed before
        /// ReadAllBytes, and the file is then reread as UTF-8, trimmed, cut at StartingID and
        /// rewritten over FileName.
        /// </summary>
        protected bool ExecGetTXT(object CmdList, string FileName)
        {
            bool Status = false;
            FileStream ByteWriter = null;

            try
            {
                if (CmdList is string[])
                {
                    ByteWriter = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                    Status = GetByteDataToStream((string[])CmdList, ByteWriter);

                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
                else if (CmdList is string)
                {
                    ByteWriter = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                    Status = GetByteDataToStream((string)CmdList, ByteWriter);

                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
                else
                {
                    Status = false;
                }

                if (Status == true)
                {
                    Encoding Enconding = Encoding.UTF8;

                    byte[] PortBytes = File.ReadAllBytes(FileName);
                    string PortString = Enconding.GetString(PortBytes).Trim();

                    if (string.IsNullOrEmpty(StartingID) == false)
                    {
                        int Idx = PortString.IndexOf(StartingID);
                        // The text is cut only when the marker is found after position 0. A marker
                        // at the start, or no marker at all, leaves the text as it is.
                        if (Idx > 0)
                        {
                            PortString = PortString.Substring(Idx);
                        }
                    }

                    // Encoding.UTF8 writes a byte-order mark, so the rewritten file starts with
                    // one even if the captured bytes did not.
                    File.WriteAllText(FileName, PortString, Enconding);
                }
            }
            catch (System.Exception Ex)
            {
                Status = false;
                ReportMQTT.ShowExceptionAndPostMqtt(Model, Ex);
            }
            finally
            {
                // The writer is still open here only if an exception was thrown before the normal
                // close.
                if (ByteWriter != null)
                {
                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
            }

            return Status;
        }

        /// <summary>
        /// Captures into a temporary file, then picks a path by content. When ForceEncoding is set,
        /// or the text contains the Time title (ignoring case), the reply is treated as plain text.
        /// Otherwise it is treated as already Base64. A null or empty file name skips that output,
        /// and the plain-text file is written only while Status is still true.
        /// </summary>
        protected bool ExecGetBase64TXT(object CmdList, string Base64FileName, string PlainTextFileName = null, bool ForceEncoding = false)
        {
            bool Status = false;

            bool RemoteStatus = TerminalCtrl.TerminalReceiveData;
            string SaveStartingID = StartingID;

            TerminalCtrl.TerminalReceiveData = false;

            TerminalCtrl.SendToTerminal("\nRetrieving Data....");

            FileStream ByteWriter = null;

            // Path.GetTempFileName creates an empty file right away. The finally block deletes it
            // whatever the outcome.
            string TempFileName = Path.GetTempFileName();

            try
            {
                if (CmdList is string[])
                {
                    ByteWriter = new FileStream(TempFileName, FileMode.Create, FileAccess.Write);
                    Status = GetByteDataToStream((string[])CmdList, ByteWriter);

                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
                else if (CmdList is string)
                {
                    ByteWriter = new FileStream(TempFileName, FileMode.Create, FileAccess.Write);
                    Status = GetByteDataToStream((string)CmdList, ByteWriter);

                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
                else
                {
                    Status = false;
                }

                if (Status == false)
                {
                    TerminalCtrl.SendToTerminal("\nNo Data");
                }
                else // Process Data
                {
                    Encoding Enconding = Encoding.UTF8;

                    byte[] PortBytes = File.ReadAllBytes(TempFileName);
                    string PortString = Enconding.GetString(PortBytes).Trim();

                    // Counts the raw bytes before decoding and trimming.
                    TerminalCtrl.SendToTerminal("\n" + PortBytes.Length.ToString("N0") + " Bytes Received");

                    if (ForceEncoding == true)
                    {
                        // Plain-text path: the Base64 file receives the encoded text and the plain
                        // file receives the text as is. The forced branch and the Time branch that
                        // follows do the same.
                        if (string.IsNullOrEmpty(Base64FileName) == false)
                        {
                            TerminalCtrl.SendToTerminal("\nSave To " + Path.GetFileName(Base64FileName));
                            Status = FileReadWriteUtility.WriteToFile(Base64FileName, Base64.Base64Encode(PortString));
                        }

                        if ((Status == true) && (string.IsNullOrEmpty(PlainTextFileName) == false))
                        {
                            Status = FileReadWriteUtility.WriteToFile(PlainTextFileName, PortString);
                        }
                    }
                    else if (PortString.IndexOf(IdCsvTitle.Time.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        if (string.IsNullOrEmpty(Base64FileName) == false)
                        {
                            TerminalCtrl.SendToTerminal("\nSave To " + Path.GetFileName(Base64FileName));
                            Status = FileReadWriteUtility.WriteToFile(Base64FileName, Base64.Base64Encode(PortString));
                        }

                        if ((Status == true) && (string.IsNullOrEmpty(PlainTextFileName) == false))
                        {
                            Status = FileReadWriteUtility.WriteToFile(PlainTextFileName, PortString);
                        }
                    }
                    else
                    {
                        // Base64 path: the reply is saved unchanged as the Base64 file, and the
                        // plain file receives its decoded form.
                        if (string.IsNullOrEmpty(Base64FileName) == false)
                        {
                            TerminalCtrl.SendToTerminal("\nSave To " + Path.GetFileName(Base64FileName));
                            Status = FileReadWriteUtility.WriteToFile(Base64FileName, PortString);
                        }

                        if ((Status == true) && (string.IsNullOrEmpty(PlainTextFileName) == false))
                        {
                            Status = FileReadWriteUtility.WriteToFile(PlainTextFileName, Base64.Base64Decode(PortString));
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Model, Ex);
                Status = false;
            }
            finally
            {
                TerminalCtrl.LineFeedTerminal();

                if (ByteWriter != null)
                {
                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }

                if (File.Exists(TempFileName))
                {
                    File.Delete(TempFileName);
                }

                TerminalCtrl.TerminalReceiveData = RemoteStatus;

                // StartingID is restored after processing, whatever the outcome.
                StartingID = SaveStartingID;
            }

            return Status;
        }

        /// <summary>
        /// The first stage captures into a temporary file and rewrites it as UTF-8. Invalid byte
        /// sequences become replacement characters, and a byte-order mark is added. The second
        /// stage runs only if capture succeeded. It streams the temporary file through ProcCSV into
        /// OutPutFile when OutPutFileNO is 1, or OutPutFile2 when it is 2.
        /// </summary>
        protected bool ExecGetCSV(object CmdList, ClassLibraryGenericDevice.ThreadJobControl JobCtrl, int OutPutFileNO = 1)
        {
            bool Status = false;
            string TempCSV_FileName = Path.GetTempFileName();


            FileStream ByteWriter = null;

            try
            {
                if (CmdList is string[])
                {
                    ByteWriter = new FileStream(TempCSV_FileName, FileMode.Create, FileAccess.Write);
                    Status = GetByteDataToStream((string[])CmdList, ByteWriter);

                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
                else if (CmdList is string)
                {
                    ByteWriter = new FileStream(TempCSV_FileName, FileMode.Create, FileAccess.Write);
                    Status = GetByteDataToStream((string)CmdList, ByteWriter);

                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
                else
                {
                    Status = false;
                }

                if (Status == true)
                {
                    Encoding Enconding = Encoding.UTF8;

                    byte[] PortBytes = File.ReadAllBytes(TempCSV_FileName);
                    string PortString = Enconding.GetString(PortBytes);

                    File.WriteAllText(TempCSV_FileName, PortString, Enconding);
                }
            }
            catch (System.Exception Ex)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Model, Ex);
                Status = false;
            }
            finally
            {
                if (ByteWriter != null)
                {
                    ByteWriter.Close();
                    ByteWriter.Dispose();
                    ByteWriter = null;
                }
            }

            if (Status == true)
            {
                StreamReader TextReader = null;
                StreamWriter TextWriter = null;

                try
                {
                    TextReader = new StreamReader(TempCSV_FileName, System.Text.Encoding.UTF8);

                    if (OutPutFileNO == 1)
                    {
                        TextWriter = new StreamWriter(JobCtrl.OutPutFile.FullFileName, false, System.Text.Encoding.UTF8);
                    }
                    else if (OutPutFileNO == 2)
                    {
                        TextWriter = new StreamWriter(JobCtrl.OutPutFile2.FullFileName, false, System.Text.Encoding.UTF8);
                    }

                    Status = ProcCSV(TextReader, TextWriter, JobCtrl);
                }
                catch (System.Exception Ex)
                {
                    ReportMQTT.ShowExceptionAndPostMqtt(Model, Ex);
                    Status = false;
                }
                finally
                {
                    if (TextReader != null)
                    {
                        TextReader.Close();
                    }

                    if (TextWriter != null)
                    {
                        TextWriter.Close();
                    }
                }
            }

            // The temporary file is deleted after both stages, whether they succeeded or failed.
            if (File.Exists(TempCSV_FileName))
            {
                File.Delete(TempCSV_FileName);
            }

            return Status;
        }

        #endregion

        #region CSV Processing Methods

        /// <summary>
        /// Returns false at once if cancel is pending, with no progress reported. Otherwise it
        /// reports Processing, then Done or Failed, around ParseCSV.
        /// </summary>
        private bool ProcCSV(StreamReader TextReader, StreamWriter TextWriter, ThreadJobControl JobCtrl)
        {
            if (this.IsCancelThreadWorkerPending)
            {
                return false;
            }

            ThreadJobControl ProgressJobCtrl = new ThreadJobControl(ThreadJobType.ProcessTemporaryFiles);
            ProgressJobCtrl.JobStatus = ThreadJobStatusType.Processing;
            // One ProgressJobCtrl object is reused for the Processing, Done and Failed reports,
            // and only its JobStatus changes between them.
            this.ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.ProcessTemporaryFiles, ThreadJobStatusType.Processing, ProgressJobCtrl));

            TerminalCtrl.SendToTerminal("Parsing CSV Data....\n");

            if (ParseCSV(TextReader, TextWriter, JobCtrl) == true)
            {
                ProgressJobCtrl.JobStatus = ThreadJobStatusType.Done;
                this.ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.ProcessTemporaryFiles, ThreadJobStatusType.Done, ProgressJobCtrl));
                TerminalCtrl.SendToTerminal("Parsing CSV Data Done\n");
                return true;
            }

            ProgressJobCtrl.JobStatus = ThreadJobStatusType.Failed;
            this.ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.ProcessTemporaryFiles, ThreadJobStatusType.Failed, ProgressJobCtrl));
            TerminalCtrl.SendToTerminal("Parsing CSV Data Failed\n");
            return false;
        }

        /// <summary>
        /// Treats the first accepted line as the header and rewrites the rows that follow.
        /// DataCounter counts the header columns kept, and each data row emits at most that many
        /// fields by position. StartingDateTimeFound flags the columns to read as date/time. A row
        /// is written only when its field count equals the header's.
        /// </summary>
        protected virtual bool ParseCSV(StreamReader TextReader, StreamWriter TextWriter, ThreadJobControl JobCtrl)
        {
            DateTime StartDateTime = new DateTime();
            DateTime EndDateTime = new DateTime();

            int DataCounter = 0;
            int TotalFieldCount = 0;

            bool DateTimeInitialized = false;


            StringBuilder OutPutString = new StringBuilder();

            List<bool> StartingDateTimeFound = new List<bool>();

            while (TextReader.EndOfStream == false)
            {
                string Data = TextReader.ReadLine().Trim();

                // NULs are removed after Trim, so a line made only of NUL characters becomes empty
                // and is skipped.
                if (Data.IndexOf('\0') >= 0)
                {
                    Data = Data.Replace(CtrlString.NULL, string.Empty);
                }

                if (string.IsNullOrEmpty(Data) == false)
                {
                    if (DataCounter == 0)
                    {
                        // A space is put before each '(' and pairs of spaces are collapsed.
                        // Example: "Time(s),Flow" becomes the columns "Time (s)" and "Flow".
                        string[] Col = Data.Replace("(", " (").Replace("  ", " ").Split(UtilityFunc.SplitterComma);

                        TotalFieldCount = Col.Length;

                        if (TotalFieldCount == 0)
                        {
                            continue;
                        }

                        int Idx = 0;

                        // The line is a header only if its first column contains the Time, Start
                        // or Begin title. Otherwise nothing is written and DataCounter stays 0, so
                        // the next line is tried as the header.
                        if ((DateTimeInCSV == true) &&
                            ((Col[Idx].IndexOf(IdCsvTitle.Time.ToString(), StringComparison.OrdinalIgnoreCase) >= 0) ||
                            (Col[Idx].IndexOf(IdCsvTitle.Start.ToString(), StringComparison.OrdinalIgnoreCase) >= 0) ||
                            (Col[Idx].IndexOf(IdCsvTitle.Begin.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)))
                        {
                            // initialize

                            OutPutString.Clear();
                            StartingDateTimeFound.Clear();
                            for (int IdxSTF = 0; IdxSTF < TotalFieldCount; IdxSTF++)
                            {
                                StartingDateTimeFound.Add(false);
                            }

                            if (DateTimeInCSV == true)
                            {
                                StartingDateTimeFound[Idx] = true;
                                OutPutString.Append(Col[Idx]);
                                OutPutString.Append(AccessoryLibrary.CsvSeparator);
                                DataCounter++;

                                if ((StartingDateTimeFound[Idx] == true) && (TotalFieldCount > 1)) // Fetch Next Field End / Stop / Time
                                {
                                    Idx++;

                                    // The second column is flagged as date/time only if it also
                                    // names Time, Stop or End. It is kept in the header either
                                    // way.
                                    StartingDateTimeFound[Idx] =
                                        ((Col[Idx].IndexOf(IdCsvTitle.Time.ToString(), StringComparison.OrdinalIgnoreCase) >= 0) ||
                                        (Col[Idx].IndexOf(IdCsvTitle.Stop.ToString(), StringComparison.OrdinalIgnoreCase) >= 0) ||
                                        (Col[Idx].IndexOf(IdCsvTitle.End.ToString(), StringComparison.OrdinalIgnoreCase) >= 0));
                                    OutPutString.Append(Col[Idx]);
                                    OutPutString.Append(AccessoryLibrary.CsvSeparator);
                                    DataCounter++;
                                }
                            }

                            // Filter Out 7530 Check Sum of each Row
                            
                            for (Idx++; Idx < TotalFieldCount; Idx++)
                            {
                                if (Col[Idx].IndexOf('*') >= 0) // skip it!
                                {
                                    continue;
                                }

                                OutPutString.Append(Col[Idx]);
                                OutPutString.Append(AccessoryLibrary.CsvSeparator);
                                DataCounter++;
                            }

                            TextWriter.WriteLine(OutPutString.ToString());
                        }
                        else if (DateTimeInCSV == false)
                        {
                            // initialize

                            OutPutString.Clear();
                            StartingDateTimeFound.Clear();
                            // Without date/time handling, every column is left unflagged. Every
                            // column without '*' is kept.
                            for (; Idx < TotalFieldCount; Idx++)
                            {
                                StartingDateTimeFound.Add(false);

                                // Filter Out 7530 Check Sum of each Row

                                if (Col[Idx].IndexOf('*') >= 0) // skip it!
                                {
                                    continue;
                                }

                                OutPutString.Append(Col[Idx]);
                                OutPutString.Append(AccessoryLibrary.CsvSeparator);
                                DataCounter++;
                            }

                            TextWriter.WriteLine(OutPutString.ToString());
                        }


                    }
                    else // Data Parsing
                    {
                        // A row whose field count differs from the header's is dropped without
                        // notice.
                        string[] Col = Data.Split(UtilityFunc.SplitterComma);

                        if (Col.Length == TotalFieldCount)
                        {
                            OutPutString.Clear();
                            DateTime ConvertedDateTime;
                            double CV;

                            for (int Idx = 0; ((Idx < Col.Length) && (Idx < DataCounter)); Idx++)
                            {
                                string Val = Col[Idx].Trim();

                                // A flagged field that parses as a date is rewritten with
                                // DateTimeFormatCSV. The first such field sets StartDateTime and
                                // every one updates EndDateTime, so EndDateTime is the last date
                                // parsed rather than the latest.
                                if ((StartingDateTimeFound[Idx] == true) && ParsingUtility.DateTimeTryParse(Val, out ConvertedDateTime))
                                {
                                    if (DateTimeInitialized == false)
                                    {
                                        DateTimeInitialized = true;
                                        StartDateTime = ConvertedDateTime;
                                    }

                                    EndDateTime = ConvertedDateTime;

                                    Val = ConvertedDateTime.ToString(UtilityFunc.DateTimeFormatCSV);
                                }
                                else if (ParsingUtility.DoubleTryParse(Val, out CV))
                                {
                                    // CV.ToString() uses the current culture. Example: "12.50"
                                    // becomes "12.5" in an invariant-style culture.
                                    Val = CV.ToString();
                                }

                                OutPutString.Append(Val);
                                OutPutString.Append(AccessoryLibrary.CsvSeparator);
                            }

                            TextWriter.WriteLine(OutPutString.ToString());
                        }
                    }

                    System.Threading.Thread.Sleep(0);
                }
            }

            // OutPutString holds the last header or row built. A file containing only a header
            // therefore still returns true, with both dates left at default(DateTime).
            bool Status = (OutPutString.Length > 0);

            if (Status == true)
            {
                JobCtrl.DataRetrievalJob.StartDateTime = StartDateTime;
                JobCtrl.DataRetrievalJob.EndDateTime = EndDateTime;
            }

            return Status;
        }
        #endregion

        /// <summary>
        /// Groups command strings and date/time format patterns as static readonly fields.
        /// CompactDateTimeFormat has the same fields as DateTimeFormat but no separators.
        /// </summary>
        protected class CmdSet7500PR
        {
            static public readonly string New = "-1";

            static public readonly string Settings = "PR 0";

            static public readonly string Data = "PR 1";

            static public readonly string Alarms = "PR 2";

            static public readonly string Diagnostics = "PR 3";

            static public readonly string FlowStatistics = "PR 4";

            static public readonly string FiveMinFlow = "PR 5";

            static public readonly string RBAM1 = "RBAM 1";

            static public readonly string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            static public readonly string CompactDateTimeFormat = "yyyyMMddHHmmss";

            static public readonly string DateFormat = "yyyy-MM-dd";
            static public readonly string TimeFormat = "HH:mm:ss";
        }
    }
}
