/*
 * Looks up warehouses by code through the BAS executor, wrapping the first row returned or giving
 * null when there is none. The item reads the code, the name and a flag column.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Warehouses by code.</summary>
    public partial class WarehouseRef
    {
        public WarehouseRefItem this[string whCode]
        {
            get { return (WarehouseRefItem)_GetItem(whCode); }
        }

        protected override object _LoadItem(object key)
        {
            // The key is cast to string, so a non-string key throws InvalidCastException.
            DataSet ds = BASExecutor.BFWarehouse_LoadByCode((string)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new WarehouseRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class WarehouseRefItem
    {
        public string WhCode
        {
            get { return DataRow.IsNull("WhCode") ? null : (string)DataRow["WhCode"]; }
        }

        public string WhName
        {
            get { return DataRow.IsNull("WhName") ? null : (string)DataRow["WhName"]; }
        }

        /// <summary>Whether the warehouse keeps stock on behalf of others (no issue to an order from it).</summary>
        public bool SMFlag
        {
            // A null cell counts as false. Otherwise Convert.ToBoolean decides: a numeric 1 gives
            // true and 0 gives false.
            get { return !DataRow.IsNull("SMFlag") && Convert.ToBoolean(DataRow["SMFlag"]); }
        }
    }
}
