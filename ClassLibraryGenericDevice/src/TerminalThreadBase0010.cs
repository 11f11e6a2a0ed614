/*
 * Runs terminal and modem jobs on a background worker. The constructor maps each standard job type
 * to a handler, ExecBeforeThreadLoop takes the TerminalControl from the worker argument, and
 * ExecThreadJob then runs each queued job, reporting Processing, Done or Failed along with the
 * elapsed time. The handlers open, close and switch ports, dial and hang up a modem with AT
 * commands, and start or stop TCP listening, all through the shared TerminalCtrl. ActiveTimeInfo
 * holds the waits used for modem replies and is replaced whenever a port opens or listening
 * starts. TerminateThread queues the shutdown jobs ahead of StopThreadLoop, and
 * ExecAfterThreadLoop closes any port still open.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;   
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// A derived class can replace any standard handler by registering its own delegate for the
    /// same job type, because RegisterThreadJob drops the earlier entry first.
    /// </summary>
    public class TerminalThreadBase0010 : GenericThreadControl0000<ThreadJobType, ThreadJobControl>, InterfaceThreadControl<ThreadJobControl>
    {
        protected bool DefaultTerminalReceiveData = false;
        /// <summary>
        /// Fallback waits, used when a job's ConnectInfo does not set UseTimeSetting;
        /// SetDefaultTerminalTimeInfo adjusts them.
        /// </summary>
        private TimeInfo DefaultTimeInfo = new TimeInfo(null);
        /// <summary>
        /// DialPhone and HangUp read these waits for modem replies; OpenPort, StartListening and
        /// SetActiveTimeInfo set them.
        /// </summary>
        protected TimeInfo ActiveTimeInfo { get; private set; }
        /// <summary>
        /// Stays null until ExecBeforeThreadLoop assigns it from the worker argument, which is why
        /// InterruptJob and ResetJob check it before forwarding.
        /// </summary>
        protected TerminalControl TerminalCtrl;

        /// <summary>
        /// Every job type that reaches the default branch of ExecThreadJobItem must be registered
        /// here or by a derived class; an unregistered type returns false and leaves the job's
        /// status unchanged.
        /// </summary>
        public TerminalThreadBase0010(object ParentCtrl) :
        base(ParentCtrl)
    { 
        // Add Standerd Thread Job
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveJobStartDummy, JobMarker));
        // RetrieveJobStartDummy and DummyJob both map to JobMarker, which does nothing and
        // succeeds, so these jobs only produce the usual progress reports and messages.
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.DummyJob, JobMarker));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearQueue, ClearQueue));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.OpenPortJob, OpenPort));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClosePortJob, ClosePort));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.DialPhone, DialPhone));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.HangUp, HangUp));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.SwitchPortJob, SwitchPort));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.StartListening, StartListening));
        RegisterThreadJob(new JobRegisterControl(ThreadJobType.StopListening, StopListening));

        // TimeInfo
        ActiveTimeInfo = new TimeInfo(null);
    }

        /// <summary>
        /// The loops in DialPhone and HangUp poll IsInterruptJobPending between steps; the terminal
        /// is interrupted as well once it has been assigned.
        /// </summary>
        public override void InterruptJob()
        {
            base.InterruptJob();
            if (TerminalCtrl != null)
            { 
                TerminalCtrl.InterruptJob(); 
            }
        }

        /// <summary>
        /// ExecThreadJob calls this before and after every job, so each job starts with both this
        /// control and the terminal reset.
        /// </summary>
        public override void ResetJob()
        {
            base.ResetJob();
            if (TerminalCtrl != null)
            {
                TerminalCtrl.ResetJob();
            }
        }

        /// <summary>
        /// Keeps one registration per job type by removing the first entry with the same JobToDo,
        /// so the newest delegate wins. Example: a derived constructor that registers DialPhone
        /// after this constructor has run replaces the standard DialPhone handler.
        /// </summary>
        protected sealed override void RegisterThreadJob(JobRegisterControl JobRegister)
        {
            // Look for JobRegister(Previos Register) to REMOVE for override(Standerd Set)
            int RemoveItemNo = -1;
            for (int i = 0; i < ListJobRegister.Count; i++)
            {
                if (ListJobRegister[i].JobToDo == JobRegister.JobToDo)
                {
                    RemoveItemNo = i; break;
                }
            }
            if (RemoveItemNo >= 0)
            {
                ListJobRegister.RemoveAt(RemoveItemNo);
            }
            base.RegisterThreadJob(JobRegister);
        }

        /// <summary>
        /// The order matters. Pending jobs are dropped first, then the running job is interrupted,
        /// then the shutdown jobs are queued so the connection closes before StopThreadLoop ends
        /// the loop. A serial port or TCP client hangs up and closes; a TCP server only stops
        /// listening; any other connect type queues only StopThreadLoop.
        /// </summary>
        protected override void TerminateThread()
        {
            // STOP Loop
            ClearQueue();
            InterruptJob();
            switch (TerminalCtrl.ConnectType)
            {
                case ConnectType.SerialPort :
                    AddQueue(new ThreadJobControl(ThreadJobType.HangUp));
                    AddQueue(new ThreadJobControl(ThreadJobType.ClosePortJob));
                    break;
            
                case ConnectType.TcpIp :
                    switch (TerminalCtrl.OperateType)
                    {
                        case SocketOperateType.Client :
                            AddQueue(new ThreadJobControl(ThreadJobType.HangUp));
                            AddQueue(new ThreadJobControl(ThreadJobType.ClosePortJob));
                            break;

                        case SocketOperateType.Server :
                            // Close the Port before ThreadLoop Close
                            AddQueue(new ThreadJobControl(ThreadJobType.StopListening));
                            break;
                    }
                    break;
            }
            AddQueue(new ThreadJobControl(ThreadJobType.StopThreadLoop));
        }

        /// <summary>
        /// Calls the handlers directly rather than queuing them, so it runs inside whatever job
        /// calls it. It closes, pauses 100 ms, opens with up to 4 tries, dials if
        /// ModemInfo.DialPhoneNumber is set, and closes again on any failure. The same close job
        /// object serves both closes.
        /// </summary>
        protected virtual bool RebuildConnection(bool ShowMessage)
        {
            ConnectInfoType ConnectInfo = TerminalCtrl.GetConnectInfo();
            ThreadJobControl JobCtrlClose = new ThreadJobControl(ThreadJobType.ClosePortJob);
            JobCtrlClose.ConnectInfo = ConnectInfo;
            JobCtrlClose.ShowMessage = ShowMessage;
            ThreadJobControl JobCtrlOpen = new ThreadJobControl(ThreadJobType.OpenPortJob);
            JobCtrlOpen.ConnectInfo = ConnectInfo;
            JobCtrlOpen.ShowMessage = ShowMessage;
            ClosePort(JobCtrlClose);
            Thread.Sleep(100);

            // Open the PortAccess (Retry Max 4 times if Failed)
            bool IsSuccessful = false;
            // Example: three failed opens followed by a success leave RetryCount at 0 and
            // IsSuccessful true; four failures leave it false.
            int RetryCount = 4;
            while (!IsSuccessful && RetryCount > 0)
            {
                RetryCount--;
                IsSuccessful = OpenPort(JobCtrlOpen);
            }

            // Dial The Phone
            if (IsSuccessful && ConnectInfo.ModemInfo.DialPhoneNumber)
            {
                ThreadJobControl JobCtrlDial = new ThreadJobControl(ThreadJobType.DialPhone);
                JobCtrlDial.ConnectInfo = ConnectInfo;
                JobCtrlDial.ShowMessage = ShowMessage;
                IsSuccessful = DialPhone(JobCtrlDial);
            }
            if (!IsSuccessful)
            { 
                // Close Connection if Rebuild is Failed
                ClosePort(JobCtrlClose); 
            }
            if (ShowMessage)
            { 
                TerminalCtrl.LineFeedTerminal(); 
            }
            Thread.Sleep(100);
            return IsSuccessful;
        }

        /// <summary>
        /// Only values in range change the defaults: SendCharWait accepts 0 or more and both waits
        /// must be positive, so passing -1 (or 0 for a wait) keeps the current value. The change
        /// takes effect at the next OpenPort or StartListening whose job does not bring its own
        /// time setting.
        /// </summary>
        protected void SetDefaultTerminalTimeInfo(int SendCharWait, int WaitFirstByte, int WaitNextByte)
        {
            if (SendCharWait >= 0) { DefaultTimeInfo.SendCharWait = SendCharWait; }
            if (WaitFirstByte > 0) { DefaultTimeInfo.WaitFirstByte = WaitFirstByte; }
            if (WaitNextByte > 0) { DefaultTimeInfo.WaitNextByte = WaitNextByte; }
        }

        /// <summary>
        /// Starts from DefaultTimeInfo, overrides the in-range values the same way as the default
        /// setter, and makes the result active. The next OpenPort or StartListening replaces it
        /// again.
        /// </summary>
        protected void SetActiveTimeInfo(int SendCharWait, int WaitFirstByte, int WaitNextByte)
        {
            TimeInfo SetInfo = DefaultTimeInfo;
            if (SendCharWait >= 0) { SetInfo.SendCharWait = SendCharWait; }
            if (WaitFirstByte > 0) { SetInfo.WaitFirstByte = WaitFirstByte; }
            if (WaitNextByte > 0) { SetInfo.WaitNextByte = WaitNextByte; }
            ActiveTimeInfo = SetInfo;
        }

        protected virtual bool JobMarker(ThreadJobControl JobCtrl)
        {
            return true;
        }

        /// <summary>
        /// Job wrapper around the base ClearQueue, so a queued ClearQueue job drops the jobs
        /// waiting behind it.
        /// </summary>
        protected virtual bool ClearQueue(ThreadJobControl JobCtrl)
        {
            ClearQueue();
            return true;
        }

        /// <summary>
        /// Closes first and then applies ConnectInfo, so the port always reopens with this job's
        /// settings. The waits come from the job when UseTimeSetting is true and from
        /// DefaultTimeInfo otherwise, and SendCharWait is pushed to the terminal before opening.
        /// </summary>
        protected virtual bool OpenPort(ThreadJobControl JobCtrl)
        {
            TerminalCtrl.ClosePort();
            TerminalCtrl.SetConnectInfo(JobCtrl.ConnectInfo);
            // TimeInfo
            if (JobCtrl.ConnectInfo.TimeInfo.UseTimeSetting)
            {
                ActiveTimeInfo = JobCtrl.ConnectInfo.TimeInfo;
            }
            else 
            {
                ActiveTimeInfo = DefaultTimeInfo;
            }
            TerminalCtrl.SendOutCharWait = ActiveTimeInfo.SendCharWait;
            return TerminalCtrl.OpenPort(true);
        }

        /// <summary>
        /// A port that is not open counts as already closed, so the job returns true.
        /// </summary>
        protected virtual bool ClosePort(ThreadJobControl JobCtrl)
        {
            if (TerminalCtrl.PortStatus)
            {
                return !TerminalCtrl.ClosePort();
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Fails at once if the port is closed and succeeds at once if DCD already shows a carrier.
        /// Otherwise it makes up to 4 attempts: send ModemInitString, check that AT gets OK, then
        /// send the dial command and watch for up to 60 s. A silent modem ends dialing with no
        /// retry; a failed dial waits 30 s before the next attempt. SendOutCharWait is restored
        /// before returning.
        /// </summary>
        protected virtual bool DialPhone(ThreadJobControl JobCtrl)
        {
            if (!TerminalCtrl.PortStatus)
            {
                return false;
            }
            if (TerminalCtrl.DCDstatus)
            {
                return true;  // Already Connected
            }

            // Input PhoneDialCmd
            string AutoDialCmd = JobCtrl.ConnectInfo.ModemInfo.PhoneNumber.Trim();
            // Example: " 123 " becomes "123", which does not start with AT, so DialPhoneCmd is put
            // in front of it; "atdt123" becomes "ATDT123" and is sent as it is.
            AutoDialCmd = AutoDialCmd.ToUpper();
            if (!AutoDialCmd.StartsWith("AT"))
            {
                AutoDialCmd = TerminalCtrl.DialPhoneCmd + AutoDialCmd;
            }
            int TempSendCharWait = TerminalCtrl.SendOutCharWait;
            // Sends at least 100 ms between characters while dialing; TempSendCharWait keeps the
            // previous value for restoring at the end.
            TerminalCtrl.SendOutCharWait = Math.Max(TerminalCtrl.SendOutCharWait, 100);

            bool Result = false;
            int DialRetryCount = 0;
            if (JobCtrl.ShowMessage) { TerminalCtrl.LineFeedTerminal(); }
            while (DialRetryCount < 4)
            {
                DialRetryCount++;
                if (IsCancelThreadWorkerPending || IsInterruptJobPending) { break; }
                if (JobCtrl.ShowMessage)
                {
                    TerminalCtrl.SendToTerminal("Dialing " + AutoDialCmd + " (" +
                                                DialRetryCount.ToString() + "/" + 4.ToString() + ")" + "\n");
                }

                // Modem Initialization(ModemInitString)
                TerminalCtrl.TalkToLogger(JobCtrl.ConnectInfo.ModemInfo.ModemInitString + (char)CharCode.CR, false, PortRecordingType.Buffer);
                Thread.Sleep(500);
                if (IsCancelThreadWorkerPending || IsInterruptJobPending) { break; }

                // Send AT
                Result = TerminalCtrl.TalkToLogger("AT" + (char)CharCode.CR, "OK", ActiveTimeInfo.WaitFirstByte, ActiveTimeInfo.WaitNextByte, PortRecordingType.Buffer);
                if (!Result)
                {
                    if (JobCtrl.ShowMessage)
                    {
                        TerminalCtrl.SendToTerminal("Modem Not Responding..\n");
                    }
                    break;
                }

                // Send PhoneDialCmd(only waiting for 60S, not by the setting time ("30","30"..))
                Result = false;
                try
                {
                    TerminalCtrl.TalkToLogger(AutoDialCmd + (char)CharCode.CR, true, PortRecordingType.Buffer);
                    // The dial wait is a fixed 60 s and does not depend on ActiveTimeInfo.
                    DateTime TimeEnd = DateTime.Now.AddSeconds(60);
                    while (DateTime.Now < TimeEnd)
                    {
                        if (IsCancelThreadWorkerPending || IsInterruptJobPending) { break; }
                        TimeSpan TimeRemain = TimeEnd - DateTime.Now;
                        // Uses only the seconds component of the remaining time. Example: 45.3 s
                        // left gives Seconds 45, and 45/60*100 = 75, so progress is 25 percent.
                        int ProgressPercent = 100 - (int)((double)TimeRemain.Seconds / 60 * 100);
                        ReportProgressAndWait(ProgressPercent, new ThreadResultControl(ThreadJobType.DialPhone,
                                                                                       ThreadJobStatusType.Processing, JobCtrl));
                        Thread.Sleep(100);
                        // A raised DCD or "CONNECT" in the received text counts as connected.
                        // ERROR, BUSY, NO ANSWER, NO CARRIER or NO DIALTONE ends this attempt
                        // early.
                        if (TerminalCtrl.DCDstatus)
                        {
                            Result = true; break;
                        }
                        string Buffer = TerminalCtrl.GetPortString().ToUpper();
                        if (Buffer.IndexOf("CONNECT") >= 0)
                        {
                            Result = true; break; // Change to break loop if CONNECT
                        }
                        else if (Buffer.IndexOf("ERROR") >= 0 ||
                                 Buffer.IndexOf("BUSY") >= 0 ||
                                 Buffer.IndexOf("NO ANSWER") >= 0 ||
                                 Buffer.IndexOf("NO CARRIER") >= 0 ||
                                 Buffer.IndexOf("NO DIALTONE") >= 0)
                        {
                            break; // break loop
                        }
                    }
                    Thread.Sleep(10);
                }
                finally
                {
                    // Runs even if the wait throws: recording stops and, unless the call
                    // connected, ESC is sent to abort the dial.
                    TerminalCtrl.StopRecording();
                    if (!Result)
                    {
                        // Cancel Dialling (Finally)
                        TerminalCtrl.TalkToLogger(CtrlString.ESC, false, PortRecordingType.Buffer);
                    }
                }
                // Success, cancel or interrupt ends dialing; only a plain failed dial goes on to
                // the redial wait.
                if (IsCancelThreadWorkerPending || IsInterruptJobPending || Result)
                {
                    break; // Loop Or Connected
                }

                // RE-DIAL (After A Few Seconds)
                if (DialRetryCount < 4)
                {
                    // There is no wait after the fourth attempt. During the 30 s wait only cancel
                    // ends it early; an interrupt is seen at the top of the next attempt.
                    ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.WaitForRedial,
                                                                     ThreadJobStatusType.Processing, JobCtrl));
                    if (IsCancelThreadWorkerPending) { break; }
                    if (JobCtrl.ShowMessage)
                    {
                        TerminalCtrl.SendToTerminal("Wait for " + 30.ToString() + " Seconds to Re-Dial" + "\n");
                    }

                    Thread.Sleep(100);
                    DateTime TimeEnd = DateTime.Now.AddSeconds(30);
                    while (DateTime.Now < TimeEnd)
                    {
                        if (IsCancelThreadWorkerPending) { break; }
                        TimeSpan TimeRemain = TimeEnd - DateTime.Now;
                        // Example: 12.5 s left gives Seconds 12, and 12/30*100 = 40, so progress
                        // is 60 percent.
                        int ProgressPercent = 100 - (int)((double)TimeRemain.Seconds / 30 * 100);
                        ReportProgressAndWait(ProgressPercent, new ThreadResultControl(ThreadJobType.WaitForRedial,
                                                                                       ThreadJobStatusType.Processing, JobCtrl));
                        Thread.Sleep(100);
                    }
                    ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.WaitForRedial,
                                                                     ThreadJobStatusType.Done, JobCtrl));
                }
                if (IsCancelThreadWorkerPending) { break; }
            }
            TerminalCtrl.SendOutCharWait = TempSendCharWait;
            return Result;
        }

        /// <summary>
        /// Acts only when the port is open and the connection uses dialing; otherwise it returns
        /// true straight away. Each of up to 4 rounds tries a hardware hang-up on a serial port and
        /// then the +++, ATH0, CR command sequence. A serial port stops after one round; other
        /// connect types repeat until the commands succeed. SendOutCharWait is raised to at least
        /// 100 ms and restored afterwards.
        /// </summary>
        protected virtual bool HangUp(ThreadJobControl JobCtrl)
        {
            // if No Dial or Line Disconnected, Return Ok Right Away
            bool IsSuccessful = true;
            ConnectInfoType ConnectInfo = TerminalCtrl.GetConnectInfo();
            if (TerminalCtrl.PortStatus && ConnectInfo.ModemInfo.DialPhoneNumber)
            {
                IsSuccessful = false;
                int TempSendOutCharWait = TerminalCtrl.SendOutCharWait;
                TerminalCtrl.SendOutCharWait = Math.Max(TerminalCtrl.SendOutCharWait, 100);
                int RetryCount = 0;
                while (RetryCount < 4) // Modem Internal Time Out is 30s, so wait for 30s
                {
                    RetryCount++;
                    if (!TerminalCtrl.PortStatus) { break; }
                    if (IsCancelThreadWorkerPending || IsInterruptJobPending) { break; }
                    if (RetryCount > 0 && JobCtrl.ShowMessage)
                    {
                        TerminalCtrl.SendToTerminal("Hanging Up.." + RetryCount.ToString() + "\n");
                    }

                    // Hang Up by Hardware First
                    if (TerminalCtrl.ConnectType == ConnectType.SerialPort)
                    {
                        // Drops DTR and polls DCD every 500 ms, up to 4 times (about 2 s). DTR is
                        // raised again whatever the outcome.
                        int MaxRetry = 4;
                        TerminalCtrl.DTRstatus = false;
                        while (MaxRetry > 0)
                        {
                            MaxRetry--;
                            Thread.Sleep(500);
                            if (!TerminalCtrl.DCDstatus)
                            {
                                IsSuccessful = true; break;
                            }
                            if (!TerminalCtrl.PortStatus || IsCancelThreadWorkerPending) { break; }
                        }
                        TerminalCtrl.DTRstatus = true;
                        if (IsSuccessful) { break; }
                    }
                    if (!TerminalCtrl.PortStatus || IsCancelThreadWorkerPending || IsInterruptJobPending) { break; }

                    // Hang up by Software and Reset the default Settings
                    IsSuccessful = TerminalCtrl.TalkToLogger("+++", "OK", 
                                                              ActiveTimeInfo.WaitFirstByte, ActiveTimeInfo.WaitNextByte, PortRecordingType.Buffer);
                    if (!TerminalCtrl.PortStatus || IsCancelThreadWorkerPending) { break; }
                    if (IsSuccessful) 
                    {
                        // Expects the command text to be echoed back; the CR that follows then
                        // expects OK.
                        IsSuccessful = TerminalCtrl.TalkToLogger("ATH0", "ATH0",
                                                                  ActiveTimeInfo.WaitFirstByte, ActiveTimeInfo.WaitNextByte, PortRecordingType.Buffer);
                    }
                    if (!TerminalCtrl.PortStatus || IsCancelThreadWorkerPending) { break; }
                    if (IsSuccessful) 
                    {
                        IsSuccessful = TerminalCtrl.TalkToLogger(((char)CharCode.CR).ToString(),  "OK",
                                                                  ActiveTimeInfo.WaitFirstByte, ActiveTimeInfo.WaitNextByte, PortRecordingType.Buffer);
                    }
                    if (!TerminalCtrl.PortStatus || IsCancelThreadWorkerPending) { break; }
                    if (TerminalCtrl.ConnectType == ConnectType.SerialPort)
                    {
                        // Example: +++ got no OK but DCD is low, so on a serial port the hang-up
                        // still counts as done.
                        IsSuccessful = IsSuccessful || !TerminalCtrl.DCDstatus;
                        break; // Not RS232 Retry
                    }
                    if (IsSuccessful) { break; }
                }
                TerminalCtrl.SendOutCharWait = TempSendOutCharWait;
            }
            return IsSuccessful;
        }

        /// <summary>
        /// Takes the switch ID from ModemInfo.SwitchPort and uses fixed 3000/3000 waits instead of
        /// ActiveTimeInfo.
        /// </summary>
        protected virtual bool SwitchPort(ThreadJobControl JobCtrl)
        {
            // SolvaTia Fiber Switch Port
            return ExecSwitchPort(TerminalCtrl, JobCtrl.ConnectInfo.ModemInfo.SwitchPort, 3000, 3000);
        }

        /// <summary>
        /// Static, so it can drive any TerminalControl. A null or empty ID needs no switching and
        /// returns true. Otherwise it sends ~ up to 4 times until the "help):" prompt appears, then
        /// W and the ID, each expecting that prompt again, then X expecting "menu". Any failed step
        /// skips the rest and returns false.
        /// </summary>
        public static bool ExecSwitchPort(TerminalControl TerminalCtrl, string SwitchPortID,
                                          int WaitFirstByte, int WaitNextByte)
        {
            if (String.IsNullOrEmpty(SwitchPortID))
            {
                return true;
            }
            else
            {
                bool IsSuccessful = false;
                // Escape Char and Check Menu Prompt Before Key In
                int RetryCountEsc = 4;
                while (RetryCountEsc > 0)
                {
                    RetryCountEsc--;
                    IsSuccessful = TerminalCtrl.TalkToLogger("~", "help):", WaitFirstByte, WaitNextByte, PortRecordingType.Buffer);
                    if (IsSuccessful) { break; }
                }

                // Input W
                if (IsSuccessful) 
                { 
                    IsSuccessful = TerminalCtrl.TalkToLogger("W", "help):", WaitFirstByte, WaitNextByte, PortRecordingType.Buffer);
                }

                // Input SwitIDXX
                if (IsSuccessful) 
                { 
                    IsSuccessful = TerminalCtrl.TalkToLogger(SwitchPortID, "help):", WaitFirstByte, WaitNextByte, PortRecordingType.Buffer);
                }

                // Exit and goto Console/Menu
                if (IsSuccessful) 
                { 
                    IsSuccessful = TerminalCtrl.TalkToLogger("X", "menu", WaitFirstByte, WaitNextByte, PortRecordingType.Buffer);
                }
                return IsSuccessful;
            }
        }

        /// <summary>
        /// Switches the terminal to TCP/IP, applies the job's port and time settings the way
        /// OpenPort does, then calls Listen. The result is true whatever Listen does.
        /// </summary>
        protected virtual bool StartListening(ThreadJobControl JobCtrl)
        {
            TerminalCtrl.ClosePort();
            TerminalCtrl.ConnectType = ConnectType.TcpIp;
            TerminalCtrl.IpAddress   = JobCtrl.ConnectInfo.NetWorkInfo.IpAddress; // Nothing For Listen Mode
            TerminalCtrl.IpPort      = JobCtrl.ConnectInfo.NetWorkInfo.IpPort;
            // TimeInfo
            if (JobCtrl.ConnectInfo.TimeInfo.UseTimeSetting)
            {
                ActiveTimeInfo = JobCtrl.ConnectInfo.TimeInfo;
            }
            else 
            {
                ActiveTimeInfo = DefaultTimeInfo;
            }
            TerminalCtrl.SendOutCharWait = ActiveTimeInfo.SendCharWait;
            // Listen
            if (JobCtrl.ShowMessage)
            {
                TerminalCtrl.SendToTerminal("Start Listening..Port:" + TerminalCtrl.IpPort.ToString() + "\n");
            }
            TerminalCtrl.Listen(JobCtrl.ConnectInfo.NetWorkInfo.IpPort);
            return true; // Always return Successful
        }

        /// <summary>
        /// Reports true whatever StopListen does.
        /// </summary>
        protected virtual bool StopListening(ThreadJobControl JobCtrl)
        {
            if (JobCtrl.ShowMessage)
            { 
                TerminalCtrl.SendToTerminal("Stop Listening..Port:" + TerminalCtrl.IpPort.ToString() + "\n"); 
            }
            TerminalCtrl.StopListen();
            return true; // Always return Successful
        }

        /// <summary>
        /// The worker argument may be the TerminalControl itself or a TerminalThreadArgumentControl
        /// that carries one. The loop goes ahead only if TerminalCtrl is set afterwards.
        /// </summary>
        protected override bool ExecBeforeThreadLoop(BackgroundWorker Worker, DoWorkEventArgs e)
        {
            if (base.ExecBeforeThreadLoop(Worker, e))
            {
                if (e.Argument is TerminalControl)
                {
                    // Force Change to TerminalControl for Thread-Safety and Robust Data type
                    TerminalCtrl = (TerminalControl)e.Argument;
                }
                else if (e.Argument is TerminalThreadArgumentControl)
                {
                    TerminalThreadArgumentControl ArgumentObj = (TerminalThreadArgumentControl)e.Argument;
                    TerminalCtrl = ArgumentObj.TerminalCtrl;
                }
            }
            return (TerminalCtrl != null);
        }

        /// <summary>
        /// Runs one job and sets its JobStatus. A SequentialJobList runs its nested jobs in order
        /// by calling this method for each, so lists can nest. Any other type calls the first
        /// registered delegate for that type and returns false, leaving JobStatus unchanged, when
        /// none is registered.
        /// </summary>
        private bool ExecThreadJobItem(ThreadJobControl JobCtrl)
        {
            bool Result = false;
            switch (JobCtrl.JobToDo)
            {
                case ThreadJobType.SequentialJobList :
                    if (JobCtrl.SequentialJob.JobList != null)
                    {
                        // Result starts true and is ANDed with each job's outcome; a cancel or
                        // interrupt sets it to false and stops the list.
                        Result = true; // At Least One Job Executed
                        bool KeyJobDone = true;
                        for (int i = 0; i < JobCtrl.SequentialJob.JobList.Count; i++)
                        {
                            if (IsCancelThreadWorkerPending || IsInterruptJobPending) { Result = false; break; }
                            ThreadJobControl JobCtrlSq = JobCtrl.SequentialJob.JobList[i];
                            // A job runs if the last job that ran succeeded, or if it does not
                            // require the previous job.
                            bool JobNotDoneOrRequirePrevious = (KeyJobDone || !JobCtrlSq.SequentialJob.RequirePreviousJobDone);
                            // Check for KeyJob
                            if (JobCtrlSq.SequentialJob.KeyJob != null)
                            {
                                // When the job names a KeyJob that appears earlier in this list,
                                // that KeyJob's status decides instead. Example: in [A fails, B
                                // with KeyJob A], B is skipped; in [A done, C fails, B with KeyJob
                                // A and RequirePreviousJobDone], B still runs.
                                for (int k = 0; k < i;k++ )
                                {
                                    if (JobCtrl.SequentialJob.JobList[k].Equals(JobCtrlSq.SequentialJob.KeyJob))
                                    {
                                        JobNotDoneOrRequirePrevious = JobCtrlSq.SequentialJob.KeyJob.JobStatus == ThreadJobStatusType.Done;
                                        break;
                                    }
                                }
                            }

                            if (JobNotDoneOrRequirePrevious)
                            {
                                this.ReportProgressAndWait(0, new ThreadResultControl(JobCtrlSq.JobToDo, ThreadJobStatusType.Processing, JobCtrlSq));

                                KeyJobDone = ExecThreadJobItem(JobCtrlSq);

                                if (KeyJobDone) { JobCtrlSq.JobStatus = ThreadJobStatusType.Done; }
                                else            { JobCtrlSq.JobStatus = ThreadJobStatusType.Failed; }
                                this.ReportProgressAndWait(0, new ThreadResultControl(JobCtrlSq.JobToDo, JobCtrlSq.JobStatus, JobCtrlSq));

                                if (JobCtrlSq.ReportMessage)
                                {
                                    this.ReportProgressAndWait(0, new ThreadResultControl(JobCtrlSq.JobToDo, ThreadJobStatusType.Message, JobCtrlSq));
                                }
                            }
                            // A skipped job leaves KeyJobDone as it was, so a failure carries
                            // forward: in [A done, B fails, C requires previous], C is skipped and
                            // Result ends false.
                            Result &= KeyJobDone;
                        }
                    }

                    // Sequential Job Done or Failed by SeqenceJobList-KeyJob Only
                    if (JobCtrl.SequentialJob.KeyJob != null)
                    {
                        // When the list itself names a KeyJob, that job's status alone decides the
                        // list's outcome, overriding the failure of any other job.
                        if (JobCtrl.SequentialJob.KeyJob.JobStatus == ThreadJobStatusType.Done)
                        {
                            JobCtrl.JobStatus = ThreadJobStatusType.Done;
                            Result = true;
                        }
                        else
                        {
                            JobCtrl.JobStatus = ThreadJobStatusType.Failed;
                            Result = false;
                        }
                    }
                    else
                    {
                        if (Result)
                        {
                            JobCtrl.JobStatus = ThreadJobStatusType.Done;
                        }
                        else
                        {
                            JobCtrl.JobStatus = ThreadJobStatusType.Failed;
                        }
                    }
                    break;

                default :   // Check ListJobRegister for the Preregister DelegateThreadJob
                    foreach (JobRegisterControl JobRegisterCtrl in ListJobRegister)
                    {
                        // Entries registered without a delegate are passed over.
                        if (JobRegisterCtrl.JobToDo == JobCtrl.JobToDo && JobRegisterCtrl.DelegateThreadJob != null)
                        {
                            Result = JobRegisterCtrl.DelegateThreadJob(JobCtrl);
                            if (Result)
                            {
                                JobCtrl.JobStatus = ThreadJobStatusType.Done;
                            }
                            else
                            {
                                JobCtrl.JobStatus = ThreadJobStatusType.Failed;
                            }
                            break; // Break after Found
                        }
                    }
                    break;
            }
            return Result;
        }

        /// <summary>
        /// ResetJob runs before and after every job, and the job name (or the sequential list's
        /// name) is printed when ShowMessage is set. Progress is reported as Processing, then Done
        /// or Failed, then Message if ReportMessage is set. StopThreadLoop returns StopLoop without
        /// running anything; every other job returns StayInLoop whatever its result.
        /// </summary>
        protected sealed override ExecThreadJobResult ExecThreadJob(ThreadJobControl JobCtrl)
        {
            ResetJob();
            if (JobCtrl.ClearDisplay) { TerminalCtrl.ClearTerminal(); }
            if (JobCtrl.ShowMessage)
            {
                if (JobCtrl.JobToDo != ThreadJobType.SequentialJobList)
                { TerminalCtrl.SendToTerminal("\n[" + JobCtrl.JobName + "]\n"); }
                else
                { TerminalCtrl.SendToTerminal("\n[" + JobCtrl.SequentialJob.JobName + "]\n"); }
            }

            ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Processing, JobCtrl));

            if (JobCtrl.JobToDo == ThreadJobType.StopThreadLoop)
            {
                ReportProgressAndWait(0, new ThreadResultControl(ThreadJobType.StopThreadLoop, ThreadJobStatusType.Done, JobCtrl));
                return ExecThreadJobResult.StopLoop;
            }
            else
            {
                Stopwatch SyncWatch = new Stopwatch();
                SyncWatch.Reset();
                SyncWatch.Start();

                bool IsSuccessful = ExecThreadJobItem(JobCtrl);

                SyncWatch.Stop();

                if (IsSuccessful)
                {
                    if (JobCtrl.ShowMessage)
                    {
                        if (JobCtrl.JobToDo != ThreadJobType.SequentialJobList)
                        {TerminalCtrl.SendToTerminal("\n[" + JobCtrl.JobName + "].." + ThreadJobStatusType.Done.ToString()); }
                        else
                        {TerminalCtrl.SendToTerminal("\n[" + JobCtrl.SequentialJob.JobName + "].." + ThreadJobStatusType.Done.ToString()); }
                        // Elapsed time prints as mm:ss.fff; for example, 65.042 s gives
                        // (01:05.042).
                        TerminalCtrl.SendToTerminal("(" +
                                                    SyncWatch.Elapsed.Minutes.ToString("00") + ":" +
                                                    SyncWatch.Elapsed.Seconds.ToString("00") + "." +
                                                    SyncWatch.Elapsed.Milliseconds.ToString("000") + ")" + "\n");
                    }
                    ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Done, JobCtrl));
                }
                else
                {
                    if (JobCtrl.ShowMessage)
                    {
                        if (JobCtrl.JobToDo != ThreadJobType.SequentialJobList)
                        {TerminalCtrl.SendToTerminal("\n[" + JobCtrl.JobName + "].." + ThreadJobStatusType.Failed.ToString()); }
                        else
                        {TerminalCtrl.SendToTerminal("\n[" + JobCtrl.SequentialJob.JobName + "].." + ThreadJobStatusType.Failed.ToString()); }
                        TerminalCtrl.SendToTerminal("(" +
                                                    SyncWatch.Elapsed.Minutes.ToString("00") + ":" +
                                                    SyncWatch.Elapsed.Seconds.ToString("00") + "." +
                                                    SyncWatch.Elapsed.Milliseconds.ToString("000") + ")" + "\n");
                    }
                    ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Failed, JobCtrl));
                }
                if (JobCtrl.ReportMessage)
                {
                    ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
                }
            }
            ResetJob();
            return ExecThreadJobResult.StayInLoop;
        }

        /// <summary>
        /// Closes the port if it is still open once the loop has ended.
        /// </summary>
        protected override void ExecAfterThreadLoop(BackgroundWorker Worker, DoWorkEventArgs e)
        {
            base.ExecAfterThreadLoop(Worker, e);
            // Close Connection(Port)
            if (TerminalCtrl.PortStatus)
            {
                TerminalCtrl.ClosePort();
            }
        }
    }
}
