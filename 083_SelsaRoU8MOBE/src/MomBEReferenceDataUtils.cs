/*
 * Gathers the distinct part, BOM and routing ids that work-order data sets refer to. It preloads
 * the matching PartRef, InventoryRef, BomRef and RoutingRef data with one call per id list. Each
 * method walks the detail rows and the allocation rows, merges component ids into the same list as
 * part ids, and skips any load whose list is empty. LoadMOrderReferenceData and
 * LoadRemOrderReferenceData share their logic and also take ids from rows marked Deleted, reading
 * the original value because the current one cannot be read.
 */
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;
using System.Data;
using System;

namespace SelsaRo.U8.MO.BE 
{
    public class MomBEReferenceDataUtils
    {
        /// <summary>
        /// The private constructor stops instances from being created; every member is static.
        /// </summary>
        private MomBEReferenceDataUtils() { }
        public static void LoadPartAndInventoryReferenceData(MOrderAllocatesDs dsAll, MOrderAllocateSubsDs dsSub)
        {
            // Component ids of allocations and part ids of substitute rows share one list, so an
            // id found in both tables is loaded once.
            List<int> list = new List<int>();
            foreach (MOrderAllocatesDs.MoAllocatesRow row in dsAll.MoAllocates)
            {
                if (!list.Contains(row.ComponentId))
                {
                    list.Add(row.ComponentId);
                }
            }
            foreach (MOrderAllocateSubsDs.MoAllocateSubsRow row in dsSub.MoAllocateSubs)
            {
                if (!list.Contains(row.PartId))
                {
                    list.Add(row.PartId);
                }
            }
            if (list.Count > 0)
            {
                // The same id array feeds both the part load and the inventory load.
                int[] ids = list.ToArray();
                PartRef.Instance.LoadByPartIds(ids);
                InventoryRef.Instance.LoadByPartIds(ids);
            }
        }


        public static void LoadMOrderReferenceData(MOrderDs mOrderDs)
        {
            List<int> list = new List<int>();
            // list holds part and component ids, list2 holds BOM ids and list3 holds routing ids.
            // Contains keeps each list free of duplicates: three rows with PartId 7 add 7 once.
            List<int> list2 = new List<int>();
            List<int> list3 = new List<int>();
            int num;
            foreach (MOrderDs.MOrderDetailsRow row in mOrderDs.MOrderDetails)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // A deleted row only exposes its Original version, so the id is read from
                    // there.
                    num = (int)((DataRow)row)["PartId", DataRowVersion.Original];
                }
                else
                {
                    num = row.PartId;
                    // Null BOM and routing ids are skipped. Deleted detail rows never get here,
                    // since their current values cannot be read.
                    if (!row.IsBomIdNull() && !list2.Contains(row.BomId))
                    {
                        list2.Add(row.BomId);
                    }
                    if (!row.IsRoutingIdNull() && !list3.Contains(row.RoutingId))
                    {
                        list3.Add(row.RoutingId);
                    }
                }
                if (!list.Contains(num))
                {
                    list.Add(num);
                }
            }

            foreach (MOrderDs.MoAllocatesRow row in mOrderDs.MoAllocates)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // Deleted allocations also contribute their original component id, which
                    // merges into the part list.
                    num = (int)((DataRow)row)["ComponentId", DataRowVersion.Original];
                }
                else
                {
                    num = row.ComponentId;
                }
                if (!list.Contains(num))
                {
                    list.Add(num);
                }
            }
            // Empty lists skip their loads, so an order with no rows makes no calls at all.
            if (list.Count > 0)
            {
                int[] ids = list.ToArray();
                PartRef.Instance.LoadByPartIds(ids);
                InventoryRef.Instance.LoadByPartIds(ids);

            }
            if (list2.Count > 0)
            {
                BomRef.Instance.LoadByBomIds(list2.ToArray());

            }
            if (list3.Count > 0)
            {
                RoutingRef.Instance.LoadByRoutingIds(list3.ToArray());
            }

        }

        /// <summary>
        /// Collects ids from the RemOrderDs detail and allocation tables in the same way as
        /// LoadMOrderReferenceData.
        /// </summary>
        public static void LoadRemOrderReferenceData(RemOrderDs remOrderDs)
        {
            List<int> list = new List<int>();
            List<int> list2 = new List<int>();
            List<int> list3 = new List<int>();
            int num;
            foreach (RemOrderDs.RemOrderDetailsRow row in remOrderDs.RemOrderDetails)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    num = (int)((DataRow)row)["PartId", DataRowVersion.Original];
                }
                else
                {
                    num = row.PartId;
                    if (!row.IsBomIdNull() && !list2.Contains(row.BomId))
                    {
                        list2.Add(row.BomId);
                    }
                    if (!row.IsRoutingIdNull() && !list3.Contains(row.RoutingId))
                    {
                        list3.Add(row.RoutingId);
                    }
                }
                if (!list.Contains(num))
                {
                    list.Add(num);
                }
            }

            // Iterates the Rows collection with a cast to the typed row; otherwise this loop
            // matches the MOrderDs one.
            foreach (RemOrderDs.MoAllocatesRow row in remOrderDs.MoAllocates.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    num = (int)((DataRow)row)["ComponentId", DataRowVersion.Original];
                }
                else
                {
                    num = row.ComponentId;
                }
                if (!list.Contains(num))
                {
                    list.Add(num);
                }
            }
            if (list.Count > 0)
            {
                int[] ids = list.ToArray();
                PartRef.Instance.LoadByPartIds(ids);
                InventoryRef.Instance.LoadByPartIds(ids);

            }
            if (list2.Count > 0)
            {
                BomRef.Instance.LoadByBomIds(list2.ToArray());

            }
            if (list3.Count > 0)
            {
                RoutingRef.Instance.LoadByRoutingIds(list3.ToArray());
            }
        }
    }
}
