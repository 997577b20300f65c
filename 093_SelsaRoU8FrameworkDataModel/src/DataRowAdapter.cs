/*
 * Declares the row operations the data model calls on a single record without naming the storage
 * engine. Instance picks the concrete adapter, and only an ADO.NET DataRow gets one, wrapped by
 * MSDataRowAdapter.
 */
using System;
using System.Data;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    internal abstract class DataRowAdapter
    {
        internal abstract object InnerRow { get; }
        internal abstract UFDataRowState RowState { get; }
        internal abstract void Delete();

        internal abstract object this[string columnName] { get; set; }
        internal abstract object this[int index] { get; set; }
        internal abstract bool IsNull(string columnName);
        internal abstract void SetNull(string columnName);
        internal abstract void AcceptChanges();

        internal abstract void RejectChanges();

        internal abstract void BeginEdit();

        internal abstract void CancelEdit();

        internal abstract void EndEdit();

        internal abstract void Colone(DataRowAdapter soureRow);

        /// <summary>
        /// Returns null for null or for any object that is not a DataRow, so the result must be
        /// checked before use.
        /// </summary>
        internal static DataRowAdapter Instance(object innerRow)
        {
            if (innerRow is DataRow)
                return new MSDataRowAdapter(innerRow as DataRow);
            return null;
        }

    }
}
