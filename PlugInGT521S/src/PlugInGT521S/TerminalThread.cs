/*
 * Runs the configuration exchanges with a GT-521S over the terminal link. GetConfig wakes the
 * device and sends the RV query, then one query per setting, each as ESC, the command and CR. It
 * feeds each buffered reply to a new DeviceParameterSet. SetConfig sends that object's values back
 * as "ESC name value CR" commands. Both methods chain every step on one Result flag, so the first
 * failed exchange skips all later ones and the method returns false. GetConfig stores its object
 * in the job's XmlItem only after the whole sequence succeeds, and SetConfig expects that item to
 * already hold a DeviceParameterSet.
 */
using System;
using TelneTec;
using ClassLibraryGenericDevice;
using ClassLibraryBase;

namespace PlugInGT521S
{
    /// <summary>
    /// Initialize all thread parameters and has serial port pushin function.
    /// </summary>
    public class TerminalThread : TerminalThread7500Basic
    {
        /// <summary>
        /// Constructor, called by pluggin-in.
        /// </summary>
        /// <param name="Model">The name of device.</param>
        /// <param name="ParentCtrl">The UI object of main application.</param>
        public TerminalThread(string Model, object ParentCtrl) : base(Model, ParentCtrl)
        {
        }

        /// <summary>
        /// Queries all the parameters of device.
        /// </summary>
        /// <param name="JobCtrl">A control object holding plugged in job information.</param>
        /// <returns>
        /// True if query is successful, false otherwise.
        /// </returns>
        protected override bool GetConfig(ThreadJobControl JobCtrl)
        {
            // The && short-circuits, so the device is not woken when the job tag is not an
            // XmlItem. A false here returns false and leaves the tag untouched.
            bool Result = ((JobCtrl.DataTag is XmlItem) && ExecWakeUp());
            if (Result)
            {
                DeviceParameterSet DevProp = new DeviceParameterSet();
                if (Result)
                {
                    // Every exchange passes the same CR argument, the LongWaitFirstByte and
                    // ShortWaitNextByte waits and buffer recording. Its reply is read back with
                    // GetPortString right after, before the next command is sent.
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "RV" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    // Unlike the later replies, the RV reply's parse result feeds Result. A reply
                    // that fails ParseRV therefore stops the sequence before any setting is
                    // queried.
                    Result = DevProp.ParseRV(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SS" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    // The outcome of Push does not change Result, so only a failed exchange stops
                    // the sequence, not a reply that cannot be parsed.
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "ID" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    // The CS reply fills both CS1 and CS2, and SetConfig has no matching write
                    // step for them.
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "CS" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    // From here the queries follow the same send-then-Push pairs. Their order,
                    // together with ID, matches the write order in SetConfig, less RV, SS and CS.
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "FA1" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "FA2" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "ST" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SH" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SN" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SR" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "CU" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "TU" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SF" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    DevProp.Push(TerminalCtrl.GetPortString());
                }
                // Only a fully successful sequence replaces the XmlItem's Value. After any failure
                // the item keeps whatever value it held before.
                if (Result)
                {
                    (JobCtrl.DataTag as XmlItem).Value = DevProp;
                }
            }
            // False means the tag was the wrong type, the wake-up failed, an exchange failed or RV
            // did not parse.
            return Result;
        }

        /// <summary>
        /// Sets all the parameters of device.
        /// </summary>
        /// <param name="JobCtrl">A control object holding plugged in job information.</param>
        /// <returns>
        /// True if setting is successful, false otherwise.
        /// </returns>
        protected override bool SetConfig(ThreadJobControl JobCtrl)
        {
            // Setting needs a DeviceParameterSet already stored in the XmlItem, such as the one
            // GetConfig stores. Any other value, including null, returns false before the device
            // is woken.
            bool Result = ((JobCtrl.DataTag is XmlItem) && ((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet) && ExecWakeUp());
            if (Result)
            {
                DeviceParameterSet DevProp = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;
                if (Result)
                {
                    // Each command puts a space between name and value, so an ID of 12 is sent as
                    // ESC, "ID 12" and CR. The reply text is never read here; only the exchange
                    // result is kept.
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "ID " + DevProp.ID.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "FA1 " + DevProp.FA1.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "FA2 " + DevProp.FA2.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "ST " + DevProp.ST.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SH " + DevProp.SH.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SN " + DevProp.SN.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SR " + DevProp.SR.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "CU " + DevProp.CU.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "TU " + DevProp.TU.ToString() + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (Result)
                {
                    // bool.ToString would give "True" or "False", so SF is sent as the digit 1 or
                    // 0 instead.
                    if (DevProp.SF)
                    {
                        Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SF 1" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                    else
                    {
                        Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "SF 0" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                }
                // The clock is set only when Sync is set and every earlier write succeeded. It
                // sends the local DateTime.Now in the CmdSet7500PR.DateTimeFormat layout under
                // AccessoryLibrary.CultureInfoCtrl, and that time is taken after all the other
                // writes.
                if (Result && DevProp.Sync)
                {
                    Result = TerminalCtrl.TalkToLogger(CtrlString.ESC + "DT " + DateTime.Now.ToString(TerminalThreadBase.CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }
            // Returns true only when every write succeeded, including the clock write when Sync
            // asked for it.
            return Result;
        }
    }
}
