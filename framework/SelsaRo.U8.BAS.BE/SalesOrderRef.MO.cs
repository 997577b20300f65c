/*
 * Gives sales order lines as SalesOrderRefItem objects behind the ISalesOrderRefItem view an order
 * line copies from. A line id goes through _GetItem to _LoadItem, which reads
 * BFSalesOrder_LoadById; a code and line number go straight to BFSalesOrder_LoadByCode on each
 * read. Both keep only the first row of the first table, or give null when there is none. The
 * item's properties read that row: ids and numbers give 0 and texts null for an empty column,
 * while the Define columns come back raw.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>A sales order line (normal or foreign trade) as an order line takes it over.</summary>
    public interface ISalesOrderRefItem
    {
        bool IsPropertyNull(string name);
        int SoDId { get; }
        int PartId { get; }
        string CustomCode { get; }
        string CustomName { get; }
        string Remark { get; }
        /// <summary>
        /// The Define members are object so a line's values pass on with their column types; in
        /// SalesOrderRefItem an empty column yields DBNull.Value, not null.
        /// </summary>
        object Define22 { get; }
        object Define23 { get; }
        object Define24 { get; }
        object Define25 { get; }
        object Define26 { get; }
        object Define27 { get; }
        object Define28 { get; }
        object Define29 { get; }
        object Define30 { get; }
        object Define31 { get; }
        object Define32 { get; }
        object Define33 { get; }
        object Define34 { get; }
        object Define35 { get; }
        object Define36 { get; }
        object Define37 { get; }
        string Free1 { get; }
        string Free2 { get; }
        string Free3 { get; }
        string Free4 { get; }
        string Free5 { get; }
        string Free6 { get; }
        string Free7 { get; }
        string Free8 { get; }
        string Free9 { get; }
        string Free10 { get; }
    }

    /// <summary>The lines of the sales orders by line id and by order code and line number.</summary>
    public partial class SalesOrderRef
    {
        public SalesOrderRefItem this[int soDId]
        {
            get { return (SalesOrderRefItem)_GetItem(soDId); }
        }

        /// <summary>The line of the code and line number (not cached: the cache is by line id); null when there is none.</summary>
        public SalesOrderRefItem this[string soCode, int soSeq]
        {
            get
            {
                // Every read runs the load again and builds a new item, so two reads of the same
                // line give two distinct objects holding separate rows.
                DataSet ds = BASExecutor.BFSalesOrder_LoadByCode(soCode, soSeq, this);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
                // When the load returns several lines, only the first is used.
                return new SalesOrderRefItem(ds.Tables[0].Rows[0]);
            }
        }

        protected override object _LoadItem(object key)
        {
            // The cast needs an int key, which the int indexer supplies.
            DataSet ds = BASExecutor.BFSalesOrder_LoadById((int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new SalesOrderRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class SalesOrderRefItem : ISalesOrderRefItem
    {
        /// <summary>
        /// SoDId is the key this[int] looks up; a row with an empty SoDId reads as 0.
        /// </summary>
        public int SoDId
        {
            get { return DataRow.IsNull("SoDId") ? 0 : Convert.ToInt32(DataRow["SoDId"]); }
        }

        /// <summary>
        /// SoId, SoCode and SoSeq are not part of ISalesOrderRefItem, so code holding only the
        /// interface cannot read them.
        /// </summary>
        public int SoId
        {
            get { return DataRow.IsNull("SoId") ? 0 : Convert.ToInt32(DataRow["SoId"]); }
        }

        public string SoCode
        {
            get { return DataRow.IsNull("SoCode") ? null : (string)DataRow["SoCode"]; }
        }

        public int SoSeq
        {
            get { return DataRow.IsNull("SoSeq") ? 0 : Convert.ToInt32(DataRow["SoSeq"]); }
        }

        public string CustomCode
        {
            get { return DataRow.IsNull("CustomCode") ? null : (string)DataRow["CustomCode"]; }
        }

        public string CustomName
        {
            get { return DataRow.IsNull("CustomName") ? null : (string)DataRow["CustomName"]; }
        }

        public string Remark
        {
            get { return DataRow.IsNull("Remark") ? null : (string)DataRow["Remark"]; }
        }

        /// <summary>
        /// An empty column also reads as 0, so a PartId of 0 may mean an empty column as well as a
        /// stored 0.
        /// </summary>
        public int PartId
        {
            get { return DataRow.IsNull("PartId") ? 0 : Convert.ToInt32(DataRow["PartId"]); }
        }

        public object Define22
        {
            // DataRow's indexer gives DBNull.Value for an empty column and throws
            // ArgumentException when the column is missing from the row's table.
            get { return DataRow["Define22"]; }
        }

        public object Define23
        {
            get { return DataRow["Define23"]; }
        }

        public object Define24
        {
            get { return DataRow["Define24"]; }
        }

        public object Define25
        {
            get { return DataRow["Define25"]; }
        }

        public object Define26
        {
            get { return DataRow["Define26"]; }
        }

        public object Define27
        {
            get { return DataRow["Define27"]; }
        }

        public object Define28
        {
            get { return DataRow["Define28"]; }
        }

        public object Define29
        {
            get { return DataRow["Define29"]; }
        }

        public object Define30
        {
            get { return DataRow["Define30"]; }
        }

        public object Define31
        {
            get { return DataRow["Define31"]; }
        }

        public object Define32
        {
            get { return DataRow["Define32"]; }
        }

        public object Define33
        {
            get { return DataRow["Define33"]; }
        }

        public object Define34
        {
            get { return DataRow["Define34"]; }
        }

        public object Define35
        {
            get { return DataRow["Define35"]; }
        }

        public object Define36
        {
            get { return DataRow["Define36"]; }
        }

        public object Define37
        {
            get { return DataRow["Define37"]; }
        }

        public string Free1
        {
            // The cast needs a text column: a non-string value throws InvalidCastException, while
            // an empty one gives null.
            get { return DataRow.IsNull("Free1") ? null : (string)DataRow["Free1"]; }
        }

        public string Free2
        {
            get { return DataRow.IsNull("Free2") ? null : (string)DataRow["Free2"]; }
        }

        public string Free3
        {
            get { return DataRow.IsNull("Free3") ? null : (string)DataRow["Free3"]; }
        }

        public string Free4
        {
            get { return DataRow.IsNull("Free4") ? null : (string)DataRow["Free4"]; }
        }

        public string Free5
        {
            get { return DataRow.IsNull("Free5") ? null : (string)DataRow["Free5"]; }
        }

        public string Free6
        {
            get { return DataRow.IsNull("Free6") ? null : (string)DataRow["Free6"]; }
        }

        public string Free7
        {
            get { return DataRow.IsNull("Free7") ? null : (string)DataRow["Free7"]; }
        }

        public string Free8
        {
            get { return DataRow.IsNull("Free8") ? null : (string)DataRow["Free8"]; }
        }

        public string Free9
        {
            get { return DataRow.IsNull("Free9") ? null : (string)DataRow["Free9"]; }
        }

        public string Free10
        {
            get { return DataRow.IsNull("Free10") ? null : (string)DataRow["Free10"]; }
        }
    }
}
