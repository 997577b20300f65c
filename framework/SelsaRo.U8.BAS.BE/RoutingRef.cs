/*
 * Caches product routings by int id: single lookups go through _GetItem and _LoadItem, while
 * LoadByRoutingIds fills the cache for many ids from one BFBas_LoadRoutingByRoutingIds call, keyed
 * by each row's PRoutingId. RoutingRefItem reads the row's columns, giving 0, null or
 * DateTime.MinValue for an empty one.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The product routings by id.</summary>
    public partial class RoutingRef : BASReferenceObject
    {
        public static readonly RoutingRef Instance = new RoutingRef();

        private RoutingRef() { }

        public RoutingRefItem this[int routingId]
        {
            get { return (RoutingRefItem)_GetItem(routingId); }
        }

        /// <summary>Loads the routings into the cache in one call.</summary>
        public void LoadByRoutingIds(int[] routingIds)
        {
            // Only the first table is read; a null result or no table adds nothing, and each row
            // must hold a non-null PRoutingId, which Convert.ToInt32 turns into the same int key
            // type the indexer uses.
            DataSet ds = BASExecutor.BFBas_LoadRoutingByRoutingIds(routingIds, this);
            if (ds == null || ds.Tables.Count == 0) return;
            foreach (DataRow row in ds.Tables[0].Rows) _AddItem(Convert.ToInt32(row["PRoutingId"]), new RoutingRefItem(row));
        }

        protected override object _LoadItem(object key)
        {
            // The cast needs an int key, which the indexer supplies.
            DataSet ds = BASExecutor.BFBas_LoadRoutingById((int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new RoutingRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class RoutingRefItem
    {
        public int PRoutingId
        {
            get { return DataRow.IsNull("PRoutingId") ? 0 : Convert.ToInt32(DataRow["PRoutingId"]); }
        }

        public int RoutingType
        {
            get { return DataRow.IsNull("RountingType") ? 0 : Convert.ToInt32(DataRow["RountingType"]); }
        }

        public int Version
        {
            get { return DataRow.IsNull("Version") ? 0 : Convert.ToInt32(DataRow["Version"]); }
        }

        public string VersionDesc
        {
            get { return DataRow.IsNull("VersionDesc") ? null : (string)DataRow["VersionDesc"]; }
        }

        public DateTime VersionEffDate
        {
            // An empty effective date reads as DateTime.MinValue, so a date comparison treats it
            // as earlier than any real date.
            get { return DataRow.IsNull("VersionEffDate") ? DateTime.MinValue : Convert.ToDateTime(DataRow["VersionEffDate"]); }
        }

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
