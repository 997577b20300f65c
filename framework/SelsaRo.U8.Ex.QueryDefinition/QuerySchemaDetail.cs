using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>
    /// One condition row of a query schema: brackets, the data item (RowKey its caption, RowCode its
    /// column), comparator, one or two values and the logic joining it to the next row. PID is the
    /// RowID of the row it was added under (-1: none); the bCanChange flags lock a system row.
    /// </summary>
    [Serializable]
    public partial class QuerySchemaDetail
    {
        private DataItem dataItemValue;

        public Guid SchemaID { get; set; }
        public int RowID { get; set; }
        public int PID { get; set; } = -1;
        public string LeftBracket { get; set; } = "";
        public string RowKey { get; set; } = "";
        public string RowCode { get; set; } = "";
        public string RowComparor { get; set; } = "";
        public string RowValue { get; set; } = "";
        public string RowTo { get; set; } = "";
        public string RowValue2 { get; set; } = "";
        public string RightBracket { get; set; } = "";
        public string RowLogical { get; set; } = "";
        public string Comparors { get; set; } = "";
        public bool bAppend { get; set; }
        public bool bSystem { get; set; }
        public bool bCanChangeAll { get; set; } = true;
        public bool bCanChangeComparor { get; set; } = true;
        public bool bCanChangeKey { get; set; } = true;
        public bool bCanChangeValue { get; set; } = true;

        /// <summary>The data item of the row; setting it takes its column as RowCode.</summary>
        public DataItem dataItem
        {
            get { return dataItemValue; }
            set
            {
                dataItemValue = value;
                if (value != null)
                    RowCode = value.ColName;
            }
        }

        /// <summary>Writes the row under its schema, in the caller's transaction.</summary>
        public void Save(SqlConnection conn, SqlTransaction tran)
        {
            SqlCommand cmd = new SqlCommand(
                "insert into VQD_QuerySchemaDetail (SchemaID,RowID,PID,LeftBracket,RowCode,RowComparor,RowValue,RowValue2,RightBracket,RowLogical," +
                "bSystem,Comparors,bCanChangeAll,bCanChangeComparor,bCanChangeKey,bCanChangeValue) values (@SchemaID,@RowID,@PID,@LeftBracket,@RowCode," +
                "@RowComparor,@RowValue,@RowValue2,@RightBracket,@RowLogical,@bSystem,@Comparors,@bCanChangeAll,@bCanChangeComparor,@bCanChangeKey,@bCanChangeValue)",
                conn, tran);
            cmd.Parameters.AddWithValue("@SchemaID", SchemaID);
            cmd.Parameters.AddWithValue("@RowID", RowID);
            cmd.Parameters.AddWithValue("@PID", PID);
            cmd.Parameters.AddWithValue("@LeftBracket", LeftBracket ?? "");
            cmd.Parameters.AddWithValue("@RowCode", RowCode ?? "");
            cmd.Parameters.AddWithValue("@RowComparor", RowComparor ?? "");
            cmd.Parameters.AddWithValue("@RowValue", RowValue ?? "");
            cmd.Parameters.AddWithValue("@RowValue2", RowValue2 ?? "");
            cmd.Parameters.AddWithValue("@RightBracket", RightBracket ?? "");
            cmd.Parameters.AddWithValue("@RowLogical", RowLogical ?? "");
            cmd.Parameters.AddWithValue("@bSystem", bSystem);
            cmd.Parameters.AddWithValue("@Comparors", Comparors ?? "");
            cmd.Parameters.AddWithValue("@bCanChangeAll", bCanChangeAll);
            cmd.Parameters.AddWithValue("@bCanChangeComparor", bCanChangeComparor);
            cmd.Parameters.AddWithValue("@bCanChangeKey", bCanChangeKey);
            cmd.Parameters.AddWithValue("@bCanChangeValue", bCanChangeValue);
            cmd.ExecuteNonQuery();
        }
    }
}
