/*
 * Holds the material allocation rows that share one MoDId and keeps them consistent while they are
 * edited. New rows get that MoDId, quantity and parent scrap from _SetDefaultValue, and the typed
 * indexers and enumerator cast container items to Moallocate. Dispatcher checkers react to
 * component or operation changes by warning about duplicate component rows. Bulk methods recompute
 * demand dates through calendar services and refresh QC flags and ATP quantities. They also split
 * part of one row's quantity onto substitute components, removing the appended rows again and
 * restoring the quantity when any step throws.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// BusinessRowCollection: Moallocate
    /// </summary>
    [SelsaRo.U8.WELNOREN.BE.WELNORENSortSeq("SortSeq", "SelsaRo.U8.MO.BE.MoAllocateCollection", 10, 10)]
    public class MoAllocateCollection : BusinessRowCollection, IEnumerable
    {
        /// <summary>
        /// Captured in the constructor and copied by _SetDefaultValue into the MoDId, Qty and
        /// ParentScrap columns of each row the base collection initialises, so every new row starts
        /// with this MoDId, quantity and scrap.
        /// </summary>
        private int __moDId;
        private decimal __qty;
        private decimal __parentScrap;
        /// <summary>
        /// Create from DataView
        /// </summary>
        public MoAllocateCollection(object name, System.Data.DataView data, int moDId, decimal qty, decimal parentScrap
            )
            : base(name, data)
        {
            this.__moDId = moDId;
            this.__qty = qty;
            this.__parentScrap = parentScrap;
        }
        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Base defaults run first, so these three assignments win over any base value set for
            // the same columns.
            base._SetDefaultValue(newRow);
            newRow["MoDId"] = this.__moDId;
            newRow["Qty"] = this.__qty;
            newRow["ParentScrap"] = this.__parentScrap;
        }
        /// <summary>
        /// Indexer of row object collection
        /// </summary>
        public new Moallocate this[int index]
        {
            get
            {
                IBusinessRowItemContainer f = this;
                // Indices below Count return the existing row unchanged. At Count or beyond, the
                // container's item is passed through SetQty with its own Qty. Both
                // SetAllocateFromCompSub overloads read this[count + i] or this[this.Count] and
                // then fill that row, so this branch is how they get rows to append.
                if (index < this.Count)
                    return (Moallocate)f[index];
                else
                {
                    Moallocate newrow = (Moallocate)f[index];
                    newrow.SetQty(newrow.Qty); return newrow;
                }


            }
        }
        /// <summary>
        /// Indexer of Moallocate BusinessRowCollection
        /// </summary>
        public Moallocate this[Guid id]
        {
            get
            {
                IBusinessRowItemContainer f = this;
                // The Guid lookup goes straight to the container's Guid indexer, without the
                // SetQty step the int indexer applies past Count.
                return (Moallocate)f[id];
            }
        }
        /// <summary>
        /// Insert a new row to collection
        /// </summary>
        public new Moallocate Insert(int index)
        {
            IBusinessRowItemContainer o = this;
            return (Moallocate)o.Insert(index);
        }
        /// <summary>
        /// Return typed enumerator for container
        /// </summary>
        public new MoallocateEnumerator GetEnumerator()
        {
            // Enumeration yields rows through MoallocateEnumerator, which reads each position via
            // the typed int indexer.
            return new MoallocateEnumerator(this);
        }
        /// <summary>
        /// Dispatcher checker
        /// </summary>
        private ItemChangeEventArgs __CheckElement_Factor_Component(BusinessRowItem item, ItemChangeEventArgs args)
        {
            //  检查规则：检查是否存在重复的组件用料行
            ItemChangeEventArgs targetArg = new ItemChangeEventArgs("ComponentId");
            // Returns an event named ComponentId when the changed item is ComponentId, or one
            // named OpSeq when it is OpSeq. Each carries the row under MoallocateObject plus any
            // duplicate warning. Any other changed item yields null.
            Moallocate senderRow = (Moallocate)item;
            if ((string)args.NewData["ChangedItem"] == "ComponentId")
            {
                targetArg.NewData["MoallocateObject"] = senderRow;
                __CheckDupComp(senderRow, targetArg);
                return targetArg;
            }
            if ((string)args.NewData["ChangedItem"] == "OpSeq")
            {
                targetArg = new ItemChangeEventArgs("OpSeq");
                targetArg.NewData["MoallocateObject"] = senderRow;
                __CheckDupComp(senderRow, targetArg);
                return targetArg;
            }
            return null;
        }

        private ItemChangeEventArgs __CheckElement_Factor_QcFlag(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // Unlike the component checker, this runs no check: it returns an event named
            // ComponentId carrying the row, whatever changed.
            ItemChangeEventArgs targetArg = new ItemChangeEventArgs("ComponentId");
            Moallocate senderRow = (Moallocate)item;
            targetArg.NewData["MoallocateObject"] = senderRow;
            return targetArg;
        }

        private ItemChangeEventArgs __CheckElement_Factor_CompQty(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // Forwards the row under MoallocateObject in an event named CompQty, without checking
            // anything.
            ItemChangeEventArgs targetArg = new ItemChangeEventArgs("CompQty");
            Moallocate senderRow = (Moallocate)item;
            targetArg.NewData["MoallocateObject"] = senderRow;
            return targetArg;
        }

        private ItemChangeEventArgs __CheckElement_Factor_EffDate(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // Same pattern, with an event named EffDate.
            ItemChangeEventArgs targetArg = new ItemChangeEventArgs("EffDate");
            Moallocate senderRow = (Moallocate)item;
            targetArg.NewData["MoallocateObject"] = senderRow;
            return targetArg;
        }

        private void __CheckDupComp(Moallocate obj, ItemChangeEventArgs args)
        {
            // A collection of one row cannot hold a duplicate, so the scan is skipped; with zero
            // rows the loop below does nothing.
            int count = this.Count;
            if (count == 1)
            {
                return;
            }

            // With neither InvCode nor OpSeq set on the changed row, there is nothing to match on.
            if (obj.IsPropertyNull("InvCode") && obj.IsPropertyNull("OpSeq"))
            {
                    return;
            }
                  
            // AllocateId identifies the changed row, so the loop does not flag it against its own
            // entry. A null ComponentId counts as 0.
            int id = obj.AllocateId;
            int nComp = 0;
            if (!obj.IsPropertyNull("ComponentId"))
            {
                nComp = obj.ComponentId;
            }
            for (int i =0; i < count; i++)
            {
                Moallocate row = this[i];
                // Rows missing both ComponentId and OpSeq are ignored.
                if (row.IsPropertyNull("ComponentId") && row.IsPropertyNull("OpSeq"))
                {
                    continue;
                }

                int j = 0;
                j = 0;
                if (!row.IsPropertyNull("ComponentId"))
                {
                    j = row.ComponentId;
                }


                // A duplicate needs a different AllocateId, the same nonzero component id and an
                // equal OpSeq. For example, two rows both with component 42 and the same OpSeq
                // trigger the warning, while two rows without a component (0) never do. Only the
                // first duplicate found adds a warning, and the scan then stops.
                if (!id.Equals(row.AllocateId) && nComp == j && obj.OpSeq == row.OpSeq && j != 0)
                {
                    args.Warnings.Add(CResource.CreateResource("U8.MOM.1013017"));
                    return;
                }
            }
        }

        public void UpdEndDemDate(DateTime startDate)
        {
            // For each row, the demand day is the working day Offset days from startDate, as given
            // by the calendar service, with a null Offset treated as 0. Both start and end demand
            // dates get that one day.
            for (int i = 0; i < this.Count; i++)
            {
                Moallocate row = this[i];
                int offset = 0;
                if (!row.IsPropertyNull("Offset"))
                {
                    offset = row.Offset;
                }
                DateTime end = BASExecutor.BFCalendar_GetWorkDateByOffset(startDate, offset, this);
                row.StartDemDate = end;
                row.EndDemDate = end;
            }
        }

        public void UpdEndDemDate(int id, DateTime fUSD, DateTime lUSD)
        {
            for (int i = 0; i < this.Count; i++)
            {
                Moallocate row = this[i];
                // Offset is read directly here, unlike the other overload, and any nonzero offset
                // is pushed one step further from zero before the lookup: 3 becomes 4, -2 becomes
                // -3, and 0 stays 0.
                int offset = row.Offset;
                if (offset > 0)
                {
                    offset++;
                }
                else if (offset < 0)
                {
                    offset--;
                }
                // The same offset is applied from fUSD for the start demand date and from lUSD for
                // the end, on the calendar selected by id.
                DateTime start = BASExecutor.BFCalendar_GetCalWorkDateByOffset(id, fUSD, offset, this);
                row.StartDemDate = start;
                DateTime end = BASExecutor.BFCalendar_GetCalWorkDateByOffset(id, lUSD, offset, this);
                row.EndDemDate = end;
            }
        }

        /// <summary>
        /// 更新子件QC标识
        /// </summary>
        /// <param name="sodid">Mosub</param>
        /// <param name="s">invcode</param>
        public void UpdQcFlag(int sodid, string s)
        {
            // Only rows with IsByproduct true get a new QC flag, obtained from MOMExecutor for the
            // row's InvCode together with sodid and s. Other rows keep their flag.
            for (int i = 0; i < this.Count; i++)
            {
                Moallocate row = this[i];
                string invCode = row.InvCode;
                if (row.IsByproduct == true)
                {
                    bool qcFlag = MOMExecutor.BFMom_GetQcFlag(invCode, sodid, s, this);
                    row.SetQcFlag(qcFlag);
                }

            }
        }
        public void SetAllocateFromCompSub(DataRow[] bomComponent, int currow)
        {
            // count marks where appended rows begin, so a failure can remove exactly the rows this
            // call added. oldQty lets the current row's quantity be restored.
            int count = this.Count;
            int num = bomComponent.Length;
            int scale = BASExecutor.BFScale_GetScale(this);
            decimal oldQty = this[currow].Qty;
            for (int i = 0; i < num; i++)
            {
                try
                {
                    // Each BOM component row becomes a new allocation row after the existing ones.
                    // It inherits operation, denominator, scrap, flags, product type and demand
                    // dates from the current row.
                    Moallocate row = this[count + i];
                    row.InvCode = bomComponent[i]["InvCode"].ToString();
                    for (int j = 1; j <= 10; j++)
                    {
                        string key = "Free" + j;
                        // Columns Free1 to Free10 fill FreeItems positions 1 to 10.
                        row.FreeItems[j] = bomComponent[i][key].ToString();
                    }
                    row.ComponentId = Convert.ToInt32(bomComponent[i]["PartId"]);
                    row.OpSeq = this[currow].OpSeq;
                    row.MoAllocateQty.BaseQtyD = this[currow].MoAllocateQty.BaseQtyD;

                    decimal factor = 0;
                    if (bomComponent[i]["Factor"] != DBNull.Value)
                    {
                        factor = Convert.ToDecimal(bomComponent[i]["Factor"]);
                    }
                    // The numerator is the current row's BaseQtyN times Factor, rounded to the
                    // collection scale, with a DBNull Factor treated as 0.
                    row.MoAllocateQty.BaseQtyN = Math.Round(this[currow].MoAllocateQty.BaseQtyN * factor, scale);
                    row.CompScrap = this[currow].CompScrap;
                    row.FVFlag = this[currow].FVFlag;
                    row.IsByproduct = this[currow].IsByproduct;
                    row.ProductType = this[currow].ProductType;
                    // Tracked inventory forces the in-quantity WIP type; otherwise the current
                    // row's WIP type is copied.
                    if (row.Inventory.IsTrack)
                    {
                        row.WIPType = EnumWIPType.EnumWIPTypeInQty;
                    }
                    else
                    {
                        row.WIPType = this[currow].WIPType;
                    }
                    row.StartDemDate = this[currow].StartDemDate;
                    row.EndDemDate = this[currow].EndDemDate;
                    if (bomComponent[i]["WhCode"] != DBNull.Value)
                    {
                        row.WhCode = bomComponent[i]["WhCode"].ToString();
                    }
                    decimal moSubIssQty = 0;
                    if (bomComponent[i]["SubIssQty"] != DBNull.Value)
                    {
                        moSubIssQty = Convert.ToDecimal(bomComponent[i]["SubIssQty"]);
                    }
                    // Worked example with scale 2: current Qty 10, SubIssQty 4 and Factor 1.5 give
                    // the new row a Qty of 6.00 and leave the current row at 10 - 4 = 6. The
                    // current row loses the unconverted issue quantity, while the new row receives
                    // it times Factor.
                    decimal compQty = Math.Round(moSubIssQty * factor, scale);
                    row.Qty = compQty;
                    this[currow].Qty = this[currow].Qty - moSubIssQty;
                }
                catch (Exception e)
                {
                    // On any failure the current row's Qty is restored and every row from the
                    // original count upward is removed, walking backwards so removals do not shift
                    // indices still to visit; the exception is then rethrown.
                    this[currow].Qty = oldQty;
                    for (int k = this.Count - 1; k >= count; k--)
                    {
                        ((IBusinessRowItemContainer)this).Remove(k);
                    }
                    throw e;
                }
            }

            // Rows whose Qty ended at zero are dropped. This includes the current row if its
            // quantity was used up, and new rows whose SubIssQty or Factor was 0. Walking
            // backwards keeps lower indices valid after each removal.
            for (int i = count + num - 1; i >= 0; i--)
            {
                if (this[i].Qty == 0)
                {
                    ((IBusinessRowItemContainer)this).Remove(i);
                }
            }
        }
        public void SetAllocateFromCompSub(MoAllocateSubCollection MoallocateSubs, int currow)
        {
            Moallocate pRow = this[currow];
            int count = this.Count;
            Moallocate row;

            int num = MoallocateSubs.Count;
            int scale = BASExecutor.BFScale_GetScale(this);
            decimal oldQty = pRow.Qty;
            for (int i = 0; i < num; i++)
            {
                // Substitutes with no issue quantity are skipped and append nothing.
                if (MoallocateSubs[i].SubIssQty != 0)
                {
                    try
                    {
                        // Each successful iteration appends one row, so this.Count is the next
                        // free position.
                        int newrow = this.Count;
                        row = this[newrow];
                        row.InvCode = MoallocateSubs[i].Part.InvCode.ToString();
                        for (int j = 1; j <= 10; j++)
                        {
                            row.FreeItems[j] = MoallocateSubs[i].Part.PartFreeItems[j].ToString();
                        }
                        row.ComponentId = Convert.ToInt32(MoallocateSubs[i].PartId);
                        // ReCalcByInventory runs once InvCode, free items and ComponentId are set,
                        // before the denominator and numerator are copied over.
                        row.MoAllocateQty.ReCalcByInventory();
                        row.OpSeq = pRow.OpSeq;
                        row.MoAllocateQty.BaseQtyD = pRow.MoAllocateQty.BaseQtyD;

                        decimal factor = 0;
                        if (!MoallocateSubs[i].IsPropertyNull("Factor"))
                        {
                            factor = MoallocateSubs[i].Factor.ToDecimal();
                        }
                        row.MoAllocateQty.BaseQtyN = Math.Round(pRow.MoAllocateQty.BaseQtyN * factor, scale);
                        row.CompScrap = pRow.CompScrap;
                        row.FVFlag = pRow.FVFlag;
                        row.IsByproduct = pRow.IsByproduct;
                        row.ProductType = pRow.ProductType;
                        // The warehouse comes from the current row when it has one, else from the
                        // substitute part's inventory, else it stays unset.
                        if (!this[currow].IsPropertyNull("WhCode"))
                        {
                            row.WhCode = pRow.WhCode;
                        }
                        else if (!MoallocateSubs[i].Part.Inventory.IsPropertyNull("WhCode"))
                        {
                            row.WhCode = MoallocateSubs[i].Part.Inventory.WhCode.ToString();
                        }
                        //有批号或序列号管理

                        if (row.Inventory.IsTrack || 
                            (!row.IsPropertyNull("WhCode") && BASBEValidater.IsValidWarehouse(row.Warehouse) 
                            && row.Warehouse.SMFlag))
                        {
                            // In-quantity WIP also applies when the row's warehouse is valid and
                            // has SMFlag set, not only for tracked inventory.
                            row.WIPType = EnumWIPType.EnumWIPTypeInQty;
                        }
                        else
                        {
                            row.WIPType = pRow.WIPType;
                        }
                        row.StartDemDate = pRow.StartDemDate;
                        row.EndDemDate = pRow.EndDemDate;


                        //自定义属性
                        for (int j = 22; j <= 37; j++)
                        {
                            // Only non-null user-defined values at positions 22 to 37 are copied,
                            // so a null on the substitute leaves the new row's value as it was.
                            if (MoallocateSubs[i].UserDefinedItem[j] != null)
                            {
                                row.UserDefinedItem[j] = MoallocateSubs[i].UserDefinedItem[j];
                            }
                        }

                        decimal moSubIssQty = 0;
                        if (MoallocateSubs[i].SubIssQty != 0)
                        {
                            moSubIssQty = MoallocateSubs[i].SubIssQty.ToDecimal();
                        }
                        decimal compQty = Math.Round(moSubIssQty * factor, scale);
                        row.Qty = compQty;
                        // As in the DataRow overload, the current row loses the unconverted
                        // SubIssQty, while the new row gets SubIssQty times Factor rounded to
                        // scale.
                        this[currow].Qty = pRow.Qty - moSubIssQty;


                    }
                    catch (Exception e)
                    {
                        // Rollback matches the other overload. The substitutes' SubIssQty values
                        // are still untouched at this point, because clearing happens only after
                        // the whole loop.
                        this[currow].Qty = oldQty;
                        for (int j = this.Count - 1; j >= count; j--)
                        {
                            ((IBusinessRowItemContainer)this).Remove(j);
                        }

                        throw e;
                    }
                }
            }

            // 全部成功后将子件数量清零
            for (int i = 0; i < num; i++)
            {
                // Issue quantities are cleared only once every substitute has been applied, so a
                // failed call leaves them in place.
                if (MoallocateSubs[i].SubIssQty != 0)
                {
                    MoallocateSubs[i].SubIssQty = 0;
                }
            }

            // Zero-quantity rows, including a used-up current row, are removed back to front.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Qty == 0)
                {
                    ((IBusinessRowItemContainer)this).Remove(i);
                }
            }
        }

        public void ComponentATPProcess(string guid, int modid)
        {
            //构建用料
            int id;
            bool atpCheck;
            DateTime date;
            // The service returns a DataSet for guid and modid; a null result leaves every ATPQty
            // as it was.
            DataSet ds = MOMExecutor.BFMomProcess_ComponentATPProcess(guid, modid, this);
            if (ds != null)
            {
                DataRow[] rows;
                string condition;
                for (int i = 0; i < this.Count; i++)
                {
                    atpCheck = false;
                    // A row qualifies only when its inventory is valid and ATP-checkable and its
                    // ComponentId is set.
                    if (BASBEValidater.IsValidInventory(this[i].Inventory))
                    {
                        atpCheck = this[i].Inventory.ATPCheck.Checkable;
                    }
                    if (atpCheck && !this[i].IsPropertyNull("ComponentId"))
                    {
                        id = this[i].ComponentId;
                        date = this[i].EndDemDate;
                        // Matches Tables[0] rows on PartId equal to the component id and date
                        // equal to the row's EndDemDate formatted yyyy-MM-dd. Only the first match
                        // is used. Rows with no match, or a DBNull qty, keep their previous
                        // ATPQty.
                        condition = "PartId = " + id + " and date = '" + date.ToString("yyyy-MM-dd") + "'";
                        rows = ds.Tables[0].Select(condition);
                        if (rows.Length > 0 && rows[0]["qty"] != DBNull.Value)
                        {
                            this[i].ATPQty = rows[0]["qty"].ToDecimal();
                        }
                    }

                }
            }
        }

        public void SetATPQtyToZero()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].ATPQty = 0;
            }
        }
        protected override void _CheckCoherence()
        {
            // Each row runs its own coherence check; the first one that throws ends the loop and
            // propagates.
            foreach (Moallocate item in this)
            item.CheckCoherence();
        }
    }
    /// <summary>
    /// BusinessRowCollectionEnumerator: Moallocate
    /// </summary>
    public class MoallocateEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        public MoallocateEnumerator(MoAllocateCollection coll)
            : base(coll)
        { }
        public new Moallocate Current
        {
            // Current reads the host collection through its typed int indexer at the base
            // enumerator's _nIndex.
            get { MoAllocateCollection hostObj = (MoAllocateCollection)_coll; return hostObj[_nIndex]; }
        }
        object IEnumerator.Current
        {
            // The non-generic IEnumerator.Current returns the same typed row.
            get { return Current; }
        }
    }
}
