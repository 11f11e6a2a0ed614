/*
 * Reads and writes per-channel meter value tables in SQL Server, with each timestamp's status text
 * kept in a separate status table keyed by the same DateTime. ValueTableControl names each
 * channel's table by TableType plus the channel's table name. It loads a date range joined to the
 * status table and upserts values popped from a ChannelProcessor, for one channel or a whole
 * ChannelProcessorSet in a single batch. ConvertRecordInThread moves rows from the layout handled
 * by ValueTableControl0512 into this layout, where all channels share one table keyed by channel
 * name and time. It does this by feeding each row through CP.PrepareCalculatedValue and then
 * UpdateValueRecord. Every command run by UpdateValueRecord, GetLastRecordDateTime and
 * UpdateTableOutlierField waits on MutexUpdateTable and opens the shared connection only if it was
 * closed, closing it again only in that case.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ClassLibraryBase;


namespace ClassLibraryGenericDataBase
{
    /// <summary>
    /// Meter Raw Data Table, CMP File Equivalent
    /// </summary>
    public class ValueTableControl : DataTableControl
    {

        /// <summary>
        /// Physical column names of each per-channel value table. The constructor registers them,
        /// and LoadTable and UpdateValueRecord build their SQL from these names, so renaming a
        /// member renames the column the code expects.
        /// </summary>
        public enum FieldName
        {
            /// <summary>
            /// SQL Table Column
            /// </summary>
            DateTime,
            Value,
            Outlier,
            MaxValue,
            MinValue
        }

        /// <summary>
        /// Column names of the loaded DataTable. The first five have the same text as FieldName,
        /// and Status comes from the status table through the join in LoadTable. SearchTable
        /// filters on DateTime by this name.
        /// </summary>
        public enum LogicalFieldName
        {
            /// <summary>
            /// SQL Table Column
            /// </summary>
            DateTime,
            Value,
            Outlier,
            MaxValue,
            MinValue,
            Status
        }

        /// <summary>
        /// The in-memory table name handed to the base loader is just the table type's name, with
        /// no channel part, so it is the same for every channel this instance loads.
        /// </summary>
        public static string GetLogicalTableName(DataTableType TableType)
        {
            return TableType.ToString();
        }

        /// <summary>
        /// Get Channel Table Name
        /// </summary>
        /// <param name="CP"></param>
        /// <param name="TableType"></param>
        /// <returns></returns>
        public static string GetPhysicalTableName(ChannelProcessor CP, DataTableType TableType)
        {
            // Physical name is the table type's name followed directly by CP.TableName with no
            // separator; for example, a type named X and a channel table name Y give XY.
            return TableType.ToString() + CP.TableName;
        }

        public DataSetDateTime DateTimeMode = DataSetDateTime.UnspecifiedLocal;

        /// <summary>
        /// ConvertDateBegin and ConvertDateEnd are the bounds of timestamps seen by
        /// PushConvertDateTime. They start inverted (Begin at MaxValue, End at MinValue), so the
        /// first pushed value sets both. Begin still later than End after a run means no row
        /// reached the push.
        /// </summary>
        public DateTime ConvertDateBegin = DateTime.MaxValue;

        public DateTime ConvertDateEnd = DateTime.MinValue;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DataBaseConnection">SQL Connection </param>
        /// <param name="ThisDataSet">DataSet to Hold Table</param>
        /// <param name="TableType">Table Type</param>
        public ValueTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet, DataTableType TableType)
            : base(DataBaseConnection, ThisDataSet, TableType)
        {
            // The field list is cleared before the five columns below are registered, so its
            // contents come only from this constructor.
            ClearFieldDefinition();

            // DateTime is registered with the last argument false and the other four with true.
            // DateTime is also the only primary key added below, so each channel table holds one
            // row per timestamp.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DateTime.ToString(), SqlDbType.DateTime, 0, false));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Value.ToString(), SqlDbType.Float, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Outlier.ToString(), SqlDbType.Bit, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.MaxValue.ToString(), SqlDbType.Float, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.MinValue.ToString(), SqlDbType.Float, 0, true));

            AddPrimaryKey(FieldName.DateTime.ToString());
        }

        /// <summary>
        /// Prepare Class Object Table Block 
        /// </summary>
        /// <param name="CP"></param>
        /// <returns></returns>
        public bool PrepareTable(ChannelProcessor CP)
        {
            // Resolves the channel-specific physical name before calling the base PrepareTable, so
            // each channel's table is prepared separately.
            return PrepareTable(GetPhysicalTableName(CP, TableType));
        }


        /// <summary>
        /// Loads the rows whose DateTime lies in the inclusive range SearchDate[0] to SearchDate[1]
        /// into Table, so SearchDate needs at least two elements. The status table is joined
        /// through the comma FROM list and the DateTime equality in WHERE, so a value row with no
        /// status row at the same time is left out. Rows come back ordered by time, with columns
        /// renamed to the LogicalFieldName names.
        /// </summary>
        public DataTable LoadTable(DateTime[] SearchDate, ChannelProcessor CP)
        {
            StringBuilder SqlStatement = new StringBuilder();

            string PhyTableName = GetPhysicalTableName(CP, TableType);
            // The status table name depends only on TableType, so all channels of one type share
            // it.
            string PhyTableName2 = StatusTableControl.GetTableName(TableType);

            SqlStatement.AppendLine("SELECT   " + PhyTableName + "." + FieldName.DateTime.ToString() + " AS [" + LogicalFieldName.DateTime.ToString() + "],");
            SqlStatement.AppendLine("         " + PhyTableName + "." + FieldName.Value.ToString() + " AS [" + LogicalFieldName.Value.ToString() + "],");
            SqlStatement.AppendLine("         " + PhyTableName + "." + FieldName.Outlier.ToString() + " AS [" + LogicalFieldName.Outlier.ToString() + "],");
            SqlStatement.AppendLine("         " + PhyTableName + "." + FieldName.MaxValue.ToString() + " AS [" + LogicalFieldName.MaxValue.ToString() + "],");
            SqlStatement.AppendLine("         " + PhyTableName + "." + FieldName.MinValue.ToString() + " AS [" + LogicalFieldName.MinValue.ToString() + "],");
            SqlStatement.AppendLine("         " + PhyTableName2 + "." + StatusTableControl.FieldName.Status.ToString() + " AS [" + LogicalFieldName.Status.ToString() + "]");
            SqlStatement.AppendLine("FROM     " + PhyTableName + "," + PhyTableName2);
            SqlStatement.AppendLine("WHERE   (" + PhyTableName + "." + FieldName.DateTime.ToString() + " >= @Param1)");
            SqlStatement.AppendLine("  AND   (" + PhyTableName + "." + FieldName.DateTime.ToString() + " <= @Param2)");
            SqlStatement.AppendLine("  AND   (" + PhyTableName + "." + FieldName.DateTime.ToString() + " = " + PhyTableName2 + "." + StatusTableControl.FieldName.DateTime.ToString() + ")");
            SqlStatement.AppendLine("ORDER BY " + PhyTableName + "." + FieldName.DateTime.ToString());

            // The range bounds go in as typed DateTime parameters, while table and column names
            // are joined into the text because SQL parameters can't stand for identifiers.
            // DateTime is passed to the loader as the key column.
            try
            {
                // Call Generic Table Loader 
                LoadTable(GetLogicalTableName(TableType), SqlStatement.ToString(),
                    new string[] { FieldName.DateTime.ToString() },
                    new SearchKeyPair[] { 
                        new SearchKeyPair(
                            new SqlParameter("@Param1", SqlDbType.DateTime), SearchDate[0]),
                        new SearchKeyPair(
                            new SqlParameter("@Param2", SqlDbType.DateTime), SearchDate[1])
                            });
            }
            catch (Exception ex)
            {
                // On failure the exception is shown and Table is still returned as it stands.
                AccessoryLibrary.ShowException(ex);
            }
            return Table;
        }

        /// <summary>
        /// Resets the bounds to their inverted start. Call this before each conversion run, or the
        /// new range is merged with the previous one.
        /// </summary>
        public void InitConvertDateTime()
        {
            ConvertDateBegin = DateTime.MaxValue;
            ConvertDateEnd = DateTime.MinValue;
        }

        /// <summary>
        /// Widens the bounds to include Value. For example, after InitConvertDateTime, pushing
        /// 10:00 sets both bounds to 10:00; pushing 09:00 then moves only Begin, giving 09:00 to
        /// 10:00.
        /// </summary>
        private void PushConvertDateTime(DateTime Value)
        {
            if (Value < ConvertDateBegin)
            {
                ConvertDateBegin = Value;
            }

            if (Value > ConvertDateEnd)
            {
                ConvertDateEnd = Value;
            }
        }


        /// <summary>
        /// Function for Converting Meter Data, Higher than v0.5.12   
        /// Run in another thread
        /// </summary>
        /// <param name="CP">Channel to Convert</param>
        /// <param name="OriginalTable">Original Data Table</param>
        /// <returns></returns>
        public ConvertResultType ConvertRecordInThread(ChannelProcessor CP, DataTable OriginalTable,
            BackgroundWorker Worker, DelegateReportConvertDataBase Report)
        {
            // Writes every row of OriginalTable, which uses ValueTableControl0512 columns, into
            // CP's table. Each row's time, value and status go to CP.PrepareCalculatedValue and
            // are written at once by UpdateValueRecord with overwriting allowed, so running a
            // conversion again replaces rows written before. Returns Normal, or Cancel if the
            // worker asked to stop. Exceptions are shown and never change the result.
            ConvertResultType Result = ConvertResultType.Normal;
            // Remembers whether this call opened the connection, so finally closes it only in that
            // case. While it stays open, each UpdateValueRecord call in the loop finds it open and
            // leaves it open, instead of opening and closing it for every row.
            Boolean IsNewState = DataBaseConnection.State == ConnectionState.Closed;
            int IntervalCount = 0;

            try
            {
                if (IsNewState)
                {
                    DataBaseConnection.Open();
                }

                if (DataBaseConnection.State == ConnectionState.Open)
                {
                    for (int DataRowCounter = 0; DataRowCounter < OriginalTable.Rows.Count; DataRowCounter++)
                    {
                        // Cancellation is checked before each row, and rows already written stay
                        // in the database.
                        if (Worker.CancellationPending)
                        {
                            Result = ConvertResultType.Cancel;
                            break;
                        }

                        if (OriginalTable.Rows[DataRowCounter][ValueTableControl0512.FieldName.DateTime.ToString()] != null)
                        {
                            // Any exception for a single row, such as a cast of the DateTime or
                            // Value cell failing, is caught here and the loop goes on with the
                            // next row.
                            try
                            {
                                DateTime dateTimeData = (DateTime)OriginalTable.Rows[DataRowCounter][ValueTableControl0512.FieldName.DateTime.ToString()];

                                // The counter rises before the test and is reset after reporting,
                                // so Report fires on the 101st row read and then every 101 rows
                                // after that (202nd, 303rd and so on). It receives the total row
                                // count, the current index and that row's time.
                                IntervalCount++;

                                if (Report != null)
                                {
                                    if (IntervalCount > 100)
                                    {
                                        // 1. To worker 
                                        Report(CP, OriginalTable.Rows.Count, DataRowCounter, dateTimeData);
                                        IntervalCount = 0;
                                    }
                                }

                                // The bounds are widened before the write, so they include this
                                // row even if the write below fails.
                                PushConvertDateTime(dateTimeData);

                                // Max and min are passed as 0, and the status cell goes in as its
                                // text. An NChar(32) column comes back padded with trailing
                                // spaces. UpdateValueRecord then takes the value through
                                // CP.PopCalculatedValue, so these two calls are made as a pair for
                                // each row.
                                CP.PrepareCalculatedValue(DataTableType.None, dateTimeData,
                                    (double)OriginalTable.Rows[DataRowCounter][ValueTableControl0512.FieldName.Value.ToString()],
                                    0, 0, OriginalTable.Rows[DataRowCounter][ValueTableControl0512.FieldName.Status.ToString()].ToString(),
                                    false);

                                UpdateValueRecord(CP, OverWriteOption.Allowed);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
            }
            finally
            {
                // Closing only when this call opened the connection leaves a caller's open
                // connection as it was found.
                if (IsNewState)
                {
                    DataBaseConnection.Close();
                }
            }

            return Result;
        }


        /// <summary>
        /// Avg Meter Data Record Update
        /// </summary>
        /// <param name="CP"></param>
        /// <param name="OverWriteState"></param>
        /// <returns></returns>
        public int UpdateValueRecord(ChannelProcessor CP, OverWriteOption OverWriteState)
        {
            // Pops CP's calculated value and writes it as one SQL batch: first the status row for
            // that time into the shared status table, then Value, MaxValue, MinValue and Outlier
            // into the channel table. Each part inserts when no row has that DateTime. With
            // OverWriteOption.Allowed an ELSE branch updates the existing row; otherwise an
            // existing row is left untouched. Returns the ExecuteNonQuery count, or 0 when the
            // connection or CP is null, the popped time isn't after DateTime.MinValue, or the
            // command fails.
            int Result = 0;

            if (DataBaseConnection == null || CP == null)
            {
                return Result;
            }

            AvgRecData pData = CP.PopCalculatedValue();

            // A popped time equal to DateTime.MinValue writes nothing and the method returns 0.
            if (pData.DataDateTime > DateTime.MinValue)
            {
                // The INSERT rows carry the time as text formatted with FormatSqlDateTime and
                // SqlCultureInfoCtrl, while the existence checks and WHERE clauses use the typed
                // @Param1. Both must name the same instant for the update branch to match what an
                // insert wrote.
                string DateTimeString = SqlUtility.GetSqlString(
                    pData.DataDateTime.ToString(AccessoryLibrary.FormatSqlDateTime, AccessoryLibrary.SqlCultureInfoCtrl));

                StringBuilder Sql = new StringBuilder();
                // Status is keyed only by timestamp, so all channels of this TableType share one
                // status row per time. When overwriting is allowed, the last channel written sets
                // its status.
                Sql.AppendLine("IF NOT EXISTS (SELECT * FROM " + StatusTableControl.GetTableName(TableType) + " WHERE "
                    + StatusTableControl.FieldName.DateTime.ToString() + " = @Param1)");
                Sql.AppendLine("BEGIN");
                Sql.AppendLine("   INSERT [" + StatusTableControl.GetTableName(TableType) + "]");
                Sql.AppendLine("      (" + StatusTableControl.FieldName.DateTime + "," + StatusTableControl.FieldName.Status + ")");
                Sql.AppendLine("   VALUES");
                Sql.AppendLine("      (" + DateTimeString + ",@Param2) ");
                Sql.AppendLine("END");

                if (OverWriteState == OverWriteOption.Allowed)
                {
                    Sql.AppendLine("ELSE BEGIN");
                    Sql.AppendLine("   UPDATE [" + StatusTableControl.GetTableName(TableType) + "]");
                    Sql.AppendLine("      SET " + StatusTableControl.FieldName.Status.ToString() + "=@Param2");
                    Sql.AppendLine("   WHERE " + StatusTableControl.FieldName.DateTime.ToString() + " = @Param1");
                    Sql.AppendLine("END");
                }

                Sql.AppendLine("IF NOT EXISTS (SELECT * FROM " + GetPhysicalTableName(CP, TableType) + " WHERE "
                    + FieldName.DateTime.ToString() + " = @Param1)");
                Sql.AppendLine("BEGIN");
                Sql.AppendLine("   INSERT [" + GetPhysicalTableName(CP, TableType) + "]");
                Sql.AppendLine("      (" + FieldName.DateTime + "," + FieldName.Value + "," + FieldName.MaxValue + "," + FieldName.MinValue + "," + FieldName.Outlier + ")");
                Sql.AppendLine("   VALUES");
                // Outlier is written as "1" or "0" through SqlUtility.GetSqlString. Numbers are
                // formatted with SqlCultureInfoCtrl rather than the machine's culture. The VALUES
                // order matches the column list: Value, MaxValue, MinValue, Outlier.
                if (pData.Outlier)
                {
                    Sql.AppendLine("      (" + DateTimeString
                        + "," + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                        + "," + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                        + "," + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                        + "," + SqlUtility.GetSqlString("1")
                        + ")");
                }
                else
                {
                    Sql.AppendLine("      (" + DateTimeString
                        + "," + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                        + "," + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                        + "," + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                        + "," + SqlUtility.GetSqlString("0")
                        + ")");
                }
                Sql.AppendLine("END");

                if (OverWriteState == OverWriteOption.Allowed)
                {
                    Sql.AppendLine("ELSE BEGIN");
                    // The UPDATE rewrites all four data columns, not only Value.
                    Sql.AppendLine("   UPDATE [" + GetPhysicalTableName(CP, TableType) + "]");
                    if (pData.Outlier)
                    {
                        Sql.AppendLine("      SET " + FieldName.Value.ToString() + "=" + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                        Sql.AppendLine("          " + FieldName.MaxValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                        Sql.AppendLine("          " + FieldName.MinValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                        Sql.AppendLine("          " + FieldName.Outlier.ToString() + "=" + SqlUtility.GetSqlString("1"));
                    }
                    else
                    {
                        Sql.AppendLine("      SET " + FieldName.Value.ToString() + "=" + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                        Sql.AppendLine("          " + FieldName.MaxValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                        Sql.AppendLine("          " + FieldName.MinValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                        Sql.AppendLine("          " + FieldName.Outlier.ToString() + "=" + SqlUtility.GetSqlString("0"));
                    }
                    Sql.AppendLine("   WHERE " + FieldName.DateTime.ToString() + " = @Param1");
                    Sql.AppendLine("END");
                }

                if (Sql.Length > 0)
                {
                    // The DefaultSqlCmdSetDateFormat prefix goes in front of the whole batch,
                    // ahead of the status part, so it runs before any date text is read.
                    Sql.Insert(0, AccessoryLibrary.DefaultSqlCmdSetDateFormat + "\n");

                    SqlCommand Cmd = new SqlCommand(Sql.ToString(), DataBaseConnection);

                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.Clear();
                    // Each parameter is declared once and serves every reference in the batch. A
                    // null Status is sent as DBNull, so the column receives NULL.
                    Cmd.Parameters.Add(new SqlParameter("@Param1", SqlDbType.DateTime));
                    Cmd.Parameters["@Param1"].Value = pData.DataDateTime;
                    Cmd.Parameters.Add(new SqlParameter("@Param2", SqlDbType.NVarChar));
                    Cmd.Parameters["@Param2"].Value = (object)pData.Status ?? DBNull.Value;

                    // MutexUpdateTable is held from before the connection is opened until after it
                    // is closed, so commands of this object that wait on it run one at a time.
                    if (MutexUpdateTable.WaitOne())
                    {
                        // This uses the same open-if-closed rule as the conversion loop, which
                        // keeps the connection open across rows when called from
                        // ConvertRecordInThread.
                        Boolean IsNewState = DataBaseConnection.State == ConnectionState.Closed;

                        try
                        {
                            if (IsNewState)
                            {
                                DataBaseConnection.Open();
                            }

                            if (DataBaseConnection.State == ConnectionState.Open)
                            {
                                Result = Cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            // On failure the full SQL text is saved as a diagnostic named
                            // "UpdateValueRecord.Sql" and the exception is shown; Result stays 0.
                            FileReadWriteUtility.SaveDiagnostic("UpdateValueRecord.Sql", Sql.ToString(), true);
                            AccessoryLibrary.ShowException(ex);
                        }
                        finally
                        {
                            if (Cmd != null)
                            {
                                Cmd.Dispose();
                            }

                            if (IsNewState)
                            {
                                DataBaseConnection.Close();
                            }

                            // Released in finally, so a failed command doesn't leave the mutex
                            // held.
                            MutexUpdateTable.ReleaseMutex();
                        }
                    }
                }
            }

            return Result;
        }


        /// <summary>
        /// Avg Meter Data Record Update for Multi-Channel
        /// </summary>
        /// <param name="ChannelSet"></param>
        /// <param name="OverWriteState"></param>
        /// <returns></returns>
        public int UpdateValueRecord(ChannelProcessorSet ChannelSet, OverWriteOption OverWriteState)
        {
            // Builds one batch for all channels in ChannelSet. Each channel's value is popped in
            // sequence order, and channels that are null or whose time fails
            // ChannelProcessor.ValidateSqlDateTime are skipped. The status row is written once,
            // with the status of the first valid channel. Each valid channel then gets the same
            // insert-or-update block as the single-channel overload. Nothing is sent when no
            // channel is valid. Returns the ExecuteNonQuery count, or 0.
            int Result = 0;

            if (DataBaseConnection == null)
            {
                return Result;
            }

            Boolean IsStatusWritten = false;
            // @Param1 is bound once after the loop to StatusDateTime, which each valid channel
            // overwrites, so it ends up as the last valid channel's time. Every EXISTS and WHERE
            // in the batch compares with it, while each INSERT uses its own channel's time text.
            // For example, valid channels at 10:00 and 10:15 give @Param1 = 10:15.
            DateTime StatusDateTime = DateTime.MinValue;
            string StatusText = null;

            AvgRecData pData = null;
            StringBuilder Sql = new StringBuilder();
            for (int I = 0; I < ChannelSet.Count; I++)
            {
                ChannelProcessor CP = ChannelSet.GetChannelBySequence(I);

                if (CP != null)
                {
                    pData = CP.PopCalculatedValue();

                    // ValidateSqlDateTime takes the place of the single-channel overload's "after
                    // MinValue" test.
                    if (ChannelProcessor.ValidateSqlDateTime(pData.DataDateTime))
                    {
                        string DateTimeString = SqlUtility.GetSqlString(
                            pData.DataDateTime.ToString(AccessoryLibrary.FormatSqlDateTime, AccessoryLibrary.SqlCultureInfoCtrl));
                        StatusDateTime = pData.DataDateTime;

                        if (!IsStatusWritten)
                        {
                            IsStatusWritten = true;
                            StatusText = pData.Status;

                            Sql.AppendLine("IF NOT EXISTS (SELECT * FROM " + StatusTableControl.GetTableName(TableType) + " WHERE "
                                + StatusTableControl.FieldName.DateTime.ToString() + " = @Param1)");
                            Sql.AppendLine("BEGIN");
                            Sql.AppendLine("   INSERT [" + StatusTableControl.GetTableName(TableType) + "]");
                            Sql.AppendLine("      (" + StatusTableControl.FieldName.DateTime + "," + StatusTableControl.FieldName.Status + ")");
                            Sql.AppendLine("   VALUES");
                            Sql.AppendLine("      (" + DateTimeString + ",@Param2)");
                            Sql.AppendLine("END");

                            if (OverWriteState == OverWriteOption.Allowed)
                            {
                                Sql.AppendLine("ELSE BEGIN");
                                Sql.AppendLine("   UPDATE [" + StatusTableControl.GetTableName(TableType) + "]");
                                Sql.AppendLine("      SET " + StatusTableControl.FieldName.Status.ToString() + "=@Param2");
                                Sql.AppendLine("   WHERE " + StatusTableControl.FieldName.DateTime.ToString() + " = @Param1");
                                Sql.AppendLine("END");
                            }
                        }

                        Sql.AppendLine("IF NOT EXISTS (SELECT * FROM " + GetPhysicalTableName(CP, TableType) + " WHERE "
                            + FieldName.DateTime.ToString() + " = @Param1)");
                        Sql.AppendLine("BEGIN");
                        Sql.AppendLine("   INSERT [" + GetPhysicalTableName(CP, TableType) + "]");
                        Sql.AppendLine("      (" + FieldName.DateTime + "," + FieldName.Value + "," + FieldName.MaxValue + "," + FieldName.MinValue + "," + FieldName.Outlier + ")");
                        Sql.AppendLine("   VALUES");
                        if (pData.Outlier)
                        {
                            Sql.AppendLine("      (" + DateTimeString
                                + "," + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                                + "," + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                                + "," + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                                + "," + SqlUtility.GetSqlString("1")
                                + ")");
                        }
                        else
                        {
                            Sql.AppendLine("      (" + DateTimeString
                                + "," + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                                + "," + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                                + "," + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl))
                                + "," + SqlUtility.GetSqlString("0")
                                + ")");
                        }
                        Sql.AppendLine("END");

                        if (OverWriteState == OverWriteOption.Allowed)
                        {
                            Sql.AppendLine("ELSE BEGIN");
                            Sql.AppendLine("   UPDATE [" + GetPhysicalTableName(CP, TableType) + "]");
                            if (pData.Outlier)
                            {
                                Sql.AppendLine("      SET " + FieldName.Value.ToString() + "=" + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                                Sql.AppendLine("          " + FieldName.MaxValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                                Sql.AppendLine("          " + FieldName.MinValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                                Sql.AppendLine("          " + FieldName.Outlier.ToString() + "=" + SqlUtility.GetSqlString("1"));
                            }
                            else
                            {
                                Sql.AppendLine("      SET " + FieldName.Value.ToString() + "=" + SqlUtility.GetSqlString(pData.Value.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                                Sql.AppendLine("          " + FieldName.MaxValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MaxValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                                Sql.AppendLine("          " + FieldName.MinValue.ToString() + "=" + SqlUtility.GetSqlString(pData.MinValue.ToString(AccessoryLibrary.SqlCultureInfoCtrl)) + ",");
                                Sql.AppendLine("          " + FieldName.Outlier.ToString() + "=" + SqlUtility.GetSqlString("0"));
                            }
                            Sql.AppendLine("   WHERE " + FieldName.DateTime.ToString() + " = @Param1");
                            Sql.AppendLine("END");
                        }
                    }
                }
            }

            // IsStatusWritten also means at least one channel produced SQL, because the first
            // valid channel sets it.
            if (IsStatusWritten)
            {
                Sql.Insert(0, AccessoryLibrary.DefaultSqlCmdSetDateFormat + "\n");

                SqlCommand Cmd = new SqlCommand(Sql.ToString(), DataBaseConnection);

                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.Clear();
                Cmd.Parameters.Add(new SqlParameter("@Param1", SqlDbType.DateTime));
                Cmd.Parameters["@Param1"].Value = StatusDateTime;
                Cmd.Parameters.Add(new SqlParameter("@Param2", SqlDbType.NVarChar));
                Cmd.Parameters["@Param2"].Value = (object)StatusText ?? DBNull.Value;

                // Execution follows the single-channel overload: the mutex is held, the connection
                // is opened only if it was closed, and on failure the SQL is saved as a
                // diagnostic.
                if (MutexUpdateTable.WaitOne())
                {
                    Boolean IsNewState = DataBaseConnection.State == ConnectionState.Closed;

                    try
                    {
                        if (IsNewState)
                        {
                            DataBaseConnection.Open();
                        }

                        if (DataBaseConnection.State == ConnectionState.Open)
                        {
                            Result = Cmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        FileReadWriteUtility.SaveDiagnostic("UpdateValueRecord.Sql", Sql.ToString(), true);
                        AccessoryLibrary.ShowException(ex);
                    }
                    finally
                    {
                        if (Cmd != null)
                        {
                            Cmd.Dispose();
                        }

                        if (IsNewState)
                        {
                            DataBaseConnection.Close();
                        }

                        MutexUpdateTable.ReleaseMutex();
                    }
                }
            }

            return Result;
        }



        /// <summary>
        /// Finds a row of the loaded Table by its DateTime column with DataTable.Select. It matches
        /// the exact time or, with SoftMatch, any time at or after it, and returns the index in
        /// Table.Rows of the first row Select returns. With no match, an exact search returns -1
        /// and SoftMatch returns the last row's index. For example, with rows at 00:00, 00:15 and
        /// 00:30, a SoftMatch for 01:00 matches nothing and returns 2; on an empty table it returns
        /// -1.
        /// </summary>
        public int SearchTable(DateTime SearchDate, SearchOption SrhOption, string FormatDateTime)
        {
            int Result = -1;
            DataRow[] SelectResult = null;

            string Operator = " = ";
            if (SrhOption == SearchOption.SoftMatch)
            {
                Operator = " >= ";
            }

            // The time goes into the filter as text formatted by FormatDateTime with
            // CultureInfoCtrl, so that format must read back in a DataTable expression as the same
            // instant. The column name is LogicalFieldName.DateTime, the alias LoadTable gives it.
            string SearchExp = LogicalFieldName.DateTime.ToString() + Operator 
                + SqlUtility.GetSqlString(
                SearchDate.ToString(FormatDateTime, AccessoryLibrary.CultureInfoCtrl));

            SelectResult = Table.Select(SearchExp);
            if (SelectResult.Length != 0)
            {
                Result = Table.Rows.IndexOf(SelectResult[0]);
            }
            else
            {
                if (SrhOption == SearchOption.SoftMatch)
                {
                    Result = Table.Rows.Count - 1;
                }
            }

            return Result;
        }



        /// <summary>
        /// Get Maximum DateTime
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public DateTime GetLastRecordDateTime(string FieldName, ChannelProcessor CP)
        {
            // Reads the largest value of the named column in CP's table through an output
            // parameter. Inside this method FieldName is the string parameter, not the enum, and
            // its text is joined into the SQL. Returns DateTime.MinValue when there is no
            // connection, when the query fails, or when the table has no rows: MAX then gives
            // NULL, which comes back as DBNull with empty text.
            DateTime MaxDateTime = DateTime.MinValue;

            if (DataBaseConnection == null)
            {
                return MaxDateTime;
            }

            StringBuilder Sql = new StringBuilder();
            Sql.AppendLine("SELECT @MaxDateTime = MAX(" + FieldName + ")");
            Sql.AppendLine("FROM " + GetPhysicalTableName(CP, TableType));

            SqlCommand Cmd = new SqlCommand(Sql.ToString(), DataBaseConnection);
            Cmd.CommandType = CommandType.Text;

            SqlParameter MaxDateTimeOut = new SqlParameter("@MaxDateTime", SqlDbType.DateTime);
            MaxDateTimeOut.Direction = ParameterDirection.Output;

            Cmd.Parameters.Add(MaxDateTimeOut);

            // Even this read waits on MutexUpdateTable and follows the same open-if-closed rule as
            // the writes.
            if (MutexUpdateTable.WaitOne())
            {
                Boolean IsNewState = DataBaseConnection.State == ConnectionState.Closed;

                try
                {
                    if (IsNewState)
                    {
                        DataBaseConnection.Open();
                    }

                    if (DataBaseConnection.State == ConnectionState.Open)
                    {
                        Cmd.ExecuteNonQuery();

                        if (Cmd.Parameters["@MaxDateTime"] != null
                            && !string.IsNullOrEmpty(Cmd.Parameters["@MaxDateTime"].Value.ToString()))
                        {
                            MaxDateTime = (DateTime)Cmd.Parameters["@MaxDateTime"].Value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AccessoryLibrary.ShowException(ex);
                }
                finally
                {
                    if (Cmd != null)
                    {
                        Cmd.Dispose();
                    }

                    if (IsNewState)
                    {
                        DataBaseConnection.Close();
                    }

                    MutexUpdateTable.ReleaseMutex();
                }
            }

            return MaxDateTime;
        }

        /// <summary>
        /// Update Outlier Setting Table
        /// </summary>
        /// <returns></returns>
        public int UpdateTableOutlierField(ChannelProcessor CP, ref DateTime FirstRecordDate, ref DateTime LastRecordDate)
        {
            // Writes back only the Outlier flag of rows in Table whose RowState is Modified, with
            // one UPDATE per row keyed by its DateTime, all sent as one batch. Along the way it
            // widens FirstRecordDate and LastRecordDate to cover those rows. Seeding them with
            // DateTime.MaxValue and DateTime.MinValue gives just the changed range; for example,
            // modified rows at 08:00 and 09:00 yield 08:00 and 09:00. Returns the ExecuteNonQuery
            // count, or 0 with no connection, no Table, no modified rows or a failed command.
            if (DataBaseConnection == null)
            {
                return 0;
            }

            if (Table != null)
            {
                StringBuilder Sql = new StringBuilder();

                // Columns are looked up by FieldName names, which have the same text as the
                // LogicalFieldName aliases LoadTable gives, so this works on a table loaded by
                // LoadTable.
                int OutlierColumnIndex = Table.Columns[FieldName.Outlier.ToString()].Ordinal;
                int DateTimeColumnIndex = Table.Columns[FieldName.DateTime.ToString()].Ordinal;
                string PhyTableName = GetPhysicalTableName(CP, TableType);
                DateTime ConvertedDate;

                for (int Row = 0; Row < Table.Rows.Count; Row++)
                {
                    // Added and deleted rows are ignored, and only the Outlier value is sent even
                    // if other cells of a modified row changed.
                    if (Table.Rows[Row].RowState == DataRowState.Modified)
                    {
                        Sql.Append("UPDATE [" + PhyTableName + "]");
                        if ((bool)Table.Rows[Row][OutlierColumnIndex])
                        {
                            Sql.Append(" SET " + FieldName.Outlier.ToString() + "=" + SqlUtility.GetSqlString("1"));
                        }
                        else
                        {
                            Sql.Append(" SET " + FieldName.Outlier.ToString() + "=" + SqlUtility.GetSqlString("0"));
                        }

                        // The bounds are widened while the SQL is built, so they reflect the
                        // modified rows even if the command later fails.
                        ConvertedDate = (DateTime)Table.Rows[Row][DateTimeColumnIndex];
                        if (ConvertedDate < FirstRecordDate)
                        {
                            FirstRecordDate = ConvertedDate;
                        }
                        if (ConvertedDate > LastRecordDate)
                        {
                            LastRecordDate = ConvertedDate;
                        }
                        // The key is written into the SQL as text formatted with FormatSqlDateTime
                        // and SqlCultureInfoCtrl, the same way UpdateValueRecord writes its INSERT
                        // times.
                        Sql.AppendLine(" WHERE " + FieldName.DateTime.ToString() + "=" +
                            SqlUtility.GetSqlString(ConvertedDate.ToString(AccessoryLibrary.FormatSqlDateTime, AccessoryLibrary.SqlCultureInfoCtrl)));
                    }
                }

                int Result = 0;

                if (Sql.Length > 0)
                {
                    Sql.Insert(0, AccessoryLibrary.DefaultSqlCmdSetDateFormat + "\n");

                    SqlCommand Cmd = new SqlCommand(Sql.ToString(), DataBaseConnection);
                    Cmd.CommandType = CommandType.Text;

                    if (MutexUpdateTable.WaitOne())
                    {
                        Boolean IsNewState = DataBaseConnection.State == ConnectionState.Closed;

                        try
                        {
                            if (IsNewState)
                            {
                                DataBaseConnection.Open();
                            }

                            if (DataBaseConnection.State == ConnectionState.Open)
                            {
                                Result = Cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The diagnostic uses the same name, "UpdateValueRecord.Sql", as
                            // UpdateValueRecord, so the name alone doesn't tell which method
                            // produced it.
                            FileReadWriteUtility.SaveDiagnostic("UpdateValueRecord.Sql", Sql.ToString(), true);
                            AccessoryLibrary.ShowException(ex);
                        }
                        finally
                        {
                            if (Cmd != null)
                            {
                                Cmd.Dispose();
                            }

                            if (IsNewState)
                            {
                                DataBaseConnection.Close();
                            }

                            MutexUpdateTable.ReleaseMutex();
                        }
                    }
                }

                return Result;
            }
            return 0;
        }

    }


    /// <summary>
    /// Meter Pulse Table for Firmware v0.5.12
    /// </summary>
    public class ValueTableControl0512 : DataTableControl
    {

        /// <summary>
        /// Columns of the single table shared by all channels, where ChannelName tells the channels
        /// apart. ConvertRecordInThread reads the DateTime, Value and Status cells by these names.
        /// </summary>
        public enum FieldName
        {
            DateTime,
            Value,
            Status,
            ChannelName
        }



        /// <summary>
        /// The logical name adds "0512" to the type name, so it differs from ValueTableControl's
        /// in-memory name for the same TableType.
        /// </summary>
        public static string GetLogicalTableName(DataTableType TableType)
        {
            return TableType.ToString() + "0512";
        }

        /// <summary>
        /// The physical name has no channel part, so one table per TableType holds every channel.
        /// </summary>
        public static string GetPhysicalTableName(DataTableType TableType)
        {
            return TableType.ToString();
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DataBaseConnection">SQL Connection </param>
        /// <param name="ThisDataSet">DataSet to Hold Table</param>
        /// <param name="TableType">Table Type</param>
        public ValueTableControl0512(SqlConnection DataBaseConnection, DataSet ThisDataSet, DataTableType TableType)
            : base(DataBaseConnection, ThisDataSet, TableType)
        {
            ClearFieldDefinition();

            // ChannelName is NChar(10) and Status is NChar(32). Fixed-length values come back
            // padded with trailing spaces.
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ChannelName.ToString(), SqlDbType.NChar, 10, false));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DateTime.ToString(), SqlDbType.DateTime, 0, false));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Value.ToString(), SqlDbType.Float, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Status.ToString(), SqlDbType.NChar, 32, true));

            // The primary key of ChannelName plus DateTime allows one row per channel per time.
            AddPrimaryKey(FieldName.ChannelName.ToString());
            AddPrimaryKey(FieldName.DateTime.ToString());
        }


        /// <summary>
        /// Prepare Class Object Table Block
        /// </summary>
        /// <returns></returns>
        public bool PrepareTable()
        {
            // Prepares the one shared table, named by TableType alone.
            return PrepareTable(GetPhysicalTableName(TableType));
        }



        public bool IsTableEmtpy()
        {
            // Calls the base IsTableEmpty with the shared physical table name.
            return IsTableEmpty(GetPhysicalTableName(TableType));
        }



        /// <summary>
        /// Loads every row of the shared table for CP.ChannelName, oldest first, into Table under
        /// the "0512" logical name, passing no key columns to the base loader. The NVarChar
        /// parameter is compared with the padded NChar column, and SQL Server ignores trailing
        /// spaces in that comparison. A null ChannelName goes in as DBNull, which under the default
        /// ANSI_NULLS setting matches no rows.
        /// </summary>
        public DataTable LoadTable(ChannelProcessor CP)
        {
            StringBuilder SqlStatement = new StringBuilder();

            SqlStatement.AppendLine("SELECT *   ");
            SqlStatement.AppendLine("FROM       " + GetPhysicalTableName(TableType));
            SqlStatement.AppendLine("WHERE    (" + ValueTableControl0512.FieldName.ChannelName.ToString() + " = @Param1)");
            SqlStatement.AppendLine("ORDER BY " + ValueTableControl0512.FieldName.DateTime.ToString());

            try
            {
                // Call Generic Table Loader 
                LoadTable(GetLogicalTableName(TableType), SqlStatement.ToString(), null,
                    new SearchKeyPair[] {
                        new SearchKeyPair(
                            new SqlParameter("@Param1", SqlDbType.NVarChar), (object)CP.ChannelName ?? DBNull.Value)
                            });
            }
            catch (Exception ex)
            {
                // On failure the exception is shown and Table is returned as it stands.
                AccessoryLibrary.ShowException(ex);
            }
            return Table;
        }


    }


}
