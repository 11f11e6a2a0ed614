/*
 * Device thread that serves three kinds of job, each identified by an XmlItem in the job's
 * DataTag: pulling logged data, reading configuration and writing configuration. Every device
 * exchange returns a bool, and each job method returns those results combined. RetrieveData wakes
 * the device and sends a diagnostics query, then wakes it again and sends a data query; each reply
 * goes through ExecGetCSV, with StartingID set first. The code later reads the diagnostics reply
 * from OutPutFile2 and the data reply from OutPutFile. Once both succeed, GenerateEventDatalog
 * splits the data into one CSV per diagnostics row, keeping only the data rows inside that row's
 * time span.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

using ClassLibraryBase;
using TelneTec;

using ClassLibraryGenericDevice;
using ClassLibraryGenericDevice.ThreadMessage;


namespace PlugInE705
{
    public class TerminalThread : TerminalThread7500PRcmd
    {

        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
        }

        /// <summary>
        /// Fails at once if the tag is not an XmlItem or the wake-up fails. An XmlName matching no
        /// case leaves Result true, so the files are still split.
        /// </summary>
        protected override bool RetrieveData(ThreadJobControl JobCtrl)
        {
            bool Result = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (Result)
            {
                XmlItem CurXmlItem = JobCtrl.DataTag as XmlItem;
                switch (CurXmlItem.XmlName)
                {
                    case XmlTag.All:
                        // StartingID is set before each ExecGetCSV call: Start for the diagnostics
                        // query and Time for the data query.
                        StartingID = (IdCsvTitle.Start).ToString();
                        Result = ExecGetCSV(CmdSet7500PR.Diagnostics + "\r", JobCtrl, 2);

                        // Wakes the device again between the two queries. The result of this
                        // wake-up is not checked.
                        ExecWakeUp();

                        StartingID = (IdCsvTitle.Time).ToString();
                        // The &= keeps a diagnostics failure in Result even though the data query
                        // is still sent.
                        Result &= ExecGetCSV(CmdSet7500PR.Data + "\r", JobCtrl, 1);
                        break;

                    case XmlTag.New:
                        StartingID = (IdCsvTitle.Start).ToString();
                        // Same two queries as All, with the New keyword appended to each command.
                        Result = ExecGetCSV(CmdSet7500PR.Diagnostics + " " + CmdSet7500PR.New + "\r", JobCtrl, 2);

                        ExecWakeUp();

                        StartingID = (IdCsvTitle.Time).ToString();
                        Result &= ExecGetCSV(CmdSet7500PR.Data + " " + CmdSet7500PR.New + "\r", JobCtrl, 1);
                        break;

                    case XmlTag.Since:
                        StartingID = (IdCsvTitle.Start).ToString();
                        // The unboxing cast throws InvalidCastException if Value is not a
                        // DateTime. Both queries send the same date, written with DateTimeFormat.
                        Result = ExecGetCSV(CmdSet7500PR.Diagnostics + " "
                            + ((DateTime)(CurXmlItem.Value)).ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl, 2);

                        ExecWakeUp();

                        StartingID = (IdCsvTitle.Time).ToString();
                        Result &= ExecGetCSV(CmdSet7500PR.Data + " "
                            + ((DateTime)(CurXmlItem.Value)).ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl, 1);
                        break;

                    case XmlTag.Last:
                        StartingID = (IdCsvTitle.Start).ToString();
                        // Value must be a boxed int. It is sent as a decimal argument to the
                        // diagnostics query only.
                        Result = ExecGetCSV(CmdSet7500PR.Diagnostics + " "
                            + ((int)(CurXmlItem.Value)).ToString() + "\r", JobCtrl, 2);

                        ExecWakeUp();

                        // For Last, the data range is not sent directly. It is taken from the time
                        // span found in the diagnostics reply, and the data query is skipped if
                        // the diagnostics query failed.
                        if (Result)
                        {
                            // These initial values are overwritten, because GetStartTime assigns
                            // both out parameters.
                            DateTime StartTime = DateTime.MaxValue, EndTime = DateTime.MaxValue;
                            GetStartTime(JobCtrl.OutPutFile2.FullFileName, out StartTime, out EndTime);
                            // StartTime stays at MaxValue when no first field in the file parses
                            // as a date, for example in an empty file. The job then fails without
                            // sending a data query.
                            Result = (StartTime != DateTime.MaxValue);
                            if (Result)
                            {
                                StartingID = (IdCsvTitle.Time).ToString();
                                Result = ExecGetCSV(CmdSet7500PR.Data + " "
                                    + StartTime.ToString(CmdSet7500PR.CompactDateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + " "
                                    + EndTime.ToString(CmdSet7500PR.CompactDateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", JobCtrl, 1);
                            }
                        }
                        
                        break;
                }
            }

            // Splitting runs only when the queries succeeded. The count of files it returns is
            // discarded.
            if (Result)
            {
                GenerateEventDatalog(JobCtrl.OutPutFile2.FullFileName, JobCtrl.OutPutFile.FullFileName);
            }
            return Result;
        }

        /// <summary>
        /// Asks for the serial number and the ID in turn; the first failed exchange stops the rest,
        /// and the tag value is replaced only when both answered.
        /// </summary>
        protected override bool GetConfig(ThreadJobControl JobCtrl)
        {
            bool R = (JobCtrl.DataTag is XmlItem) && ExecWakeUp();

            if (R)
            {
                DeviceParameterSet ParamSet = new DeviceParameterSet();

                // Both queries start with an escape character, and each reply is read up to CR.
                // The replies are pushed in order: serial number first, then ID.
                foreach (string QueryCommand in new string[] { "\u001BSS\r", "\u001BID\r" })
                {
                    R = TerminalCtrl.TalkToLogger(QueryCommand, CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                    if (!R)
                    {
                        break;
                    }
                    ParamSet.Push(TerminalCtrl.GetPortString());
                }

                if (R)
                {
                    (JobCtrl.DataTag as XmlItem).Value = ParamSet;
                }
            }
            return R;
        }

        /// <summary>
        /// Writes the ID, then the clock with the PC's local time if Sync is set.
        /// </summary>
        protected override bool SetConfig(ThreadJobControl JobCtrl)
        {
            // Value must already hold a DeviceParameterSet, such as the one GetConfig stores.
            bool R = (JobCtrl.DataTag is XmlItem) && ((JobCtrl.DataTag as XmlItem).Value is DeviceParameterSet) && ExecWakeUp();

            if (R)
            {
                DeviceParameterSet ParamSet = (JobCtrl.DataTag as XmlItem).Value as DeviceParameterSet;

                R = TerminalCtrl.TalkToLogger("\u001BID " + ParamSet.ID.ToString() + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);

                if (R && ParamSet.Sync)
                {
                    // The PC's clock is written with the same DateTimeFormat and culture used for
                    // the Since queries.
                    R = TerminalCtrl.TalkToLogger("\u001BDT " + DateTime.Now.ToString(CmdSet7500PR.DateTimeFormat, AccessoryLibrary.CultureInfoCtrl) + "\r", CtrlString.CR, LongWaitFirstByte, ShortWaitNextByte, PortRecordingType.Buffer);
                }
            }
            return R;
        }

        #region Private Function      
        /// <summary>
        /// Returns the number of event files written. Rows in each list above the first line
        /// containing the Time title are ignored. If a list has no such line, its title stays empty
        /// and its index ends past the last row, so nothing is written for it.
        /// </summary>
        private int GenerateEventDatalog(string EventFileName, string DatalogFileName)
        {
            int Result = 0;
            List<string> EventList = FileReadWriteUtility.ReadAsStringList(EventFileName);
            List<string> DatalogList = FileReadWriteUtility.ReadAsStringList(DatalogFileName);

            string TargetPath = System.IO.Path.GetDirectoryName(EventFileName);
            string EventTitle = string.Empty;
            string DatalogTitle = string.Empty;
            int EventId = 0;
            int DatalogId = 0;

            // Each title search leaves its index on the row after the title line, so row parsing
            // starts there.
            for (; EventId < EventList.Count; EventId++)
            {
                if (EventList[EventId].IndexOf((IdCsvTitle.Time).ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    EventTitle = EventList[EventId];
                    EventId++;
                    break;
                }
            }

            for (; DatalogId < DatalogList.Count; DatalogId++)
            {
                if (DatalogList[DatalogId].IndexOf((IdCsvTitle.Time).ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    DatalogTitle = DatalogList[DatalogId];
                    DatalogId++;
                    break;
                }
            }

            while (EventId < EventList.Count)
            {
                // RemoveEmptyEntries drops empty fields, so a row with an empty first field has
                // its later fields moved left. The row's start and end times are then taken from
                // the next two non-empty fields.
                string[] EventStringArray = EventList[EventId].Split(new char[] { AccessoryLibrary.CsvSeparator }, StringSplitOptions.RemoveEmptyEntries);
                if (EventStringArray.Length < 2)
                {
                    EventId++;
                    continue;
                }
                
                DateTime StartTime = DateTime.MaxValue, EndTime = DateTime.MinValue;
                // Rows without two parseable dates, such as blank or text rows, are skipped and
                // produce no file.
                if (!DateTime.TryParse(EventStringArray[0], out StartTime) || !DateTime.TryParse(EventStringArray[1], out EndTime))
                {
                    EventId++;
                    continue;
                }

                //found an entry, also add Titles
                StringBuilder Buffer = new StringBuilder();
                // Each file contains the event title, the event row, a blank line, the data title,
                // and then the matching data rows.
                Buffer.AppendLine(EventTitle);
                Buffer.AppendLine(EventList[EventId]);
                Buffer.AppendLine();
                Buffer.AppendLine(DatalogTitle);

                // DatalogId is not reset between events, so each scan resumes where the previous
                // event stopped, and rows passed over are never revisited. Example: events
                // 10:00–10:05 and 10:10–10:20, with data at 10:02, 10:07 and 10:12. The first
                // event takes 10:02 and breaks at 10:07. The second event skips 10:07 as too early
                // and takes 10:12.
                for (; DatalogId < DatalogList.Count; DatalogId++)
                {
                    string[] DatalogStringArray = DatalogList[DatalogId].Split(new char[] { AccessoryLibrary.CsvSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    if (DatalogStringArray.Length == 0)
                    {
                        continue;
                    }
                    DateTime Time;
                    // Data rows whose first field is not a date, such as repeated titles, are
                    // passed over without ending the scan.
                    if (DateTime.TryParse(DatalogStringArray[0], out Time))
                    {
                        // Both bounds are inclusive. Rows before StartTime are skipped, and the
                        // first row after EndTime ends this event's scan without being consumed.
                        if (Time < StartTime)
                            continue;
                        if (Time > EndTime)
                            break;

                        Buffer.AppendLine(DatalogList[DatalogId]);
                    }
                }

                // The name comes from the event's start time to the minute, so events starting in
                // the same minute map to the same path.
                string FileName = StartTime.ToString("yyyyMMddHHmm") + UtilityFunc.FileNameCsvExport;
                FileName = Path.Combine(TargetPath, FileName);

                FileReadWriteUtility.WriteToFile(FileName, Buffer.ToString());
                Result++;
                EventId++; //for next one
            }
            return Result;
        }

        /// <summary>
        /// the earliest time in the 1st column and the latest time in the 2nd column of the file
        /// </summary>
        private void GetStartTime(string FileName, out DateTime StartTime, out DateTime EndTime)
        {
            // These are sentinels: StartTime stays MaxValue and EndTime stays MinValue if no field
            // in that column parses.
            StartTime = DateTime.MaxValue;
            EndTime = DateTime.MinValue;

            foreach (string Line in FileReadWriteUtility.ReadAsStringList(FileName))
            {
                string[] StringArray = Line.Split(new char[] { AccessoryLibrary.CsvSeparator }, StringSplitOptions.RemoveEmptyEntries);
                if (StringArray.Length == 0)
                {
                    continue;
                }

                DateTime Time;
                // Every line is scanned, title rows included, and fields that are not dates are
                // ignored. Example: rows "10:00,10:05" and "09:50,10:20" give a StartTime of 09:50
                // and an EndTime of 10:20.
                if (DateTime.TryParse(StringArray[0], out Time))
                {
                    if (Time < StartTime)
                        StartTime = Time;
                }
                // The end time is taken from the second non-empty field, and only when the line
                // has one.
                if (StringArray.Length > 1 && DateTime.TryParse(StringArray[1], out Time))
                {
                    if (Time > EndTime)
                        EndTime = Time;
                }
            }
        }
        #endregion
    }
}
