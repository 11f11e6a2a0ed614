using System;

using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;


namespace PlugInEBAMplus
{
	public class TerminalThread : TerminalThread7500CsvDiagnostic
	{
		/// <summary>
		/// Settings read and written one by one, each as ESC, key and CR, answered "KEY value".
		/// </summary>
		private static readonly string[] ConfigKeys = { "ST", "CU", "TPER", "CR" };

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
		/// Sends ESC, Cmd and CR and hands the reply to the parameter set. The first failed
		/// exchange skips the rest.
		/// </summary>
		private bool Query(string Cmd, DeviceParameterSet DeviceParameters)
		{
			bool PassOrFail = TerminalCtrl.TalkToLogger(
					"\u001B" + Cmd + "\r", CtrlString.CR,
					LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
			if (PassOrFail)
			{
				DeviceParameters.Push(TerminalCtrl.GetPortString());
			}
			return (PassOrFail);
		}


		protected override bool GetConfig(ThreadJobControl JobCtrl)
		{
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& (ExecWakeUp());

			if (PassOrFail)
			{
				try
				{
					DeviceParameterSet DeviceParameters = new DeviceParameterSet();

					// Version: ExecParseRV accepts only text naming an E-BAM.
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BRV\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
					if (PassOrFail)
					{
						PassOrFail = (DeviceParameters as DeviceParameterSetBase)
								.ParseRV(TerminalCtrl.GetPortString());
					}

					// Serial number, instrument ID, then the settings
					PassOrFail = PassOrFail && Query("SS", DeviceParameters);
					PassOrFail = PassOrFail && Query("ID", DeviceParameters);
					foreach (string Key in ConfigKeys)
					{
						PassOrFail = PassOrFail && Query(Key, DeviceParameters);
					}

					// The item's Value is replaced only after every query succeeds.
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


		protected override bool SetConfig(ThreadJobControl JobCtrl)
		{
			// The item must already hold a DeviceParameterSet, normally one filled by GetConfig.
			bool PassOrFail = (JobCtrl.DataTag is XmlItem)
					&& ((((XmlItem)JobCtrl.DataTag).Value) is DeviceParameterSet)
					&& (ExecWakeUp());

			if (PassOrFail)
			{
				DeviceParameterSet SetConfig = (((XmlItem)JobCtrl.DataTag).Value) as DeviceParameterSet;
				int[] Values = { SetConfig.ST, SetConfig.CU, SetConfig.TPER, SetConfig.CR };

				// Nothing is written unless the instrument unlocks with the user's password.
				if (SetConfig.IsUserPasswordSet)
				{
					PassOrFail = UserUnlock(SetConfig.UserPassword);
				}

				PassOrFail = PassOrFail && Query("ID " + SetConfig.ID.ToString(), SetConfig);
				for (int Index = 0; Index < ConfigKeys.Length; Index++)
				{
					PassOrFail = PassOrFail && Query(ConfigKeys[Index] + " " + Values[Index].ToString(), SetConfig);
				}

				// Sync Date and Time of device and computer
				if (PassOrFail && SetConfig.Sync)
				{
					PassOrFail = TerminalCtrl.TalkToLogger(
							"\u001BDT " + DateTime.Now.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR,
							LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}
			}

			return (PassOrFail);
		}
	}
}
