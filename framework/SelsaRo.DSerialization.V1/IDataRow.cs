using System.Data;

namespace SelsaRo.DSerialization.V1
{
    /// <summary>
    /// The DataRow surface a typed row offers through its row interface (IOrderRow, IMoAllocatesRow, ...),
    /// so that code holding only the interface reads and changes the row as a DataRow.
    /// </summary>
    public interface IDataRow
    {
        DataRowState RowState { get; }
        DataTable Table { get; }
        object[] ItemArray { get; set; }
        void AcceptChanges();
        void Delete();
        bool HasVersion(DataRowVersion version);
        bool IsNull(DataColumn column, DataRowVersion version);
        bool IsNull(string columnName);
        bool IsNull(DataColumn column);
        bool IsNull(int columnIndex);
        void RejectChanges();
        void SetAdded();
        void SetModified();
        object this[DataColumn column, DataRowVersion version] { get; }
        object this[int columnIndex, DataRowVersion version] { get; }
        object this[string columnName] { get; set; }
        object this[string columnName, DataRowVersion version] { get; }
        object this[int columnIndex] { get; set; }
        object this[DataColumn column] { get; set; }
    }
}
