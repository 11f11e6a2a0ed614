/*
 * Stores the AUTOMET settings, parsing one reply line at a time. ExecParseRV checks the version
 * reply for the model name before the base parser sees it. ExecPush matches a line's first token
 * against a fixed set of keys and parses the second token into the matching field.
 */
using System;

using ClassLibraryBase;
using TelneTec;


namespace PlugInAutoMetPlus
{
	/// <summary>
	/// Holds the AUTOMET settings. ExecPush fills them from single reply lines such as "ST 2".
	/// The combo settings hold the list index the device uses.
	/// </summary>
	public class DeviceParameterSet : DeviceParameterSetBase
	{
		public int ST;
		public int CU;
		public int TPER;
		public int TENA;
		public int TLOAD;
		/// <summary>
		/// Starts at 1, not 0, so a set that never receives a SPOT line still holds 1 when it is
		/// written back.
		/// </summary>
		public int SPOT = 1;
		public double ASP;
		public int AC;
		public int CR;

		protected override bool ExecParseRV(string Line)
		{
			// Case-insensitive substring test, so a reply containing "automet" anywhere passes.
			// Any other reply fails without reaching base.ExecParseRV.
			bool PassOrFail = Line.IndexOf("AUTOMET", StringComparison.OrdinalIgnoreCase) >= 0;

			if (PassOrFail)
			{
				PassOrFail = base.ExecParseRV(Line);
			}

			return (PassOrFail);
		}


		protected override void ExecPush(string Line)
		{
			// Empty entries are dropped, so adjacent separators do not create blank tokens that
			// would move the value out of index 1.
			string[] SplitLine = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

			// A line with a key but no value leaves every field unchanged. Keys match exactly and
			// case-sensitively, and unknown keys are ignored.
			if ((SplitLine != null) && (SplitLine.Length > 1))
			{
				if (SplitLine[0] == "SS")
				{
					// Only the first token after the key is kept, so a serial number containing a
					// separator is cut short there.
					SS = SplitLine[1];
				}
				else if (SplitLine[0] == "ID")
				{
					ParsingUtility.IntTryParse(SplitLine[1], out ID);
				}
				else if (SplitLine[0] == "ST")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref ST);
				}
				else if (SplitLine[0] == "CU")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref CU);
				}
				else if (SplitLine[0] == "TPER")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref TPER);
				}
				else if (SplitLine[0] == "TENA")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref TENA);
				}
				else if (SplitLine[0] == "TLOAD")
				{
					ParsingUtility.IntTryParse(SplitLine[1], out TLOAD);
				}
				else if (SplitLine[0] == "SPOT")
				{
					ParsingUtility.IntTryParse(SplitLine[1], out SPOT);
				}
				else if (SplitLine[0] == "ASP")
				{
					ParsingUtility.DoubleTryParse(SplitLine[1], out ASP);
				}
				else if (SplitLine[0] == "AC")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref AC);
				}
				else if (SplitLine[0] == "CR")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref CR);
				}
			}
		}
	}
}
