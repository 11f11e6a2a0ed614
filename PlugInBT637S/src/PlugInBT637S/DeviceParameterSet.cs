/*
 * Holds the BT-637S logger settings read back from its terminal replies. ExecParseRV accepts a
 * version reply only if it names the model or carries the "81029" marker, and then hands it to the
 * base parser. ExecPush takes one keyword-and-value reply and stores the value in the matching
 * field. TerminalThread.GetConfig fills an instance this way, and TerminalThread.SetConfig writes
 * its fields back to the logger.
 */
using ClassLibraryBase;
using TelneTec;
using System;

namespace PlugInBT637S
{
    public class DeviceParameterSet : DeviceParameterSetBase
    {
        /// <summary>
        /// Six values that stay at 0.3 through 5.0 until an RZ or CS reply of at least 13 tokens
        /// overwrites them; the initializer gives each instance its own array.
        /// </summary>
        public double[] RZ = new double[] { 0.3, 0.5, 0.7, 1.0, 2.0, 5.0 };

        public int FA1;
        public int FA2;

        public int FD1;
        public int FD2;

        public int FS1;
        public int FS2;

        public bool SF;
        public int SH;
        public int SM;
        public int SR;

        public int ST;

        public int CU;
        public int TU;

        /// <summary>
        /// The model check comes first, so the base parser sees only matching replies. A line
        /// containing "bt-637s" in any letter case passes on; otherwise the literal "81029" must
        /// appear. With neither, false is returned and the base is never called.
        /// </summary>
        protected override bool ExecParseRV(string Line)
        {
            bool busPass = Line.IndexOf("BT-637S", StringComparison.OrdinalIgnoreCase) >= 0;

            if (busPass)
                busPass = base.ExecParseRV(Line);
            else
            {
                busPass = Line.IndexOf("81029") >= 0;
                if (busPass)
                    busPass = base.ExecParseRV(Line);
            }

            return busPass;
        }

        protected override void ExecPush(string Line)
        {
            // Split with UtilityFunc.SplitterCommaSpace, dropping empty entries. Items[0] selects
            // the field and Items[1] holds its value. A line with fewer than two tokens, or with
            // an unknown keyword, changes nothing.
            string[] Items = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
            if (Items != null)
            {
                if (Items.Length > 1)
                {
                    if (Items[0] == "SS")
                        SS = Items[1];
                    else if (Items[0] == "ID")
                        ParsingUtility.IntTryParse(Items[1], out ID);
                    else if (Items.Length > 12 && (Items[0] == "RZ" || Items[0] == "CS"))
                    {
                        // Only the even-indexed tokens 2 to 12 are read, so a reply of 13 or more
                        // tokens fills RZ[0]..RZ[5] from Items[2], [4], ..., [12]. An RZ or CS
                        // reply of 12 tokens or fewer matches no branch and leaves RZ as it was.
                        ParsingUtility.DoubleTryParse(Items[2], out RZ[0]);
                        ParsingUtility.DoubleTryParse(Items[4], out RZ[1]);
                        ParsingUtility.DoubleTryParse(Items[6], out RZ[2]);
                        ParsingUtility.DoubleTryParse(Items[8], out RZ[3]);
                        ParsingUtility.DoubleTryParse(Items[10], out RZ[4]);
                        ParsingUtility.DoubleTryParse(Items[12], out RZ[5]);
                    }
                    else if (Items[0] == "FA1")
                        ParsingUtility.IntTryParse(Items[1], out FA1);
                    else if (Items[0] == "FA2")
                        ParsingUtility.IntTryParse(Items[1], out FA2);

                    else if (Items[0] == "FD1")
                        ParsingUtility.IntTryParse(Items[1], out FD1);
                    else if (Items[0] == "FD2")
                        ParsingUtility.IntTryParse(Items[1], out FD2);

                    else if (Items[0] == "FS1")
                        ParsingUtility.IntTryParse(Items[1], out FS1);
                    else if (Items[0] == "FS2")
                        ParsingUtility.IntTryParse(Items[1], out FS2);

                    else if (Items[0] == "SF")
                    {
                        // A nonzero integer sets SF true; zero, or text that fails to parse, sets
                        // it false.
                        int n;
                        SF = ParsingUtility.IntTryParse(Items[1], out n) ? n != 0 : false;
                    }
                    else if (Items[0] == "SH")
                        ParsingUtility.IntTryParse(Items[1], out SH);
                    else if (Items[0] == "SM")
                        ParsingUtility.IntTryParse(Items[1], out SM);
                    else if (Items[0] == "SR")
                        ParsingUtility.IntTryParse(Items[1], out SR);

                    else if (Items[0] == "ST")
                        ParsingUtility.IntTryParse(Items[1], out ST);

                    else if (Items[0] == "CU")
                        ParsingUtility.IntTryParse(Items[1], out CU);
                    else if (Items[0] == "TU")
                        ParsingUtility.IntTryParse(Items[1], out TU);
                }
            }
        }
    }
}
