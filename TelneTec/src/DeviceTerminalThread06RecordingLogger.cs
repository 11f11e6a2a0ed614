/*
 * Drives a data logger over a text command protocol. Each command is sent as ESC, the command text
 * and CR, optionally followed by "*" and a zero-padded byte-sum checksum, and replies are split at
 * "*" and checked the same way. Jobs registered in the constructor start or stop real-time output
 * with "OI <interval>", read the configuration (RV, ID, SS, DS, UN) and write it back (ID, UN).
 * Both configuration jobs stop output first and restore it in a finally block. Monitoring reads
 * the configuration, opens a CSV file and feeds each received line to ReportData, while a worker
 * thread running WaitRealTimeData blocks the job until data stops or the job is cancelled; the
 * three share RealTimeValues and the ValidRealTimeData flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Numerics;
using System.Threading;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public class TerminalThreadMetRecord : TerminalThreadBase0010
    {
        /// <summary>
        /// Time budget in milliseconds for the recovery probes in WaitRealTimeData; zero or less
        /// makes the wait end at the first timeout with no probing.
        /// </summary>
        protected int WaitPurgeTime;
        /// <summary>
        /// Data set for the current monitoring session, shared by InitRealTimeMode, the ReportData
        /// event handler and the wait thread; it is null outside a session, which QuitRealTime
        /// treats as a stop signal.
        /// </summary>
        private MetRecDataSet RealTimeValues;

        protected string Model { get; private set; }

        /// <summary>
        /// When true, outgoing commands get "*" plus a checksum appended; ResponseWithCheckSum
        /// requires replies to carry a matching checksum.
        /// </summary>
        protected bool CmdUseCheckSum = true;
        protected bool ResponseWithCheckSum = true;

        /// <summary>
        /// Separates a reply into payload and checksum, e.g. "OI 1*00233\r\n" gives ["OI 1",
        /// "00233"].
        /// </summary>
        private readonly char[] SplitterCharArrry = new[] { '\r', '\n', '*' };
        /// <summary>
        /// Splits a validated payload into tokens, so an ID reply "ID 12" gives ["ID", "12"] and
        /// the value sits at index 1.
        /// </summary>
        private readonly char[] SplitterGtUnit = new[] { ' ', ',', '\r', '\n' };

        /// <summary>
        /// Set by ReportData after a line parses and cleared by the wait loop once it has noticed;
        /// the mutexed wrapper is used because the two run on different threads.
        /// </summary>
        private MutexedItem<bool> ValidRealTimeData = new MutexedItem<bool>();

        /// <summary>
        /// Registers a handler for each supported job and sets default timeouts, which OpenPort
        /// replaces once the port is open.
        /// </summary>
        public TerminalThreadMetRecord(string Model, object ParentCtrl) : base(ParentCtrl)
        {
            this.Model = Model;

            RegisterThreadJob(new JobRegisterControl(ThreadJobType.WakeUpLoggerJob, WakeUpLogger));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.StartDevice, StartDevice));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.StopDevice, StopDevice));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.GetConfigJob, GetConfig));
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.SetConfigJob, SetConfig));
            // A monitor job is routed to InitRealTimeMode, which itself calls GetConfig,
            // StartDevice and StopDevice.
            RegisterThreadJob(new JobRegisterControl(ThreadJobType.MonitorJob, InitRealTimeMode));

            LongWaitFirstByte = AccessoryLibrary.DefaultLongWaitFirstByte;
            LongWaitNextByte = AccessoryLibrary.DefaultLongWaitNextByte;
            ShortWaitFirstByte = AccessoryLibrary.DefaultWaitFirstByte;
            ShortWaitNextByte = AccessoryLibrary.DefaultWaitNextByte;
        }

        /// <summary>
        /// Timeouts in milliseconds; TalkToDevice sends with the short pair.
        /// </summary>
        protected int LongWaitFirstByte { get; private set; }
        protected int LongWaitNextByte { get; private set; }
        protected int ShortWaitFirstByte { get; private set; }
        protected int ShortWaitNextByte { get; private set; }

        /// <summary>
        /// Turns on the connection's own timing before the base class opens the port, then copies
        /// that timing into the four wait properties and echoes it to the terminal.
        /// </summary>
        protected override bool OpenPort(ThreadJobControl JobCtrl)
        {
            // timing settings will be useful for firmware updating
            JobCtrl.ConnectInfo.TimeInfo.UseTimeSetting = true;

            // The timeouts are copied only when the port opened; on failure the constructor
            // defaults stay.
            var Res = base.OpenPort(JobCtrl);
            if (Res)
            {
                ShortWaitFirstByte = JobCtrl.ConnectInfo.TimeInfo.WaitFirstByte;
                ShortWaitNextByte = JobCtrl.ConnectInfo.TimeInfo.WaitNextByte;
                LongWaitFirstByte = JobCtrl.ConnectInfo.TimeInfo.LongWaitFirstByte;
                LongWaitNextByte = JobCtrl.ConnectInfo.TimeInfo.LongWaitNextByte;

                // mostly for debug
                TerminalCtrl.SendToTerminal("ShortWaitFirstByte(ms) = " + ShortWaitFirstByte.ToString() + "\n");
                TerminalCtrl.SendToTerminal("ShortWaitNextByte(ms)  = " + ShortWaitNextByte.ToString() + "\n");
                TerminalCtrl.SendToTerminal("LongWaitFirstByte(ms)  = " + LongWaitFirstByte.ToString() + "\n");
                TerminalCtrl.SendToTerminal("LongWaitNextByte(ms)   = " + LongWaitNextByte.ToString() + "\n");

                // at the beginning of talking, Met Record firmware may retturns >00 or <00 chars. that will never happen in Comet devices.
                TerminalCtrl.DiscardNullCharWhenRecordingTypeIsNotBYTE = true;
            }

            return Res;
        }

        /// <summary>
        /// Reports success without talking to the device, so jobs that include a wake-up step still
        /// go on.
        /// </summary>
        protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)
        {
            // not supported
            return true;
        }

        /// <summary>
        /// Takes the output interval in seconds from DataTag, given either as a plain int or as an
        /// XmlItem holding an int, and defaults to 1. The reply is checked only for its checksum
        /// (ExpectedCount 0), and the result is ignored, so this always returns true.
        /// </summary>
        protected virtual bool StartDevice(ThreadJobControl JobCtrl)
        {
            // not like Comet loggers, even at low power mode, HOLD METRecord still log data
            // To start/stop real-time output in METRecord, we send "OI <interval>".

            var OutputInterval = 1; // seconds

            if      (JobCtrl.DataTag is int oii) OutputInterval = oii;
            else if (JobCtrl.DataTag is XmlItem it && it.Value is int oi) OutputInterval = oi;

            // May interval = 0 here to stop real-time output
            TalkToDevice("OI " + OutputInterval.ToString(), CtrlString.CR, 0, CmdUseCheckSum, ResponseWithCheckSum);

            return true;
        }

        /// <summary>
        /// Sends "OI 0" and pauses one second before returning; GetConfig and SetConfig start
        /// querying right after this call.
        /// </summary>
        protected virtual bool StopDevice(ThreadJobControl JobCtrl)
        {
            // not like Comet loggers, even at low power mode, HOLD METRecord still log data
            // To start/stop real-time output in METRecord, we send "OI <interval>".

            // interval = 0 stops real-time output
            TalkToDevice("OI 0", CtrlString.CR, 0, CmdUseCheckSum, ResponseWithCheckSum);

            Thread.Sleep(1000);

            return true;
        }

        /// <summary>
        /// DataTag must be an XmlItem holding a Complex: Real is the output interval in seconds and
        /// Imaginary the record limit. A negative limit opens no file and records until cancelled.
        /// Zero opens a file with no row limit, because ReportData counts rows only for a positive
        /// limit. A positive limit closes the file after that many rows, which ends the wait.
        /// </summary>
        protected virtual bool InitRealTimeMode(ThreadJobControl JobCtrl)
        {
            // get configuration first!
            // output = real
            // count = imag

            var Res = JobCtrl.DataTag is XmlItem && (JobCtrl.DataTag as XmlItem).Value is Complex;
            if (Res)
            {
                var Para = (Complex)(JobCtrl.DataTag as XmlItem).Value;

                // GetConfig stops output, reads the configuration and restarts output at Para.Real
                // seconds, so the device is streaming again before recording starts.
                var GetCfgCtrl = new ThreadJobControl(ThreadJobType.GetConfigJob);
                GetCfgCtrl.DataTag = new XmlItem(XmlTag.GetConfig, (int)Para.Real);
                Res = GetConfig(GetCfgCtrl);
                if (Res)
                {
                    try
                    {
                        // Get current configuration (output interval, channels)
                        RealTimeValues = (GetCfgCtrl.DataTag as XmlItem).Value as MetRecDataSet;

                        // over-wrote values
                        RealTimeValues.Interval = (int)Para.Real;
                        RealTimeValues.MaxRecCount = (int)Para.Imaginary;
                        RealTimeValues.RecCount = 0;

                        // csv file title
                        if (RealTimeValues.MaxRecCount >= 0)
                        {
                            // The header row is "Time" followed by FieldName(Unit) for each
                            // channel, with a separator written after every entry, so each row
                            // ends with a trailing separator.
                            RealTimeValues.FileHandle = new StreamWriter(JobCtrl.OutPutFile.FullFileName);
                            RealTimeValues.FileHandle.Write("Time");
                            RealTimeValues.FileHandle.Write(AccessoryLibrary.CsvSeparator);
                            foreach (var ch in RealTimeValues.ChannelDef)
                            {
                                RealTimeValues.FileHandle.Write(ch.FieldName);
                                RealTimeValues.FileHandle.Write("(");
                                RealTimeValues.FileHandle.Write(ch.Unit);
                                RealTimeValues.FileHandle.Write(")");
                                RealTimeValues.FileHandle.Write(AccessoryLibrary.CsvSeparator);
                            }
                            RealTimeValues.FileHandle.WriteLine();
                            RealTimeValues.FileHandle.Flush();
                        }
                        else RealTimeValues.FileHandle = null;

                        // Received data is cut into lines at CR and LF. The handler is removed
                        // before it is added so it can never be subscribed twice.
                        TerminalCtrl.Delimiter1 = '\r';
                        TerminalCtrl.Delimiter2 = '\n';
                        TerminalCtrl.UseDelimiter = true;
                        TerminalCtrl.OnDelimiterData -= ReportData;
                        TerminalCtrl.OnDelimiterData += ReportData;
                        TerminalCtrl.StartRecording(PortRecordingType.LINE);

                        // The first wait lasts the interval plus five seconds, e.g. interval 10
                        // gives 15000 ms, passed as both values of the wait control.
                        var FirstWaitTime = (RealTimeValues.Interval + 5) * 1000;
                        var WaitCtrl = new WaitControl(FirstWaitTime, FirstWaitTime);
                        var WaitThread = new Thread(WaitRealTimeData) { Priority = ThreadPriority.Normal };

                        // Joining right after Start keeps this job blocked until the wait thread
                        // returns; lines meanwhile arrive through ReportData.
                        WaitThread.Start(WaitCtrl);
                        WaitThread.Join();
                    }
                    catch (Exception ex)
                    {
                        ReportMQTT.ShowExceptionAndPostMqtt(Model, ex);
                    }
                    finally
                    {
                        // Undoes the recording setup and closes any open file, whether the wait
                        // ended normally or threw.
                        TerminalCtrl.StopRecording();
                        TerminalCtrl.UseDelimiter = false;
                        TerminalCtrl.OnDelimiterData -= ReportData;

                        if (RealTimeValues is not null && RealTimeValues.FileHandle is not null)
                        {
                            RealTimeValues.FileHandle.Close();
                            RealTimeValues.FileHandle = null;
                        }
                    }

                    // With the field cleared, QuitRealTime returns true for any late ReportData
                    // call, which then does nothing.
                    RealTimeValues = null;
                }
            }

            return Res;
        }

        // Response commands
        // [Cmd] [space] [data] [return]

        protected enum CommandStatusType { None, Done, Failed, NotSupported };

        /// <summary>
        /// Adds the low byte of each character into an unsigned total; e.g. "OI 1" gives
        /// 79+73+32+49 = 233.
        /// </summary>
        private UInt32 CalcCheckSum(string Cmd)
        {
            var sum = 0u;
            for (var i = 0; i < Cmd.Length; i++)
            {
                sum += (byte)Cmd[i];
            }
            return sum;
        }

        /// <summary>
        /// Needs at least two parts after splitting at "*", CR and LF. Only the first two are used,
        /// and the second must parse to the sum of the first. On failure ResultData stays empty; on
        /// success it holds the payload without the checksum.
        /// </summary>
        private bool ValidateCheckSum(string RawData, out string ResultData)
        {
            ResultData = string.Empty;
            var Res = false;

            var Items = RawData.Split(SplitterCharArrry, StringSplitOptions.RemoveEmptyEntries);
            if (Items is not null && Items.Length >= 2)
            {
                var Sum = CalcCheckSum(Items[0]);
                var RxSum = 0u;
                Res = ParsingUtility.UInt32TryParse(Items[1].Trim(), out RxSum);
                if (Res)
                {
                    Res = Sum == RxSum;
                    if (Res) ResultData = Items[0];
                }
            }

            return Res;
        }

        private string ComposeCommandWithCheckSum(string Cmd)
        {
            var Sum = CalcCheckSum(Cmd);
            // Pads the sum to at least five digits, so "OI 1" becomes "OI 1*00233".
            return Cmd + "*" + Sum.ToString("00000");
        }

        /// <summary>
        /// Returns in Index the position of the first item that differs from ToSkip
        /// (case-sensitive, culture-aware compare), and false when every item equals it or the
        /// array is empty.
        /// </summary>
        private bool GetDataIndex(string[] Items, string ToSkip, out int Index)
        {
            Index = 0;
            while (Index < Items.Length)
            {
                if (string.Compare(Items[Index], ToSkip) != 0) break;
                Index++;
            }
            return Index < Items.Length;
        }

        /// <summary>
        /// Same exchange with the parsed reply discarded.
        /// </summary>
        protected CommandStatusType TalkToDevice(string Cmd, string EndStr, int ExpectedCount, bool CmdUseCheckSum, bool ResponseWithCheckSum)
            => TalkToDevice(Cmd, EndStr, out _, ExpectedCount, CmdUseCheckSum, ResponseWithCheckSum);

        /// <summary>
        /// Sends the command up to three times until TalkToLogger succeeds, with the overload that
        /// waits for EndStr unless EndStr is null. The reply is then judged by ExpectedCount and
        /// ResponseWithCheckSum, and any path that doesn't return earlier ends as Failed with a
        /// null Response.
        /// </summary>
        protected CommandStatusType TalkToDevice(string Cmd, string EndStr, out string[] Response, int ExpectedCount, bool CmdUseCheckSum, bool ResponseWithCheckSum)
        {
            if (CmdUseCheckSum) Cmd = ComposeCommandWithCheckSum(Cmd);

            var Res = false;
            var DoRetry = 3;
            while (!Res && DoRetry > 0)
            {
                DoRetry--;
                if (EndStr is null) Res = TerminalCtrl.TalkToLogger("\u001B" + Cmd + "\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.LINE);
                else Res = TerminalCtrl.TalkToLogger("\u001B" + Cmd + "\r", EndStr, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.LINE);
            }

            if (Res)
            {
                var RecvData = TerminalCtrl.GetPortString();
                // With a positive ExpectedCount the reply must split into at least that many
                // tokens; a "?" anywhere means NotSupported and "Cannot change" means Failed, both
                // checked before the checksum.
                if (ExpectedCount > 0)
                {
                    if (RecvData.IndexOf("?") >= 0)
                    {
                        Response = null;
                        return CommandStatusType.NotSupported;
                    }

                    if (RecvData.IndexOf("Cannot change", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        Response = null;
                        return CommandStatusType.Failed;
                    }

                    if (ResponseWithCheckSum)
                    {
                        string ResultData;
                        Res = ValidateCheckSum(RecvData, out ResultData);
                        if (Res)
                        {
                            Response = ResultData.Split(SplitterGtUnit, StringSplitOptions.RemoveEmptyEntries);
                            Res = Response is not null && Response.Length >= ExpectedCount;
                            if (Res) return CommandStatusType.Done;
                        }
                    }
                    else
                    {
                        Response = RecvData.Split(SplitterGtUnit, StringSplitOptions.RemoveEmptyEntries);
                        Res = Response is not null && Response.Length >= ExpectedCount;
                        if (Res) return CommandStatusType.Done;
                    }
                }
                else if (ResponseWithCheckSum)
                {
                    string ResultData;
                    Res = ValidateCheckSum(RecvData, out ResultData);
                    if (Res)
                    {
                        Response = new string[1];
                        Response[0] = ResultData;
                        return CommandStatusType.Done;
                    }
                }
                else
                {
                    Response = new string[1];
                    Response[0] = RecvData;
                    return CommandStatusType.Done;
                }
            }

            //report failed
            Response = null;
            return CommandStatusType.Failed;
        }

        /// <summary>
        /// Ends monitoring when there is no session, or when a file-backed session's file was
        /// closed after reaching its record limit; a negative limit never triggers the second case.
        /// </summary>
        private bool QuitRealTime()
        {
            if (RealTimeValues is null) return true;
            if (RealTimeValues.MaxRecCount >= 0 && RealTimeValues.FileHandle is null) return true;

            return false;
        }

        /// <summary>
        /// Runs on the thread started by InitRealTimeMode. The inner loop polls until its countdown
        /// expires, and each newly counted line that ReportData marked valid restarts the short
        /// countdown, so the wait lasts as long as lines keep coming. It returns at once when the
        /// port drops, a job interrupt or cancel is pending, or QuitRealTime is true.
        /// </summary>
        private void WaitRealTimeData(Object ObjWaitCtrl)
        {
            int AttemptCount = 1;
            int PortChecking = 3;               // port checking

            var WaitCtrl = ObjWaitCtrl as WaitControl;

            // normally CSV output is initialized
            int RecvLength = TerminalCtrl.TotalReceivedDataLength;
            // The outer loop normally runs once (AttemptCount) but is reset to run again whenever
            // the recovery phase sees fresh data.
            int i = AttemptCount;
            while (i > 0)
            {
                i--;

                WaitCtrl.StartLongTimerCountDown();
                while (WaitCtrl.NotTimeOut())
                {
                    if (TerminalCtrl.PortStatus == false) { return; }
                    if (IsInterruptJobPending) { return; }
                    if (IsCancelThreadWorkerPending) { return; }
                    if (QuitRealTime()) { return; }

                    // Only a valid line that also changed the delimited count extends the wait,
                    // and the flag is cleared so the next line must set it again.
                    if (ValidRealTimeData.Value && TerminalCtrl.DelimitedDataCount != RecvLength)
                    {
                        RecvLength = TerminalCtrl.DelimitedDataCount;
                        WaitCtrl.StartShortTimerCountDown();
                        ValidRealTimeData.Value = false;
                    }
                    WaitCtrl.Sleep();
                }

                // Last attempt
                if (TerminalCtrl.PortStatus == false) { return; }
                if (IsInterruptJobPending) { return; }
                if (IsCancelThreadWorkerPending) { return; }
                // Without a purge budget the first timeout ends monitoring.
                if (WaitPurgeTime <= 0) return;

                // retry...
                ValidRealTimeData.Value = false;
                var tmpPort = PortChecking;
                var sw = new Stopwatch();
                sw.Reset();
                sw.Start();
                while (tmpPort > 0 && sw.ElapsedMilliseconds < WaitPurgeTime)
                {
                    tmpPort--;

                    if (TerminalCtrl.PortStatus == false) { return; }
                    if (IsInterruptJobPending) { return; }
                    if (IsCancelThreadWorkerPending) { return; }

                    TerminalCtrl.StopRecording();
                    TerminalCtrl.UseDelimiter = false;
                    // The probe is ESC, "#" and CR, and it counts as answered when the reply
                    // contains "7500" within the active timeouts.
                    if (TerminalCtrl.TalkToLogger("\u001B#\r", "7500", ActiveTimeInfo.WaitFirstByte, ActiveTimeInfo.WaitNextByte, PortRecordingType.LINE))
                    {
                        // logger answered, reset the port checking counter
                        tmpPort = PortChecking;
                    }

                    // Line recording is turned back on so ReportData can catch output during the
                    // following one-second pause.
                    TerminalCtrl.UseDelimiter = true;
                    TerminalCtrl.StartRecording(PortRecordingType.LINE);

                    // is port ok?
                    if (TerminalCtrl.PortStatus == false) { return; }
                    if (IsInterruptJobPending) { return; }
                    if (IsCancelThreadWorkerPending) { return; }

                    // wait 1 second
                    Thread.Sleep(1000);

                    // A line parsed during the pause resets the outer counter, so a new countdown
                    // starts.
                    if (ValidRealTimeData.Value)
                    {
                        // found!
                        i = AttemptCount;
                        tmpPort = PortChecking;

                        break;
                    }
                }

                sw.Stop();

                // Three unanswered probes end monitoring; when only the time budget ran out, the
                // outer loop ends because its counter is already zero.
                if (tmpPort <= 0) return;
            }
        }

        /// <summary>
        /// Handles one delimited line. The line is checksum-validated (CurLine becomes the payload)
        /// and split at commas, and values are parsed in order into ChannelDef. Extra values are
        /// ignored, and channels without a value keep their previous one. A parse failure drops the
        /// row, though channels before it were already overwritten.
        /// </summary>
        private void ReportData(object sender, EventArgs e)
        {
            if (TerminalCtrl.PortStatus == false) return;

            if (IsInterruptJobPending) return;
            if (IsCancelThreadWorkerPending) { return; }
            if (QuitRealTime()) return;

            var CurLine = TerminalCtrl.PopDelimitedString();

            if (CurLine is not null && ValidateCheckSum(CurLine, out CurLine))
            {
                var Res = true;

                var Values = CurLine.Trim().Split(UtilityFunc.SplitterComma);

                for (int Index = 0; Index < Values.Length; Index++)
                {
                    if (Index < RealTimeValues.ChannelDef.Count)
                    {
                        Res = Res && ParsingUtility.DoubleTryParse(Values[Index], out RealTimeValues.ChannelDef[Index].Value);
                        if (!Res) break;
                    }
                }

                if (Res)
                {
                    // Writes one row of timestamp and channel values. With e.g. MaxRecCount 3, the
                    // third row closes the file, and QuitRealTime then stops the session.
                    if (RealTimeValues.FileHandle is not null)
                    {
                        RealTimeValues.FileHandle.Write(DateTime.Now.ToString(UtilityFunc.DateTimeFormatCSV));
                        RealTimeValues.FileHandle.Write(AccessoryLibrary.CsvSeparator);
                        foreach (var ch in RealTimeValues.ChannelDef)
                        {
                            RealTimeValues.FileHandle.Write(ch.Value.ToString());
                            RealTimeValues.FileHandle.Write(AccessoryLibrary.CsvSeparator);
                        }
                        RealTimeValues.FileHandle.WriteLine();
                        RealTimeValues.FileHandle.Flush();

                        if (RealTimeValues.MaxRecCount > 0)
                        {
                            RealTimeValues.RecCount++;
                            if (RealTimeValues.RecCount >= RealTimeValues.MaxRecCount)
                            {
                                RealTimeValues.FileHandle.Close();
                                RealTimeValues.FileHandle = null;
                            }
                        }
                    }

                    RealTimeValues.RecordID = MetRecDataSet.RecordType.Data;
                    // Tells the wait loop that valid data arrived.
                    ValidRealTimeData.Value = true;

                    var UpdateCtrl = new ThreadJobControl(ThreadJobType.RefreshInterface);
                    UpdateCtrl.DataTag = RealTimeValues;
                    // Passes the shared data set itself, not a copy, to the interface refresh.
                    ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.RefreshInterface, ThreadJobStatusType.Message, UpdateCtrl));
                }
            }
        }

        /// <summary>
        /// DataTag's XmlItem may hold an int, the output interval to restore afterwards (default 1
        /// second). Output is stopped, the configuration read, and output restarted in finally even
        /// on failure. On success the XmlItem value is replaced by the MetRecDataSet.
        /// </summary>
        protected virtual bool GetConfig(ThreadJobControl JobCtrl)
        {
            var Res = JobCtrl.DataTag is XmlItem;
            if (Res)
            {
                var OutputInterval = 1;
                if ((JobCtrl.DataTag as XmlItem).Value is int rvii) OutputInterval = rvii;

                var DataSet = new MetRecDataSet();
                DataSet.Interval = OutputInterval;
                try
                {
                    // Make sure that logger is in idle state
                    Res = StopDevice(new ThreadJobControl(ThreadJobType.StopDevice));
                    if (Res) Res = ExecGetConfig(DataSet);
                }
                catch (Exception ex)
                {
                    ReportMQTT.ShowExceptionAndPostMqtt(Model, ex);
                    Res = false;
                }
                finally
                {
                    // Recover Output Interval
                    var StartCtrl = new ThreadJobControl(ThreadJobType.StartDevice);
                    StartCtrl.DataTag = new XmlItem(XmlTag.StartDevice, OutputInterval);
                    StartDevice(StartCtrl);
                }

                if (Res) (JobCtrl.DataTag as XmlItem).Value = DataSet;
            }

            return Res;
        }

        /// <summary>
        /// Queries in order: RV, which must succeed; ID and SS, whose failures become empty
        /// strings; DS, which must yield at least one channel; then UN per channel, whose failures
        /// leave that channel without unit options.
        /// </summary>
        protected virtual bool ExecGetConfig(MetRecDataSet DataSet)
        {
            // clear all data before getting info
            DataSet.ChannelDef.Clear();

            string[] RecvData;

            var Res = TalkToDevice("RV", CtrlString.CR, out RecvData, 0, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done;
            if (Res)
            {
                // Strips a leading "RV " echo so only the version text goes to ParseRV.
                if (RecvData[0].IndexOf("RV ", StringComparison.OrdinalIgnoreCase) == 0) RecvData[0] = RecvData[0].Substring("RV ".Length).Trim();
                UtilityFunc.ParseRV(RecvData[0], ref DataSet.ProductName, ref DataSet.PartNumber, ref DataSet.FirmwareVersion);
            }

            if (Res)
            {
                Res = TalkToDevice("ID", CtrlString.CR, out RecvData, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done;
                if (Res) DataSet.ID = RecvData[1];
                else
                {
                    DataSet.ID = string.Empty;
                    Res = true;
                }
            }

            if (Res)
            {
                Res = TalkToDevice("SS", CtrlString.CR, out RecvData, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done;
                if (Res) DataSet.SS = RecvData[1]; else {
                    DataSet.SS = string.Empty;
                    Res = true;
                }
            }

            if (Res)
            {
                // The channel list comes back as several lines, so it is read without an end
                // string and without a whole-reply checksum, and each line is checked on its own.
                Res = TalkToDevice("DS", null, out RecvData, 0, CmdUseCheckSum, false) == CommandStatusType.Done;
                if (Res)
                {
                    RecvData = RecvData[0].Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < RecvData.Length; i++)
                    {
                        string Line;
                        if (ValidateCheckSum(RecvData[i], out Line))
                        {
                            // A line is used only with a valid checksum, at least eight comma
                            // fields and a positive field number, e.g. "DS
                            // 1,name,type,unit,precision,math,max,min"; others are skipped
                            // silently.
                            var Items = Line.Split(UtilityFunc.SplitterComma);
                            if (Items.Length >= 8)
                            {
                                var ch = new MetRecChannelValue();

                                int FieldNumber;
                                if (ParsingUtility.IntTryParse(Items[0].Replace("DS ", string.Empty), out FieldNumber) && FieldNumber > 0)
                                {
                                    ch.FieldNumber = FieldNumber;
                                    ch.FieldName = Items[1];
                                    ch.MeasureType = Items[2];
                                    ch.Unit = Items[3];
                                    ParsingUtility.IntTryParse(Items[4], out ch.Precision);
                                    ch.Math = Items[5];
                                    ParsingUtility.DoubleTryParse(Items[6], out ch.MaxValue);
                                    ParsingUtility.DoubleTryParse(Items[7], out ch.MinValue);
                                    ch.Value = 0;

                                    DataSet.ChannelDef.Add(ch);
                                }
                            }
                        }
                    }
                }

                // Success here depends only on at least one channel having been parsed, not on the
                // DS exchange itself.
                Res = DataSet.ChannelDef.Count > 0;
            }

            if (Res)
            {
                foreach (var ch in DataSet.ChannelDef)
                {
                    var Commands = "UN " + ch.FieldNumber.ToString();
                    if (TalkToDevice(Commands, CtrlString.CR, out RecvData, 0, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done)
                    {
                        // The reply is tokenized at commas and spaces, token 1 must equal the
                        // channel number, and options are found as "1-", "2-" and so on in
                        // increasing order; e.g. ["UN","3","1-C","2-F"] yields options (1,"C") and
                        // (2,"F").
                        RecvData = RecvData[0].Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

                        int ChNumber = 0;
                        if (ParsingUtility.IntTryParse(RecvData[1], out ChNumber) && ChNumber == ch.FieldNumber)
                        {
                            // get the available option names
                            var Index = 1;
                            for (int j = 2; j < RecvData.Length; j++)
                            {
                                var find = Index.ToString() + "-";
                                var PosFind = RecvData[j].IndexOf(find);
                                if (PosFind >= 0)
                                {
                                    var UnitName = RecvData[j].Substring(PosFind + find.Length);
                                    ch.AvailableUnit.Add(new MetRecUnitOption(Index, UnitName));
                                    Index++;
                                }
                            }
                        }

                        // Selects the option whose name equals the unit from DS; with no match
                        // CurrentUnit stays unset.
                        ch.UpdateCurrentUnit(ch.Unit);
                    }
                }
            }

            return Res;
        }

        /// <summary>
        /// Mirrors GetConfig: stops output, writes the data set, and restarts output at
        /// DataSet.Interval in finally.
        /// </summary>
        protected virtual bool SetConfig(ThreadJobControl JobCtrl)
        {
            var Res = JobCtrl.DataTag is XmlItem && (JobCtrl.DataTag as XmlItem).Value is MetRecDataSet;
            if (Res)
            {
                var DataSet = (JobCtrl.DataTag as XmlItem).Value as MetRecDataSet;
                try
                {
                    // Make sure that logger is in idle state
                    Res = StopDevice(new ThreadJobControl(ThreadJobType.StopDevice));
                    if (Res) Res = ExecSetConfig(DataSet);
                }
                catch (Exception ex)
                {
                    ReportMQTT.ShowExceptionAndPostMqtt(Model, ex);
                    Res = false;
                }
                finally
                {
                    // Recover Output Interval
                    var StartCtrl = new ThreadJobControl(ThreadJobType.StartDevice);
                    StartCtrl.DataTag = new XmlItem(XmlTag.StartDevice, DataSet.Interval);
                    StartDevice(StartCtrl);
                }
            }
            return Res;
        }

        protected virtual bool ExecSetConfig(MetRecDataSet DataSet)
        {
            // Writes the ID first, expecting at least two tokens back; only then are the channel
            // units set.
            var Res = TalkToDevice("ID " + DataSet.ID, CtrlString.CR, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done;
            if (Res)
            {
                foreach (var ch in DataSet.ChannelDef)
                {
                    var RetryCount = 4;
                    while (RetryCount > 0)
                    {
                        RetryCount--;
                        // Each channel's unit is set by option index, with up to four attempts per
                        // channel.
                        Res = TalkToDevice("UN " + ch.FieldNumber.ToString() + " " + ch.CurrentUnit.Index, CtrlString.CR, 0, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done;
                        if (Res) break;
                    }
                }
            }

            return Res;
        }

    }

    /// <summary>
    /// One selectable unit of a channel: Index is the number used in the UN command, and ToString
    /// gives the name for display.
    /// </summary>
    public class MetRecUnitOption
    {
        public int Index;
        public string UnitName = string.Empty;

        public MetRecUnitOption() { }
        public MetRecUnitOption(int Index, string UnitName)
        {
            this.Index = Index;
            this.UnitName = UnitName;
        }

        public override string ToString()
        {
            return UnitName;
        }
    }

    /// <summary>
    /// One channel as described by the DS reply, with its unit options from UN and the latest
    /// real-time value.
    /// </summary>
    public class MetRecChannelValue
    {
        public int FieldNumber;
        public string FieldName = string.Empty;
        public string MeasureType = string.Empty;
        public string Math = string.Empty;
        public int Precision;
        public double MaxValue;
        public double MinValue;
        public double Value;

        public List<MetRecUnitOption> AvailableUnit = new();
        public MetRecUnitOption CurrentUnit;
        public string Unit = string.Empty;

        public MetRecChannelValue()
        {
        }

        /// <summary>
        /// Copies the unit list into new option objects, while CurrentUnit still refers to the
        /// source's option, not to one in the new list.
        /// </summary>
        public MetRecChannelValue(MetRecChannelValue Src)
        {
            FieldNumber = Src.FieldNumber;
            FieldName = Src.FieldName;
            MeasureType = Src.MeasureType;
            Unit = Src.Unit;
            Precision = Src.Precision;
            Math = Src.Math;
            MaxValue = Src.MaxValue;
            MinValue = Src.MinValue;
            Value = Src.Value;

            AvailableUnit.Clear();
            foreach (var u in Src.AvailableUnit)
            {
                var option = new MetRecUnitOption(u.Index, u.UnitName);
                AvailableUnit.Add(option);
            }

            CurrentUnit = Src.CurrentUnit;
        }

        /// <summary>
        /// Case-sensitive, culture-aware name match; with no match it returns false and leaves
        /// CurrentUnit and Unit unchanged.
        /// </summary>
        public bool UpdateCurrentUnit(string UnitName)
        {
            var Res = false;
            foreach (var u in AvailableUnit)
            {
                if (string.Compare(u.UnitName, UnitName) == 0)
                {
                    CurrentUnit = u;
                    Unit = UnitName;
                    Res = true;
                    break;
                }
            }

            return Res;
        }

        public bool UpdateCurrentUnit(MetRecUnitOption UnitOption)
        {
            return UpdateCurrentUnit(UnitOption.UnitName);
        }

        /// <summary>
        /// Same as the name version but matches the option index; an index not in the list changes
        /// nothing and returns false.
        /// </summary>
        public bool UpdateCurrentUnit(int UnitIndex)
        {
            var Res = false;
            foreach (var u in AvailableUnit)
            {
                if (u.Index == UnitIndex)
                {
                    CurrentUnit = u;
                    Unit = u.UnitName;
                    Res = true;
                    break;
                }
            }

            return Res;
        }
    }
}
