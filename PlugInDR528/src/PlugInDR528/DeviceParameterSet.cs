/*
 * Holds a logger's settings as public fields and fills them from reply lines. An identity reply is
 * accepted only when it names the expected model. Every other reply is split into tokens, and the
 * first token picks the field to set. Text lines LN1 to LN10 keep the rest of the reply joined
 * with spaces, AL1 to AL8 take an integer from the third token, and SS, SH, SM, ST, CU and TU take
 * their value from the second token.
 */
using System;
using TelneTec;

namespace PlugInDR528
{
    public class DeviceParameterSet : DeviceParameterSetBase
    {
        /// <summary>
        /// Ten text lines, selected by the index in an LN reply; they start as empty strings, so a
        /// line that was never answered holds "" rather than null.
        /// </summary>
        public string
         LN1 = string.Empty, LN2 = string.Empty, LN3 = string.Empty, LN4 = string.Empty, LN5 = string.Empty
        , LN6 = string.Empty, LN7 = string.Empty, LN8 = string.Empty, LN9 = string.Empty, LN10 = string.Empty;
        /// <summary>
        /// Eight integer values, selected by the index in an AL reply; like every int field here
        /// they start at 0.
        /// </summary>
        public int AL1 ;
        public int AL2;
        public int AL3;
        public int AL4;
        public int AL5;
        public int AL6;
        public int AL7;
        public int AL8;
        /// <summary>
        /// SH, SM, ST, CU and TU are each filled from the second token of a reply that starts with
        /// the same key.
        /// </summary>
        public int SH;
        public int SM;
        public int ST;
        public int CU;
        public int TU;

        /// <summary>
        /// Accepts an identity reply only if it names the model, compared case-insensitively; any
        /// other reply returns false without calling the base parser.
        /// </summary>
        protected override bool ExecParseRV(string Line)
        {
            bool blnRet = false;
            if (Line.IndexOf("DR-528", StringComparison.OrdinalIgnoreCase) >= 0)
            {               
                blnRet = base.ExecParseRV(Line);                
            }

            return blnRet;
        }
        protected override void ExecPush(string Line)
        {
            // Empty entries are dropped, so repeated separators never produce empty tokens; a
            // reply with fewer than two tokens changes nothing.
            string[] VolStr = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);            
            if (VolStr != null && VolStr.Length > 1)
            {
                if (VolStr[0] == "SS")
                {
                    // The second token is stored whole; any further tokens are ignored.
                    SS = VolStr[1];
                }
                else if (VolStr.Length > 1 && VolStr[0] == "LN")
                {
                    // If the index token does not parse, TmpInt is left at 0, which matches no
                    // line, so the reply is ignored.
                    int TmpInt = 0;
                    string Str = string.Empty;
                    int.TryParse(VolStr[1], out TmpInt);
                    // Tokens from the third onward are rejoined with single spaces: the tokens LN,
                    // 3, Tank, A put "Tank A" into LN3. The original separators between words are
                    // not kept, and a reply with only LN and an index sets that line to "".
                    for (int i = 2; i < VolStr.Length; i++)
                    {
                        if (i > 2) { Str += " "; }
                        Str += VolStr[i];
                    }
                    // An index outside 1 to 10 matches no branch, so no field changes.
                    if (TmpInt == 1) { LN1 = Str; }
                    else if (TmpInt == 2) { LN2 = Str; }
                    else if (TmpInt == 3) { LN3 = Str; }
                    else if (TmpInt == 4) { LN4 = Str; }
                    else if (TmpInt == 5) { LN5= Str; }
                    else if (TmpInt == 6) { LN6 = Str; }
                    else if (TmpInt == 7) { LN7 = Str; }
                    else if (TmpInt == 8) { LN8 = Str; }
                    else if (TmpInt == 9) { LN9 = Str; }
                    else if (TmpInt == 10) { LN10 = Str; }                    
                }
                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "1")
                {
                    // Each AL branch needs a third token, and the index is compared as exact text.
                    // So a reply such as "AL 1" with no value, or an index written as "01", falls
                    // through every later key check and leaves all fields unchanged.
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL1);
                }

                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "2")
                {
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL2);
                }
                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "3")
                {
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL3);
                }

                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "4")
                {
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL4);
                }
                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "5")
                {
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL5);
                }

                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "6")
                {
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL6);
                }
                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "7")
                {
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL7);
                }

                else if (VolStr.Length > 2 && VolStr[0] == "AL" && VolStr[1] == "8")
                {
                    ClassLibraryBase.ParsingUtility.IntTryParse(VolStr[2], out AL8);
                }
                
                else if (VolStr[0] == "ST")
                {
                    // These keys need only two tokens; the field is passed by ref so the helper
                    // can update it in place.
                    ClassLibraryBase.ParsingUtility.GetEnumeratorOnly(VolStr[1], ref ST);
                }

                else if (VolStr[0] == "SH")
                {
                    ClassLibraryBase.ParsingUtility.GetEnumeratorOnly(VolStr[1], ref SH);
                }

                else if (VolStr[0] == "SM")
                {
                    ClassLibraryBase.ParsingUtility.GetEnumeratorOnly(VolStr[1], ref SM);
                }

                else if (VolStr[0] == "CU")
                {
                    ClassLibraryBase.ParsingUtility.GetEnumeratorOnly(VolStr[1], ref CU);
                }

                else if (VolStr[0] == "TU")
                {
                    ClassLibraryBase.ParsingUtility.GetEnumeratorOnly(VolStr[1], ref TU);
                }
            }            
        }
    }
}
