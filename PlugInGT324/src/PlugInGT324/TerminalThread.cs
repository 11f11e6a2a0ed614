/*
 * Reads and writes the GT-324 settings over the terminal connection, carrying them in a
 * DeviceParameterSet held in the job's XmlItem. Both jobs first wake the device, then send one
 * command per setting in a fixed order, each ending in a carriage return. They stop at the first
 * exchange that fails. GetConfig queries each setting and passes every reply to the parameter set.
 * SetConfig writes the editable settings back and can also set the device clock.
 */
using System;
using System.Xml.Serialization;
using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInGT324
{
	public class TerminalThread : TerminalThread7500Basic
	{
		public TerminalThread(string Model, object ParentCtrl) : base(Model, ParentCtrl) { }

		protected override bool GetConfig(ThreadJobControl JobCtrl)
		{
			// The job tag must be an XmlItem, and the wake-up is only tried when it is.
			bool success = JobCtrl.DataTag is XmlItem && ExecWakeUp();
			if(success)
			{
				DeviceParameterSet dps = new DeviceParameterSet();
				if(success)
					success = TerminalCtrl.TalkToLogger("RV"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					success = dps.ParseRV(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("SS"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				// Each later query sends its command, then hands the buffered port reply to Push
				// for parsing. Only the exchange itself decides whether the sequence goes on.
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("ID"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("RZ"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("CS"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("SM"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("CU"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("TU"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				if(success)
					success = TerminalCtrl.TalkToLogger("ST"+CtrlString.CR, ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					dps.Push(TerminalCtrl.GetPortString());
				// The tag's value is replaced only after every exchange has succeeded, so a failed
				// read leaves the earlier value in place.
				if(success)
					(JobCtrl.DataTag as XmlItem).Value = dps;
			}
			return success;
		}

		protected override bool SetConfig(ThreadJobControl JobCtrl)
		{
			// The tag must already hold a DeviceParameterSet, such as the one GetConfig stores.
			bool success = JobCtrl.DataTag is XmlItem && (JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet && ExecWakeUp();
			if(success)
			{
				DeviceParameterSet dps = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;
				// Each setting is written as the command, a space and the value. SS and RZ are
				// read by GetConfig but not written here. When a write fails, the commands before
				// it have already been sent.
				if(success)
					success = TerminalCtrl.TalkToLogger("ID "+dps.ID.ToString()+"\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
				{
					// With channels 1, 3, 5 and 7 this sends "CS 1 3 5 7 " followed by a carriage
					// return.
					string value = "CS "+dps.CS1.ToString()+" "+dps.CS2.ToString()+" "+dps.CS3.ToString()+" "+dps.CS4.ToString()+" ";
					success = TerminalCtrl.TalkToLogger(value+"\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				}
				if(success)
					success = TerminalCtrl.TalkToLogger("SM "+dps.SM.ToString()+"\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					success = TerminalCtrl.TalkToLogger("CU "+dps.CU.ToString()+"\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					success = TerminalCtrl.TalkToLogger("TU "+dps.TU.ToString()+"\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				if(success)
					success = TerminalCtrl.TalkToLogger("ST "+dps.ST.ToString()+"\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
				// When Sync is set, sends the local time as fourteen digits, from year down to
				// seconds, formatted with AccessoryLibrary.CultureInfoCtrl.
				if(success && dps.Sync)
					success = TerminalCtrl.TalkToLogger("DT "+DateTime.Now.ToString("yyyyMMddHHmmss", AccessoryLibrary.CultureInfoCtrl)+"\r", ShortWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
			}
			return success;
		}
	}
}
