using System;

using TelneTec;
using ClassLibraryBase;

namespace PlugInE705
{
    /// <summary>
    /// Settings read from or written to the E-705: its serial number, its location ID and whether
    /// the clock is synchronised.
    /// </summary>
    public class DeviceParameterSet : DeviceParameterSetBase
    {
        /// <summary>
        /// Each reply is split on commas and spaces, e.g. "ID 7" sets ID to 7; lines with fewer
        /// than two tokens, or other keys, are ignored.
        /// </summary>
        protected override void ExecPush(string Line)
        {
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
            }
        }
    }
}
