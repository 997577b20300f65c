/*
 * Finds inspection projects by id or by code. The indexers pass the key to _GetItem, and the
 * _LoadItem override picks the BAS facade call by the key's runtime type and wraps the row from
 * RefRows.First in a QCheckProjectRefItem.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The inspection projects by id or code.</summary>
    public partial class QCheckProjectRef
    {
        public QCheckProjectRefItem this[int id]
        {
            get { return (QCheckProjectRefItem)_GetItem(id); }
        }

        public QCheckProjectRefItem this[string code]
        {
            get { return (QCheckProjectRefItem)_GetItem(code); }
        }

        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            // A key of any type other than int or string makes no facade call and returns null.
            if (key is int)
                row = RefRows.First(BASExecutor.BFQCheckProject_LoadById((int)key, this));
            else if (key is string)
                row = RefRows.First(BASExecutor.BFQCheckProject_LoadByCode((string)key, this));
            // The item is built only when a row came back.
            return row == null ? null : new QCheckProjectRefItem(row);
        }
    }

    /// <summary>An inspection project: its id, code and name.</summary>
    public partial class QCheckProjectRefItem
    {
        public int Id
        {
            get { return RefRows.Int(DataRow, "Id"); }
        }

        public string ProjectCode
        {
            get { return RefRows.Text(DataRow, "ProjectCode"); }
        }

        public string ProjectName
        {
            get { return RefRows.Text(DataRow, "ProjectName"); }
        }
    }
}
