/*
 * Stores the BC 1054 settings, parsing one reply line at a time. ExecParseRV accepts a version
 * reply only if it names the model. ExecPush dispatches on a line's first token; the K lines carry
 * a 1-based constant number before the value.
 */
using System;

using ClassLibraryBase;
using TelneTec;


namespace PlugInBC1054
{
	/// <summary>
	/// Holds the BC 1054 settings. ExecPush fills them from single reply lines such as "K 2 1.05".
	/// </summary>
	public class DeviceParameterSet : DeviceParameterSetBase
	{
		/// <summary>
		/// Ten constants, queried and set as "K 1" to "K 10".
		/// </summary>
		public double[] K = new double[10];
		public int FLSP;
		public double FTSP;
		/// <summary>
		/// Defaults to 1, so a set that never receives a SPOT line still sends 1 when written back.
		/// </summary>
		public int SPOT = 1;
		public int TPER;
		public int TENA;
		public int TLOAD;
		public int TCARBON;

		protected override bool ExecParseRV(string Line)
		{
			bool PassOrFail = Line.IndexOf("BC 1054", StringComparison.OrdinalIgnoreCase) >= 0;

			if (PassOrFail)
			{
				PassOrFail = base.ExecParseRV(Line);
			}

			return (PassOrFail);
		}


		protected override void ExecPush(string Line)
		{
			string[] SplitLine = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

			// Lines with fewer than two tokens are ignored, as is any key not listed below.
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
				else if ((SplitLine[0] == "K") && (SplitLine.Length > 2))
				{
					// A K line needs three tokens, or it matches no branch and is dropped. "K 2
					// 1.05" parses Index as 2, the decrement makes it 1, and K[1] becomes 1.05.
					int Index;

					if (ParsingUtility.IntTryParse(SplitLine[1], out Index))
					{
						Index--;

						// "K 0" and "K 11" fall outside 0 to 9 after the decrement, so they change
						// nothing.
						if ((Index >= 0) && (Index < K.Length))
						{
							ParsingUtility.DoubleTryParse(SplitLine[2], out K[Index]);
						}
					}
				}
				else if (SplitLine[0] == "FLSP")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref FLSP);
				}
				else if (SplitLine[0] == "FTSP")
				{
					ParsingUtility.DoubleTryParse(SplitLine[1], out FTSP);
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
				else if (SplitLine[0] == "TCARBON")
				{
					ParsingUtility.GetEnumeratorOnly(SplitLine[1], ref TCARBON);
				}
			}
		}
	}
}
