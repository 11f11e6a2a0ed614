/*
 * Holds one instrument configuration that is read from the device as text replies and written back
 * to it. ExecParseRV accepts an RV reply only when it carries a model marker, and ExecPush turns
 * each "KEY value" reply into the matching field. TerminalThread fills an instance reply by reply,
 * then later sends the same fields back as commands. Unrecognized keys and lines with fewer than
 * two tokens change nothing.
 */
using System;

using ClassLibraryBase;
using TelneTec;

namespace PlugInAEROCET532
{
	public class DeviceParameterSet : DeviceParameterSetBase
	{
		#region Public Fields

		//SS, LN, SK, MM, SH, SM, ST, CU, TU

		public string LN1 = string.Empty;
		public string LN2 = string.Empty;
		public string LN3 = string.Empty;
		public string LN4 = string.Empty;
		public string LN5 = string.Empty;
		public string LN6 = string.Empty;
		public string LN7 = string.Empty;
		public string LN8 = string.Empty;
		public string LN9 = string.Empty;
		public string LN10 = string.Empty;

		/// <summary>
		/// Numeric settings for SK indices 1 to 6, in this order; SetConfig formats them with a
		/// fixed culture when sending.
		/// </summary>
		public double PM1;
		public double PM2_5;
		public double PM4;
		public double PM7;
		public double PM10;
		public double TSP;

		/// <summary>
		/// Integer settings taken from the MM, SH, SM, ST, CU and TU replies, and sent back under
		/// the same keys.
		/// </summary>
		public int MM;
		public int SH;
		public int SM;
		public int ST;
		public int CU;
		public int TU;

		#endregion
		/// <summary>
		/// Returns true only when the line contains the model name (in any case) or the digits
		/// 83603, and the base check then also passes. Any other line yields false without calling
		/// the base.
		/// </summary>
		protected override bool ExecParseRV(string Line)
		{
			bool flag = false;
			if (Line.IndexOf("Aerocet 532", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				// e.g., 390-C37 Aerocet 532
				flag = base.ExecParseRV(Line);
			}
			else if (Line.IndexOf("83603") >= 0)
			{
				// e.g., Size Settings: 0.83603, 1\n
				flag = base.ExecParseRV(Line);
			}
			return flag;
		}

		protected override void ExecPush(string Line)
		{
			// result[0] is taken as the key and result[1] as its first argument, so lines with
			// fewer than two tokens fall through and are ignored.
			string[] result = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
			if (result != null && result.Length > 1)
			{
				if (result[0] == "SS")
				{
					SS = result[1];
					return;
				}

				if (result.Length > 1 && result[0] == "LN")
				{
					// An index that does not parse leaves num at 0; like any index outside 1..10,
					// it matches no slot and the line is dropped. The text tokens are rejoined
					// with single spaces: tokens LN, 3, Site, A give LN3 = "Site A". A line with
					// no text tokens sets the slot to empty.
					int num = 0;
					string att = string.Empty;
					Int32.TryParse(result[1], out num);
					for (int i = 2; i < result.Length; i++)
					{
						if (i > 2)
							att += " ";
						att += result[i];
					}
					if (num == 1) { LN1 = att; return; }
					if (num == 2) { LN2 = att; return; }
					if (num == 3) { LN3 = att; return; }
					if (num == 4) { LN4 = att; return; }
					if (num == 5) { LN5 = att; return; }
					if (num == 6) { LN6 = att; return; }
					if (num == 7) { LN7 = att; return; }
					if (num == 8) { LN8 = att; return; }
					if (num == 9) { LN9 = att; return; }
					if (num == 10) { LN10 = att; return; }
				}
				else
				{
					// SK lines need a third token that holds the value. An SK index outside 1..6
					// fails every test below and is ignored.
					if (result.Length > 2 && result[0] == "SK" && result[1] == "1")
					{
						ParsingUtility.DoubleTryParse(result[2], out PM1);
						return;
					}
					if (result.Length > 2 && result[0] == "SK" && result[1] == "2")
					{
						ParsingUtility.DoubleTryParse(result[2], out PM2_5);
						return;
					}
					if (result.Length > 2 && result[0] == "SK" && result[1] == "3")
					{
						ParsingUtility.DoubleTryParse(result[2], out PM4);
						return;
					}
					if (result.Length > 2 && result[0] == "SK" && result[1] == "4")
					{
						ParsingUtility.DoubleTryParse(result[2], out PM7);
						return;
					}
					if (result.Length > 2 && result[0] == "SK" && result[1] == "5")
					{
						ParsingUtility.DoubleTryParse(result[2], out PM10);
						return;
					}
					if (result.Length > 2 && result[0] == "SK" && result[1] == "6")
					{
						ParsingUtility.DoubleTryParse(result[2], out TSP);
						return;
					}
					// The remaining keys pass their field by ref into GetEnumeratorOnly, which
					// decides what is stored from result[1].
					if (result[0] == "ST")
					{
						ParsingUtility.GetEnumeratorOnly(result[1], ref ST);
						return;
					}
					if (result[0] == "MM")
					{
						ParsingUtility.GetEnumeratorOnly(result[1], ref MM);
						return;
					}
					if (result[0] == "SH")
					{
						ParsingUtility.GetEnumeratorOnly(result[1], ref SH);
						return;
					}
					if (result[0] == "SM")
					{
						ParsingUtility.GetEnumeratorOnly(result[1], ref SM);
						return;
					}
					if (result[0] == "CU")
					{
						ParsingUtility.GetEnumeratorOnly(result[1], ref CU);
						return;
					}
					if (result[0] == "TU")
					{
						ParsingUtility.GetEnumeratorOnly(result[1], ref TU);
						return;
					}
				}
			}
		}
	}
}
