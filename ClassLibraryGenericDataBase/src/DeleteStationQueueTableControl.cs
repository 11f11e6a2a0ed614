/*
 * Keeps a queue of station names and later tears each queued station down: ExecQueue drops the
 * station's database on the server, deletes its project data folder and then empties the queue.
 * AddRecord only adds to the queue, so nothing is removed until ExecQueue runs. A station queued
 * twice stays a single row because Station is the primary key.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;

using ClassLibraryBase;
using System.IO;

namespace ClassLibraryGenericDataBase {
    public class DeleteStationQueueTableControl : DataTableControl {
        public static string GetTableName() {
            return DataTableType.DeleteStationQueue.ToString();
        }

        private enum FieldName {
            Station
        }


        public DeleteStationQueueTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet):
            base(DataBaseConnection, ThisDataSet, DataTableType.DeleteStationQueue) {
            ClearFieldDefinition();
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Station.ToString(), SqlDbType.NChar, 20));
            AddPrimaryKey(FieldName.Station.ToString());
        }

        /// <summary>
        /// Reloads the whole queue before checking it, so the duplicate test also sees rows saved
        /// by earlier calls; a name already queued is ignored and no update is sent.
        /// </summary>
        public void AddRecord(string StationToRemove) {
            LoadTable(DeleteStationQueueTableControl.GetTableName(),
                "SELECT * FROM " + DeleteStationQueueTableControl.GetTableName(),
                new string[] { FieldName.Station.ToString() }
            );
            if (Table.Rows.Find(StationToRemove) == null) {
                DataRow dr = Table.NewRow();
                dr[FieldName.Station.ToString()] = StationToRemove;
                Table.Rows.Add(dr);
                UpdateTable();
            }
        }

        public bool PrepareTable() {
            return PrepareTable(DeleteStationQueueTableControl.GetTableName());
        }

        public void ExecQueue() {
            if (DataBaseConnection == null) {
                return;
            }
            LoadTable(DeleteStationQueueTableControl.GetTableName(),
                "SELECT * FROM " + DeleteStationQueueTableControl.GetTableName(),
                new string[] { FieldName.Station.ToString() }
            );

            // Each station is handled on its own: a failure is shown and the loop goes on to the
            // next one, and the queue is still cleared at the end.
            for (int i = 0; i < Table.Rows.Count; i++) {
                string DeleteStation = Table.Rows[i][FieldName.Station.ToString()].ToString();
                StringBuilder CmdText = new StringBuilder();
                // The batch runs in master because SQL Server will not drop the database the
                // connection is currently using; the final USE moves the shared connection to the
                // system database for later commands.
                CmdText.AppendLine("USE [master]");
                // The existence check makes the DROP a no-op when the database is already gone. In
                // the DROP, any ']' in the name is doubled so it stays inside the bracketed
                // identifier, e.g. a]b becomes [a]]b].
                CmdText.AppendLine("IF  EXISTS (SELECT name FROM sys.databases WHERE name = N" + SqlUtility.GetSqlString(AccessoryLibrary.GetDataBaseName(DeleteStation)) + ") BEGIN");
                CmdText.AppendLine("    DROP DATABASE [" + AccessoryLibrary.GetDataBaseName(DeleteStation).Replace("]", "]]") + "]");
                CmdText.AppendLine("END");
                CmdText.AppendLine("USE [" + AccessoryLibrary.GetDataBaseName("System") + "]");

                SqlCommand cmd = new SqlCommand(CmdText.ToString(), DataBaseConnection);
                cmd.CommandType = System.Data.CommandType.Text;

                if (MutexUpdateTable.WaitOne()) {
                    // The connection is opened and closed here only if it was closed on entry, so
                    // a caller that holds it open keeps it open. The mutex keeps this batch from
                    // interleaving with other commands guarded by MutexUpdateTable.
                    bool hasbeenclosed = DataBaseConnection.State == ConnectionState.Closed;
                    try {
                        if (hasbeenclosed) {
                            DataBaseConnection.Open();
                        }
                        if (DataBaseConnection.State == ConnectionState.Open) {
                            cmd.ExecuteNonQuery();

                            // The folder is deleted recursively, and only after the batch ran,
                            // since an exception from the batch jumps straight to the catch.
                            string ProjectLogFolder = DirectoryFunc.GetProjectDataFolder(DeleteStation, true);
                            if (Directory.Exists(ProjectLogFolder)) {
                                Directory.Delete(ProjectLogFolder, true);
                            }
                        }
                    } catch (Exception ex) {
                        AccessoryLibrary.ShowException(ex);
                    } finally {
                        cmd.Dispose();
                        if (hasbeenclosed) {
                            DataBaseConnection.Close();
                        }
                        MutexUpdateTable.ReleaseMutex();
                    }
                }
            }
            ClearTable(DeleteStationQueueTableControl.GetTableName());
        }
    }
}
