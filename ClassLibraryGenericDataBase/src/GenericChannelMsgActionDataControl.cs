/*
 * Moves message actions, each a recipient and a notify type under a parent rule, between a
 * database table, numbered INI sections and objects. MsgActionTableControl defines the four
 * columns and syncs an edited list back to the table. Subclasses supply LoadTable, which has to
 * fill _ActionList, because ActionList and UpdateTable depend on it. MsgActionDataList loads and
 * saves actions through the INI control and links them to users. MsgActionDataControl holds one
 * action and, once a user is matched, stores a reference to that user and adds itself to the
 * user's ActionList.
 */
using ClassLibraryBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace ClassLibraryGenericDataBase
{
    /// <summary>
    /// Shared columns and update logic for action tables. Each subclass chooses the table and
    /// implements LoadTable, which must rebuild Table and _ActionList together.
    /// </summary>
    public abstract class MsgActionTableControl : DataTableControl
    {
        /// <summary>
        /// Column width for NotifyType, which holds a MsgNotifyType member name.
        /// </summary>
        public static readonly int NotifyTypeLength = 20;

        /// <summary>
        /// The member names are the column names. The Recipient column holds the action's UserID.
        /// </summary>
        public enum FieldName
        {
            ID,
            ParentID,
            Recipient,
            NotifyType
        }

        /// <summary>
        /// Protected so that the subclass LoadTable can replace it. It stays null until the first
        /// load.
        /// </summary>
        protected MsgActionDataList _ActionList;

        public abstract DataTable LoadTable();

        /// <param name="DataBaseConnection">the database connection</param>
        /// <param name="ThisDataSet">the data set</param>
        public MsgActionTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet, DataTableType TableType) : 
                base(DataBaseConnection, ThisDataSet, TableType)
        {
            // ParentID is a BigInt here, because it holds the ID of the rule that owns the action,
            // and rules compare it against their own long ID. ID is the primary key.
            ClearFieldDefinition();
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ID.ToString(), SqlDbType.BigInt, 0, false));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.ParentID.ToString(), SqlDbType.BigInt, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.Recipient.ToString(), SqlDbType.BigInt, 0, true));
            AddFieldDefinition(new SqlFieldDefinitonString(FieldName.NotifyType.ToString(), SqlDbType.NVarChar, NotifyTypeLength, true));
            AddPrimaryKey(FieldName.ID.ToString());
        }

        public MsgActionDataList ActionList
        {
            get
            {
                // Lazy load through the subclass LoadTable, which is expected to set _ActionList.
                if (_ActionList == null)
                    LoadTable();
                return _ActionList;
            }
        }

        /// <summary>
        /// Same three steps as the rule table: update or delete the matched rows, append the rest,
        /// then persist and reload. The argument loses every matched action, so afterwards it holds
        /// only the actions that were added as new rows.
        /// </summary>
        public int UpdateTable(MsgActionDataList ActionListToUpdate)
        {
            // First check existing table
            for (int i = 0; i < Table.Rows.Count; i++)
            {
                long ID = (long)Table.Rows[i][FieldName.ID.ToString()];

                MsgActionDataControl Action = null;
                for (int j = 0; j < ActionListToUpdate.Count; j++)
                {
                    if (ID == ActionListToUpdate[j].ID)
                    {
                        Action = ActionListToUpdate[j];
                        // An unchanged action still counts as matched, so its row is kept as it
                        // is.
                        if (!Action.IsModified(Table.Rows[i])) 
                            break;

                        Table.Rows[i].BeginEdit();
                        Action.PushToDataRow(Table.Rows[i]);
                        Table.Rows[i].EndEdit();
                        break;
                    }
                }

                // A row with no action of the same ID is marked deleted. A matched action is
                // removed from the list so that it is not added again below.
                if (Action == null)
                    Table.Rows[i].Delete();

                else
                    ActionListToUpdate.Remove(Action);
            }

            // Add any new action
            foreach (MsgActionDataControl Action in ActionListToUpdate)
            {
                DataRow NewRow = Table.NewRow();
                Action.PushToDataRow(NewRow);
                Table.Rows.Add(NewRow);
            }

            // Update table
            int RecordUpdated = base.UpdateTable();
            // Reloads through the subclass after persisting. The count was captured before the
            // reload.
            LoadTable();

            // Return result
            return RecordUpdated;
        }
    }

    public class MsgActionDataList : List<MsgActionDataControl>
    {
        private enum IniTag
        {
            Count,
            ID,
            ParentID,
            Recipient,
            NotifyType,
        }

        public MsgActionDataList()
        {

        }

        /// <summary>
        /// Keeps only the rows that converted to a positive ID. Rows with DBNull in a long column
        /// come out as ID -1 and are skipped.
        /// </summary>
        public MsgActionDataList(DataTable Table)
        {
            foreach (DataRow Row in Table.Rows)
            {
                MsgActionDataControl MsgAction = new MsgActionDataControl(Row);
                if (MsgAction.ID > 0)
                    Add(MsgAction);
            }
        }

        public MsgActionDataList(AsciiIniControl IniCtrl, string Section)
        {
            LoadFromINI(IniCtrl, Section);
        }

        /// <summary>
        /// Replaces the contents from Section.1 to Section.N, where N is the Count key, with a
        /// default of 0. An entry is kept only when ParentID and ID are both positive, so the list
        /// can be shorter than Count.
        /// </summary>
        public int LoadFromINI(AsciiIniControl IniCtrl, string Section)
        {
            Clear();

            int Index, ActionCount = IniCtrl.PopIniRecord(Section, IniTag.Count.ToString(), 0);

            for (int i = 0; i < ActionCount; i++)
            {
                Index = i + 1;
                string IniSection = Section + "." + Index.ToString();

                long ParentID = IniCtrl.PopIniRecord(IniSection, IniTag.ParentID.ToString(), -1);
                long ID = IniCtrl.PopIniRecord(IniSection, IniTag.ID.ToString(), -1);
                if (ParentID > 0 && ID > 0)
                {
                    long Recipient = IniCtrl.PopIniRecord(IniSection, IniTag.Recipient.ToString(), 0);

                    string StringNotifyType = IniCtrl.PopIniRecord(IniSection, IniTag.NotifyType.ToString(), MsgActionDataControl.MsgNotifyType.None.ToString());
                    MsgActionDataControl.MsgNotifyType NotifyType = MsgActionDataControl.MsgNotifyType.None;
                    // A missing or unknown name leaves None, because TryParse yields the zero
                    // member on failure and None is the first member.
                    Enum.TryParse(StringNotifyType, out NotifyType);

                    MsgActionDataControl MsgAction = new MsgActionDataControl(ParentID, ID, Recipient, NotifyType);
                    Add(MsgAction);
                }
            }
            // Return the result
            return Count;
        }

        /// <summary>
        /// Clears Section.(i+1) for each index and writes the valid actions to consecutive numbers,
        /// then writes Count. The target number never exceeds i+1, so no section is removed after
        /// it has been written. The Recipient key stores UserID.
        /// </summary>
        public int SaveToINI(AsciiIniControl IniCtrl, string Section)
        {
            int ValidActionCount = 0;
            for (int i = 0; i < Count; i++)
            {
                // Remove this section if it exists
                string IniSection = Section + "." + (i + 1).ToString();
                // This removes the 1-based section name used by the save.
                IniCtrl.RemoveSection(IniSection);

                // Save current entry only if parent ID and action ID are valid
                if (this[i].ParentID > 0 && this[i].ID > 0)
                {
                    ++ValidActionCount;
                    IniSection = Section + "." + ValidActionCount.ToString();
                    IniCtrl.PushIniRecord(IniSection, IniTag.ParentID.ToString(), this[i].ParentID);
                    IniCtrl.PushIniRecord(IniSection, IniTag.ID.ToString(), this[i].ID);
                    IniCtrl.PushIniRecord(IniSection, IniTag.Recipient.ToString(), this[i].UserID);
                    IniCtrl.PushIniRecord(IniSection, IniTag.NotifyType.ToString(), this[i].NotifyType.ToString());
                }
            }

            // Save the total list count
            IniCtrl.PushIniRecord(Section, IniTag.Count.ToString(), ValidActionCount);

            // Return result
            return ValidActionCount;
        }

        /// <summary>
        /// Links every action to its user by UserID. An action with no matching user has its UserID
        /// reset to 0.
        /// </summary>
        public void AssignUserInfoSet(UserInfoDataList UserInfoSet)
        {
            foreach (MsgActionDataControl MsgActionData in this)
                MsgActionData.AssignUserInfoSet(UserInfoSet);
        }

        /// <summary>
        /// Collects the linked users and skips one already present, using List.IndexOf.
        /// </summary>
        public UserInfoDataList ExtractUserInfoSet()
        {
            UserInfoDataList UserInfoSet = new UserInfoDataList();

            foreach (MsgActionDataControl MsgActionData in this)
                if (UserInfoSet.IndexOf(MsgActionData.UserCtrl) < 0)
                    UserInfoSet.Add(MsgActionData.UserCtrl);

            return UserInfoSet;
        }
    }

    /// <summary>
    /// One notification step under a rule, identified by its own ID and linked to its rule through
    /// ParentID.
    /// </summary>
    public class MsgActionDataControl
    {
        public enum MsgNotifyType
        {
            /// <summary>
            /// No Message
            /// </summary>
            None,
            /// <summary>
            /// Email Message
            /// </summary>
            Email,
            /// <summary>
            /// SMS
            /// </summary>
            Sms,
            /// <summary>
            /// Twitter
            /// </summary>
            Twitter,
        }

        public override string ToString()
        {
            if (UserCtrl != null) return " [" + NotifyType.ToString() + "] To: " + UserCtrl.ToString();
            return "[" + NotifyType.ToString() + "] To: Not Defined";
        }

        public long ID { get; set; }

        public long ParentID { get; set; }

        public long UserID { get; set; }

        /// <summary>
        /// A runtime link set by AssignUserInfoSet. It is never stored, because only UserID goes to
        /// the table and to INI.
        /// </summary>
        public UserInfoDataControl UserCtrl { get; set; }

        public MsgNotifyType NotifyType { get; set; }

        /// <summary>
        /// An ID of zero or less gets a new ID from the clock after a 10 ms pause, the same as for
        /// rules. UserCtrl starts unlinked.
        /// </summary>
        public MsgActionDataControl(
            long ParentID,
            long ID = -1,
            long Recipient = 0,
            MsgNotifyType NotifyType = MsgNotifyType.None)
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
            UserID = Recipient;
            this.NotifyType = NotifyType;
            UserCtrl = null;
        }

        /// <summary>
        /// A failed cast or a missing column sets ID to -1 so the list drops the row. A blank or
        /// unknown NotifyType leaves the property at its default, None.
        /// </summary>
        public MsgActionDataControl(DataRow DataRow)
        {
            try
            {
                string StringNotifyType;
                ID = (long)DataRow[MsgActionTableControl.FieldName.ID.ToString()];
                ParentID = (long)DataRow[MsgActionTableControl.FieldName.ParentID.ToString()];
                UserID = (long)DataRow[MsgActionTableControl.FieldName.Recipient.ToString()];
                UserCtrl = null;
                StringNotifyType = DataRow[MsgActionTableControl.FieldName.NotifyType.ToString()].ToString().Trim();
                MsgNotifyType NewType;
                if (!string.IsNullOrWhiteSpace(StringNotifyType) && Enum.TryParse(StringNotifyType, out NewType))
                    NotifyType = NewType;
            }
            catch
            {
                ID = -1;
            }
        }

        /// <summary>
        /// Compares the fields in column order and stops at the first difference. NotifyType is
        /// compared by name against the trimmed cell text. Any exception counts as modified.
        /// </summary>
        public bool IsModified(DataRow DataRow)
        {
            bool Modified = true;
            try
            {
                Modified = ID != (long)DataRow[MsgActionTableControl.FieldName.ID.ToString()];
                if (!Modified)
                    Modified = ParentID != (long)DataRow[MsgActionTableControl.FieldName.ParentID.ToString()];
                if (!Modified)
                    Modified = UserID != (long)DataRow[MsgActionTableControl.FieldName.Recipient.ToString()];
                if (!Modified)
                    Modified = NotifyType.ToString() != DataRow[MsgActionTableControl.FieldName.NotifyType.ToString()].ToString().Trim();
            }
            catch
            {
                Modified = true;
            }
            return Modified;
        }

        /// <summary>
        /// Writes the four stored columns. UserCtrl is not part of the row.
        /// </summary>
        public void PushToDataRow(DataRow DataRow)
        {
            DataRow[MsgActionTableControl.FieldName.ID.ToString()] = ID;
            DataRow[MsgActionTableControl.FieldName.ParentID.ToString()] = ParentID;
            DataRow[MsgActionTableControl.FieldName.Recipient.ToString()] = UserID;
            DataRow[MsgActionTableControl.FieldName.NotifyType.ToString()] = NotifyType.ToString();
        }

        /// <summary>
        /// Takes the first user whose ID equals UserID, keeps a reference to that user and appends
        /// this action to the user's ActionList. With no match it sets UserID to 0, so a later save
        /// writes 0 as the recipient.
        /// </summary>
        public void AssignUserInfoSet(UserInfoDataList UserSet)
        {
            bool ActionRecipientFound = false;

            foreach (UserInfoDataControl UserCtrl in UserSet)
            {
                if (UserID == UserCtrl.ID)
                {
                    ActionRecipientFound = true;
                    this.UserCtrl = UserCtrl;
                    UserCtrl.ActionList.Add(this);
                    break;
                }
            }
            if (!ActionRecipientFound)
            {
                UserID = 0;
                UserCtrl = null;
            }
        }
    }
}
