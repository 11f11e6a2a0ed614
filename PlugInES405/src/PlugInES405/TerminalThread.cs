/*
 * Drives an ES-405 over a terminal connection as jobs on the thread inherited from
 * TerminalThread7500CsvDiagnostic. Each job handler needs a ThreadJobControl whose DataTag is an
 * XmlItem. It wakes the device with ExecWakeUp, then exchanges escape-prefixed commands through
 * TerminalCtrl.TalkToLogger, and each command waits for a CR-terminated reply. GetConfig and
 * SetConfig carry settings in a DeviceParameterSet stored in the XmlItem's Value, while ClearData
 * and ClearAlarm read an optional password from that Value. A failed step returns false, and no
 * later command in that handler is sent.
 */
using System;

using System.IO.Ports;

using ClassLibraryBase;
using ClassLibraryGenericDevice;
using TelneTec;

namespace PlugInES405
{
    public class TerminalThread : TerminalThread7500CsvDiagnostic
    {
        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
            // Registration must happen in the constructor so RBAM jobs have a handler before
            // any job is queued.
            RegisterThreadJob(new GenericThreadControl<ThreadJobType, ThreadJobControl>.JobRegisterControl(ThreadJobType.RetrieveRbam, RetrieveRBAM));
        }

        /// <summary>
        /// Builds one RBAM1 request from the XmlItem's XmlName and reads the CSV reply with
        /// ExecGetCSV. The handler returns true only when the tag check, the wake-up and that read
        /// all succeed.
        /// </summary>
        protected virtual bool RetrieveRBAM(ThreadJobControl JobCtrl)
        {
            bool R = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (R)
            {
                // StartingID is set before the request so the reply is read from its time
                // column.
                StartingID = IdCsvTitle.Time.ToString();

                XmlItem TagData = JobCtrl.DataTag as XmlItem;

                switch (TagData.XmlName)
                {
                    case XmlTag.All:
                        R = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.RBAM1 + "\r", JobCtrl, 1);
                        break;

                    case XmlTag.New:
                        R = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.RBAM1 + " " + TerminalThreadBase.CmdSet7500PR.New + "\r", JobCtrl, 1);
                        break;

                    case XmlTag.Last:
                        // Value must hold a boxed int, or the cast throws. Example: a Value of 10
                        // sends RBAM1, then " 10", then CR.
                        R = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.RBAM1 + " " + ((int)TagData.Value).ToString() + "\r", JobCtrl, 1);
                        break;

                    case XmlTag.Since:
                        // The DateTime in Value is written with CmdSet7500PR.DateTimeFormat in the
                        // culture held by AccessoryLibrary.CultureInfoCtrl, not in the machine's
                        // current culture.
                        R = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.RBAM1 + " " + ((DateTime)TagData.Value).ToString(TerminalThreadBase.CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl, 1);
                        break;

                    // Any other XmlName sends no request and leaves R true from the wake-up.
                    default:
                        break;
                }
            }
            return R;
        }



        /// <summary>
        /// The tag's Value is used as a password after Trim. An empty result skips unlocking, while
        /// a non-empty one must unlock first, and only then does the inherited clear run. Example:
        /// a Value of " abc " unlocks with "abc".
        /// </summary>
        protected override bool ClearData(ThreadJobControl JobCtrl)
        {
            bool R = ((JobCtrl.DataTag is XmlItem) && ExecWakeUp());

            if (R)
            {
                string UserPassword = (JobCtrl.DataTag as XmlItem).Value.ToString().Trim();

                if (!string.IsNullOrEmpty(UserPassword))
                {
                    R = this.UserUnlock(UserPassword);
                }

                if (R)
                {
                    R = base.ClearData(JobCtrl);
                }
            }
            return R;
        }

        /// <summary>
        /// Follows the same unlock-then-clear order as ClearData, then runs the inherited alarm
        /// clear.
        /// </summary>
        protected override bool ClearAlarm(ThreadJobControl JobCtrl)
        {
            bool R = ((JobCtrl.DataTag is XmlItem) && ExecWakeUp());

            if (R)
            {
                string UserPassword = (JobCtrl.DataTag as XmlItem).Value.ToString().Trim();

                if (!string.IsNullOrEmpty(UserPassword))
                {
                    R = this.UserUnlock(UserPassword);
                }

                if (R)
                {
                    R = base.ClearAlarm(JobCtrl);
                }
            }
            return R;
        }

        protected override bool GetConfig(ThreadJobControl JobCtrl)
        {
            bool R = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (R)
            {
                DeviceParameterSet ParamSet = new DeviceParameterSet();

                // A failed RV exchange leaves R false, so the loop below breaks before sending any
                // query.
                R = TerminalCtrl.TalkToLogger("\u001BRV\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                if (R)
                {
                    ParamSet.ParseRV(TerminalCtrl.GetPortString());
                }

                // Each successful reply goes to ParamSet.Push in this order, and the first failed
                // exchange stops the rest.
                string[] QueryCommands =
                {
                    "\u001BSS\r",
                    "\u001BID\r",
                    "\u001BST\r",
                    "\u001BSK 1" + CtrlString.CR,
                    "\u001BSK 2" + CtrlString.CR,
                    "\u001BSK 3" + CtrlString.CR,
                    "\u001BSK 4" + CtrlString.CR
                };

                foreach (string QueryCommand in QueryCommands)
                {
                    if (!R)
                    {
                        break;
                    }

                    R = TerminalCtrl.TalkToLogger(QueryCommand, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    if (R)
                    {
                        ParamSet.Push(TerminalCtrl.GetPortString());
                    }
                }

                // Value is replaced only when every exchange succeeded, so a partial read leaves
                // the caller's original Value in place.
                if (R)
                {
                    (JobCtrl.DataTag as XmlItem).Value = ParamSet;
                }
            }
            return R;
        }

        protected override bool SetConfig(ThreadJobControl JobCtrl)
        {
            // Value must already hold a DeviceParameterSet; otherwise no command is sent.
            bool R = (JobCtrl.DataTag is XmlItem) && ((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet) && ExecWakeUp();

            if (R)
            {
                DeviceParameterSet ParamSet = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;

                // A failed unlock sets R false, so the loop below sends no setting.
                if (ParamSet.IsUserPasswordSet)
                {
                    R = UserUnlock(ParamSet.UserPassword);
                }

                // SS is read by GetConfig but is not written here. Numbers are formatted with
                // AccessoryLibrary.CultureUS, so a PM2_5 of 12.5 is sent as ESC, "SK 2 12.5", then
                // CR.
                string[] SetCommands =
                {
                    "\u001BID " + ParamSet.ID.ToString() + "\r",
                    "\u001BST " + ParamSet.ST.ToString() + "\r",
                    "\u001BSK 1 " + ParamSet.PM1.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR,
                    "\u001BSK 2 " + ParamSet.PM2_5.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR,
                    "\u001BSK 3 " + ParamSet.PM4.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR,
                    "\u001BSK 4 " + ParamSet.PM10.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR
                };

                foreach (string SetCommand in SetCommands)
                {
                    if (!R)
                    {
                        break;
                    }

                    R = TerminalCtrl.TalkToLogger(SetCommand, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                // Only after every setting succeeded, and only when Sync is set, is the device
                // clock set to the local DateTime.Now in CmdSet7500PR.DateTimeFormat.
                if (R && ParamSet.Sync)
                {
                    R = TerminalCtrl.TalkToLogger("\u001BDT " + DateTime.Now.ToString(TerminalThreadBase.CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }
            return R;
        }
    }
}
