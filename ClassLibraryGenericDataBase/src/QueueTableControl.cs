/*
 * Maps the Queue table, whose rows pair a station with an execution time, a job type, an interval,
 * an end time and a template name. The constructor declares the six columns and a composite key of
 * Station and ExecTime. LoadTable fills the inherited Table, and UpdateRecord then adds or edits
 * rows only in that in-memory Table, loading it first if it is still null. RemoveRecord instead
 * sends a DELETE straight to the database, guarded by the shared MutexUpdateTable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ClassLibraryBase;

namespace ClassLibraryGenericDataBase
{
    public class QueueTableControl : DataTableControl
    {
        public static string GetTableName()
        {
            return (DataTableType.Queue.ToString());
        }

        public QueueTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet)
            : base(DataBaseConnection, ThisDataSet, DataTableType.Queue)
        {
            // Clears the definition list first, so the column list is exactly the six added below.
            ClearFieldDefinition();
            // With the definition class in this document this yields "[Station] [NChar](20)  NOT
            // NULL".
            AddFieldDefinition(new SqlFieldDefinitonString(Convert.ToString(FieldName.Station), SqlDbType.NChar, 20, false));
            AddFieldDefinition(new SqlFieldDefinitonString(Convert.ToString(FieldName.JobType), SqlDbType.NVarChar, 20, true));
            AddFieldDefinition(new SqlFieldDefinitonString(Convert.ToString(FieldName.ExecTime), SqlDbType.NChar, 5, false));
            // An Int with length 0 takes the default branch, giving "[Interval] [Int] NULL" with
            // no size suffix.
            AddFieldDefinition(new SqlFieldDefinitonString(Convert.ToString(FieldName.Interval), SqlDbType.Int, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(Convert.ToString(FieldName.EndTime), SqlDbType.NChar, 5, false));
            // Length and nullability fall back to the defaults of 0 and true.
            AddFieldDefinition(new SqlFieldDefinitonString(Convert.ToString(FieldName.TemplateName), SqlDbType.NChar, 40));
            // Station and ExecTime together form the key, so a station can hold only one queue
            // entry for each execution time.
            AddPrimaryKey(QueueTableControl.FieldName.Station.ToString());
            AddPrimaryKey(QueueTableControl.FieldName.ExecTime.ToString());
        }
        public bool PrepareTable()
        {
            return (PrepareTable(GetTableName()));
        }
        public DataTable LoadTable(string StationCode)
        {
            // Null is treated like an empty code, which selects the all-stations query.
            if (StationCode == null)
            {
                StationCode = string.Empty;
            }
            StationCode = StationCode.Trim();
            StringBuilder SqlText = new StringBuilder();
            // With no station code, the query joins Station to add a StationName column. With a
            // code, it reads Queue alone, filtered to that station, and has no StationName column.
            if (string.IsNullOrEmpty(StationCode))
            {
                SqlText.AppendLine("SELECT " +
                    DataTableType.Queue.ToString() + "." + QueueTableControl.FieldName.Station.ToString() + "," +
                    DataTableType.Station.ToString() + "." + StationTableControl.FieldName.StationName.ToString() + "," +
                    DataTableType.Queue.ToString() + "." + QueueTableControl.FieldName.ExecTime.ToString() + "," +
                    DataTableType.Queue.ToString() + "." + QueueTableControl.FieldName.Interval.ToString() + "," +
                    DataTableType.Queue.ToString() + "." + QueueTableControl.FieldName.EndTime.ToString() + "," +
                    DataTableType.Queue.ToString() + "." + QueueTableControl.FieldName.JobType.ToString() + "," +
                    DataTableType.Queue.ToString() + "." + QueueTableControl.FieldName.TemplateName.ToString());
                // Each table is aliased by its own type name, so the qualified column names above
                // resolve against these aliases.
                SqlText.AppendLine("FROM " + GetTableName() + " " + DataTableType.Queue.ToString() + ",");
                SqlText.AppendLine("     " + StationTableControl.GetTableName() + " " + DataTableType.Station.ToString());
                SqlText.AppendLine("WHERE   (" +
                        DataTableType.Queue.ToString() + "." + QueueTableControl.FieldName.Station.ToString() + "=" +
                        DataTableType.Station.ToString() + "." + StationTableControl.FieldName.Station.ToString() + ")");
                SqlText.AppendLine("ORDER BY " + QueueTableControl.FieldName.ExecTime.ToString() + "," + QueueTableControl.FieldName.Station.ToString());
            }
            else
            {
                SqlText.AppendLine("SELECT " + QueueTableControl.FieldName.Station.ToString() + "," + QueueTableControl.FieldName.ExecTime.ToString() + "," +
                                    QueueTableControl.FieldName.Interval.ToString() + "," + QueueTableControl.FieldName.EndTime.ToString() + ","+
                                    QueueTableControl.FieldName.JobType.ToString() + "," + QueueTableControl.FieldName.TemplateName.ToString());
                SqlText.AppendLine("FROM     " + GetTableName());
                // The station code is formatted by SqlUtility.GetSqlString before it is placed in
                // the WHERE clause.
                SqlText.AppendLine("WHERE   (" + QueueTableControl.FieldName.Station.ToString() + "=" + SqlUtility.GetSqlString(StationCode) + ")");
                SqlText.AppendLine("ORDER BY " + QueueTableControl.FieldName.ExecTime.ToString() + "," + QueueTableControl.FieldName.Station.ToString());
            }
            try
            {
                // The key columns are listed as ExecTime then Station. UpdateRecord's Rows.Find
                // passes its values in this same order.
                LoadTable(GetTableName(), SqlText.ToString(), new string[] { QueueTableControl.FieldName.ExecTime.ToString(),
                    QueueTableControl.FieldName.Station.ToString()});
            }
            catch (Exception e)
            {
                // A failed load is shown to the user and swallowed, so the returned Table may be
                // null or still hold earlier contents.
                AccessoryLibrary.ShowException(e);
            }
            return (Table);
        }

        public enum FieldName
        {
            Station,
            JobType,
            ExecTime,
            Interval,
            EndTime,
            TemplateName
        }

        /// <summary>
        /// Writes one queue entry into the in-memory Table and returns false if the user declines a
        /// replacement or an exception occurs. Nothing here saves the change to the database.
        /// </summary>
        public bool UpdateRecord(string StationCode, QueueJobType JobType, 
                string ExecTime, int Interval, string EndTime, string ExportTemplate)
        {
            bool blnSuccess = false;
            try
            {
                // A lazy load here uses StationCode as the filter, so the Table then holds only
                // that station's rows.
                if (Table == null)
                {
                    LoadTable(StationCode);
                }
                bool blnAdd = false;
                // The key values are given as ExecTime then StationCode, for example {"08:00",
                // "ST01"}.
                DataRow TargetRow = Table.Rows.Find(new string[] { ExecTime, StationCode });
                blnSuccess = true;
                if (TargetRow != null)
                {
                    blnAdd = false;
                    // A row with the same key exists, so replacing it needs OK. Cancel leaves
                    // blnSuccess false and the row untouched.
                    blnSuccess = System.Windows.Forms.MessageBox.Show("Record of the Same [Start]/[Scheduled] Time Exists!\n" +
                                        "Replace it?", "Existing Record",
                        System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) ==
                        System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    blnAdd = true;
                    TargetRow = Table.NewRow();
                }

                if (blnSuccess)
                {
                    TargetRow[QueueTableControl.FieldName.Station.ToString()] = StationCode;
                    TargetRow[QueueTableControl.FieldName.ExecTime.ToString()] = ExecTime;
                    TargetRow[QueueTableControl.FieldName.EndTime.ToString()] = EndTime;
                    TargetRow[QueueTableControl.FieldName.Interval.ToString()] = Interval;
                    // The job type is stored as the enum member's name.
                    TargetRow[QueueTableControl.FieldName.JobType.ToString()] = JobType.ToString();
                    TargetRow[QueueTableControl.FieldName.TemplateName.ToString()] = ExportTemplate;
                    if (blnAdd)
                    {
                        // Only a new row is appended; an existing row was already edited in place
                        // above.
                        Table.Rows.Add(TargetRow);
                    }
                }
            }
            catch (Exception e)
            {
                AccessoryLibrary.ShowException(e);
                blnSuccess = false;
            }
            return (blnSuccess);

        }

        /// <summary>
        /// Remove the queue records of the station
        /// </summary>
        public bool RemoveRecord(string StationToRemove)
        {
            bool blnSuccess = false;
            // With no connection or no station, false is returned and the database is not touched.
            if (DataBaseConnection == null) { return (blnSuccess); }
            if (string.IsNullOrEmpty(StationToRemove)) { return (blnSuccess); }
            StringBuilder SqlText = new StringBuilder();
            SqlText.AppendLine("DELETE FROM " + GetTableName());
            // Deletes every queue row of the station across all execution times. The in-memory
            // Table is not changed.
            SqlText.AppendLine("WHERE " + QueueTableControl.FieldName.Station.ToString() + " = " + SqlUtility.GetSqlString(StationToRemove));
            SqlCommand Command = new SqlCommand(SqlText.ToString(), DataBaseConnection);
            Command.CommandType = CommandType.Text;
            // Holds MutexUpdateTable while the command runs, so it does not overlap other code
            // using the same mutex.
            if (MutexUpdateTable.WaitOne())
            {
                // Records whether the connection was closed, so finally closes only a connection
                // this method opened and leaves an open one open.
                bool blnConnClosed = (DataBaseConnection.State == System.Data.ConnectionState.Closed);

                try
                {
                    if (blnConnClosed)
                    {
                        DataBaseConnection.Open();
                    }
                    // If Open did not reach the Open state, the command is skipped and false is
                    // returned.
                    if (DataBaseConnection.State == System.Data.ConnectionState.Open)
                    {
                        Command.ExecuteNonQuery();
                        blnSuccess = true;
                    }
                }
                catch (Exception e)
                {
                    AccessoryLibrary.ShowException(e);
                }
                finally
                {
                    if (Command != null)
                    {
                        Command.Dispose();
                    }
                    if (blnConnClosed)
                    {
                        DataBaseConnection.Close();
                    }
                    // Released in finally, so the mutex is freed even when the delete throws.
                    MutexUpdateTable.ReleaseMutex();
                }
            }
            return (blnSuccess);
        }
    }
}
