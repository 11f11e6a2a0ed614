/*
 * Runs the BC 1054 jobs over the 7500 command set. Each command is ESC, a mnemonic, an optional
 * value and CR, with the reply read up to CR. Get Config asks for the version, serial number, ID,
 * ten K constants and six settings, one at a time. Each reply is pushed into a new
 * DeviceParameterSet, which replaces the job item's Value only when every exchange succeeds. Set
 * Config sends the item's values back in nearly the same order and can also set the device clock.
 * Clear jobs first wake the device and unlock it with the password held in the item.
 */
using System;
using System.Xml.XPath;

using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;


namespace PlugInBC1054
{
	/// <summary>
	/// Every job starts with ExecWakeUp and stops at the first failed step, returning false.
	/// </summary>
	public class TerminalThread : TerminalThread7500CsvDiagnostic
	{
		public TerminalThread(
				string Model,
				object ParentCtrl)
			: base(Model, ParentCtrl)
		{
		}


		/// <summary>
		/// The job item's Value, converted to text and trimmed, is the password. Wake-up, unlock
		/// and the base clear run in that order, so nothing is cleared unless the unlock succeeds.
		/// </summary>
		protected override bool ClearData(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& (ExecWakeUp()
					&& (UserUnlock((((XmlItem)JobCtrl.DataTag).Value).ToString().Trim()))
					&& (base.ClearData(JobCtrl)));

			return (PassOrFail);
		}


		/// <summary>
		/// Same order as ClearData: no alarm is cleared unless wake-up and unlock both succeed.
		/// </summary>
		protected override bool ClearAlarm(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& (ExecWakeUp()
					&& (UserUnlock((((XmlItem)JobCtrl.DataTag).Value).ToString().Trim()))
					&& (base.ClearAlarm(JobCtrl)));

			return (PassOrFail);
		}


		/// <summary>
		/// The job item must be an XmlItem; its existing Value is only read later by Set Config and
		/// is replaced here on success.
		/// </summary>
		protected override bool GetConfig(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& (ExecWakeUp());

			if (PassOrFail)
			{
				// Any exception during the exchanges is turned into a false result, and the partly
				// filled set is discarded.
				try
				{
					// Add fields to the configuration dialog
					DeviceParameterSet DeviceParameters = new DeviceParameterSet();

					// Version
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BRV\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					// ParseRV hands the reply to ExecParseRV, which accepts only text containing
					// "BC 1054".
					if (PassOrFail)
					{
						PassOrFail = (DeviceParameters as DeviceParameterSetBase)
								.ParseRV(TerminalCtrl.GetPortString());
					}

					// Serial number and sensor board serial number
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BSS\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						// The reply is handed to Push, which stores it only if its first token is
						// a known key.
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Instrument ID
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BID\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Calibration constants
					for (int Index = 0; Index < DeviceParameters.K.Length; Index++)
					{
						if (PassOrFail)
						{
							// The device numbers constants from 1: index 0 sends "K 1" and index 9
							// sends "K 10". ExecPush subtracts 1 to map the reply back.
							PassOrFail = TerminalCtrl.TalkToLogger(
									"\u001BK " + ((int)(Index + 1)).ToString() + "\r", CtrlString.CR,
									LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
						}
						if (PassOrFail)
						{
							// A reply for a constant outside 1 to 10 changes no entry of K.
							DeviceParameters.Push(TerminalCtrl.GetPortString());
						}
					}

					// Nominal flow rate
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BFLSP\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Nominal TSP flow rate
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BFTSP\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Set time interval
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BTPER\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Flow alarm enabled
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BTENA\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Flow alarm grace period
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BTLOAD\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Start spot sampling on time step
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BSPOT\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// Carbon tape advance
					if (PassOrFail)
					{
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BTCARBON\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						DeviceParameters.Push(TerminalCtrl.GetPortString());
					}

					// On any earlier failure, the item keeps its previous Value.
					if (PassOrFail)
					{
						(JobCtrl.DataTag as XmlItem).Value = DeviceParameters;
					}
				}
				catch
				{
					PassOrFail = false;
				}
			}

			return (PassOrFail);
		}


		/// <summary>
		/// The item's Value must already be a DeviceParameterSet, normally the one Get Config
		/// produced.
		/// </summary>
		protected override bool SetConfig(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& ((((XmlItem)JobCtrl.DataTag).Value) is DeviceParameterSet)
					&& (ExecWakeUp());

			if (PassOrFail)
			{
				DeviceParameterSet SetConfig = (((XmlItem)JobCtrl.DataTag).Value) as DeviceParameterSet;

				// Without a password, the commands go out without unlocking first.
				if (SetConfig.IsUserPasswordSet)
				{
					PassOrFail = UserUnlock(SetConfig.UserPassword);
				}

				// Instrument ID
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BID " + SetConfig.ID.ToString() + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Calibration constants
				for (int Index = 0; Index < SetConfig.K.Length; Index++)
				{
					if (PassOrFail)
					{
						// Index 0 with K[0] = 1.5 sends ESC "K 1 1.5" CR. CultureUS keeps '.' as
						// the decimal separator whatever the locale is.
						PassOrFail = TerminalCtrl.TalkToLogger(
								"\u001BK " + ((int)(Index + 1)).ToString() + " "
										+ SetConfig.K[Index].ToString(AccessoryLibrary.CultureUS) + "\r", CtrlString.CR,
								LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					}
					if (PassOrFail)
					{
						// If the reply parses as a K line, its value overwrites the matching entry
						// of the set being written.
						SetConfig.Push(TerminalCtrl.GetPortString());
					}
				}

				// Nominal flow rate
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BFLSP " + SetConfig.FLSP.ToString() + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Nominal TSP flow rate
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BFTSP " + SetConfig.FTSP.ToString(AccessoryLibrary.CultureUS) + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Set time interval
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BTPER " + SetConfig.TPER.ToString() + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Flow alarm enabled
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BTENA " + SetConfig.TENA.ToString() + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Flow alarm grace period
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BTLOAD " + SetConfig.TLOAD.ToString() + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Start spot sampling on time step
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BSPOT " + SetConfig.SPOT.ToString() + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Carbon tape advance
				if (PassOrFail)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BTCARBON " + SetConfig.TCARBON.ToString(AccessoryLibrary.CultureUS) + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Sync Date and Time of device and computer
				if (PassOrFail && SetConfig.Sync)
				{
					// Sends the computer's local time, formatted with the 7500 date-time pattern.
					PassOrFail = TerminalCtrl.TalkToLogger(
							  "\u001BDT " + DateTime.Now.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR,
							  LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}
			}

			// Commands sent before a failure stay applied on the device.
			return (PassOrFail);
		}
	}
}
