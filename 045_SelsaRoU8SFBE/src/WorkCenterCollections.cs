/*
 * Wraps work center business rows in a typed collection and enumerator. The indexers and Insert
 * cast what the IBusinessRowItemContainer interface returns to WorkCenterItem. The enumerator
 * reads the collection's integer indexer at the base class's current position, so a foreach over
 * this collection yields WorkCenterItem. A code check rejects any item whose WcCode matches
 * another item's code, ignoring case. The coherence pass checks only newly added rows.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using System.Collections;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.BE
{
    public class WorkCenterItemCollection : BusinessRowCollection, IEnumerable
    {
        public WorkCenterItemCollection(object name, DataView data, object id) : base(name, data)
        {
        }
        /// <summary>
        /// 根据主表数据，初始化新增行的主表关键字
        /// </summary>
        /// <param name="newRow"></param>
        protected override void _SetDefaultValue(DataRow newRow)
        {
            base._SetDefaultValue(newRow);
            WorkCenterDs.WorkCenterRow row = (WorkCenterDs.WorkCenterRow)newRow;
        }
        public WorkCenterItem this[int index]
        {
            get { return (WorkCenterItem)((IBusinessRowItemContainer)this)[index]; }
        }
        public WorkCenterItem this[Guid id]
        {
            get { return (WorkCenterItem)((IBusinessRowItemContainer)this)[id]; }
        }
        public WorkCenterItem Insert(int index)
        {
            return (WorkCenterItem)((IBusinessRowItemContainer)this).Insert(index);
        }
        private ItemChangeEventArgs __CheckElement_Factor_WcCode(BusinessRowItem item, ItemChangeEventArgs args)
        {
            WorkCenterItem currentItem = (WorkCenterItem)item;
            string currentItemCode;
            WorkCenterItem member;
            // Both sides are lowered with ToLower before they are compared, so "WC01" and "wc01"
            // count as duplicates and raise error -1014040 with the lowered code as its argument.
            currentItemCode = currentItem.WcCode.ToLower();
            foreach(WorkCenterItem tmpCurrentLoopVariable0 in this)
            {
                member = tmpCurrentLoopVariable0;
                // The reference test skips the item being checked, so a row never conflicts with
                // its own code.
                if (member != currentItem && member.WcCode.ToLower() == currentItemCode)
                {
                    throw new CheckException(-1014040, this, CResource.CreateResource("U8.SFC.1014040", new Object[] {currentItemCode}));
                }
            }
            return null;
        }
        protected override void _CheckCoherence()
        {
            WorkCenterItem item;
            foreach(WorkCenterItem tmpCurrentLoopVariable0 in this)
            {
                item = tmpCurrentLoopVariable0;
                // Only rows in DataRowState.Added are checked here; modified and unchanged rows
                // are skipped.
                if (item.ItemState == DataRowState.Added)
                    item.CheckCoherence();
            }
        }
        public new WorkCenterItemEnumerator GetEnumerator()
        {
            return new WorkCenterItemEnumerator(this);
        }
    }
    public class WorkCenterItemEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        public WorkCenterItemEnumerator(WorkCenterItemCollection coll) : base(coll)
        {
        }
        public new WorkCenterItem Current
        {
            get
            {
                WorkCenterItemCollection coll = (WorkCenterItemCollection)_coll;
                // _nIndex is the position kept by the base enumerator, and the typed indexer casts
                // the row at that position to WorkCenterItem.
                return coll[_nIndex];
            }
        }
        /// <summary>
        /// The explicit interface member returns the typed Current, so non-generic callers get the
        /// same item.
        /// </summary>
        object IEnumerator.Current
        {
            get { return Current; }
        }
    }
}
