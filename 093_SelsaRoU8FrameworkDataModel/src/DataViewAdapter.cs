/*
 * Abstracts a sorted, filtered view over a table, with row access, add/delete and key lookup. The
 * three Instance factories wrap an ADO.NET DataView, either building a new one over a
 * UFDataTable's inner DataTable or wrapping an existing view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    public abstract class DataViewAdapter
    {
        internal abstract object InnerDataTable { get; }
        internal abstract bool AllowDelete { get; set; }

        internal abstract bool AllowEdit { get; set; }

        internal abstract bool AllowNew { get; set; }

        internal abstract int Count { get; }

        internal abstract string RowFilter { get; set; }

        internal abstract UFDataViewRowState RowStateFilter { get; set; }

        internal abstract string Sort { get; set; }

        internal abstract UFDataRowView this[int index] { get; }

        internal abstract UFDataRowView AddNew();

        internal abstract void Delete(int index);

        internal abstract int Find(object key);

        internal abstract int Find(object[] keys);

        internal abstract UFDataRowView[] FindRows(object key);

        internal abstract UFDataRowView[] FindRows(object[] keys);

        internal abstract IEnumerator GetEnumerator();

        /// <summary>
        /// Reads table.InnerTable, so table must not be null; an inner table that is not a
        /// DataTable gives null.
        /// </summary>
        internal static DataViewAdapter Instance(UFDataTable table)
        {
            if (table.InnerTable is DataTable)
                return new MSDataViewAdapter(table.InnerTable as DataTable);
            return null;
        }

        /// <summary>
        /// The row-state filter is cast to DataViewRowState by numeric value, so UFDataViewRowState
        /// members must carry the ADO.NET numbers; for example, CurrentRows is 22.
        /// </summary>
        internal static DataViewAdapter Instance(UFDataTable table, string rowFilter, string sort, UFDataViewRowState rowState)
        {
            if (table.InnerTable is DataTable)
                return new MSDataViewAdapter(table.InnerTable as DataTable, rowFilter, sort, (DataViewRowState)rowState);
            return null;
        }

        internal static DataViewAdapter Instance(object innerView)
        {
            if (innerView is DataView)
                return new MSDataViewAdapter(innerView as DataView);
            return null;
        }
    }
}
