/*
 * The concrete action table for station messages, named after DataTableType.StnMsgAction. Its
 * LoadTable meets the abstract contract: it selects all rows ordered by ID and rebuilds
 * _ActionList from them, which the inherited ActionList property and UpdateTable rely on.
 * ClearTable reloads after clearing so the cached list never still shows rows that were removed.
 */
using ClassLibraryBase;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ClassLibraryGenericDataBase
{
    public class StnMsgActionTableControl : MsgActionTableControl
    {
        public static string GetTableName()
        {
            return DataTableType.StnMsgAction.ToString();
        }

        /// <param name="DataBaseConnection">the database connection</param>
        /// <param name="ThisDataSet">the data set</param>
        public StnMsgActionTableControl(SqlConnection DataBaseConnection, DataSet ThisDataSet) : 
                base(DataBaseConnection, ThisDataSet, DataTableType.StnMsgAction)
        {

        }

        public bool PrepareTable()
        {
            return PrepareTable(GetTableName());
        }

        public int ClearTable()
        {
            // Returns the base clear's count. The reload afterwards leaves Table and ActionList
            // empty.
            int RecordCount = ClearTable(GetTableName());
            LoadTable();
            return RecordCount;
        }

        public override DataTable LoadTable()
        {
            StringBuilder CommandBuilder = new StringBuilder();

            CommandBuilder.AppendLine("SELECT * ");
            CommandBuilder.AppendLine("FROM     " + GetTableName());
            CommandBuilder.AppendLine("ORDER BY " + FieldName.ID.ToString());

            LoadTable(GetTableName(), CommandBuilder.ToString(), new string[] { FieldName.ID.ToString() });
            // Rows that fail conversion are dropped here, so ActionList can be shorter than
            // Table.Rows.
            _ActionList = new MsgActionDataList(Table);
            return Table;
        }
    }
}
