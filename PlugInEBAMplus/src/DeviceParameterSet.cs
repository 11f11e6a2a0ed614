using System;

using ClassLibraryBase;
using TelneTec;


namespace PlugInEBAMplus
{
	/// <summary>
	/// Holds the E-BAM Plus settings. ExecPush fills them from single reply lines such as "ST 2".
	/// Each value is the index of the matching item in the set-up panel's lists.
	/// </summary>
	public class DeviceParameterSet : DeviceParameterSetBase
	{
		public int ST;
		public int CU;
		public int TPER;
		public int CR;

		protected override bool ExecParseRV(string Line)
		{
			// Case-insensitive model check, so a reply from another model fails.
			bool PassOrFail = Line.IndexOf("E-BAM", StringComparison.OrdinalIgnoreCase) >= 0;

			if (PassOrFail)
			{
				PassOrFail = base.ExecParseRV(Line);
			}

			return (PassOrFail);
		}


		protected override void ExecPush(string Line)
		{
			string[] SplitLine = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

			// Lines with fewer than two tokens and unknown keys are ignored.
			if ((SplitLine != null) && (SplitLine.Length > 1))
			{
				if (SplitLine[0] == "SS")
				{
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
				else if (SplitLine[0] == "CR")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref CR);
				}
			}
		}
	}
}
