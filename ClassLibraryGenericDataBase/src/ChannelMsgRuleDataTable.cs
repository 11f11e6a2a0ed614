/*
 * Moves channel message rules between a database table, numbered INI sections and in-memory
 * objects, and tests incoming values against each rule to build alert text.
 * ChnlMsgRuleTableControl defines the table's seven columns, loads rows into a cached
 * ChnlMsgRuleDataList, and writes an edited list back by updating, deleting and adding rows before
 * it reloads. ChnlMsgRuleDataList also reads and writes the rules as INI sections and hands each
 * rule the actions whose ParentID equals the rule's ID. ChnlMsgRuleDataControl holds one rule and
 * reduces its condition text to a fixed token. CheckMessageRuleSet records a matching value,
 * Subject and MsgBody render that value, and ResetRule clears it before the next round.
 */
using ClassLibraryBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ClassLibraryGenericDataBase
{
    /// <summary>
    /// Table access for rules, keyed by the ID column. Table and the cached RuleList are rebuilt
    /// together by LoadTable, so code that reads RuleList after any load, clear or update sees the
    /// table as reloaded.
    /// </summary>
    public class ChnlMsgRuleTableControl : DataTableControl
    {
        public static readonly int RuleNameLength = 50;

        /// <summary>
        /// Column width for Condition. The setter always stores one of the short ConditionToken
        /// strings, so this limit is far above what is written.
        /// </summary>
        public static readonly int ConditionLength = 80;

        /// <summary>
        /// Column width for the FormattedMessage text column.
        /// </summary>
        public static readonly int FormattedMessageLength = 2048;

        /// <summary>
        /// Column width for DataCategory, which holds a DataTableType member name.
        /// </summary>
        public static readonly int DataCategoryLength = 10;

        /// <summary>
        /// Each member's name, via ToString(), is the column name used in SQL and in DataRow
        /// indexing, so renaming a member renames the column the code expects.
        /// </summary>
        public enum FieldName
        {
            ID = 0,
            ParentID = 1,
            RuleEnabled = 2,
            Threshold = 3,
            Condition = 4,
            FormattedMessage = 5,
            DataCategory = 6,
        }

        /// <summary>
        /// The table name is the name of the DataTableType.ChnlMsgRule member, so it follows any
        /// rename of that member.
        /// </summary>
        public static string GetTableName()
        {
            return DataTableType.ChnlMsgRule.ToString();
        }

        /// <summary>
        /// Null until the first LoadTable. Each load replaces it with a new list, so references
        /// taken earlier keep the old contents.
        /// </summary>
        private ChnlMsgRuleDataList _RuleList;

        public ChnlMsgRuleTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet) : 
                base(DataBaseConnection, ThisDataSet, DataTableType.ChnlMsgRule)
        {
            // Drops any existing definitions before adding the seven columns in FieldName order.
            // ParentID is a 50-character string here, and only ID is defined with false as its
            // last argument and made the primary key.
            ClearFieldDefinition();
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ID.ToString(), SqlDbType.BigInt, 0, false));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ParentID.ToString(), SqlDbType.NVarChar, 50, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.RuleEnabled.ToString(), SqlDbType.Bit, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Threshold.ToString(), SqlDbType.Float, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Condition.ToString(), SqlDbType.NVarChar, ConditionLength, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.FormattedMessage.ToString(), SqlDbType.NVarChar, FormattedMessageLength, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.DataCategory.ToString(), SqlDbType.NVarChar, DataCategoryLength, true));
            AddPrimaryKey(FieldName.ID.ToString());
        }

        public bool PrepareTable()
        {
            return PrepareTable(GetTableName());
        }

        /// <summary>
        /// Clears through the base class, then reloads so that Table and RuleList are empty too.
        /// The returned count is the base clear's result, taken before the reload.
        /// </summary>
        public int ClearTable(ChannelProcessorSet ChannelSet)
        {
            int RecordCount = ClearTable(GetTableName());
            LoadTable();
            return RecordCount;
        }

        public ChnlMsgRuleDataList RuleList
        {
            get
            {
                // Lazy load: the first read queries the database, and later reads return the
                // cached list until something reloads it.
                if (_RuleList == null)
                    LoadTable();
                return _RuleList;
            }
        }

        public DataTable LoadTable()
        {
            StringBuilder CommandBuilder = new StringBuilder();

            CommandBuilder.AppendLine("SELECT *");
            CommandBuilder.AppendLine("FROM     " + GetTableName());
            // Sorting by ID gives a stable row order, and IDs made from the clock roughly follow
            // creation order.
            CommandBuilder.AppendLine("ORDER BY " + FieldName.ID.ToString());

            LoadTable(GetTableName(), CommandBuilder.ToString(), new string[] { FieldName.ID.ToString() });
            // Rows whose conversion fails get ID -1 and are left out of the list, so RuleList can
            // have fewer entries than Table.Rows.
            _RuleList = new ChnlMsgRuleDataList(Table);
            return Table;
        }

        /// <summary>
        /// Syncs Table with the given list in three steps: it updates or deletes existing rows,
        /// appends new rows, then persists and reloads. The argument is consumed, because matched
        /// entries are removed from it, and afterwards it holds only the rules that were added as
        /// new rows. Example: rows 1, 2, 3 and a list of 2 (edited) and 4 give: row 1 deleted, row
        /// 2 rewritten, row 3 deleted, the list cut to {4}, and one row added for 4.
        /// </summary>
        public int UpdateTable(ChnlMsgRuleDataList RuleListToUpdate)
        {
            // First check existing table
            for (int i = 0; i < Table.Rows.Count; i++)
            {
                // The cast requires a non-null BigInt ID. A DBNull here throws out of the method
                // before anything is persisted.
                long ID = (long)Table.Rows[i][FieldName.ID.ToString()];

                ChnlMsgRuleDataControl ExistingRuleData = null;
                for (int j = 0; j < RuleListToUpdate.Count; j++)
                {
                    if (ID == RuleListToUpdate[j].ID)
                    {
                        ExistingRuleData = RuleListToUpdate[j];
                        // An unchanged rule still counts as matched, so its row is neither
                        // rewritten nor deleted.
                        if (!ExistingRuleData.IsModifed(Table.Rows[i])) 
                            break;

                        Table.Rows[i].BeginEdit();
                        ExistingRuleData.PushToDataRow(Table.Rows[i]);
                        Table.Rows[i].EndEdit();
                        break;
                    }
                }

                // A row with no rule of the same ID is marked deleted, and the row is removed from
                // the database on the base update. A matched rule is taken out of the list here,
                // which leaves only new rules for the add loop below.
                if (ExistingRuleData == null)
                    Table.Rows[i].Delete();

                else
                    RuleListToUpdate.Remove(ExistingRuleData);
            }

            // Add any new rule
            foreach (ChnlMsgRuleDataControl ChnlMsgRuleData in RuleListToUpdate)
            {
                // Every rule left in the list gets a new row. A rule whose ID already exists in
                // the table cannot reach this point, because the scan above removed it.
                DataRow NewRow = Table.NewRow();
                ChnlMsgRuleData.PushToDataRow(NewRow);
                Table.Rows.Add(NewRow);
            }

            // Update table
            int RecordUpdated = base.UpdateTable();
            // Reloads after persisting so that Table and RuleList show the stored state. The count
            // returned was captured before the reload.
            LoadTable();

            // Return result
            return RecordUpdated;
        }
    }

    /// <summary>
    /// An ordered list of rules. It has no duplicate check on ID, so the same ID can appear twice
    /// unless the caller prevents it.
    /// </summary>
    public class ChnlMsgRuleDataList : List<ChnlMsgRuleDataControl>
    {
        /// <summary>
        /// The member names are the INI key names. Note that the category key is
        /// DataCategoryString, while the database column is DataCategory.
        /// </summary>
        private enum IniTag
        {
            Count,
            ID,
            ParentID,
            RuleEnabled,
            Threshold,
            Condition,
            FormattedMessage,
            DataCategoryString,
        }

        public ChnlMsgRuleDataList()
        {

        }

        /// <summary>
        /// Builds one rule per row and keeps it only when conversion gave a positive ID.
        /// </summary>
        public ChnlMsgRuleDataList(DataTable Table)
        {
            foreach (DataRow Row in Table.Rows)
            {
                ChnlMsgRuleDataControl ChnlMsgRuleData = new ChnlMsgRuleDataControl(Row);
                if (ChnlMsgRuleData.ID > 0)
                    Add(ChnlMsgRuleData);
            }
        }

        public ChnlMsgRuleDataList(AsciiIniControl IniCtrl, string Section)
        {
            LoadFromINI(IniCtrl, Section);
        }

        /// <summary>
        /// Replaces the contents. It reads Count from Section, then the sections Section.1 to
        /// Section.N. For example, Section "Rules" with Count 2 reads "Rules.1" and "Rules.2". An
        /// entry is skipped when its ParentID is empty or its ID is not positive, so the return
        /// value, which is the list size, can be smaller than Count. A missing Count gives 0 and an
        /// empty list.
        /// </summary>
        public int LoadFromINI(AsciiIniControl IniCtrl, string Section)
        {
            Clear();

            int Index, MsgRuleCount = IniCtrl.PopIniRecord(Section, IniTag.Count.ToString(), 0);

            for (int i = 0; i < MsgRuleCount; i++)
            {
                Index = i + 1;
                string IniSection = Section + "." + Index.ToString();

                string ParentID = IniCtrl.PopIniRecord(IniSection, IniTag.ParentID.ToString(), string.Empty);
                // -1 marks a missing ID. It fails the ID > 0 test, so the entry is skipped.
                long ID = IniCtrl.PopIniRecord(IniSection, IniTag.ID.ToString(), -1);
                if (!string.IsNullOrEmpty(ParentID) && ID > 0)
                {
                    // An entry with no RuleEnabled key loads as enabled.
                    bool RuleEnabled = IniCtrl.PopIniRecord(IniSection, IniTag.RuleEnabled.ToString(), true);
                    double Threshold = (double)IniCtrl.PopIniRecord(IniSection, IniTag.Threshold.ToString(), 0);
                    string Condition = IniCtrl.PopIniRecord(IniSection, IniTag.Condition.ToString(), string.Empty);
                    string FormattedMessage = IniCtrl.PopIniRecord(IniSection, IniTag.FormattedMessage.ToString(), string.Empty);
                    string DataCategoryString = IniCtrl.PopIniRecord(IniSection, IniTag.DataCategoryString.ToString(), string.Empty);

                    // Create the new channel message rule
                    ChnlMsgRuleDataControl ChnlMsgRuleData = new ChnlMsgRuleDataControl(ParentID,
                                                                                        ID,
                                                                                        RuleEnabled,
                                                                                        Threshold,
                                                                                        Condition,
                                                                                        FormattedMessage,
                                                                                        DataCategoryString);

                    // Add this rule to the list
                    Add(ChnlMsgRuleData);
                }
            }
            // Return the result
            return Count;
        }

        /// <summary>
        /// Writes the valid rules to consecutive sections and then writes Count. For each index i
        /// it first removes Section.(i+1). The target number ValidRuleCount never exceeds i+1, so a
        /// write always goes to a section this loop has already cleared and never to one it removes
        /// later. Example: three rules with the middle one invalid remove .1, .2 and .3, write .1
        /// and .2, and set Count to 2.
        /// </summary>
        public int SaveToINI(AsciiIniControl IniCtrl, string Section)
        {
            int ValidRuleCount = 0;
            for (int i = 0; i < Count; i++)
            {
                // Remove this section if it exists
                string IniSection = Section + "." + (i + 1).ToString();
                // This removes the 1-based name "Section.(i+1)", matching the names the save
                // writes. Old sections numbered above the list count are not removed here.
                IniCtrl.RemoveSection(IniSection);

                // Save current entry only if parent ID and rule ID are valid
                if (!string.IsNullOrEmpty(this[i].ParentID) && this[i].ID > 0)
                {
                    ++ValidRuleCount;
                    IniSection = Section + "." + ValidRuleCount.ToString();
                    IniCtrl.PushIniRecord(IniSection, IniTag.ParentID.ToString(), this[i].ParentID);
                    IniCtrl.PushIniRecord(IniSection, IniTag.ID.ToString(), this[i].ID);
                    IniCtrl.PushIniRecord(IniSection, IniTag.RuleEnabled.ToString(), this[i].RuleEnabled);
                    IniCtrl.PushIniRecord(IniSection, IniTag.Threshold.ToString(), this[i].Threshold);
                    IniCtrl.PushIniRecord(IniSection, IniTag.Condition.ToString(), this[i].Condition);
                    IniCtrl.PushIniRecord(IniSection, IniTag.FormattedMessage.ToString(), this[i].FormattedMessage);
                    IniCtrl.PushIniRecord(IniSection, IniTag.DataCategoryString.ToString(), this[i].DataCategory);
                }
            }

            // Count is written last and equals the number of sections written, so LoadFromINI
            // reads back exactly those sections.
            IniCtrl.PushIniRecord(Section, IniTag.Count.ToString(), ValidRuleCount);

            // Return result
            return ValidRuleCount;
        }

        /// <summary>
        /// Gives every rule the actions whose ParentID equals that rule's ID. The actions are
        /// object references, so a rule and the source list share them.
        /// </summary>
        public void AssignActionSet(MsgActionDataList ActionSet)
        {
            foreach (ChnlMsgRuleDataControl MsgRuleData in this)
                MsgRuleData.AssignActionSet(ActionSet);
        }
    }

    /// <summary>
    /// One rule: a comparison of a value against Threshold for one data category, plus the single
    /// data point that last met it. It is the rule's matching state that makes the alert text.
    /// </summary>
    public class ChnlMsgRuleDataControl : MsgRuleDataControlBase
    {
        /// <summary>
        /// The numeric values index ConditionToken, so the order of these members and of that array
        /// must stay in step.
        /// </summary>
        public enum ConditionType
        {
            None,
            Lower_Than,
            Higher_Than,
            Equal_To,
        }

        /// <summary>
        /// Starts at index 1, so "None" is never offered in the combo box. The items are the same
        /// token strings the Condition setter stores.
        /// </summary>
        public static void FillPickList(ComboBox ComboBoxCtrl)
        {
            ComboBoxCtrl.Items.Clear();
            for (int i = 1; i < ConditionToken.Length; i++)
                ComboBoxCtrl.Items.Add(ConditionToken[i]);
        }

        /// <summary>
        /// Entry n is the display form of ConditionType n. Condition always returns one of these
        /// strings after assignment.
        /// </summary>
        public static readonly string[] ConditionToken = new string[] { "None", "Lower Than, <", "Higher Than, >", "Equal To, =" };

        private static readonly string NoEvent = "No Event";
        /// <summary>
        /// Set only by the Condition setter. It drives the comparison in CheckMessageRuleSet.
        /// </summary>
        private ConditionType ConditionID;
        private string _Condition = string.Empty;
        /// <summary>
        /// Holds at most one item: CheckMessageRuleSet adds only when the list is empty and
        /// otherwise replaces index 0.
        /// </summary>
        private List<ChnlMsgItemData> MsgItemDataList = new List<ChnlMsgItemData>();

        public override string ToString()
        {
            // Example: a condition token of "Higher Than, >" and a Threshold of 5 give "When Value
            // Higher Than, >5", with no space before the number.
            return "When Value " + Condition + Threshold.ToString();
        }

        /// <summary>
        /// An ID of zero or less asks for a new one: the rule pauses 10 ms and then takes the
        /// current time in epoch milliseconds, which spaces out IDs created one after another.
        /// Condition and DataCategory go through their setters, so an empty Condition becomes
        /// Higher_Than. A null Condition throws on Trim.
        /// </summary>
        public ChnlMsgRuleDataControl(string ParentID,
                                        long ID = -1,
                                        bool RuleEnabled = true,
                                        double Threshold = 0.0,
                                        string Condition = "",
                                        string FormattedMessage = "",
                                        string DataCategory = "")
        {
            // Assign a new ID
            if (ID <= 0)
            {
                Thread.Sleep(10);
                this.ID = ClassLibraryBase.AccessoryLibrary.EpochMilli(DateTime.Now);
            }
            else
            {
                this.ID = ID;
            }

            this.ParentID = ParentID;

            // Rule is enable by default
            this.RuleEnabled = RuleEnabled;

            // Threshold
            this.Threshold = Threshold;

            // Condition to trigger e-mail
            this.Condition = Condition;

            // Initialize a new message
            this.FormattedMessage = FormattedMessage;

            // Category of this email
            this.DataCategory = DataCategory;

            // initialize the recipient list
            ActionSet = new MsgActionDataList();
        }

        /// <summary>
        /// Presets the category before reading the row. Any failed cast or missing column, such as
        /// a DBNull in RuleEnabled or Threshold, sets ID to -1 so the list constructor drops the
        /// row. In that case ActionSet is left unassigned, because it is set only at the end of the
        /// try block.
        /// </summary>
        public ChnlMsgRuleDataControl(DataRow DataRow)
        {
            DataCategoryID = DataTableType.AuxAvg;
            try
            {
                ID = (long)DataRow[ChnlMsgRuleTableControl.FieldName.ID.ToString()];
                ParentID = (string)DataRow[ChnlMsgRuleTableControl.FieldName.ParentID.ToString()].ToString().Trim();
                RuleEnabled = (bool)DataRow[ChnlMsgRuleTableControl.FieldName.RuleEnabled.ToString()];
                Threshold = (double)DataRow[ChnlMsgRuleTableControl.FieldName.Threshold.ToString()];
                Condition = DataRow[ChnlMsgRuleTableControl.FieldName.Condition.ToString()].ToString().Trim();
                FormattedMessage = DataRow[ChnlMsgRuleTableControl.FieldName.FormattedMessage.ToString()].ToString().Trim();
                DataCategory = DataRow[ChnlMsgRuleTableControl.FieldName.DataCategory.ToString()].ToString().Trim();
                ActionSet = new MsgActionDataList();
            }
            catch
            {
                ID = -1;
            }
        }

        /// <summary>
        /// Compares the fields in FieldName order and stops at the first difference. Strings are
        /// trimmed on both sides before comparison, and Threshold needs an exact double match. Any
        /// exception, such as a DBNull cast or a null ParentID, counts as modified, which makes
        /// UpdateTable rewrite the row.
        /// </summary>
        public bool IsModifed(DataRow DataRow)
        {
            bool Modified = true;
            try
            {
                Modified = ID != (long)DataRow[ChnlMsgRuleTableControl.FieldName.ID.ToString()];
                if (!Modified)
                    Modified = ParentID.Trim() != DataRow[ChnlMsgRuleTableControl.FieldName.ParentID.ToString()].ToString().Trim();
                if (!Modified)
                    Modified = RuleEnabled != (bool)DataRow[ChnlMsgRuleTableControl.FieldName.RuleEnabled.ToString()];
                if (!Modified)
                    Modified = Threshold != (double)DataRow[ChnlMsgRuleTableControl.FieldName.Threshold.ToString()];
                if (!Modified)
                    Modified = Condition.Trim() != DataRow[ChnlMsgRuleTableControl.FieldName.Condition.ToString()].ToString().Trim();
                if (!Modified)
                    Modified = FormattedMessage.Trim() != DataRow[ChnlMsgRuleTableControl.FieldName.FormattedMessage.ToString()].ToString().Trim();
                if (!Modified)
                    Modified = DataCategory != DataRow[ChnlMsgRuleTableControl.FieldName.DataCategory.ToString()].ToString().Trim();
            }
            catch
            {
                Modified = true;
            }
            return Modified;
        }

        /// <summary>
        /// Writes all seven columns. Condition is written as its canonical token and DataCategory
        /// as its enum name, so a reload gives back the same values.
        /// </summary>
        public void PushToDataRow(DataRow DataRow)
        {
            DataRow[ChnlMsgRuleTableControl.FieldName.ID.ToString()] = ID;
            DataRow[ChnlMsgRuleTableControl.FieldName.ParentID.ToString()] = ParentID;
            DataRow[ChnlMsgRuleTableControl.FieldName.RuleEnabled.ToString()] = RuleEnabled;
            DataRow[ChnlMsgRuleTableControl.FieldName.Threshold.ToString()] = Threshold;
            DataRow[ChnlMsgRuleTableControl.FieldName.Condition.ToString()] = Condition;
            DataRow[ChnlMsgRuleTableControl.FieldName.FormattedMessage.ToString()] = FormattedMessage;
            DataRow[ChnlMsgRuleTableControl.FieldName.DataCategory.ToString()] = DataCategory;
        }

        /// <summary>
        /// Set only by the constructors. It is the key that UpdateTable matches rows on.
        /// </summary>
        public long ID { get; private set; }

        public bool RuleEnabled { get; set; }

        public string ParentID { get; set; }

        public double Threshold { get; set; }

        public string FormattedMessage { get; set; }

        /// <summary>
        /// The setter trims the value and then checks it in a fixed order: "None", then "&lt;",
        /// then "&gt;", then an exact "=", then the words Lower, Higher and Equal. Anything else
        /// becomes Higher_Than. Examples: "&lt;=" gives Lower_Than, "&gt;=" gives Higher_Than, and
        /// "Equal To, =" gives Equal_To through its word, because it is not exactly "=". Moving
        /// "None" after the symbol checks would change results for text that contains both.
        /// </summary>
        public string Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                _Condition = value.Trim();
                if (_Condition.IndexOf("None") >= 0)
                    ConditionID = ConditionType.None;

                else if (_Condition.IndexOf("<") >= 0)
                    ConditionID = ConditionType.Lower_Than;

                else if (_Condition.IndexOf(">") >= 0)
                    ConditionID = ConditionType.Higher_Than;

                else if (_Condition == "=")
                    ConditionID = ConditionType.Equal_To;

                else if (_Condition.IndexOf("Lower") >= 0)
                    ConditionID = ConditionType.Lower_Than;

                else if (_Condition.IndexOf("Higher") >= 0)
                    ConditionID = ConditionType.Higher_Than;

                else if (_Condition.IndexOf("Equal") >= 0)
                    ConditionID = ConditionType.Equal_To;

                else
                    ConditionID = ConditionType.Higher_Than;

                // Replaces the input with its canonical token, so the getter never returns the raw
                // text that was assigned.
                _Condition = ConditionToken[(int)ConditionID];
            }
        }

        /// <summary>
        /// The category that CheckMessageRuleSet filters on and that Subject and MsgBody use to
        /// pick a date format.
        /// </summary>
        public DataTableType DataCategoryID { get; private set; }

        /// <summary>
        /// The string form of DataCategoryID. The setter parses the text into DataTableType, and
        /// PushToDataRow and SaveToINI store the getter's member name.
        /// </summary>
        public string DataCategory
        {
            get
            {
                return DataCategoryID.ToString();
            }
            set
            {
                DataTableType NewDataCategoryID = DataTableType.AuxAvg;
                Enum.TryParse(value, out NewDataCategoryID);
                DataCategoryID = NewDataCategoryID;
            }
        }

        public MsgActionDataList ActionSet { get; private set; }

        /// <summary>
        /// Clears the current set, then keeps only the actions whose ParentID equals this rule's
        /// ID. Calling it again with a new list fully replaces the earlier links.
        /// </summary>
        public void AssignActionSet(MsgActionDataList ActionSet)
        {
            this.ActionSet.Clear();
            foreach (MsgActionDataControl MsgActionData in ActionSet)
                if (MsgActionData.ParentID == ID)
                    this.ActionSet.Add(MsgActionData);
        }

        public bool IsTriggered
        {
            get { return MsgItemDataList.Count > 0; }
        }

        /// <summary>
        /// Empties the recorded item, so IsTriggered becomes false and the next passing value is
        /// recorded afresh.
        /// </summary>
        public void ResetRule()
        {
            MsgItemDataList.Clear();
        }

        /// <summary>
        /// Example when not triggered, for station "S1", category DailyAvg and channel "C1": "[S1]
        /// [DailyAvg] [C1] No Event". When triggered, the text ends with the recorded item's time:
        /// date only for DailyAvg, date and time for any other category.
        /// </summary>
        public string Subject(string StationName, string ChannelName)
        {
            string EmailSubject;
            if (IsTriggered)
            {
                int i = 0;
                switch (DataCategoryID)
                {
                    case DataTableType.DailyAvg:
                        EmailSubject = "[" + StationName + "] [" + DataCategory + "] [" + ChannelName + "] Data Alert: " + MsgItemDataList[i].DataDateTime.ToString(DateFormat);
                        break;
                    default:
                        EmailSubject = "[" + StationName + "] [" + DataCategory + "] [" + ChannelName + "] Data Alert: " + MsgItemDataList[i].DataDateTime.ToString(DateTimeFormat);
                        break;
                }
            }
            else
            {
                EmailSubject = "[" + StationName + "] [" + DataCategory + "] [" + ChannelName + "] " + NoEvent;
            }
            return EmailSubject;
        }

        /// <summary>
        /// Builds "KEY: value;" lines, each ending in a newline. When triggered it adds the date or
        /// time, the channel, and the value formatted with FormatValue, followed by the condition
        /// token and the threshold. Threshold uses its default ToString, not FormatValue.
        /// </summary>
        public string MsgBody(string StationName, string ChannelName, string FormatValue)
        {
            StringBuilder EmailMessageBuilder = new StringBuilder();

            EmailMessageBuilder.Append("STN: " + StationName);
            EmailMessageBuilder.AppendLine(";");

            EmailMessageBuilder.Append("TYPE: " + DataCategory);
            EmailMessageBuilder.AppendLine(";");

            if (IsTriggered)
            {
                int i = 0;
                ChnlMsgItemData MsgItem = MsgItemDataList[i];

                switch (DataCategoryID)
                {
                    case DataTableType.DailyAvg:

                        EmailMessageBuilder.Append("DATE: " + MsgItem.DataDateTime.ToString(DateFormat));
                        EmailMessageBuilder.AppendLine(";");
                        break;
                    default:
                        EmailMessageBuilder.Append("TIME: " + MsgItem.DataDateTime.ToString(DateTimeFormat));
                        EmailMessageBuilder.AppendLine(";");
                        break;
                }

                EmailMessageBuilder.Append("CHNL: " + ChannelName);
                EmailMessageBuilder.AppendLine(";");

                // Convert this number to string using
                EmailMessageBuilder.Append("VALUE: " + MsgItem.DataValue.ToString(FormatValue) + " " + Condition + " " + Threshold.ToString());
                EmailMessageBuilder.AppendLine(";");
            }
            else
            {
                EmailMessageBuilder.Append(NoEvent);
                EmailMessageBuilder.AppendLine(";");
            }

            string EmailMessage = EmailMessageBuilder.ToString();
            return EmailMessage;
        }

        /// <summary>
        /// Returns false for another category, for a disabled rule, and for ConditionType.None,
        /// which has no case. Equal_To needs exact double equality. A passing value always returns
        /// true, but it is stored only if nothing is recorded yet, or if the category is DailyAvg
        /// or HourlyAvg, where the newest value replaces the stored one. Other categories keep the
        /// first match until ResetRule.
        /// </summary>
        public bool CheckMessageRuleSet(DateTime DataDateTime, double DataValue, string DataStatus, DataTableType DataCategoryID)
        {
            // Check data category first
            if (this.DataCategoryID != DataCategoryID)
                return false;

            bool ValueAvailable = false;

            if (RuleEnabled)
            {
                // Determine the condition
                switch (ConditionID)
                {
                    case ConditionType.Higher_Than:
                        ValueAvailable = DataValue > Threshold;
                        break;
                    case ConditionType.Lower_Than:
                        ValueAvailable = DataValue < Threshold;
                        break;
                    case ConditionType.Equal_To:
                        ValueAvailable = DataValue == Threshold;
                        break;
                }

                // Record this entry if passing the condition
                if (ValueAvailable)
                {
                    if (MsgItemDataList.Count == 0)
                        MsgItemDataList.Add(new ChnlMsgItemData(DataCategoryID, DataDateTime, DataValue, DataStatus));

                    else if (DataCategoryID == DataTableType.DailyAvg || DataCategoryID == DataTableType.HourlyAvg)
                        MsgItemDataList[0] = new ChnlMsgItemData(DataCategoryID, DataDateTime, DataValue, DataStatus);
                }
            }

            return ValueAvailable;
        }

        /// <summary>
        /// A read-only snapshot of one passing data point, built only by CheckMessageRuleSet.
        /// </summary>
        private class ChnlMsgItemData
        {
            public DateTime DataDateTime { get; private set; }
            public double DataValue { get; private set; }
            public string DataStatus { get; private set; }
            public DataTableType DataType { get; private set; }
            public ChnlMsgItemData(DataTableType DataType, DateTime DataDateTime, double DataValue, string DataStatus)
            {
                this.DataType = DataType;
                this.DataDateTime = DataDateTime;
                this.DataValue = DataValue;
                this.DataStatus = DataStatus;
            }
        }
    }
}
