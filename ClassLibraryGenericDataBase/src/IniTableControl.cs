/*
 * Persists per-window user interface settings, one row per window, control name and option, and
 * applies them back to Windows Forms controls. LoadTable(WindowID) fills the inherited Table with
 * that window's rows and remembers the trimmed window ID. Every PopIniRec and PushIniRec call then
 * uses that ID as the first key part, so LoadTable must run first. Pops read and apply values from
 * the in-memory rows; pushes change only those rows, and nothing here writes them back to the
 * database.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

using System.Drawing;
using System.Data.SqlClient;

using ClassLibraryBase;

namespace ClassLibraryGenericDataBase {
    public class IniTableControl : DataTableControl {
        public static string GetTableName() {
            return DataTableType.IniRec.ToString();
        }

        public enum IniOption {
            Color, ForeColor, BackColor, Text, Value, Checked
        }
        private enum FieldName {
            WindowID, ItemName, OptionName, ItemValue
        }

        /// <summary>
        /// Set by LoadTable and empty until then, so lookups made before loading search under an
        /// empty window ID.
        /// </summary>
        private string IniWindowID = string.Empty;

        public IniTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet):
            base(DataBaseConnection, ThisDataSet, DataTableType.IniRec) {
            ClearFieldDefinition();
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.WindowID.ToString(), SqlDbType.NVarChar, 50));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ItemName.ToString(), SqlDbType.NVarChar, 50));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.OptionName.ToString(), SqlDbType.NVarChar, 50));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ItemValue.ToString(), SqlDbType.NVarChar, 512, true));
            AddPrimaryKey(FieldName.WindowID.ToString());
            AddPrimaryKey(FieldName.ItemName.ToString());
            AddPrimaryKey(FieldName.OptionName.ToString());
        }

        public bool PrepareTable() {
            return PrepareTable(IniTableControl.GetTableName());
        }

        /// <summary>
        /// WindowID must not be null, since it is trimmed. Returns null if loading threw, after the
        /// error is shown instead of passed on.
        /// </summary>
        public DataTable LoadTable(string WindowID) {
            DataTable dt = null;
            IniWindowID = WindowID.Trim();
            try {
                StringBuilder CmdText = new StringBuilder();
                CmdText.AppendLine("SELECT *");
                CmdText.AppendLine("FROM   " + IniTableControl.GetTableName());
                CmdText.AppendLine("WHERE  " + FieldName.WindowID.ToString() + " = @Param1");
                dt = LoadTable(IniTableControl.GetTableName(),
                    CmdText.ToString(),
                    new string[] { FieldName.WindowID.ToString(),
                        FieldName.ItemName.ToString(),
                        FieldName.OptionName.ToString()},
                    new SearchKeyPair[] { new SearchKeyPair(new SqlParameter("@Param1", SqlDbType.NVarChar, 50), IniWindowID) }
                );
            } catch (Exception ex) {
                AccessoryLibrary.ShowException(ex);
            }
            return dt;
        }

        /// <summary>
        /// Looks up the stored value for the control's Name and applies it according to Option.
        /// Returns the raw stored value, or null when none exists, whether or not the value could
        /// be applied.
        /// </summary>
        public object PopIniRec(Control ControlItem, IniOption Option) {
            object objectvalue = PopIniRec(ControlItem.Name, Option.ToString());
            if (objectvalue != null) {
                try {
                    switch (Option) {
                        // Color and BackColor both set BackColor. The text holds a signed ARGB
                        // integer, e.g. "-65536" gives opaque red (0xFFFF0000).
                        case IniOption.Color:
                        case IniOption.BackColor:
                            int decint;
                            if (int.TryParse(objectvalue.ToString(), out decint)) {
                                ControlItem.BackColor = Color.FromArgb(decint);
                            }
                            break;
                        case IniOption.ForeColor:
                            int decint2;
                            if (int.TryParse(objectvalue.ToString(), out decint2)) {
                                ControlItem.ForeColor = Color.FromArgb(decint2);
                            }
                            break;
                        case IniOption.Text:
                            ControlItem.Text = objectvalue.ToString();
                            break;
                        // Only NumericUpDown and TrackBar take a Value; other controls are left as
                        // they are. A number outside the control's range makes the setter throw,
                        // the empty catch swallows it, and the control keeps its old value.
                        case IniOption.Value:
                            if (ControlItem is NumericUpDown) {
                                decimal decvalue;
                                if (decimal.TryParse(objectvalue.ToString(), out decvalue)) {
                                    (ControlItem as NumericUpDown).Value = decvalue;
                                }
                            }
                            else if (ControlItem is TrackBar) {
                                int decvalue;
                                if (int.TryParse(objectvalue.ToString(), out decvalue)) {
                                    (ControlItem as TrackBar).Value = decvalue;
                                }
                            }
                            break;
                        case IniOption.Checked:
                            if (ControlItem is CheckBox) {
                                bool decvalue;
                                // bool.TryParse accepts "True" or "False" in any case, which is
                                // the form a bool takes through ToString.
                                if (bool.TryParse(objectvalue.ToString(), out decvalue)) {
                                    (ControlItem as CheckBox).Checked = decvalue;
                                }
                            }
                            else if (ControlItem is RadioButton) {
                                bool decvalue;
                                if (bool.TryParse(objectvalue.ToString(), out decvalue)) {
                                    (ControlItem as RadioButton).Checked = decvalue;
                                }
                            }
                            break;
                    }
                }
                catch { 
                }
            }
            return objectvalue;
        }

        public object PopIniRec(string ItemName, IniOption Option) {
            return PopIniRec(ItemName, Option.ToString());
        }

        public object PopIniRec(string ItemName, string OptionName) {
            if (Table != null) {
                // The key order must match the primary key: window ID, item name, option name. A
                // DBNull value is reported as null, the same as a missing row.
                DataRow drSearch = Table.Rows.Find(new object[] { IniWindowID, ItemName, OptionName });
                if (drSearch != null) {
                    if (!(drSearch[FieldName.ItemValue.ToString()] is DBNull)) {
                        return drSearch[FieldName.ItemValue.ToString()];
                    }
                }
            }
            return null;
        }

        public void PushIniRec(Control ControlItem, IniOption Option, object Value) {
            PushIniRec(ControlItem.Name, Option, Value);
        }
        /// <summary>
        /// Color options need Value to be a Color, since the cast throws otherwise. It is stored as
        /// its ARGB integer text so that PopIniRec can rebuild it.
        /// </summary>
        public void PushIniRec(string ItemName, IniOption Option, object Value) {
            switch (Option) {
                case IniOption.Color:
                case IniOption.ForeColor:
                case IniOption.BackColor:
                    PushIniRec(ItemName, Option.ToString(), ((Color)Value).ToArgb().ToString());
                    break;
                case IniOption.Text:
                case IniOption.Value:
                case IniOption.Checked:
                default:
                    PushIniRec(ItemName, Option.ToString(), Value);
                    break;
            }
        }

        /// <summary>
        /// A null Value is ignored, so an option cannot be cleared this way. New rows store
        /// Value.ToString(), while an existing row takes Value as it is and leaves the conversion
        /// to the column.
        /// </summary>
        public void PushIniRec(string ItemName, string OptionName, object Value) {
            if (Value != null) {
                if (Table != null) {
                    DataRow drSearch = Table.Rows.Find(new object[] { IniWindowID, ItemName, OptionName });
                    if (drSearch == null) {
                        DataRow dr = Table.NewRow();
                        dr[FieldName.WindowID.ToString()] = IniWindowID;
                        dr[FieldName.ItemName.ToString()] = ItemName;
                        dr[FieldName.OptionName.ToString()] = OptionName;
                        dr[FieldName.ItemValue.ToString()] = Value.ToString();
                        Table.Rows.Add(dr);
                    }
                    else {
                        drSearch[FieldName.ItemValue.ToString()] = Value;
                    }
                }
            }
        }
    }
}
