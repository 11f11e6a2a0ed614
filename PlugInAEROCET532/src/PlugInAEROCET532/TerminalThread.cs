/*
 * Runs the configuration read and write jobs for the instrument over the terminal link inherited
 * from TerminalThread7500PRcmd. Both jobs exchange data through JobCtrl.DataTag, which must be an
 * XmlItem. GetConfig wakes the device, checks its RV reply, queries each setting in turn and
 * stores a filled DeviceParameterSet in the item's Value. SetConfig takes a DeviceParameterSet
 * from that Value and sends each field back as a command. Every exchange is an ESC-prefixed
 * command ending in CR, with the reply read up to CR. Each step runs only if all earlier ones
 * succeeded, so the first failure skips the rest and yields false.
 */
using System;
using System.Windows.Forms;

using ClassLibraryBase;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInAEROCET532
{
	/// <summary>
	/// Uses TerminalCtrl, the wait times and ExecWakeUp from the base class and overrides only the
	/// two configuration jobs.
	/// </summary>
	public class TerminalThread : TerminalThread7500PRcmd
	{
		/// <summary>
		/// Passes the model and parent control straight to the base class; this class adds no state
		/// of its own.
		/// </summary>
		public TerminalThread(string Model, Object ParentCtrl)
			: base(Model, ParentCtrl)
		{
		}

		/// <summary>
		/// Reads the whole configuration into a new DeviceParameterSet. Returns false and leaves
		/// DataTag untouched when DataTag is not an XmlItem or the wake-up fails.
		/// </summary>
		protected override bool GetConfig(ThreadJobControl JobCtrl)
		{
			bool flag = false;
			// The type test comes first and && short-circuits, so a job without an XmlItem never
			// wakes the device.
			if (((JobCtrl.DataTag is XmlItem) && (ExecWakeUp() == true)))
			{
				// the instrument returns to the remote mode.
				// issue commands
				DeviceParameterSet ps = new DeviceParameterSet();
				// RV is sent first, and its reply must pass ParseRV's model check. If it does not,
				// every later query is skipped and a set with only default values is stored.
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "RV" + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				// Each reply is read straight after its own exchange and before the next command
				// goes out, so it is parsed as the answer to the command just sent.
				if (flag == true)
					flag = ps.ParseRV(base.TerminalCtrl.GetPortString());

				// SS
				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SS" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				// Only the result of the exchange gates the next step; what Push makes of the
				// reply does not.
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				// 390-C37-Firmware Revision and Checksum 
				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "ID" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				// The ten LN queries each return one slot. ExecPush routes each reply to LN1..LN10
				// by the index token inside it, not by the order of these calls.
				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 1" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 2" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 3" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 4" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 5" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 6" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 7" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 8" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 9" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 10" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				// SK 1..6 replies land in PM1, PM2_5, PM4, PM7, PM10 and TSP, again chosen by the
				// index token in each reply.
				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 1" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 2" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 3" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 4" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 5" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 6" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				// MM, SH, SM, ST, CU and TU each fill the integer field of the same name.
				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "MM" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SH" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SM" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "ST" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "CU" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				if (flag == true)
					flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "TU" + CtrlString.CR, CtrlString.CR,
						base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);
				if (flag == true)
					ps.Push(base.TerminalCtrl.GetPortString());

				((XmlItem)JobCtrl.DataTag).Value = ps;
			}
			// The set is stored in DataTag even when a step failed, so callers must check this
			// result before trusting it. After a failure, fields not yet read keep their defaults:
			// empty strings and zeros.
			return flag;
		}
		/// <summary>
		/// Writes a DeviceParameterSet to the instrument. Returns false before waking the device
		/// when DataTag is not an XmlItem or its Value is not a DeviceParameterSet.
		/// </summary>
		protected override bool SetConfig(ThreadJobControl JobCtrl)
		{
			bool flag = false;
			// Both type checks run before ExecWakeUp, so a job with the wrong DataTag never
			// touches the device.
			if (!(JobCtrl.DataTag is XmlItem))
				return flag;

			if (!((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet))
				return flag;

			DeviceParameterSet ps = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;

			// Replies to these write commands are not parsed; each step counts only whether the
			// exchange succeeded. If a step fails part-way, the commands already sent stay in
			// effect, because nothing is undone.
			flag = ExecWakeUp();

			// An empty slot is still sent as the key, the index and a trailing space; an empty LN1
			// sends ESC "LN 1 " CR.
			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 1 " + ps.LN1 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 2 " + ps.LN2 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 3 " + ps.LN3 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 4 " + ps.LN4 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 5 " + ps.LN5 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 6 " + ps.LN6 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 7 " + ps.LN7 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 8 " + ps.LN8 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 9 " + ps.LN9 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "LN 10 " + ps.LN10 + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);


			// Doubles are formatted with AccessoryLibrary.CultureUS instead of the thread's
			// current culture, so the command text does not change with the PC's regional
			// settings.
			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 1 " + ps.PM1.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 2 " + ps.PM2_5.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 3 " + ps.PM4.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 4 " + ps.PM7.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 5 " + ps.PM10.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SK 6 " + ps.TSP.ToString(AccessoryLibrary.CultureUS) + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);


			// Integer settings are sent as their decimal value; an MM of 2 sends ESC "MM 2" CR.
			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "MM " + ps.MM.ToString() + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SH " + ps.SH.ToString() + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "SM " + ps.SM.ToString() + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "ST " + ps.ST.ToString() + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "CU " + ps.CU.ToString() + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			if (flag == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "TU " + ps.TU.ToString() + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			// syn
			if (flag == true && ps.Sync == true)
				flag = base.TerminalCtrl.TalkToLogger(CtrlString.ESC + "DT " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", AccessoryLibrary.CultureInfoCtrl) + CtrlString.CR, CtrlString.CR,
					base.LongWaitFirstByte, base.ShortWaitNextByte, PortRecordingType.Buffer);

			// With Sync set, the last step sends the PC's local clock (DateTime.Now, not UTC) as
			// DT in yyyy-MM-dd HH:mm:ss, with 24-hour hours. With Sync clear, the result is that
			// of the TU step.
			return flag;
		}
	}
}
