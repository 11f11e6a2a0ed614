/*
 * Turns text lines read back from the logger into setting fields, one line for each ExecPush call.
 * Each line is split on commas and spaces. Its leading words choose which field is written, and
 * the value comes from a fixed position, most often the last token. Lines with fewer than three
 * tokens, or matching no pattern, change nothing.
 */
using System;

using TelneTec;
using ClassLibraryBase;

namespace PlugInGT521
{
	public class DeviceParameterSet : DeviceParameterSetBase
	{
		/// <summary>
		/// Temperature Sensor Unit
		/// </summary>
		public string TemperatureUnit = string.Empty;
		/// <summary>
		/// Channel 1 size, taken as a double from the third token of a line whose first two tokens
		/// are "ch1" and "size"; CS2 is read the same way from "ch2".
		/// </summary>
		public double CS1;
		public int H1;
		public int HH1;
		public double CS2;
		public int H2;
		public int HH2;
		public int TA;
		public int ST;
		public int HT;
		/// <summary>
		/// SM and ARR are 1/0 flags: 1 only when the third token is exactly "on", and 0 for any
		/// other word.
		/// </summary>
		public int SM;
		public int ARR;
		protected override void ExecPush(string Line)
		{
			// Remove Empty Space
			string[] Spec = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);

			if (Spec != null && Spec.Length > 2)
			{
				#region Firmware Version

				if (Spec[0] == "firmware")
				{
					// The last token is kept, so extra words between "firmware" and the version do
					// not matter.
					this.FirmwareVersion = Spec[Spec.Length - 1];
					return;
				}
				#endregion

				#region ID Number

				if (Spec[0] == "id")
				{
					ParsingUtility.IntTryParse(Spec[Spec.Length - 1], out this.ID);
					return;
				}
				#endregion

				#region Start & Hold

				// The else-if chain below hangs off this test, so a line whose second token is
				// "second" but whose third is neither "time" nor "hold" ends here without trying
				// the later patterns. The number comes first here, for example "10 second hold"
				// gives HT 10.
				if (Spec[1] == "second")
				{
					if (Spec[2] == "time")
					{
						ParsingUtility.IntTryParse(Spec[0], out this.ST);
						return;
					}
					if (Spec[2] == "hold")
					{
						ParsingUtility.IntTryParse(Spec[0], out this.HT);
						return;
					}
				}
				#endregion

				#region AutoRecord/ AutoCounter

				else if (Spec[0] == "automatic")
				{
					// A line starting "automatic" with any other second word also stops here,
					// because the branches after it are else-ifs.
					if (Spec[1] == "counting")
					{
						if (Spec[2] == "on")
						{
							this.SM = 1;
						}
						else
						{
							this.SM = 0;
						}
						return;
					}

					if (Spec[1] == "records")
					{
						if (Spec[2] == "on")
						{
							this.ARR = 1;
						}
						else
						{
							this.ARR = 0;
						}
						return;
					}
				}

				#endregion

				#region Channel Size

				else if (Spec[1] == "size")
				{
					if (Spec[0] == "ch1")
					{
						ParsingUtility.DoubleTryParse(Spec[2], out this.CS1);
						return;
					}
					if (Spec[0] == "ch2")
					{
						ParsingUtility.DoubleTryParse(Spec[2], out this.CS2);
						return;
					}
				}

				#endregion

				#region RH Alarms

				else if (Spec.Length > 3)
				{
					// Joins the three words before the value, and the four words when present,
					// so "alarm 1 hi hi 50" and "alarm 1 hihi 50" both give "alarm1hihi" and value 50.
					string StringToCompare = Spec[Spec.Length - 4] + Spec[Spec.Length - 3] + Spec[Spec.Length - 2];
					string StringToCompareFour = Spec.Length > 4 ? Spec[Spec.Length - 5] + StringToCompare : StringToCompare;
					if (StringToCompareFour == "alarm1hihi")
					{
						ParsingUtility.IntTryParse(Spec[Spec.Length - 1], out this.HH1);
						return;
					}
					if (StringToCompare == "alarm1hi")
					{
						ParsingUtility.IntTryParse(Spec[Spec.Length - 1], out this.H1);
						return;
					}
					if (StringToCompareFour == "alarm2hihi")
					{
						ParsingUtility.IntTryParse(Spec[Spec.Length - 1], out this.HH2);
						return;
					}
					if (StringToCompare == "alarm2hi")
					{
						ParsingUtility.IntTryParse(Spec[Spec.Length - 1], out this.H2);
						return;
					}
					// This branch is reached only with four or more tokens. For example, "temp
					// alarm 30 deg c" gives TA 30 and the unit "deg C", because only the fifth
					// token is uppercased.
					if (Spec[0] == "temp" && Spec[1] == "alarm")
					{
						ParsingUtility.IntTryParse(Spec[2], out this.TA);
						this.TemperatureUnit = Spec[3];
						if (Spec.Length > 4)
						{
							this.TemperatureUnit += " " + Spec[4].ToUpper();
						}
						return;
					}
				}
				#endregion
			}
		}
	}
}
