/*
 * Reads and writes BT-610 logger settings over a terminal link, as jobs run by a base terminal
 * thread. GetConfig wakes the logger, checks that its RV reply names a BT-610, queries each
 * setting in a fixed order and feeds every reply to a new DeviceParameterSet. It stores that set
 * in the job's XmlItem only if every exchange succeeded. SetConfig takes a DeviceParameterSet from
 * that XmlItem and sends one set command per field, optionally ending with the clock. In both,
 * IsNoError gates each step, so the first failed exchange skips all the rest.
 */
using System;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInBT610
{
    /// <summary>
    /// Only GetConfig and SetConfig are overridden; wake-up, port control and wait settings come
    /// from the base type chain.
    /// </summary>
    public class TerminalThread : TerminalThread7500Basic
    {
        /// <summary>
        /// Passes the model string and parent control to the base unchanged.
        /// </summary>
        public TerminalThread(string Model, Object ParentCtrl) : base(Model, ParentCtrl)
        {
        }

        /// <summary>
        /// Returns false without touching the XmlItem if the tag is not an XmlItem, the wake-up
        /// fails, the model check fails or any query exchange fails.
        /// </summary>
        protected override bool GetConfig(ThreadJobControl JobCtrl)
        {
            bool IsNoError;

            // && short-circuits, so ExecWakeUp runs only when the tag has the expected type.
            IsNoError = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();
            if (IsNoError)
            {
                // A fresh set per read, so values from an earlier read cannot leak in; fields
                // whose reply carries no matching key keep their initial values, such as zero.
                DeviceParameterSet paraSet = new DeviceParameterSet();

                if (IsNoError)
                {
                    // Each query is the escape character, the key and a carriage return, with
                    // CtrlString.CR as the expected end of reply; the RV reply must pass ParseRV,
                    // which requires BT-610, before any other key is read.
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bRV\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    if (IsNoError)
                    {
                        IsNoError = paraSet.ParseRV(TerminalCtrl.GetPortString());
                    }
                }
                if (IsNoError)
                {
                    // Only the token after SS is kept by ExecPush, so an SS value containing a
                    // separator is cut at it.
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSS\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    // Nothing here checks what Push did with the reply, so a reply that parses to
                    // nothing does not stop the read; only a failed exchange does.
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bID\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }

                if (IsNoError)
                {
                    // The RZ reply must carry at least 13 tokens for ExecPush to fill RZ.
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bRZ\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bST\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSH\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSN\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSR\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BCU\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bTU\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bPRT\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    // The SF reply becomes a bool: any nonzero value reads as true.
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSF\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }

                // The six F keys are queried and later set in the order FA1, FA2, FS1, FS2, FD1,
                // FD2.
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFA1\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFA2\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFS1\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFS2\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFD1\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFD2\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    paraSet.Push(TerminalCtrl.GetPortString());
                }
                // Stored only when every step succeeded, so a failed read leaves the item's
                // previous value in place.
                if (IsNoError)
                {
                    ((JobCtrl.DataTag as XmlItem)).Value = paraSet;
                }
            }

            return IsNoError;
        }

        /// <summary>
        /// Success depends only on each TalkToLogger call; the reply text is never examined.
        /// </summary>
        protected override bool SetConfig(ThreadJobControl JobCtrl)
        {
            bool IsNoError;

            // Fails before waking the logger unless the tag is an XmlItem whose Value is a
            // DeviceParameterSet.
            IsNoError = (JobCtrl.DataTag is XmlItem) && ((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet) && ExecWakeUp();
            if (IsNoError)
            {
                // Writes ID, ST, SH, SN, SR, CU, TU, PRT, SF and the six F keys in this order; SS
                // and RZ, which GetConfig reads, are not sent.
                DeviceParameterSet paraSet = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;

                if (IsNoError)
                {
                    // Each set command is escape, key, a space, the value's decimal text and a
                    // carriage return; for example ST = 5 sends escape, "ST 5", carriage return.
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bID " + paraSet.ID + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bST " + paraSet.ST + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSH " + paraSet.SH + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSN " + paraSet.SN + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bSR " + paraSet.SR + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BCU " + paraSet.CU + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bTU " + paraSet.TU + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\x1bPRT " + paraSet.PRT + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                // SF goes out as 1 when true and 0 when false, the same values ExecPush reads
                // back.
                if (IsNoError)
                {
                    if (paraSet.SF)
                    {
                        IsNoError = TerminalCtrl.TalkToLogger("\x1bSF 1\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                    else
                    {
                        IsNoError = TerminalCtrl.TalkToLogger("\x1bSF 0\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    }
                }

                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFA1 " + paraSet.FA1 + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFA2 " + paraSet.FA2 + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFS1 " + paraSet.FS1 + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFS2 " + paraSet.FS2 + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFD1 " + paraSet.FD1 + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (IsNoError)
                {
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BFD2 " + paraSet.FD2 + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                // Sync is read from the parameter set; the clock is sent last and only after every
                // other setting was accepted.
                if (IsNoError && paraSet.Sync)
                {
                    // The current local time is formatted with CmdSet7500PR.DateTimeFormat under
                    // AccessoryLibrary.CultureInfoCtrl.
                    IsNoError = TerminalCtrl.TalkToLogger("\u001BDT " + DateTime.Now.ToString(TelneTec.TerminalThreadBase.CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }

            // False means some command failed; commands sent before it may already have taken
            // effect on the logger, since nothing is undone.
            return IsNoError;
        }
    }
}
