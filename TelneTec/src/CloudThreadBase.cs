/*
 * Turns the field data fetched by the base thread into a CSV file. GetConfig replaces the job's
 * DataTag with a GetConfig XmlItem that holds ChannelSet. RetrieveData keeps that tag, lets the
 * base fetch the data, stores GsFieldList into the tag, and then writes the CSV. The primary
 * field's samples set the job's time range and the time of each row. Every other field is matched
 * to a row by epoch milliseconds through Locate. A cancel or interrupt request ends the job with
 * false.
 */
using System;
using System.IO;

using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public class CloudThreadBase : ZalleZoThread0020
    {
        /// <summary>
        /// Passed with any exception to ReportMQTT when CSV writing fails.
        /// </summary>
        protected string Model { get; private set; }

        public CloudThreadBase(string Model, object ParentCtrl)
            : base(ParentCtrl)
        { this.Model = Model; }

        protected override bool GetConfig(ThreadJobControl JobCtrl)
        {
            bool retBool = base.GetConfig(JobCtrl);

            if (retBool)
            {   // if success, overwrite the DataTag
                // On failure the DataTag is left as the base set it.
                JobCtrl.DataTag = new XmlItem(XmlTag.GetConfig, ChannelSet);
            }

            return retBool;
        }

        protected override bool RetrieveData(ThreadJobControl JobCtrl)
        {
            XmlItem TagInfo = null;
            if (JobCtrl.DataTag is XmlItem)
            {
                TagInfo = JobCtrl.DataTag as XmlItem;
            }

            bool retBool = base.RetrieveData(JobCtrl);

            // The field list is stored into the tag as the job's result, whether the base
            // retrieval succeeded or not.
            TagInfo.Value = this.GsFieldList;
            JobCtrl.DataTag = TagInfo;

            if (!retBool)
            { return retBool; }

            if (base.IsInterruptJobPending)
            { return false; }
            if (base.IsCancelThreadWorkerPending)
            { return false; }

            //
            // length check between all fields data and time tag is omit
            // data contains time tag
            DateTime TestDateTime = DateTime.MinValue;
            StreamWriter RecordWriter = null;
            try
            {
                // The false argument overwrites any existing file instead of appending to it.
                RecordWriter = new StreamWriter(JobCtrl.OutPutFile.FullFileName, false);
                int Market = 0;

                // When column 0 is the time-tag field, row times are its values read as
                // milliseconds after UtcDateTimeZero. Otherwise the cloud's local or standard time
                // is used, depending on the DayLightSaving setting.
                bool UseUtcTimeTag = GsFieldList[0].FieldName == ClassLibraryCloudProcessors.CloudProcessor0000.TimeTagFieldName;

                //
                // setup the start time and end time of this job
                int key = 0;
                // Element 0 gives EndDateTime and the last element gives StartDateTime. For
                // example, a Data value of 1500 gives UtcDateTimeZero plus 1.5 seconds.
                if (UseUtcTimeTag)
                {
                    TestDateTime = ClassLibraryCloudProcessors.CloudProcessor0000.UtcDateTimeZero.AddMilliseconds(base.GsFieldList[base.PrimaryField].Data[key].Data);
                }
                else if (JobCtrl.ConnectInfo.CloudInfo.DayLightSaving)
                { TestDateTime = base.GsFieldList[base.PrimaryField].Data[key].LocalTime; }
                else
                { TestDateTime = base.GsFieldList[base.PrimaryField].Data[key].StandardTime; }
                JobCtrl.DataRetrievalJob.EndDateTime = TestDateTime;

                key = base.GsFieldList[base.PrimaryField].Data.Count - 1;
                if (UseUtcTimeTag)
                {
                    TestDateTime = ClassLibraryCloudProcessors.CloudProcessor0000.UtcDateTimeZero.AddMilliseconds(base.GsFieldList[base.PrimaryField].Data[key].Data);
                }
                else if (JobCtrl.ConnectInfo.CloudInfo.DayLightSaving)
                { TestDateTime = base.GsFieldList[base.PrimaryField].Data[key].LocalTime; }
                else
                { TestDateTime = base.GsFieldList[base.PrimaryField].Data[key].StandardTime; }
                JobCtrl.DataRetrievalJob.StartDateTime = TestDateTime;

                if (UseUtcTimeTag)
                {
                    // Market=1 skips column 0 in both the header and the rows, because the time
                    // column is already built from it.
                    Market = 1;
                    base.SendToDisplay(CtrlString.LF + "Time Data Field Exists");
                }
                else
                { base.SendToDisplay(CtrlString.LF + "No Time Data Field, Use Cloud Time Tag"); }

                ThreadJobControl CsvPrepProcess = new ThreadJobControl((ThreadJobType)18);
                CsvPrepProcess.JobStatus = ThreadJobStatusType.Processing;
                // This progress report, carrying a processing job control, goes out before any CSV
                // text is written.
                base.ReportProgressAndWait(0, new ThreadResultControl((ThreadJobType)18, ThreadJobStatusType.Processing, CsvPrepProcess));

                //
                // to supporting multiple market, the change
                // write the header
                base.SendToDisplay(CtrlString.LF + "Processing CSV Data....");

                // Each header cell ends with the separator, including the last one. A field "PM10"
                // with unit "ug/m3" becomes PM10 (ug/m3) followed by the separator.
                RecordWriter.Write(IdCsvTitle.Time.ToString());
                RecordWriter.Write(AccessoryLibrary.CsvSeparator);
                //
                // first column time
                for (int jj = Market; jj < GsFieldList.Count; jj++)
                {
                    // Each field's current index is reset before the row loop's Locate lookups.
                    GsFieldList[jj].ResetCurrentIndex();

                    RecordWriter.Write(this.GsFieldList[jj].FieldName);
                    if (!string.IsNullOrEmpty(this.GsFieldList[jj].FieldUnit))
                    {
                        RecordWriter.Write(" (");
                        RecordWriter.Write(this.GsFieldList[jj].FieldUnit);
                        RecordWriter.Write(")");
                    }

                    RecordWriter.Write(AccessoryLibrary.CsvSeparator);
                }
                RecordWriter.WriteLine();

                //
                // newer data first
                key = GsFieldList[base.PrimaryField].Data.Count;
                // first column time, use data stream, time either use UTC stamp from instrument
                // or the cloud time tag
                for (int ii = 0; ii < GsFieldList[base.PrimaryField].Data.Count; ii++)
                {
                    // Yields the rest of the time slice on every row, so a long export does not
                    // hog the CPU.
                    System.Threading.Thread.Sleep(0);

                    key--;

                    // Checked on every row. Stopping leaves a partial file and returns false.
                    if (base.IsCancelThreadWorkerPending || base.IsInterruptJobPending)
                    {
                        retBool = false;
                        break;
                    }

                    if (UseUtcTimeTag)
                    {
                        TestDateTime = ClassLibraryCloudProcessors.CloudProcessor0000.UtcDateTimeZero.AddMilliseconds(
                            GsFieldList[base.PrimaryField].Data[key].Data);
                    }
                    else if (JobCtrl.ConnectInfo.CloudInfo.DayLightSaving)
                    { TestDateTime = base.GsFieldList[base.PrimaryField].Data[key].LocalTime; }
                    else
                    { TestDateTime = base.GsFieldList[base.PrimaryField].Data[key].StandardTime; }
                    RecordWriter.Write(TestDateTime.ToString(UtilityFunc.DateTimeFormatCSV));
                    RecordWriter.Write(AccessoryLibrary.CsvSeparator);

                    // This sample's epoch is the key used to match every other column in the same
                    // row.
                    long axEpoch = base.GsFieldList[base.PrimaryField].Data[key].EpochMilli;

                    for (int jj = Market; jj < GsFieldList.Count; jj++)
                    {
                        ClassLibraryCloudProcessors.ZalleZoDataPair tmpData = GsFieldList[jj].Locate(axEpoch);

                        if (tmpData != null)
                        {
                            // double.MinValue is written as an empty cell, as is a missing match.
                            // Each row then keeps the same column count as the header.
                            if (tmpData.Data == double.MinValue)
                            { RecordWriter.Write(AccessoryLibrary.CsvSeparator); }
                            else
                            {   // write the data
                                // ToString() without arguments formats the number with the current
                                // culture.
                                RecordWriter.Write(tmpData.Data.ToString());
                                RecordWriter.Write(AccessoryLibrary.CsvSeparator);
                            }
                        }
                        else
                        {   // no match data found, skip this column
                            // must write to keep header count
                            RecordWriter.Write(AccessoryLibrary.CsvSeparator);
                        }
                    }
                    // last newline
                    RecordWriter.WriteLine();
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported under this model's name and fails the job.
                ReportMQTT.ShowExceptionAndPostMqtt(this.Model, ex);
                retBool = false;
            }
            finally
            {
                // The finally block closes the writer on success, on cancel and on exception.
                if (RecordWriter != null)
                {
                    RecordWriter.Close();
                    RecordWriter.Dispose();
                }
            }

            return retBool;
        }
    }
}
