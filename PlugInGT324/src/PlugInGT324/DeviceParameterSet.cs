/*
 * Holds the settings of a device whose version reply starts with "GT-324", built up from the
 * device's terminal replies. ExecParseRV checks the version reply and takes the part number and
 * firmware from it. ExecPush sorts each later reply by its first token and stores the value in the
 * matching field. AvailableSizes comes from the RZ reply and sets the range that ValidateCS checks
 * the four CS channel numbers against.
 */
using System;
using System.Collections.Generic;
using ClassLibraryBase;
using TelneTec;
using System.Xml.Serialization;

namespace PlugInGT324
{
	public class DeviceParameterSet : DeviceParameterSetBase
	{
		/// <summary>
		/// Fallback used by the RZ case when none of the sizes in the reply parses as a number.
		/// </summary>
		public static readonly double[] DefaultAvailableSizes = { 0.3, 0.5, 0.7, 1.0, 2.5, 5, 10}; 
		public int CS1;
		public int CS2;
		public int CS3;
		public int CS4;
		public int ST;
		public int SM;  
		public int CU;
		public int TU;
		public double[] AvailableSizes;

		/// <summary>
		/// True only when each of CS1..CS4 is a 1-based index into AvailableSizes and all four
		/// differ. With seven sizes, 1,2,3,7 passes, while 1,2,2,7 or 0,2,3,4 fails. AvailableSizes
		/// must already be set, for example by an RZ reply.
		/// </summary>
		public bool ValidateCS()
		{
			if(CS1 < 1 || CS1 > AvailableSizes.Length)
				return false;
			if(CS2 < 1 || CS2 > AvailableSizes.Length)
				return false;
			if(CS3 < 1 || CS3 > AvailableSizes.Length)
				return false;
			if(CS4 < 1 || CS4 > AvailableSizes.Length)
				return false;
			if(CS1 == CS2 || CS1 == CS3 || CS1 == CS4)
				return false;
			if(CS2 == CS3 || CS2 == CS4)
				return false;
			if(CS3 == CS4)
				return false;
			return true;
		}

		protected override bool ExecParseRV(string Line)
		{
			string[] items = Line.Split(UtilityFunc.SplitterComma, StringSplitOptions.RemoveEmptyEntries);
			// Needs at least three comma-separated fields. The part number is the second field and
			// the firmware version the last, so "GT-324,A,B,C" gives A and C.
			bool result = (items != null && items.Length > 2);
			if(result)
			{
				result = (items[0] == "GT-324");
				if(result)
				{
					PartNumber = items[1];
					FirmwareVersion = items[items.Length - 1];
				}
			}
			return result;
		}

		protected override void ExecPush(string Line)
		{
			string[] items = Line.Split(UtilityFunc.SplitterCommaSpace, StringSplitOptions.RemoveEmptyEntries);
			if(items != null && items.Length > 1)
			{
				switch(items[0])
				{
					case "SS":
						SS = items[1];
						break;
					case "ID":
						ParsingUtility.IntTryParse(items[1], out ID);
						break;
					case "RZ":
						// Sizes sit at every second token, starting at index 2. A reply with fewer
						// than three tokens leaves AvailableSizes as it was.
						if(items.Length >= 3)
						{
							List<double> temp = new List<double>();
							double val = 0;
							for(int i = 2; i < items.Length; i+=2)
							{
								if(ParsingUtility.DoubleTryParse(items[i], out val))
									temp.Add(val);
							}
							if(temp.Count > 0)
							{
								AvailableSizes = new double[temp.Count];
								for(int i = 0; i < temp.Count; i ++)
									AvailableSizes[i] = temp[i];
							}
							else
								AvailableSizes = DefaultAvailableSizes;
						}
						break;
					case "CS":
						// Needs at least nine tokens. The four channel numbers are read from
						// indices 1, 3, 5 and 7, skipping the tokens between them.
						if(items.Length > 8)
						{
							ParsingUtility.IntTryParse(items[1], out CS1);
							ParsingUtility.IntTryParse(items[3], out CS2);
							ParsingUtility.IntTryParse(items[5], out CS3);
							ParsingUtility.IntTryParse(items[7], out CS4);
						}
						break;
					case "SM":
						ParsingUtility.GetEnumeratorOnly(items[1], ref SM);
						break;
					case "CU":
						ParsingUtility.GetEnumeratorOnly(items[1], ref CU);
						break;
					case "TU":
						ParsingUtility.GetEnumeratorOnly(items[1], ref TU);
						break;
					case "ST":
						ParsingUtility.GetEnumeratorOnly(items[1], ref ST);
						break;
					default:
						break;
				}
			}
		}
	}
}
