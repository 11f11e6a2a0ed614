/*
 * Stores and queries timestamped event records per station, split into system and notification
 * logs by the LogType column. AddRecord and RemoveRecord build their own SQL and run it directly
 * on the shared connection under MutexUpdateTable. LoadTable fills the inherited Table with a join
 * against the station table, and SearchTable then scans that Table in memory, so LoadTable must
 * run before SearchTable can find anything. A record is keyed by its timestamp and station.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Threading;

using ClassLibraryBase;

namespace ClassLibraryGenericDataBase {
    public class EventTableControl : DataTableControl {
        public static string GetTableName() {
            return DataTableType.EventLog.ToString();
        }


        /// <summary>
        /// All is only a query filter: LoadTable and RemoveRecord apply no LogType condition for
        /// it, and AddRecord stores it as System.
        /// </summary>
        public enum EventLogType {
            All = -1,
            System = 0,
            Notification = 1,
        }

        public enum FieldName {
            DateTime, Station, EventType, EventRec, Status, LogType
        }


        public EventTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet):
            base(DataBaseConnection, ThisDataSet, DataTableType.EventLog) {
            ClearFieldDefinition();
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DateTime.ToString(), SqlDbType.DateTime));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Station.ToString(), SqlDbType.NChar, StationTableControl.StationLength));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.EventType.ToString(), SqlDbType.NChar, 20, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Status.ToString(), SqlDbType.NChar, 20, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.EventRec.ToString(), SqlDbType.NVarChar, 1024, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.LogType.ToString(), SqlDbType.Int, 0, true));
            // The key is the pair (DateTime, Station), so a station can hold at most one event per
            // stored timestamp.
            AddPrimaryKey(FieldName.DateTime.ToString());
            AddPrimaryKey(FieldName.Station.ToString());
        }

        public bool PrepareTable() {
            return PrepareTable(EventTableControl.GetTableName());
        }

        /// <summary>
        /// Returns the events from DateRange[0] to DateRange[1], both ends inclusive, newest first,
        /// with the station's name joined in and the text columns trimmed. DateRange needs at least
        /// two entries, and StationCode must not be null because it is trimmed first; an empty or
        /// blank code selects every station.
        /// </summary>
        public DataTable LoadTable(DateTime[] DateRange, string StationCode, EventLogType EventLogID) {
            StationCode = StationCode.Trim();

            DateTime Date1 = DateRange[0];
            DateTime Date2 = DateRange[1];

            StringBuilder CmdText = new StringBuilder();
            // The two branches build the same query except for the station filter, which the
            // second one adds after the date range.
            if (string.IsNullOrEmpty(StationCode)) {
                CmdText.Append("SELECT ");
                CmdText.AppendLine(DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.DateTime.ToString() + ",");
                CmdText.AppendLine(DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.Station.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.Station.ToString() + "." + StationTableControl.FieldName.StationName.ToString() + ")) AS " + StationTableControl.FieldName.StationName.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.EventType.ToString() + ")) AS " + EventTableControl.FieldName.EventType.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.Status.ToString() + ")) AS " + EventTableControl.FieldName.Status.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.EventRec.ToString() + ")) AS " + EventTableControl.FieldName.EventRec.ToString());
                // Listing both tables in FROM and matching Station in WHERE is an inner join, so
                // an event whose station has no row in the station table is not returned.
                CmdText.AppendLine("FROM " + EventTableControl.GetTableName() + " " + DataTableType.EventLog.ToString() + ",");
                CmdText.AppendLine(StationTableControl.GetTableName() + " " + DataTableType.Station.ToString());
                CmdText.AppendLine("WHERE (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.Station.ToString()
                    + "=" + DataTableType.Station.ToString() + "." + StationTableControl.FieldName.Station.ToString() + ")");

                // Notification keeps LogType = 1 and System keeps every other value; rows with a
                // NULL LogType fail both comparisons and appear only under All.
                switch (EventLogID) {
                    case EventLogType.Notification:
                        CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.LogType.ToString()
                                                        + "=" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.System:
                        CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.LogType.ToString()
                                                        + "<>" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.All:
                        break;
                }
                CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.DateTime.ToString() + " >= @Param1)");
                CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.DateTime.ToString() + " <= @Param2)");
                CmdText.AppendLine("ORDER BY " + EventTableControl.FieldName.DateTime.ToString() + " DESC");
            } else {
                CmdText.Append("SELECT ");
                CmdText.AppendLine(DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.DateTime.ToString() + ",");
                CmdText.AppendLine(DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.Station.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.Station.ToString() + "." + StationTableControl.FieldName.StationName.ToString() + ")) AS " + StationTableControl.FieldName.StationName.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.EventType.ToString() + ")) AS " + EventTableControl.FieldName.EventType.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.Status.ToString() + ")) AS " + EventTableControl.FieldName.Status.ToString() + ",");
                CmdText.AppendLine("LTRIM(RTRIM(" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.EventRec.ToString() + ")) AS " + EventTableControl.FieldName.EventRec.ToString());
                CmdText.AppendLine("FROM " + EventTableControl.GetTableName() + " " + DataTableType.EventLog.ToString() + ",");
                CmdText.AppendLine(StationTableControl.GetTableName() + " " + DataTableType.Station.ToString());
                CmdText.AppendLine("WHERE (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.Station.ToString()
                    + "=" + DataTableType.Station.ToString() + "." + StationTableControl.FieldName.Station.ToString() + ")");

                switch (EventLogID) {
                    case EventLogType.Notification:
                        CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.LogType.ToString()
                                                        + "=" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.System:
                        CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.LogType.ToString()
                                                        + "<>" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.All:
                        break;
                }

                CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.DateTime.ToString() + " >= @Param1)");
                CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.DateTime.ToString() + " <= @Param2)");
                CmdText.AppendLine("AND (" + DataTableType.EventLog.ToString() + "." + EventTableControl.FieldName.Station.ToString() + " = @Param3)");
                CmdText.AppendLine("ORDER BY " + EventTableControl.FieldName.DateTime.ToString() + " DESC");
            }
            // @Param3 is passed in both branches, and the all-stations query simply never refers
            // to it. On an exception the error is shown and Table is returned as it stands.
            try {
                LoadTable(EventTableControl.GetTableName(),
                    CmdText.ToString(),
                    new string[] { EventTableControl.FieldName.DateTime.ToString(), EventTableControl.FieldName.Station.ToString() },
                    new SearchKeyPair[]{
                    new SearchKeyPair(new SqlParameter("@Param1", SqlDbType.DateTime), Date1),
                    new SearchKeyPair(new SqlParameter("@Param2", SqlDbType.DateTime), Date2),
                    new SearchKeyPair(new SqlParameter("@Param3", SqlDbType.NChar, StationTableControl.StationLength), StationCode)}
                );
            } catch (Exception ex) {
                AccessoryLibrary.ShowException(ex);
            }
            return Table;
        }


        /// <summary>
        /// Inserts one event stamped with the current local time and returns the insert's row
        /// count. That count is 1 when a row was added, and 0 when the key already existed, there
        /// is no connection, the connection is not open, or an exception was shown.
        /// </summary>
        public int AddRecord(string StationCode, string Event, string EventRec, string JobStatus, EventLogType EventLogID) {
            // The pause spaces out consecutive calls so that two events for the same station get
            // different DateTime keys; without it, a quick second call could match the first row
            // and be skipped by the IF NOT EXISTS guard.
            Thread.Sleep(200);
            int decrecs = 0;

            DateTime EventDateTime = DateTime.Now;

            // All (-1) is not a stored type, so it is saved as System (0).
            if (EventLogID == EventLogType.All) {
                EventLogID = EventLogType.System;
            }
            string EventLogString = ((int)EventLogID).ToString();

            if (DataBaseConnection == null) {
                return decrecs;
            }

            StringBuilder CmdText = new StringBuilder();
            CmdText.AppendLine(AccessoryLibrary.DefaultSqlCmdSetDateFormat);
            // Checking the key first turns a duplicate into a silent no-op instead of a primary
            // key violation.
            CmdText.AppendLine("IF NOT EXISTS(SELECT * FROM " + EventTableControl.GetTableName()
                + " WHERE (" + EventTableControl.FieldName.DateTime.ToString() + " = @Param1) "
                + " AND (" + EventTableControl.FieldName.Station.ToString() + " = @Param2)) BEGIN ");
            CmdText.AppendLine("   INSERT [" + EventTableControl.GetTableName() + "]");
            CmdText.AppendLine("      (" + EventTableControl.FieldName.DateTime.ToString() + ","
                + EventTableControl.FieldName.Station.ToString() + ","
                + EventTableControl.FieldName.EventType.ToString() + ","
                + EventTableControl.FieldName.EventRec.ToString() + ","
                + EventTableControl.FieldName.Status.ToString() + ","
                + EventTableControl.FieldName.LogType.ToString()
                + ")");
            CmdText.AppendLine("   VALUES");
            CmdText.AppendLine("      ( @Param1,@Param2,@Param3,@Param4,@Param5,@Param6)");
            CmdText.AppendLine("END");



            SqlCommand cmd = new SqlCommand(CmdText.ToString(), DataBaseConnection);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.Add(new SqlParameter("@Param1", SqlDbType.DateTime));
            cmd.Parameters["@Param1"].Value = EventDateTime;
            cmd.Parameters.Add(new SqlParameter("@Param2", SqlDbType.NChar, StationTableControl.StationLength));
            // Null strings are sent as DBNull. NChar columns store text padded with spaces, which
            // is why LoadTable wraps the text columns in LTRIM(RTRIM()).
            cmd.Parameters["@Param2"].Value = (object)StationCode ?? DBNull.Value;
            cmd.Parameters.Add(new SqlParameter("@Param3", SqlDbType.NChar, 20));
            cmd.Parameters["@Param3"].Value = (object)Event ?? DBNull.Value;
            cmd.Parameters.Add(new SqlParameter("@Param4", SqlDbType.NVarChar, 1024));
            cmd.Parameters["@Param4"].Value = (object)EventRec ?? DBNull.Value;
            cmd.Parameters.Add(new SqlParameter("@Param5", SqlDbType.NChar, 20));
            cmd.Parameters["@Param5"].Value = (object)JobStatus ?? DBNull.Value;
            // LogType is sent as text, e.g. System as "0" and Notification as "1"; eleven
            // characters fit any Int32 including its sign, and the server converts the text for
            // the Int column.
            cmd.Parameters.Add(new SqlParameter("@Param6", SqlDbType.NVarChar, 11));
            cmd.Parameters["@Param6"].Value = EventLogString;

            // Same pattern as the other writers: open the connection only if it is closed and
            // close it again afterwards, so a caller's open connection is left open, and hold
            // MutexUpdateTable for the whole command.
            if (MutexUpdateTable.WaitOne()) {
                bool hasbeenclosed = DataBaseConnection.State == ConnectionState.Closed;
                try {
                    if (hasbeenclosed) {
                        DataBaseConnection.Open();
                    }
                    if (DataBaseConnection.State == ConnectionState.Open) {
                        decrecs = cmd.ExecuteNonQuery();
                    }
                } catch (Exception ex) {
                    AccessoryLibrary.ShowException(ex);
                } finally {
                    if (cmd != null) {
                        cmd.Dispose();
                    }
                    if (hasbeenclosed) {
                        DataBaseConnection.Close();
                    }
                    MutexUpdateTable.ReleaseMutex();
                }
            }
            return decrecs;
        }

        /// <summary>
        /// Scans the rows already in Table without a database call. Returns the Rows index of the
        /// first row Select yields whose DateTime is at or after SearchDate, or -1 when there is
        /// none. SearchDate is formatted with the library's date format and culture and embedded in
        /// the filter expression.
        /// </summary>
        public int SearchTable(DateTime SearchDate) {
            int rowindex = -1;

            DataRow[] foundrows = Table.Select(EventTableControl.FieldName.DateTime.ToString() + " >= "
                + SqlUtility.GetSqlString(SearchDate.ToString(AccessoryLibrary.FormatDateHourMinuteSecond, AccessoryLibrary.CultureInfoCtrl)));

            if (foundrows.Length > 0) {
                rowindex = Table.Rows.IndexOf(foundrows[0]);
            }
            return rowindex;
        }


        /// <summary>
        /// Deletes events for one station, or for all stations when StationToRemove is null or
        /// empty, narrowed by log type as in LoadTable; an empty station with All deletes every
        /// event row. Returns false when there is no connection or an exception was shown.
        /// </summary>
        public bool RemoveRecord(string StationToRemove, EventLogType EventLogID) {
            bool success = false;
            if (DataBaseConnection == null) {
                return success;
            }

            StringBuilder CmdText = new StringBuilder();
            CmdText.AppendLine("DELETE FROM " + EventTableControl.GetTableName());
            if (string.IsNullOrEmpty(StationToRemove)) {
                switch (EventLogID) {
                    case EventLogType.Notification:
                        CmdText.AppendLine("WHERE (" + EventTableControl.FieldName.LogType.ToString() + "=" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.System:
                        CmdText.AppendLine("WHERE (" + EventTableControl.FieldName.LogType.ToString() + "<>" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.All:
                        break;
                        
                }
            } else {
                CmdText.AppendLine("WHERE (" + EventTableControl.FieldName.Station.ToString() + " = @Param2)");
                switch (EventLogID) {
                    case EventLogType.Notification:
                        CmdText.AppendLine("AND (" + EventTableControl.FieldName.LogType.ToString() + "=" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.System:
                        CmdText.AppendLine("AND (" + EventTableControl.FieldName.LogType.ToString() + "<>" + ((int)EventLogType.Notification).ToString() + ")");
                        break;
                    case EventLogType.All:
                        break;
                }
            }


            SqlCommand cmd = new SqlCommand(CmdText.ToString(), DataBaseConnection);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            // The parameter is added even when the statement has no @Param2, and SQL Server
            // ignores a parameter the text does not use.
            cmd.Parameters.Add(new SqlParameter("@Param2", SqlDbType.NChar, 20));
            cmd.Parameters["@Param2"].Value = (object)StationToRemove ?? DBNull.Value;

            if (MutexUpdateTable.WaitOne()) {
                bool hasbeenclosed = DataBaseConnection.State == ConnectionState.Closed;
                try {
                    if (hasbeenclosed) {
                        DataBaseConnection.Open();
                    }
                    if (DataBaseConnection.State == ConnectionState.Open) {
                        cmd.ExecuteNonQuery();
                    }
                    success = true;
                } catch (Exception ex) {
                    AccessoryLibrary.ShowException(ex);
                } finally {
                    if (cmd != null) {
                        cmd.Dispose();
                    }
                    if (hasbeenclosed) {
                        DataBaseConnection.Close();
                    }
                    MutexUpdateTable.ReleaseMutex();
                }
            }
            return success;
        }
    }
}
