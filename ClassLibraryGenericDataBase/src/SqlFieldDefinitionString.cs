using System;
using System.Data;

namespace ClassLibraryGenericDataBase
{
    /// <summary>
    /// Builds an identity column. The base definition is always BigInt and NOT NULL, so it ends
    /// with " NOT NULL" for the identity clause to go in front of.
    /// </summary>
    public class SqlIdentityFieldDefinitionString : SqlFieldDefinitonString
    {
        public int Seed { get; private set; }
        public int Increment { get; private set; }

        /// <summary>
        /// Constructor with default setting: NOT NULL BigInt Identity
        /// </summary>
        /// <param name="FieldName">Filed Name</param>
        /// <param name="Seed">Default Value: 1</param>
        /// <param name="Increment">Default Value: 1</param>
        public SqlIdentityFieldDefinitionString(string FieldName, int Seed = 1, int Increment = 1)
            : base(FieldName, SqlDbType.BigInt, 0, false)
        {
            this.Seed = Seed;
            this.Increment = Increment;
            // This depends on the base sentence containing "NOT NULL". For example, "Id" with 1,1
            // gives "[Id] [BigInt] IDENTITY(1,1) NOT NULL".
            SqlSentence = SqlSentence.Replace("NOT NULL", "IDENTITY(" + Seed.ToString() + "," + Increment.ToString() + ") NOT NULL");
        }
    }

    /// <summary>
    /// Not supported in SQL Server
    /// </summary>
    public class SqlAutoIncrementFieldDefinitionString : SqlFieldDefinitonString
    {

        /// <summary>
        /// Constructor of default definition with NOT NULL INT and Auto_Incrementt.
        /// MySQL specific.
        /// </summary>
        /// <param name="FieldName">Name of the field.</param>
        public SqlAutoIncrementFieldDefinitionString(string FieldName)
            : base(FieldName, SqlDbType.Int, 0, false)
        {
            // The keyword is appended after the nullability. For example, "Id" gives "[Id] [Int]
            // NOT NULL AUTO_INCREMENT".
            SqlSentence += " AUTO_INCREMENT";
        }
    }

    /// <summary>
    /// SQL Server 2005
    /// </summary>
    public class SqlFieldDefinitonString
    {
        public string FieldName { get; private set; }
        public SqlDbType FieldType { get; private set; }
        public int FieldLength { get; private set; }
        public bool NullAble { get; private set; }
        public string SqlSentence { get; protected set; }
        public override string ToString()
        {
            return SqlSentence;
        }

        /// <summary>
        ///     Contructor of generic Sql field definition
        /// </summary>
        /// <param name="FieldName">Name of the field</param>
        /// <param name="FieldType">Type of the field</param>
        /// <param name="FieldLength">Length of the field.</param>
        /// <param name="NullAble">Whether it is nullable or not</param>
        public SqlFieldDefinitonString(string FieldName, SqlDbType FieldType, int FieldLength = 0, bool NullAble = true)
        {
            this.FieldName = FieldName;
            this.FieldType = FieldType;
            this.FieldLength = FieldLength;
            this.NullAble = NullAble;

            // Field and type names are wrapped in square brackets, so a name that is also a
            // keyword still parses.
            SqlSentence = "[" + this.FieldName + "]";
            switch (FieldType)
            {
                case SqlDbType.Char:
                case SqlDbType.NChar:
                    // A missing or non-positive length falls back to 256. For example, NChar with
                    // length 0 gives "[NChar](256)".
                    if (this.FieldLength <= 0)
                    {
                        SqlSentence += " [" + this.FieldType.ToString() + "](256)";
                    }
                    else
                    {
                        SqlSentence += " [" + this.FieldType.ToString() + "](" + this.FieldLength.ToString() + ") ";
                    }
                    break;
                case SqlDbType.NVarChar:
                case SqlDbType.VarChar:
                case SqlDbType.VarBinary:
                    if (this.FieldLength <= 0)
                    {
                        SqlSentence += " [" + this.FieldType.ToString() + "](256)";
                    }
                    else
                    {
                        SqlSentence += " [" + this.FieldType.ToString() + "](" + this.FieldLength.ToString() + ") ";
                    }
                    break;
                default:
                    // Other types get a length only when one is positive. With length 0 they are
                    // written without parentheses, such as "[Int]".
                    if (this.FieldLength > 0)
                    {
                        SqlSentence += " [" + this.FieldType.ToString() + "](" + this.FieldLength.ToString() + ") ";
                    }
                    else
                    {
                        SqlSentence += " [" + this.FieldType.ToString() + "]";
                    }
                    break;
            }
            // Nullability always comes last. The derived classes rely on this when they edit or
            // extend the sentence.
            if (this.NullAble)
            {
                SqlSentence += " NULL";
            }
            else
            {
                SqlSentence += " NOT NULL";
            }
        }
    }
}
