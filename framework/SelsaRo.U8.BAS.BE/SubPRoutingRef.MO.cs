/*
 * Looks up substitute routings by integer id. The indexer goes through the base class's _GetItem,
 * and _LoadItem fetches through the shop-floor executor's "LoadById" call, wrapping the first row.
 * The item reads two text columns.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The substitute routings by id.</summary>
    public partial class SubPRoutingRef
    {
        public SubPRoutingRefItem this[int pRoutingId]
        {
            get { return (SubPRoutingRefItem)_GetItem(pRoutingId); }
        }

        /// <summary>
        /// The key is unboxed to int, so a key of any other type throws InvalidCastException. No
        /// table or no row gives null.
        /// </summary>
        protected override object _LoadItem(object key)
        {
            DataSet ds = SFExecutor.BFSubPRouting_LoadData("LoadById", (int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new SubPRoutingRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class SubPRoutingRefItem
    {
        public string IdentCode
        {
            get { return DataRow.IsNull("IdentCode") ? null : (string)DataRow["IdentCode"]; }
        }

        public string IdentDesc
        {
            get { return DataRow.IsNull("IdentDesc") ? null : (string)DataRow["IdentDesc"]; }
        }
    }
}
