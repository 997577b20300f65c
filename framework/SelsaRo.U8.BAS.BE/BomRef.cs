/*
 * Caches BOM items by integer id. The indexer loads a missing id on first use, while LoadByBomIds
 * fills many ids ahead of later lookups.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The BOMs by id.</summary>
    public partial class BomRef : BASReferenceObject
    {
        public static readonly BomRef Instance = new BomRef();

        private BomRef() { }

        public BomRefItem this[int bomId]
        {
            get { return (BomRefItem)_GetItem(bomId); }
        }

        /// <summary>Loads the BOMs into the cache in one call.</summary>
        public void LoadByBomIds(int[] bomIds)
        {
            DataSet ds = BASExecutor.BFBas_LoadBomByBomIds(bomIds, this);
            if (ds == null || ds.Tables.Count == 0) return;
            // Items are keyed by the row's BomId as an int, the key type the indexer passes, so
            // later this[id] lookups hit the cache. Unlike _GetItem, adding here sets no
            // Reference, so these items report a null Owner.
            foreach (DataRow row in ds.Tables[0].Rows) _AddItem(Convert.ToInt32(row["BomId"]), new BomRefItem(row));
        }

        protected override object _LoadItem(object key)
        {
            // The key is unboxed as int, which the indexer always passes. An empty result yields
            // null, which _GetItem does not cache, so the id is tried again on the next lookup.
            DataSet ds = BASExecutor.BFBas_LoadBomById((int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new BomRefItem(ds.Tables[0].Rows[0]);
        }
    }
}
