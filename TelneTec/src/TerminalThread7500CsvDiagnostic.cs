/*
 * Retrieves diagnostic records as CSV by waking the terminal and sending a diagnostics command
 * chosen from the job's XmlItem.
 */
using System;
using System.IO;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public class TerminalThread7500CsvDiagnostic : TerminalThread7500PRcmd
    {
        public TerminalThread7500CsvDiagnostic(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        { }

        protected override bool RetrieveDiagnostic(ThreadJobControl JobCtrl)
        {
            TerminalCtrl.TerminalReceiveData = true;
            // The && short-circuits, so the wake-up is tried only when DataTag is an XmlItem. If
            // either check fails, false is returned and no command is sent.
            bool Success = JobCtrl.DataTag is XmlItem && ExecWakeUp();
            if (Success)
            {
                // The output file's extension is changed to UtilityFunc.ExtensionCSV before any
                // data is fetched.
                JobCtrl.OutPutFile.FileName = Path.ChangeExtension(JobCtrl.OutPutFile.FileName, UtilityFunc.ExtensionCSV);
                StartingID = IdCsvTitle.Time.ToString();
                XmlItem Item = JobCtrl.DataTag as XmlItem;
                // All sends the bare diagnostics command, and New appends the New keyword. Last
                // appends Item.Value as an integer count. Since casts Item.Value to DateTime and
                // appends it in the command set's format and culture. Every command ends with a
                // carriage return. Any other XmlName sends nothing and keeps the wake-up result.
                switch (Item.XmlName)
                {
                    case XmlTag.All:
                        Success = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.Diagnostics + "\r", JobCtrl, 1);
                        break;
                    case XmlTag.New:
                        Success = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.Diagnostics + " " +
                            TerminalThreadBase.CmdSet7500PR.New + "\r", JobCtrl, 1);
                        break;
                    case XmlTag.Last:
                        Success = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.Diagnostics + " " +
                            Convert.ToInt32(Item.Value).ToString() + "\r", JobCtrl, 1);
                        break;
                    case XmlTag.Since:
                        Success = ExecGetCSV(TerminalThreadBase.CmdSet7500PR.Diagnostics + " " +
                            ((DateTime)Item.Value).ToString(TerminalThreadBase.CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl, 1);
                        break;
                }
            }
            return Success;
        }
    }
}
