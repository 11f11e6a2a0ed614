/*
 * Holds ES-405 settings read from the device: the state code ST and four numeric values PM1,
 * PM2_5, PM4 and PM10, next to the members inherited from DeviceParameterSetBase. ExecParseRV
 * accepts a version reply only when it names ES-405. ExecPush fills at most one field from each
 * reply line, chosen by that line's leading token.
 */
using System;

using TelneTec;
using ClassLibraryBase;

namespace PlugInES405
{
    public class DeviceParameterSet : DeviceParameterSetBase
    {
        #region
        /// <summary>State</summary>
        public int ST;

        public double PM1;
        public double PM2_5;
        public double PM4;
        public double PM10;
        #endregion

        /// <summary>
        /// The match ignores case, so "es-405" also passes. A line without it returns false and
        /// never reaches the base parser.
        /// </summary>
        protected override bool ExecParseRV(string Line)
        {
            bool R = Line.IndexOf("ES-405", StringComparison.OrdinalIgnoreCase) >= 0;

            if(R)
            {
                R = base.ExecParseRV(Line);
            }
            return R;
        }

        protected override void ExecPush(string Line)
        {
            // Lines with fewer than two tokens are ignored. SS, ID and ST take the second token.
            // SK takes a channel 1 to 4 as its second token and the value as its third. Example:
            // the tokens SK, 3, 7.2 set PM4 to 7.2. An SK with any other channel, or an unlisted
            // leading token, changes nothing.
            string[] lineArray = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

            if (lineArray != null && lineArray.Length > 1)
            {
                if (lineArray[0] == "SS")
                {
                    SS = lineArray[1];
                }
                else if (lineArray[0] == "ID")
                {
                    ParsingUtility.IntTryParse(lineArray[1], out ID);
                }
                else if (lineArray[0] == "ST")
                {
                    ParsingUtility.GetEnumeratorOnly(lineArray[1], ref ST);
                }
                else if (lineArray.Length > 2 && lineArray.Length > 2 && lineArray[0] == "SK" && lineArray[1] == "1")
                {
                    ParsingUtility.DoubleTryParse(lineArray[2], out PM1);
                }
                else if (lineArray.Length > 2 && lineArray.Length > 2 && lineArray[0] == "SK" && lineArray[1] == "2")
                {
                    ParsingUtility.DoubleTryParse(lineArray[2], out PM2_5);
                }
                else if (lineArray.Length > 2 && lineArray.Length > 2 && lineArray[0] == "SK" && lineArray[1] == "3")
                {
                    ParsingUtility.DoubleTryParse(lineArray[2], out PM4);
                }
                else if (lineArray.Length > 2 && lineArray.Length > 2 && lineArray[0] == "SK" && lineArray[1] == "4")
                {
                    ParsingUtility.DoubleTryParse(lineArray[2], out PM10);
                }

            }
        }
    }
}
