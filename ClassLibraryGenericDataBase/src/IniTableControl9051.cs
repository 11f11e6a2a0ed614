/*
 * Maps the whole IniRec table, keyed by section and item name, to and from lists of IniDataPair.
 * GetIniData and SetIniData both reload every row first, so each call works on the current table
 * and not on an earlier load. SetIniData then writes its changes through the inherited
 * UpdateTable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using System.Drawing;
using System.Data.SqlClient;

using ClassLibraryBase;

namespace ClassLibraryGenericDataBase {
    public class IniTableControl9051 : DataTableControl {
        public static string GetTableName() {
            return DataTableType.IniRec.ToString();
        }

        private enum FieldName {
            SectionID, ItemName, ItemValue
        }

        public enum IniOption {
            Color, ForeColor, BackColor, Text, Value, Checked
        }

        private string IniWindowID = string.Empty;

        public IniTableControl9051(SqlConnection DataBaseConnection, DataSet ThisDataSet):
            base(DataBaseConnection, ThisDataSet, DataTableType.IniRec) {
            ClearFieldDefinition();
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.SectionID.ToString(), SqlDbType.NVarChar, 256));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ItemName.ToString(), SqlDbType.NVarChar, 256));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ItemValue.ToString(), SqlDbType.NVarChar, 256, true));
            AddPrimaryKey(FieldName.SectionID.ToString());
            AddPrimaryKey(FieldName.ItemName.ToString());
        }

        public bool PrepareTable() {
            return PrepareTable(IniTableControl9051.GetTableName());
        }

        /// <summary>
        /// Selects every row with no filter and passes SectionID and ItemName as the key columns,
        /// in the order SetIniData's Rows.Find supplies them. Returns null if loading throws, after
        /// the error is shown.
        /// </summary>
        protected DataTable LoadTable() {
            DataTable dt = null;
            try {
                StringBuilder CmdText = new StringBuilder();
                CmdText.AppendLine("SELECT *");
                CmdText.AppendLine("FROM " + IniTableControl9051.GetTableName());
                dt = LoadTable(IniTableControl9051.GetTableName(),
                    CmdText.ToString(),
                    new string[] { FieldName.SectionID.ToString(), 
                        FieldName.ItemName.ToString() },
                    null
                );
            } catch (Exception ex) {
                AccessoryLibrary.ShowException(ex);
            }
            return dt;
        }

        public int ClearTable() {
            return ClearTable(IniTableControl9051.GetTableName());
        }

        /// <summary>
        /// Returns an empty list when Table is null. A DBNull ItemValue comes back as an empty
        /// string through ToString().
        /// </summary>
        public List<IniDataPair> GetIniData() {
            List<IniDataPair> IniData = new List<IniDataPair>();
            LoadTable();
            if (Table != null) {
                foreach (DataRow dr in Table.Rows) {
                    IniDataPair element = new IniDataPair();
                    element.SectionID = dr[FieldName.SectionID.ToString()].ToString();
                    element.ItemName = dr[FieldName.ItemName.ToString()].ToString();
                    element.ItemValue = dr[FieldName.ItemValue.ToString()].ToString();
                    IniData.Add(element);
                }
            }
            return IniData;
        }


        /// <summary>
        /// This is an upsert done in memory. Unknown pairs become new rows and known pairs get
        /// their value replaced, then the changes are pushed in one update. The return value is
        /// whatever UpdateTable reports, or 0 if the table could not be loaded.
        /// </summary>
        public int SetIniData(List<IniDataPair> IniData) {
            LoadTable();
            if (Table == null) {
                return 0;
            }
            // A pair repeated in the list updates the row added by its first occurrence, so the
            // last value wins: two entries for the same section and item with values 1 and 2 leave
            // 2.
            foreach (IniDataPair record in IniData) {
                DataRow drSave = Table.Rows.Find(new object[] { record.SectionID, record.ItemName });
                if (drSave == null) {
                    DataRow dr = Table.NewRow();
                    dr[FieldName.ItemName.ToString()] = record.ItemName;
                    dr[FieldName.SectionID.ToString()] = record.SectionID;
                    dr[FieldName.ItemValue.ToString()] = record.ItemValue;
                    Table.Rows.Add(dr);
                } else {
                    drSave[FieldName.ItemValue.ToString()] = record.ItemValue;
                }
            }
            return UpdateTable();
        }

    }
}
