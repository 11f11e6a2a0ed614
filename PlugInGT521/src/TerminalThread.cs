/*
 * Drives one logger over a terminal link by running six registered jobs. Each job first wakes the
 * logger with ExecWakeUp. It then sends short letter commands through TerminalCtrl.TalkToLogger
 * and reads each reply with GetPortString. Every step is guarded by the running result, so the
 * first failed exchange skips all later ones and the job returns false. GetConfig feeds the
 * replies into a DeviceParameterSet, and SetConfig writes that set's fields back as commands.
 * ParseCSV rewrites downloaded records into a CSV file with a fixed header and records the first
 * and last timestamps it saw.
 */
using System;
using System.IO;
using System.Text;

using TelneTec;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace PlugInGT521
{
	public class TerminalThread : TerminalThreadBase
	{
		/// <summary>
		/// Binds each of the six job types to the handler method below that runs it.
		/// </summary>
		public TerminalThread(string Model, object ParentCtrl) : base(Model, ParentCtrl)
		{
			this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.WakeUpLoggerJob, new DelegateThreadJobExec(WakeUpLogger)));
			this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.ClearDataJob, new DelegateThreadJobExec(ClearData)));
			this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveSettings, new DelegateThreadJobExec(RetrieveSettings)));
			this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.RetrieveRecords, new DelegateThreadJobExec(RetrieveData)));
			this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.GetConfigJob, new DelegateThreadJobExec(GetConfig)));
			this.RegisterThreadJob(new JobRegisterControl(ThreadJobType.SetConfigJob, new DelegateThreadJobExec(SetConfig)));
		}

		protected override bool ExecWakeUp()
		{
			// try up to four times for wakeup.
			int repeat = 4;
			bool result = false;
			// loop control: repeat as long as needed or limit is reached.
			while (repeat > 0)
			{
				--repeat;
				// Any successful attempt ends the loop at once; after four failed attempts result
				// stays false.
				if (TerminalCtrl.TalkToLogger("V", "selected", this.LongWaitFirstByte, this.ShortWaitNextByte))
				{
					result = true;
					break;
				}

			}	// end of while loop
			return result;
		}


		#region Jobs Thread

		/// <summary>
		/// Confirm connection, Station Code, Firmware Version.
		/// </summary>
		/// <param name="JobCtrl"></param>
		/// <returns></returns>
		protected virtual bool WakeUpLogger(ThreadJobControl JobCtrl)
		{
			// Set when either the firmware version or the station code differs from what JobCtrl
			// held, and it decides between JobFinishedWithPlugInInfoAvailable and
			// IdentificationConfirmed below.
			bool UpdatedStationCode = false;
			// When the wake-up fails, both queries are skipped, UpdatedStationCode stays false,
			// and the job reports IdentificationConfirmed while returning false.
			bool result = this.ExecWakeUp();

			
			#region Firmware

			if (result)
			{
				result = TerminalCtrl.TalkToLogger("Q", LongWaitFirstByte, ShortWaitNextByte);

				if (result)
				{
					// The reply is split into lines, and only the first line containing "firmware
					// ver:" (any case) is used; the text after that phrase is trimmed of
					// whitespace and compared as a string.
					foreach (string Signal in TerminalCtrl.GetPortString().Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries))
					{
						int iFirmwareVersionPoint = Signal.IndexOf("firmware ver:", StringComparison.OrdinalIgnoreCase);

						if (iFirmwareVersionPoint >= 0)
						{
							string NewFirmwareVersion = Signal.Substring(iFirmwareVersionPoint + "firmware ver:".Length).Trim();
							// An equal version leaves the flag untouched, so a repeat wake-up with
							// nothing new reports IdentificationConfirmed.
							if (JobCtrl.FirmwareVersion == NewFirmwareVersion) break;

							JobCtrl.FirmwareVersion = NewFirmwareVersion;
							UpdatedStationCode = true;
							break;
						}
					}
				}
			}
			#endregion

			#region Station Code

			if (result)
			{
				// "I\r" with no digits only reads the ID, whereas SetConfig sends "I" followed by
				// two digits to set it.
				result = TerminalCtrl.TalkToLogger("I\r", LongWaitFirstByte, ShortWaitNextByte);

				if (result)
				{
					foreach (string Signal in TerminalCtrl.GetPortString().Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries))
					{
						int iStationCodePoint = Signal.IndexOf("id number", StringComparison.OrdinalIgnoreCase);

						if (iStationCodePoint >= 0)
						{
							// Everything after "id number" on the first matching line, trimmed of
							// whitespace, becomes the station code as text; no number parsing is
							// done.
							string NewStationCode = Signal.Substring(iStationCodePoint + "id number".Length).Trim();
							if (JobCtrl.StationCode == NewStationCode) break;

							JobCtrl.StationCode = NewStationCode;
							UpdatedStationCode = true;
							break;
						}
					}
				}
			}
			#endregion

			// Uniform Return-Message.
			if (UpdatedStationCode)
			{
				// The status is set even when result is false, so a failed exchange still reports
				// the identity; the caller must check the returned bool as well.
				JobCtrl.JobStatus = ThreadJobStatusType.JobFinishedWithPlugInInfoAvailable;	// Completed; Updated
			}
			else
			{
				JobCtrl.JobStatus = ThreadJobStatusType.IdentificationConfirmed;	// Completed; Unchanged
			}
			// The report is sent on success and on failure alike, and it carries JobCtrl so the
			// receiver sees the updated firmware version and station code.
			base.ReportProgressAndWait(0, new ThreadResultControl(JobCtrl.JobToDo, ThreadJobStatusType.Message, JobCtrl));
			return result;
		}

		/// <summary>
		/// Erases everything in Data Flash <- Monitor Mode.
		/// </summary>
		protected virtual bool ClearData(ThreadJobControl JobCtrl)
		{
			// The DataTag type is tested before waking, and && short-circuits, so a job with the
			// wrong tag never touches the port.
			bool result = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();

			if (result)
			{
				if (result)
				{
					// "Y\r" is sent only after the "B" exchange succeeds, and it waits with
					// LongWaitNextByte instead of the short gap used elsewhere.
					result = TerminalCtrl.TalkToLogger("B", "y/n?", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("Y\r", LongWaitFirstByte, LongWaitNextByte);
				}
			}
			return result;
		}

		protected virtual bool GetConfig(ThreadJobControl JobCtrl)
		{
			bool result = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();

			if (result)
			{
				// A new set is made for each call. Twelve replies are pushed into it as they
				// arrive, and it is handed back only when all twelve exchanges succeed, so partial
				// results are dropped.
				DeviceParameterSet Configuration = new DeviceParameterSet();

				#region Firmware Version
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("V", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					// Push is handed the whole reply text, and which fields it fills depends on
					// the line patterns DeviceParameterSet recognises.
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region Device Configuration
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("Q", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region Device ID
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("I\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 1- Start Sampling Delay
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("T\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 2- Holding Loop Delay
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("H\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 3- Auto Record
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("D\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 4- Parameter F
				if (result)
				{
					// The F and G replies are pushed like the others, but SetConfig sends no F or
					// G command.
					result = TerminalCtrl.TalkToLogger("F\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 5- Parameter G
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("G\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 6- Ch1 High High
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("s\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 7- Ch1 High
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("r\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 8- Ch2 High High
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("u\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 9- Ch2 High
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("t\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}
				#endregion

				#region 10- Temperature Alarm
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("v\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				if (result)
				{
					Configuration.Push(TerminalCtrl.GetPortString());
				}

				#endregion

				if (result)
				{
					(JobCtrl.DataTag as XmlItem).Value = Configuration;
				}
			}
			return result;
		}

		protected virtual bool SetConfig(ThreadJobControl JobCtrl)
		{
			// The job needs an XmlItem whose Value is a DeviceParameterSet; with &&
			// short-circuiting, a wrong tag fails without waking the logger.
			bool result = (JobCtrl.DataTag is XmlItem) && (JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet && this.ExecWakeUp();

			if (result)
			{
				DeviceParameterSet Configuration = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;


				#region Device ID
				// Settings are written in a fixed order and each write needs the one before it to
				// succeed, so a failure partway leaves the earlier settings already changed on the
				// logger.
				if (result)
				{
					// The "00" format pads to at least two digits: ID 7 sends "I07\r", while 123
					// sends "I123\r".
					result = TerminalCtrl.TalkToLogger("I" + Configuration.ID.ToString("00") + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 0- Start Sampling Delay (Like: T100)
				if (result)
				{
					// Values are sent as plain integers, so an ST of 100 sends "T100\r".
					result = TerminalCtrl.TalkToLogger("T" + Configuration.ST.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 1- Holding Loop Delay (Like: H10)
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("H" + Configuration.HT.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 2- Auto Record (1= Enabled/ 0= Disabled) (Like: D1)
				if (result)
				{
					// ARR holds 1 or 0 as parsed from the "automatic records" line, so "D1\r" or
					// "D0\r" is sent.
					result = TerminalCtrl.TalkToLogger("D" + Configuration.ARR.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 3- Ch1 High High (Like: s1)
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("s" + Configuration.HH1.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 4- Ch1 High (Like: r1)
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("r" + Configuration.H1.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 5- Ch2 High High (Like: u1)
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("u" + Configuration.HH2.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 6- Ch2 High (Like: t1)
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("t" + Configuration.H2.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region 7- Temperature Alarm
				if (result)
				{
					result = TerminalCtrl.TalkToLogger("v" + Configuration.TA.ToString() + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion

				#region Save Computer's Date/ Time to Logger

				if (result && Configuration.Sync)
				{
					// The date and the time use separate reads of DateTime.Now, formatted with
					// AccessoryLibrary.CultureInfoCtrl.
					result = TerminalCtrl.TalkToLogger("J" + DateTime.Now.ToString("MM/dd/yyyy", AccessoryLibrary.CultureInfoCtrl) + "\r", LongWaitFirstByte, ShortWaitNextByte);
					// The time is written only after the date was.
					result = result && TerminalCtrl.TalkToLogger("K" + DateTime.Now.ToString("HH:mm", AccessoryLibrary.CultureInfoCtrl) + "\r", LongWaitFirstByte, ShortWaitNextByte);
				}
				#endregion
			}
			return result;
		}

		protected virtual bool RetrieveSettings(ThreadJobControl JobCtrl)
		{
			// Ready To Wake?
			bool result = this.ExecWakeUp();

			// Dump the settings to a TXT file.
			if (result)
			{
				// RetrieveData sets StartingID to null before a CSV download, so each job sets it
				// before the transfer it starts.
				this.StartingID = "pointers";
				// The "R" command's output goes into the job's output file.
				result = this.ExecGetTXT("R", JobCtrl.OutPutFile.FullFileName);
			}
			return result;
		}

		/// <summary>
		/// Different models may retrieves files with with different controller programs.
		/// Historical Data retrieval (CSV)
		/// </summary>
		protected virtual bool RetrieveData(ThreadJobControl JobCtrl)
		{
			// Ready To Wake?
			bool result = (JobCtrl.DataTag is XmlItem) && this.ExecWakeUp();

			if (result)
			{
				this.StartingID = null;
				// Only All ("M") and New ("L") download anything; any other tag still returns
				// true with nothing written.
				switch ((JobCtrl.DataTag as XmlItem).XmlName)
				{
					case XmlTag.All:
						result = this.ExecGetCSV("M", JobCtrl, 1);
						break;

					case XmlTag.New:
						result = this.ExecGetCSV("L", JobCtrl, 1);
						break;

					default:
						break;
				}
			}
			return result;
		}
		#endregion

		protected override bool ParseCSV(StreamReader Reader, StreamWriter Writer, ThreadJobControl JobCtrl)
		{
			// One builder is reused for the header and for every row; each line, the header
			// included, ends with a trailing separator.
			StringBuilder sbLine = new StringBuilder();

			sbLine.Append("Time");
			sbLine.Append(AccessoryLibrary.CsvSeparator);

			sbLine.Append("Location ID");
			sbLine.Append(AccessoryLibrary.CsvSeparator);

			sbLine.Append("Ch1 Size");
			sbLine.Append(AccessoryLibrary.CsvSeparator);
			sbLine.Append("Ch1 Count");
			sbLine.Append(AccessoryLibrary.CsvSeparator);

			sbLine.Append("Ch2 Size");
			sbLine.Append(AccessoryLibrary.CsvSeparator);
			sbLine.Append("Ch2 Count");
			sbLine.Append(AccessoryLibrary.CsvSeparator);

			sbLine.Append("RH");
			sbLine.Append(AccessoryLibrary.CsvSeparator);

			sbLine.Append("AT");
			sbLine.Append(AccessoryLibrary.CsvSeparator);

			sbLine.Append("Status Flags");
			sbLine.Append(AccessoryLibrary.CsvSeparator);

			Writer.WriteLine(sbLine.ToString());

			bool IsStartDateSet = false;
			while (!Reader.EndOfStream)
			{
				// Sleep(0) gives up the rest of the time slice to other ready threads once per
				// input line.
				System.Threading.Thread.Sleep(0);
				#region Header

				sbLine.Length = 0;

				// Empty fields are not dropped here, so every field keeps its position in the row.
				string[] Data = Reader.ReadLine().Split(UtilityFunc.SplitterComma);

				// Rows with fewer than four fields, or whose first two fields do not parse as a
				// date and time, are skipped without any error.
				if (Data.Length > 3)
				{
					// Date & Time are always in index#0 and #1.
					DateTime Date;
					if (ParsingUtility.DateTimeTryParse(Data[0] + " " + Data[1], out Date))
					{
						// The start time is set once, from the first valid row. The end time is
						// overwritten on every valid row, so it ends as the last row's time
						// whatever the order of the rows.
						if (!IsStartDateSet)
						{
							IsStartDateSet = true;
							JobCtrl.DataRetrievalJob.StartDateTime = Date;
						}
						JobCtrl.DataRetrievalJob.EndDateTime = Date;

						sbLine.Append(Date.ToString(UtilityFunc.DateTimeFormatCSV));
						sbLine.Append(AccessoryLibrary.CsvSeparator);

						for (int i = 2; i < Data.Length; i++)
						{
							double Value = 0;
							// Numeric fields are written back through double.ToString, so "007"
							// becomes "7"; text that does not parse is copied as it is.
							if (ParsingUtility.DoubleTryParse(Data[i], out Value))
							{
								sbLine.Append(Value.ToString());
								sbLine.Append(AccessoryLibrary.CsvSeparator);
							}
							else
							{
								sbLine.Append(Data[i]);
								sbLine.Append(AccessoryLibrary.CsvSeparator);
							}
						}
						Writer.WriteLine(sbLine.ToString());
					}
				}
				#endregion
			}

			// Skipped or malformed rows never make the parse fail.
			return true;
		}
	}
}
