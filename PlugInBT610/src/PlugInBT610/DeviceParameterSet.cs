/*
 * Holds logger settings filled one reply line at a time. ExecParseRV accepts a version reply only
 * if it names BT-610, then defers to the base parser. ExecPush matches a line's first token
 * against fixed keys and stores the next token, or six numbers for RZ and CS, in the matching
 * field. TerminalThread fills one instance per read and reads the same fields back to build set
 * commands.
 */
using System;
using ClassLibraryBase;
using TelneTec;

namespace PlugInBT610
{
    public class DeviceParameterSet : DeviceParameterSetBase
    {
        /// <summary>
        /// Set from an SF reply: true only when the token parses and its value is nonzero;
        /// SetConfig sends it back as 1 or 0.
        /// </summary>
        public bool SF;

        public int FA1;
        public int FD1;
        public int FS1;
        public int FA2;
        public int FD2;
        public int FS2;

        public int SR;
        public int PRT;
        public int ST;
        public int SH;
        public int SN;

        /// <summary>
        /// Six readings taken from an RZ or CS line, from the tokens at indexes 2, 4, 6, 8, 10 and
        /// 12.
        /// </summary>
        public double[] RZ = new double[6];

        public int CU;
        public int TU;

        protected override bool ExecParseRV(string Line)
        {
            bool IsNoError;

            // Case-insensitive match, so a reply containing bt-610 also passes; any other model
            // fails before the base parser runs.
            IsNoError = Line.IndexOf("BT-610", StringComparison.OrdinalIgnoreCase) >= 0;
            if (IsNoError)
            {
                IsNoError = base.ExecParseRV(Line);
            }

            return IsNoError;
        }

        protected override void ExecPush(string Line)
        {
            // Empty entries are removed, so repeated separators do not shift token indexes.
            string[] strs = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

            // Lines with fewer than two tokens are ignored, and so is any first token matching no
            // key below; key matches are case-sensitive.
            if ((strs != null) && (strs.Length > 1))
            {
                if (strs[0] == "SS")
                {
                    this.SS = strs[1];
                }
                else if (strs[0] == "ID")
                {
                    ParsingUtility.IntTryParse(strs[1], out ID);
                }
                else if ((strs.Length > 12) && ((strs[0] == "RZ") || (strs[0] == "CS")))
                {
                    ParsingUtility.DoubleTryParse(strs[2], out RZ[0]);
                    ParsingUtility.DoubleTryParse(strs[4], out RZ[1]);
                    ParsingUtility.DoubleTryParse(strs[6], out RZ[2]);

                    ParsingUtility.DoubleTryParse(strs[8], out RZ[3]);
                    ParsingUtility.DoubleTryParse(strs[10], out RZ[4]);
                    ParsingUtility.DoubleTryParse(strs[12], out RZ[5]);
                }
                else if (strs[0] == "ST")
                {
                    ParsingUtility.IntTryParse(strs[1], out ST);
                }
                else if (strs[0] == "SH")
                {
                    ParsingUtility.IntTryParse(strs[1], out SH);
                }
                else if (strs[0] == "SN")
                {
                    ParsingUtility.GetEnumeratorOnly(strs[1], ref SN);
                }
                else if (strs[0] == "PRT")
                {
                    ParsingUtility.GetEnumeratorOnly(strs[1], ref PRT);
                }
                else if (strs[0] == "SR")
                {
                    ParsingUtility.GetEnumeratorOnly(strs[1], ref SR);
                }
                else if (strs[0] == "CU")
                {
                    ParsingUtility.GetEnumeratorOnly(strs[1], ref CU);
                }
                else if (strs[0] == "TU")
                {
                    ParsingUtility.GetEnumeratorOnly(strs[1], ref TU);
                }
                else if (strs[0] == "SF")
                {
                    // o starts at zero and SF is assigned on every SF line, so a token that does
                    // not parse leaves SF false rather than its old value.
                    int o = 0;

                    SF = ParsingUtility.GetEnumeratorOnly(strs[1], ref o) && (o != 0);
                }

                else if (strs[0] == "FA1")
                {
                    ParsingUtility.IntTryParse(strs[1], out FA1);
                }
                else if (strs[0] == "FA2")
                {
                    ParsingUtility.IntTryParse(strs[1], out FA2);
                }
                else if (strs[0] == "FS1")
                {
                    ParsingUtility.IntTryParse(strs[1], out FS1);
                }
                else if (strs[0] == "FS2")
                {
                    ParsingUtility.IntTryParse(strs[1], out FS2);
                }
                else if (strs[0] == "FD1")
                {
                    ParsingUtility.IntTryParse(strs[1], out FD1);
                }
                else if (strs[0] == "FD2")
                {
                    ParsingUtility.IntTryParse(strs[1], out FD2);
                }
            }
        }
    }
}
