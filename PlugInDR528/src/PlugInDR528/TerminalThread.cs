/*
 * Reads and writes a logger's settings over a terminal link, sending each setting as one
 * escape-prefixed command ended by a carriage return. GetConfig checks the identity reply, asks
 * for each setting in a fixed order, and hands every reply to a new DeviceParameterSet. It stores
 * the filled set in the job's XmlItem only if every exchange succeeded. SetConfig takes a
 * DeviceParameterSet from that XmlItem and sends its fields back one command at a time, optionally
 * followed by the current clock. In both methods a single boolean gates each step, so the first
 * failed exchange skips everything after it.
 */
using System;
using ClassLibraryGenericDevice;
using ClassLibraryBase;
using TelneTec;


namespace PlugInDR528
{
    /// <summary>
    /// Overrides only the reading and writing of settings; TerminalCtrl, ExecWakeUp and the wait
    /// values are inherited, so every exchange here shares the base class's port and timing.
    /// </summary>
    public class TerminalThread : TelneTec.TerminalThread7500PRcmd
    {
        /// <summary>
        /// Passes the model and parent straight to the base with no extra setup.
        /// </summary>
        public TerminalThread(string Model, object ParentCtrl) : base(Model, ParentCtrl) { }
        protected override bool GetConfig(ThreadJobControl JobCtrl)
        {
            // The && short-circuits, so the device is woken only when the job carries an XmlItem
            // to receive the result; otherwise false is returned with no port traffic.
            bool blnRet = JobCtrl.DataTag is XmlItem && ExecWakeUp();
            if (blnRet)
            {
                // A new set is made for each read, so fields that get no usable reply keep their
                // initial values rather than values from an earlier read.
                DeviceParameterSet MyDevicePara = new DeviceParameterSet();
                // Every exchange in this method passes the same terminator and wait arguments, so
                // changing the timing means changing each call.
                blnRet = TerminalCtrl.TalkToLogger("\x001BRV" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);

                if (blnRet)
                {
                    // An unrecognised identity stops the read.
                    blnRet = MyDevicePara.ParseRV(TerminalCtrl.GetPortString());
                }

                if (blnRet)
                {
                    // The settings are asked for only after the identity check has passed.
                    blnRet = TerminalCtrl.TalkToLogger("\x001BSS" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet)
                {
                    // The result of Push is not checked. A reply that sets no field still lets the
                    // read continue; only a failed exchange stops it.
                    MyDevicePara.Push(TerminalCtrl.GetPortString());
                }

                if (blnRet)
                {
                    // The ID reply is handed to Push like the others, and it sets whatever field
                    // its leading key selects.
                    blnRet = TerminalCtrl.TalkToLogger("\x001BID" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }

                if (blnRet)
                {
                    MyDevicePara.Push(TerminalCtrl.GetPortString());
                }

                if (blnRet)
                {
                    // The LN field that gets filled is chosen by the index carried in the reply,
                    // not by the index in the command, so a reply with a different index fills
                    // that line instead.
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 1" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                // Each reply is taken from the port straight after its own exchange and before the
                // next command, which keeps commands and parsed replies in the same order.
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 2" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 3" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 4" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 5" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 6" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 7" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 8" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 9" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    // Index 10 is the last text line; ExecPush recognises indexes 1 to 10 only.
                    blnRet = TerminalCtrl.TalkToLogger("\x001BLN 10" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }


                if (blnRet)
                {
                    // The eight AL values follow. Each reply needs a third token for its number to
                    // be stored.
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 1" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 2" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 3" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 4" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 5" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 6" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 7" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BAL 8" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    // The five single-value settings end the read in the order SH, SM, ST, CU, TU,
                    // which SetConfig also uses.
                    blnRet = TerminalCtrl.TalkToLogger("\x001BSH" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BSM" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BST" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BCU" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }

                if (blnRet)
                {
                    blnRet = TerminalCtrl.TalkToLogger("\x001BTU" + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
                if (blnRet) { MyDevicePara.Push(TerminalCtrl.GetPortString()); }
                // Only a fully successful read replaces the XmlItem's value. After any failure the
                // previous value stays and false is returned.
                if (blnRet) { (JobCtrl.DataTag as XmlItem).Value = MyDevicePara; }
            }

            return blnRet;
        }

        /// <summary>
        /// Writes a stored set back to the device, in the same order as the read from LN 1 onward.
        /// SS and ID are read but have no write step here.
        /// </summary>
        protected override bool SetConfig(ThreadJobControl JobCtrl)
        {
            bool blnRet = false;
            // Both type checks return false before ExecWakeUp, so a job without a
            // DeviceParameterSet causes no port traffic.
            if (!(JobCtrl.DataTag is XmlItem))
            {
                return blnRet;
            }

            if (!((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet))
            {
                return blnRet;
            }

            // The cast cannot yield null here because the value was just checked with is.
            DeviceParameterSet MyDevicePara = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;
            blnRet = ExecWakeUp();
            if (blnRet)
            {
                // Each text line is sent unchanged after "LN n "; an empty line sends "LN 1 " with
                // nothing after the space.
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 1 " + MyDevicePara.LN1 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 2 " + MyDevicePara.LN2 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 3 " + MyDevicePara.LN3 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 4 " + MyDevicePara.LN4 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 5 " + MyDevicePara.LN5 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 6 " + MyDevicePara.LN6 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 7 " + MyDevicePara.LN7 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 8 " + MyDevicePara.LN8 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 9 " + MyDevicePara.LN9 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BLN 10 " + MyDevicePara.LN10 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }
            if (blnRet)
            {
                // Integers are appended in decimal, so AL3 = 25 sends ESC, then "AL 3 25", then
                // CR.
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 1 " + MyDevicePara.AL1 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 2 " + MyDevicePara.AL2 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 3 " + MyDevicePara.AL3 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 4 " + MyDevicePara.AL4 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 5 " + MyDevicePara.AL5 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 6 " + MyDevicePara.AL6 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 7 " + MyDevicePara.AL7 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BAL 8 " + MyDevicePara.AL8 + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                // SH, SM, ST, CU and TU are sent as the integers held in the set, using the same
                // key-space-value form as the AL values.
                blnRet = TerminalCtrl.TalkToLogger("\x001BSH " + MyDevicePara.SH + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BSM " + MyDevicePara.SM + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BST " + MyDevicePara.ST + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BCU " + MyDevicePara.CU + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            if (blnRet)
            {
                blnRet = TerminalCtrl.TalkToLogger("\x001BTU " + MyDevicePara.TU + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }
            // The clock is set last and only when the set's Sync flag is on, so any earlier
            // failure skips it as well.
            if (blnRet && MyDevicePara.Sync)
            {
                // DateTime.Now is local time. The pattern gives year-month-day followed by a
                // 24-hour time, and the ':' in the pattern takes the time separator of the culture
                // passed in.
                blnRet = TerminalCtrl.TalkToLogger("\x001BDT " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", AccessoryLibrary.CultureInfoCtrl) + CtrlString.CR, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
            }

            // A false result can follow a partial write: the commands sent before the failing step
            // have already reached the device and are not undone.
            return blnRet;
        }
    }
}
