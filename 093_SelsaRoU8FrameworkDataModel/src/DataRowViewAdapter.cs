/*
 * Abstracts a single row seen through a view, adding new/edit flags and a link back to the
 * underlying row; Instance wraps only an ADO.NET DataRowView.
 */
using System;
using System.Data;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    public abstract class DataRowViewAdapter
    {
        internal abstract object InnerDataRowView { get; }
        internal abstract object this[string propertyName] { get; set; }
        internal abstract void Delete();

        internal abstract bool IsNew { get; }

        internal abstract bool IsEdit { get; }

        internal abstract void BeginEdit();

        internal abstract void CancelEdit();

        internal abstract void EndEdit();

        internal abstract UFDataRow Row { get; }

        internal abstract void Colone(DataRowViewAdapter soureRow);


        /// <summary>
        /// Any other object, null included, yields null rather than an exception.
        /// </summary>
        internal static DataRowViewAdapter Instance(object innerRow)
        {
            if (innerRow is DataRowView)
                return new MSDataRowViewAdapter(innerRow as DataRowView);
            return null;
        }
    }
}
