/*
 * Finds parts by id; _LoadItem loads one part through the BAS facade's LoadById. The
 * inventory-code path reaches the same id indexer by first asking the facade for the part id of an
 * inventory and its free items. LoadByPartIds fetches many parts in one call and registers each
 * with _AddItem under its PartId. PartRefItem reads quantities and codes from its row, turns null
 * columns into 0 or null, and reaches its inventory through InventoryRef.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The parts (an inventory with its free items) by id.</summary>
    public partial class PartRef
    {
        public PartRefItem this[int partId]
        {
            get { return (PartRefItem)_GetItem(partId); }
        }

        /// <summary>The part of the id, read anew from the archive when fromCache is false.</summary>
        public PartRefItem this[int partId, bool fromCache]
        {
            get
            {
                // The id is removed before the read only when fromCache is false.
                if (!fromCache) Remove(partId);
                return this[partId];
            }
        }

        /// <summary>The part of the inventory with these free items; null when there is none.</summary>
        public PartRefItem GetPartRefItem(string invCode, string[] freeItem)
        {
            int partId = BASExecutor.BFPart_GetIdByInvFree(invCode, freeItem, this);
            // Only a positive id is looked up, so 0 or a negative id means no part and gives null
            // without a second facade call.
            return partId > 0 ? this[partId] : null;
        }

        /// <summary>The part of the inventory with no free items.</summary>
        public PartRefItem GetPartRefItemOnlyByInvCode(string invCode)
        {
            // The new array holds ten null entries, so every free-item slot is passed empty.
            return GetPartRefItem(invCode, new string[10]);
        }

        /// <summary>Loads the parts into the cache in one call.</summary>
        public void LoadByPartIds(int[] partIds)
        {
            DataSet ds = BASExecutor.BFPart_RetrieveByPartIds(partIds, this);
            // A null data set or one with no tables adds nothing; an empty table loops zero times.
            if (ds == null || ds.Tables.Count == 0) return;
            // Each row is registered under its PartId column converted to int, and its item is
            // built straight from the row.
            foreach (DataRow row in ds.Tables[0].Rows) _AddItem(Convert.ToInt32(row["PartId"]), new PartRefItem(row));
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFPart_LoadById((int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new PartRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class PartRefItem
    {
        /// <summary>
        /// The column name as a constant, the same text the BasEngineerFigNo property below reads.
        /// </summary>
        public const string BasEngineerFigNoStr = "BasEngineerFigNo";

        public int PartId
        {
            get { return DataRow.IsNull("PartId") ? 0 : Convert.ToInt32(DataRow["PartId"]); }
        }

        public string InvCode
        {
            get { return DataRow.IsNull("InvCode") ? null : (string)DataRow["InvCode"]; }
        }

        public string BasEngineerFigNo
        {
            get { return DataRow.IsNull("BasEngineerFigNo") ? null : (string)DataRow["BasEngineerFigNo"]; }
        }

        public decimal MinQty
        {
            get { return DataRow.IsNull("MinQty") ? 0 : Convert.ToDecimal(DataRow["MinQty"]); }
        }

        public decimal MulQty
        {
            get { return DataRow.IsNull("MulQty") ? 0 : Convert.ToDecimal(DataRow["MulQty"]); }
        }

        public decimal FixQty
        {
            get { return DataRow.IsNull("FixQty") ? 0 : Convert.ToDecimal(DataRow["FixQty"]); }
        }

        public decimal BasMaxSupply
        {
            get { return DataRow.IsNull("BasMaxSupply") ? 0 : Convert.ToDecimal(DataRow["BasMaxSupply"]); }
        }

        public FreeItems PartFreeItems
        {
            // Each read builds a new FreeItems over this row, passing null as the second argument.
            get { return new FreeItems(DataRow, null); }
        }

        public InventoryRefItem Inventory
        {
            // A null InvCode returns null without asking InventoryRef.
            get { return InvCode == null ? null : InventoryRef.Instance[InvCode]; }
        }
    }
}
