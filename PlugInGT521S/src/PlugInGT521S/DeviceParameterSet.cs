/*
 * Holds the settings read from a GT-521S and turns its text replies into field values. ExecParseRV
 * accepts a version reply only when it names this model. ExecPush splits one reply line into
 * tokens and uses the first token to choose the field that receives the parsed value.
 * TerminalThread.GetConfig fills one instance reply by reply, and SetConfig sends its fields back
 * to the device.
 */
using System;
using TelneTec;
using ClassLibraryGenericDevice;
using ClassLibraryBase;

namespace PlugInGT521S
{
    /// <summary>
    /// A class holding device parameters.
    /// </summary>
    public class DeviceParameterSet : DeviceParameterSetBase
    {
        /// <summary>
        /// Each field starts at zero, or false for SF, and keeps that value until a reply whose
        /// first token is its name arrives. CS1 and CS2 both come from one CS or RZ reply.
        /// </summary>
        public double CS1 = 0;
        public int FA1 = 0;
        public double CS2 = 0;
        public int FA2 = 0;
        public int ST = 0;
        public int SH = 0;
        public int SN = 0;
        public int CU = 0;
        public int TU = 0;
        public int SR = 0;
        public bool SF;

        /// <summary>
        /// Parses RV query response.
        /// </summary>
        /// <param name="Line">Query response.</param>
        /// <returns>True if parsing is successful, false otherwise.</returns>
        protected override bool ExecParseRV(string Line)
        {
            // The model check ignores case and may match anywhere in the line. The base parser
            // runs only when the check matches, so a reply from any other model gives false
            // without base parsing.
            bool Result = (Line.IndexOf("GT-521S", StringComparison.OrdinalIgnoreCase) >= 0);
            if (Result)
            {
                Result = base.ExecParseRV(Line);
            }
            return Result;
        }

        /// <summary>
        /// Parses a string generated via serial port. 
        /// </summary>
        /// <param name="Line">String generated via serial port.</param>
        protected override void ExecPush(string Line)
        {
            // The local array named ST hides the field ST, so the field is reached as this.ST
            // below. A reply with fewer than two tokens, after empty entries are removed, changes
            // nothing.
            string[] ST = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
            if (ST != null && ST.Length > 1)
            {
                if (ST[0] == "SS")
                {
                    SS = ST[1];
                    return;
                }
                else if (ST[0] == "ID")
                {
                    ParsingUtility.IntTryParse(ST[1], out this.ID);
                    return;
                }
                else if (ST.Length > 4 && (ST[0] == "RZ" || ST[0] == "CS"))
                {
                    // Tokens 1 and 3 are skipped, so "CS x 1.5 y 2.0" sets CS1 to 1.5 and CS2 to
                    // 2.0. A CS or RZ reply with fewer than five tokens falls through the later
                    // checks, which never match those names, so it changes nothing.
                    ParsingUtility.DoubleTryParse(ST[2], out this.CS1);
                    ParsingUtility.DoubleTryParse(ST[4], out this.CS2);
                    return;
                }
                else if (ST[0] == "FA1")
                {
                    ParsingUtility.IntTryParse(ST[1], out this.FA1);
                    return;
                }
                else if (ST[0] == "FA2")
                {
                    ParsingUtility.IntTryParse(ST[1], out this.FA2);
                    return;
                }
                else if (ST[0] == "ST")
                {
                    ParsingUtility.IntTryParse(ST[1], out this.ST);
                    return;
                }
                else if (ST[0] == "SH")
                {
                    ParsingUtility.IntTryParse(ST[1], out this.SH);
                    return;
                }
                else if (ST[0] == "SN")
                {
                    ParsingUtility.IntTryParse(ST[1], out this.SN);
                    return;
                }
                else if (ST[0] == "SR")
                {
                    ParsingUtility.GetEnumeratorOnly(ST[1], ref this.SR);
                    return;
                }
                else if (ST[0] == "CU")
                {
                    ParsingUtility.GetEnumeratorOnly(ST[1], ref this.CU);
                    return;
                }
                else if (ST[0] == "TU")
                {
                    ParsingUtility.GetEnumeratorOnly(ST[1], ref this.TU);
                    return;
                }
                else if (ST[0] == "SF")
                {
                    // N starts at zero, so SF becomes false both when parsing fails and when the
                    // device reports 0. Any other parsed number gives true.
                    int N = 0;
                    this.SF = ParsingUtility.GetEnumeratorOnly(ST[1], ref N) && (N != 0);
                }
            }
        }
    }
}
