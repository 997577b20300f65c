/*
 * Loads resources either by numeric id or by code: each indexer passes its own key type to
 * _GetItem, and _LoadItem picks the matching BASExecutor load by that type and keeps the row
 * RefRows.First finds, so the item's readers give 0 or null for absent or empty columns.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The resources by id or code.</summary>
    public partial class ResourceRef
    {
        public ResourceRefItem this[int resId]
        {
            get { return (ResourceRefItem)_GetItem(resId); }
        }

        public ResourceRefItem this[string resCode]
        {
            get { return (ResourceRefItem)_GetItem(resCode); }
        }

        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            // A key of any other type leaves row null, so the result is null; each call builds its
            // own item, so an id load and a code load give separate objects.
            if (key is int)
                row = RefRows.First(BASExecutor.BFBas_LoadResourceById((int)key, this));
            else if (key is string)
                row = RefRows.First(BASExecutor.BFBas_LoadResourceByCode((string)key, this));
            return row == null ? null : new ResourceRefItem(row);
        }
    }

    /// <summary>A resource: its id, code and description.</summary>
    public partial class ResourceRefItem
    {
        public int ResId
        {
            get { return RefRows.Int(DataRow, "ResId"); }
        }

        public string ResCode
        {
            get { return RefRows.Text(DataRow, "ResCode"); }
        }

        public string Description
        {
            get { return RefRows.Text(DataRow, "Description"); }
        }
    }
}
