/*
 * Describes one filter column and saves its reference settings. The source identity is fixed at
 * construction, and all other properties can be set. Save replaces the row for the same SourceID
 * and ColName by a delete and then an insert in the caller's transaction, and the new row gets a
 * fresh Guid on each save. Caption, DataType, ShowColumnHeaders, bNull, bUnique, bCanBind and
 * bEnum are not among the values Save writes.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>A column a filter offers: its caption, type and the reference it is chosen from.</summary>
    [Serializable]
    public partial class DataItem
    {
        private readonly Guid sourceId;
        private readonly string source;

        public DataItem(Guid sourceId, string source)
        {
            this.sourceId = sourceId;
            this.source = source;
        }

        public Guid SourceID { get { return sourceId; } }
        public string Source { get { return source; } }
        public string ColName { get; set; }
        public string Caption { get; set; }
        public DataType DataType { get; set; }
        /// <summary>
        /// These defaults are empty strings, so a reference that was never set is saved as empty
        /// text.
        /// </summary>
        public string ReferenceSource { get; set; } = "";
        public string ShowColumns { get; set; } = "";
        public string ReturnColumn { get; set; } = "";
        public string ShowColumnHeaders { get; set; } = "";
        public bool bFilter { get; set; }
        public bool bFixedSize { get; set; }
        public int RefWinWidth { get; set; }
        public int RefWinHeight { get; set; }
        public bool bNull { get; set; }
        public bool bUnique { get; set; }
        public bool bCanBind { get; set; }
        public bool bEnum { get; set; }

        /// <summary>Writes the item as the data item of its column in its filter, in the caller's transaction.</summary>
        public void Save(SqlConnection conn, SqlTransaction tran)
        {
            // Deleting before inserting makes the save repeatable: saving the same item twice
            // leaves one row, not two. Both statements run as one command inside tran, so a
            // rollback undoes them together.
            SqlCommand cmd = new SqlCommand(
                "delete from VQD_DataItem where SourceID=@SourceID and ColName=@ColName; " +
                "insert into VQD_DataItem (Guid,SourceID,Source,ColName,ReferenceSource,ShowColumns,ReturnColumn,bFilter,bFixedSize,RefWinWidth,RefWinHeight) " +
                "values (newid(),@SourceID,@Source,@ColName,@ReferenceSource,@ShowColumns,@ReturnColumn,@bFilter,@bFixedSize,@RefWinWidth,@RefWinHeight)",
                conn, tran);
            cmd.Parameters.AddWithValue("@SourceID", sourceId);
            // A null source is stored as NULL, while null reference strings below are stored as
            // empty text.
            cmd.Parameters.AddWithValue("@Source", (object)source ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ColName", ColName);
            cmd.Parameters.AddWithValue("@ReferenceSource", ReferenceSource ?? "");
            cmd.Parameters.AddWithValue("@ShowColumns", ShowColumns ?? "");
            cmd.Parameters.AddWithValue("@ReturnColumn", ReturnColumn ?? "");
            cmd.Parameters.AddWithValue("@bFilter", bFilter);
            cmd.Parameters.AddWithValue("@bFixedSize", bFixedSize);
            cmd.Parameters.AddWithValue("@RefWinWidth", RefWinWidth);
            cmd.Parameters.AddWithValue("@RefWinHeight", RefWinHeight);
            cmd.ExecuteNonQuery();
        }
    }
}
