/*
 * Base user control that queues start, stop and push calls onto its own thread with BeginInvoke.
 * The device work is left to the virtual StartCtrl, StopCtrl and PushToCtrl overrides. Subclasses
 * send status strings through ProcRemoteStatus, which sets DeviceStatus, shows or closes a short
 * message and raises OnRemoteStatus. Commands go out through ProcRemoteCmd and OnRemoteCmd.
 * DeviceStatus controls the flow: pushes are ignored when STOPPED, and stop requests are ignored
 * once the control is stopping, stopped or offline.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ClassLibraryBase;

namespace TelneTec
{
    public class RemoteControlBase : UserControl, InterfaceRemoteControl
    {
        // delegate for delegating function to control's thread
        private delegate void DeleNoArg();
        private delegate void DeleString(string Data);
        private delegate void DeleByte(byte[] Data, int Index, int Count);

        /// <summary>
        /// Created once in the constructor and reused for every BeginInvoke.
        /// </summary>
        private DeleNoArg ExecDeleStop;
        private DeleNoArg ExecDeleStart;
        private DeleString ExecDelePushString;
        private DeleByte ExecDelePushByte;

        private System.ComponentModel.IContainer components = null;

        public RemoteControlBase()
        {
            InitializeComponent();

            this.DeviceStatus = RemoteControlStatus.NONE;
            
            //
            // delegate objects for cross-thread access
            //
            this.ExecDeleStop = new DeleNoArg(Low_Stop);
            this.ExecDeleStart = new DeleNoArg(Low_Start);
            this.ExecDelePushString = new DeleString(Low_PushString);
            this.ExecDelePushByte = new DeleByte(Low_PushByte);
        }

        /// <summary>
        /// Overrides call this first so the status is NONE before they attach their handlers.
        /// </summary>
        protected virtual void ExecSetUpEventHandler()
        {
            this.DeviceStatus = RemoteControlStatus.NONE;
        }

        public event EventHandler<RemtoeControlCommandEventArgs> OnRemoteCmd;
        /// <summary>
        /// With no subscriber the command is dropped.
        /// </summary>
        protected void ProcRemoteCmd(string StringCmd)
        {
            if (this.OnRemoteCmd != null)
            { this.OnRemoteCmd(this, new RemtoeControlCommandEventArgs(StringCmd)); }
        }

        protected void ProcRemoteCmd(char CharCmd)
        {
            if (this.OnRemoteCmd != null)
            { this.OnRemoteCmd(this, new RemtoeControlCommandEventArgs(CharCmd)); }
        }

        // property
        public RemoteControlStatus DeviceStatus { get; private set; }
        
        // event for receive status from remote control
        public event EventHandler<RemoteControlStatusEventArgs> OnRemoteStatus;
        // in-control process for convert returned string status to typed enum
        protected RemoteControlStatus ProcRemoteStatus(string StatusMessage)
        {
            // "ONLINE" sets ONLINE, closes the message and raises OnRemoteStatus. A string that
            // does not parse sets NONE and raises no event.
            RemoteControlStatus tmpStatus;
            // try to change string status to typed enumerator
            if (Enum.TryParse<RemoteControlStatus>(StatusMessage, out tmpStatus))
            {   // parse sucessful
                // set device status
                this.DeviceStatus = tmpStatus;

                // STARTING, and any value not listed here, leaves the current message as it is.
                switch (this.DeviceStatus)
                {
                    case RemoteControlStatus.ONLINE:
                        ShortMessage.Close();
                        break;
                    case RemoteControlStatus.ONLINEFAILED:
                        ShortMessage.Show("Instrument not responding", 10);
                        break;
                    case RemoteControlStatus.OFFLINE:
                        ShortMessage.Show("Instrument Off Line or manually cancelled", 10);
                        break;
                    case RemoteControlStatus.STOPPED:
                        ShortMessage.Close();
                        break;
                    case RemoteControlStatus.STARTING:
                        break;
                }

                // notify outside world the status
                if (this.OnRemoteStatus != null)
                {   // pass status to remote control udates status box information
                    this.OnRemoteStatus(this, new RemoteControlStatusEventArgs(this.DeviceStatus));
                }
            }
            else
            {
                // parse failure
                // set device status to NONE
                this.DeviceStatus = RemoteControlStatus.NONE;
            }
            return this.DeviceStatus;
        }

        protected virtual void StartCtrl() { }
        private void Low_Start()
        {
            StartCtrl();
        }
        /// <summary>
        /// Event setup and the reset to NONE run on the calling thread. From another thread,
        /// StartCtrl only runs later on the control's thread, after this method has returned.
        /// </summary>
        public void StartRemoteCtrl()
        {
            this.ExecSetUpEventHandler();

            this.DeviceStatus = RemoteControlStatus.NONE;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(ExecDeleStart);
                return;
            }
            Low_Start();
        }

        protected virtual void StopCtrl() { }
        private void Low_Stop()
        {
            StopCtrl();
        }
        public void StopRemoteCtrl()
        {
            // NONE, STARTING and ONLINE go on to stop. Setting STOPPING before queuing makes a
            // second call return early.
            switch (this.DeviceStatus)
            {
                case RemoteControlStatus.ONLINEFAILED:
                case RemoteControlStatus.OFFLINE:
                case RemoteControlStatus.STOPPING:
                case RemoteControlStatus.STOPPED:
                    // already under stopping process, do not issue
                    // multiple stop request
                    return;
            }

            this.DeviceStatus = RemoteControlStatus.STOPPING;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(ExecDeleStop);
                return;
            }
            Low_Stop();
        }

        protected virtual void PushToCtrl(string Data) { }
        private void Low_PushString(string Data)
        {
            PushToCtrl(Data);
        }

        protected virtual void PushToCtrl(byte[] Data) { }
        /// <summary>
        /// A whole-array request is passed through unchanged. Otherwise the slice is copied: Index
        /// 2 and Count 3 send bytes 2, 3 and 4.
        /// </summary>
        private void Low_PushByte(byte[] Data, int Index, int Count)
        {
            if (Index == 0 && Count == Data.Length)
            {
                PushToCtrl(Data);
                return;
            }

            byte[] selData = new byte[Count];
            for (int ii = 0; ii < Count; ii++)
            {
                selData[ii] = Data[Index++];
            }

            PushToCtrl(selData);
        }

        public void PushToRemoteCtrl(byte[] Data, int Index, int Count)
        {
            // A STOPPED status or null data is dropped without notice.
            if (this.DeviceStatus == RemoteControlStatus.STOPPED)
            { return; }

            if (Data == null)
            { return; }
            if (this.InvokeRequired)
            {
                // A copy of the selected bytes is queued, so later reuse of Data does not change
                // what the control's thread receives.
                byte[] copyData = new byte[Count];
                Array.Copy(Data, Index, copyData, 0, Count);
                this.BeginInvoke(ExecDelePushByte, new object[] { copyData, 0, Count });
                return;
            }
            Low_PushByte(Data, Index, Count);
        }

        public void PushToRemoteCtrl(string Data)
        {
            if (this.DeviceStatus == RemoteControlStatus.STOPPED)
            { return; }

            if (Data == null)
            { return; }

            if (this.InvokeRequired)
            {
                // Strings are immutable, so Data is queued as is, without a copy.
                this.BeginInvoke(ExecDelePushString, Data);
                return;
            }
            Low_PushString(Data);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
