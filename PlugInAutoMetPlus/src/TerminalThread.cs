using System;

using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;


namespace PlugInAutoMetPlus
{
	/// <summary>
	/// AUTOMET jobs on the 7500 command set: identity, PR downloads (diagnostics as CSV), clear
	/// with the user password, and the settings read and written as ESC "KEY [value]" CR, each
	/// answered "KEY value".
	/// </summary>
	public class TerminalThread : TerminalThread7500CsvDiagnostic
	{
		/// <summary>
		/// The settings Get Config reads, in the order they are asked for after RV, SS and ID.
		/// </summary>
		private static readonly string[] SettingKeys = { "ST", "CU", "TPER", "TENA", "TLOAD", "SPOT", "ASP", "AC", "CR" };

		public TerminalThread(
				string Model,
				object ParentCtrl)
			: base(Model, ParentCtrl)
		{
		}


		protected override bool ClearData(ThreadJobControl JobCtrl)
		{
			// Wake-up, unlock and the base clear run in that order and stop at the first failure,
			// so nothing is cleared unless the unlock succeeds.
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& (ExecWakeUp()
					&& (UserUnlock((((XmlItem)JobCtrl.DataTag).Value).ToString().Trim()))
					&& (base.ClearData(JobCtrl)));

			return (PassOrFail);
		}


		protected override bool ClearAlarm(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& (ExecWakeUp()
					&& (UserUnlock((((XmlItem)JobCtrl.DataTag).Value).ToString().Trim()))
					&& (base.ClearAlarm(JobCtrl)));

			return (PassOrFail);
		}


		/// <summary>
		/// One query: ESC, mnemonic and CR, the reply read up to CR and pushed into Parameters.
		/// </summary>
		private bool Query(string Cmd, DeviceParameterSet Parameters)
		{
			bool PassOrFail = TerminalCtrl.TalkToLogger(
					"\u001B" + Cmd + "\r", CtrlString.CR,
					LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
			if (PassOrFail)
			{
				Parameters.Push(TerminalCtrl.GetPortString());
			}
			return (PassOrFail);
		}


		protected override bool GetConfig(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& (ExecWakeUp());

			if (PassOrFail)
			{
				DeviceParameterSet DeviceParameters = new DeviceParameterSet();

				// Version: only a reply naming an AUTOMET is accepted.
				PassOrFail = TerminalCtrl.TalkToLogger(
						"\u001BRV\r", CtrlString.CR,
						LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if (PassOrFail)
				{
					PassOrFail = (DeviceParameters as DeviceParameterSetBase)
							.ParseRV(TerminalCtrl.GetPortString());
				}

				// Serial number, instrument ID and the settings; the first failed exchange skips
				// the rest.
				PassOrFail = PassOrFail && Query("SS", DeviceParameters) && Query("ID", DeviceParameters);
				foreach (string Key in SettingKeys)
				{
					PassOrFail = PassOrFail && Query(Key, DeviceParameters);
				}

				// The item's Value is replaced only after every query succeeds.
				if (PassOrFail)
				{
					(JobCtrl.DataTag as XmlItem).Value = DeviceParameters;
				}
			}

			return (PassOrFail);
		}


		protected override bool SetConfig(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& ((((XmlItem)JobCtrl.DataTag).Value) is DeviceParameterSet)
					&& (ExecWakeUp());

			if (PassOrFail)
			{
				DeviceParameterSet SetConfig = (((XmlItem)JobCtrl.DataTag).Value) as DeviceParameterSet;

				// Without a password, the commands are sent without unlocking first.
				if (SetConfig.IsUserPasswordSet)
				{
					PassOrFail = UserUnlock(SetConfig.UserPassword);
				}

				string[] Commands =
				{
					"ID " + SetConfig.ID.ToString(),
					"ST " + SetConfig.ST.ToString(),
					"CU " + SetConfig.CU.ToString(),
					"TPER " + SetConfig.TPER.ToString(),
					"TENA " + SetConfig.TENA.ToString(),
					"TLOAD " + SetConfig.TLOAD.ToString(),
					"SPOT " + SetConfig.SPOT.ToString(),
					// CultureUS keeps '.' as the decimal separator whatever the locale is.
					"ASP " + SetConfig.ASP.ToString(AccessoryLibrary.CultureUS),
					"AC " + SetConfig.AC.ToString(),
					"CR " + SetConfig.CR.ToString()
				};
				foreach (string Cmd in Commands)
				{
					PassOrFail = PassOrFail && TerminalCtrl.TalkToLogger(
							"\u001B" + Cmd + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}

				// Sync Date and Time of device and computer
				if (PassOrFail && SetConfig.Sync)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BDT " + DateTime.Now.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}
			}

			// Commands sent before a failure stay applied.
			return (PassOrFail);
		}
	}
}
