/*
 * Builds 7500PR logger commands from the job's XmlItem tag and hands them to base helpers. Data
 * goes through ExecGetCSV, alarms through ExecGetTXT, and diagnostics through ExecGetBase64TXT
 * into the job's output file. Each method needs an XmlItem tag and a successful ExecWakeUp. The
 * tag name picks the argument: none for All, the New keyword for New, a count for Last, or a
 * formatted date for Since.
 */
using System;

using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public class TerminalThread7500PRcmd : TerminalThread7500Basic
    {
        public TerminalThread7500PRcmd(string Model, object ParentCtrl):base(Model, ParentCtrl) { }

        protected override bool RetrieveData(ThreadJobControl JobCtrl)
        {
            // Because && short-circuits, no wake-up is tried when the tag is not an XmlItem.
            bool retBool = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (!retBool)
            { goto WRAPUP; }

            // The time column title is the starting ID for CSV output. The text retrievals set it
            // to null.
            StartingID = IdCsvTitle.Time.ToString();

            XmlItem TagInfo = JobCtrl.DataTag as XmlItem;

            // Any other XmlName sends nothing and returns the wake-up result, true. A Last tag
            // with Value 100 sends the Data command, a space, 100 and a carriage return.
            switch (TagInfo.XmlName)
            {
                case XmlTag.All:
                    retBool = ExecGetCSV(CmdSet7500PR.Data + "\r", JobCtrl, 1);
                    break;
                case XmlTag.New:
                    retBool = ExecGetCSV(CmdSet7500PR.Data + " " + CmdSet7500PR.New + "\r", JobCtrl, 1);
                    break;
                case XmlTag.Last:
                    // The (int) cast is an unboxing conversion, so Value must hold an int exactly.
                    retBool = ExecGetCSV(CmdSet7500PR.Data + " " + ((int)TagInfo.Value).ToString() + "\r", JobCtrl, 1);
                    break;
                case XmlTag.Since:
                    // The date is formatted with CultureInfoCtrl, so the text does not depend on
                    // the PC's regional settings.
                    retBool = ExecGetCSV(CmdSet7500PR.Data + " " + ((DateTime)TagInfo.Value).ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl, 1);
                    break;
            }

        WRAPUP:
            return retBool;
        }

        protected override bool RetrieveAlarm(ThreadJobControl JobCtrl)
        {
            bool retBool = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (!retBool)
            { goto WRAPUP; }

            StartingID = null;

            XmlItem TagInfo = JobCtrl.DataTag as XmlItem;

            switch (TagInfo.XmlName)
            {
                case XmlTag.All:
                    retBool = ExecGetTXT(CmdSet7500PR.Alarms + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
                case XmlTag.New:
                    retBool = ExecGetTXT(CmdSet7500PR.Alarms + " " + CmdSet7500PR.New + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
                case XmlTag.Last:
                    retBool = ExecGetTXT(CmdSet7500PR.Alarms + " " + ((int)TagInfo.Value).ToString() + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
                case XmlTag.Since:
                    retBool = ExecGetTXT(CmdSet7500PR.Alarms + " " + ((DateTime)TagInfo.Value).ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
            }

        WRAPUP:
            return retBool;
        }

        protected override bool RetrieveDiagnostic(ThreadJobControl JobCtrl)
        {
            bool retBool = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (!retBool)
            { goto WRAPUP; }

            StartingID = null;

            XmlItem TagInfo = JobCtrl.DataTag as XmlItem;

            // The PW exchange and a carriage return are sent with TerminalReceiveData off. It is
            // switched back on before the diagnostics command.
            TerminalCtrl.TerminalReceiveData = false;
            TerminalCtrl.TalkToLogger("PW", "PW", ShortWaitFirstByte, ShortWaitNextByte);
            TerminalCtrl.TalkToLogger(CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte);
            TerminalCtrl.TerminalReceiveData = true;

            switch (TagInfo.XmlName)
            {
                case XmlTag.All:
                    retBool = ExecGetBase64TXT(CmdSet7500PR.Diagnostics + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
                case XmlTag.New:
                    retBool = ExecGetBase64TXT(CmdSet7500PR.Diagnostics + " " + CmdSet7500PR.New + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
                case XmlTag.Last:
                    retBool = ExecGetBase64TXT(CmdSet7500PR.Diagnostics + " " + ((int)TagInfo.Value).ToString() + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
                case XmlTag.Since:
                    retBool = ExecGetBase64TXT(CmdSet7500PR.Diagnostics + " " + ((DateTime)TagInfo.Value).ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl.OutPutFile.FullFileName);
                    break;
            }

        WRAPUP:
            return retBool;
        }
    }
}
