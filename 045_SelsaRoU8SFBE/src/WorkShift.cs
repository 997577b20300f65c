/*
 * Wraps a WorkShiftDs data set as an archive entity named WorkShift. Its inner item,
 * WorkShiftItems, is a collection of WorkShiftItem objects built over the data set's WorkShift
 * table. Each item exposes a read-only WorkShiftId and a settable Code and Description, with a
 * reference check tied to Code. The collection and its enumerator give typed indexing, insertion
 * and foreach over the base row container.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;
 

namespace SelsaRo.U8.SF.BE
{
    [Serializable()]
    public class WorkShift : BEArchive
    {

        /// <summary>
        /// Kept so that __PrepareInnerItemDataSource_WorkShiftItems can read the WorkShift table
        /// from it.
        /// </summary>
        private WorkShiftDs __dataSet = null;

        public WorkShift(WorkShiftDs doObj) : base("WorkShift", doObj)
        {
            this.__dataSet = doObj;
            this._Init(null);
        }

        #region inner items
        #region inner item - WorkShiftItems

        public WorkShiftItemCollection WorkShiftItems
        {
            get
            {
                WorkShiftItemCollection __tmpItems;
                // Created lazily on first access; object.Equals(x, null) is a plain null test that
                // does not depend on any == overload.
                __tmpItems = (WorkShiftItemCollection)this._GetInnerDataItem("WorkShiftItems");
                if (object.Equals(__tmpItems, null))
                {
                    __tmpItems = (WorkShiftItemCollection)this._CreateInnerDataItem("WorkShiftItems");
                }
                return __tmpItems;
            }
        }

        /// <summary>
        /// Builds the view behind WorkShiftItems from all current rows of the WorkShift table.
        /// There is no row filter, and CurrentRows leaves out deleted rows. Rows are sorted by
        /// WorkShiftId ascending, and param is a one-element array whose element stays null.
        /// </summary>
        private void __PrepareInnerItemDataSource_WorkShiftItems(out Object objName, out DataView dv, out Object[] param)
        {
            DataTable dt = this.__dataSet.Tables["WorkShift"];
            dv = new DataView(dt, "", "WorkShiftId ASC", DataViewRowState.CurrentRows);
            objName = "WorkShiftItems";
            param = new Object[1];
        }
        #endregion // inner item - WorkShiftItems
        #endregion
    }

    /// <summary>
    /// 对象:WorkShiftItem 
    /// </summary>
    [Serializable()]
    public class WorkShiftItem : BEArchiveItem
    {

        private WorkShiftDs.WorkShiftRow __dataSource = null;

        /// <summary>
        /// The row is shared with the base constructor and kept for the property getters.
        /// </summary>
        public WorkShiftItem(WorkShiftDs.WorkShiftRow data)
            : base(data)
        {
            this.__dataSource = data;
        }

        #region Property 成员属性 
        #region WorkShiftId - Property 内部标识

        /// <summary>
        /// WorkShiftId
        /// </summary>
        public int WorkShiftId
        {
            // Read-only; only Code and Description have setters.
            get
            {
                return this.__dataSource.WorkShiftId;
            }
        }
        #endregion // WorkShiftId - End
        #region Code - Property 编码(不能重复)

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get
            {
                return this.__dataSource.Code;
            }
            set
            {
                if (this._SetProperty("Code", value)) { }
            }
        }
        #endregion // Code - End
        #region Description - Property 描述

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get
            {
                return this.__dataSource.Description;
            }
            set
            {
                if (this._SetProperty("Description", value)) { }
            }
        }
        #endregion // Description - End

        #region Property Check functions

        private ItemChangeEventArgs __CheckPropertyCode(Object oldVal, Object newVal)
        {
            // Throws CheckException -1019901 when BASBEValidater.IsValidWorkShift returns true for
            // the shift that WorkShiftRef.Instance finds under the current Code; otherwise the
            // change goes through with no event args.
            if (BASBEValidater.IsValidWorkShift(WorkShiftRef.Instance[this.Code]))
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019901, this, CResource.CreateResource("U8.BAS.1019901"));
            }
            return null;
        }
        #endregion
        #endregion

        #region Check幂等
        /// <summary>
        /// Empty override: no coherence check runs for a shift item.
        /// </summary>
        protected override void _CheckCoherence()
        {
        }
        #endregion Check幂等

        #region CommonTableItem
        /// <summary>
        /// Returns null, so a shift item supplies no common entity item.
        /// </summary>
        public override EntityCommonItem CommonItem
        {
            get
            {
                return null;
            }
        }
        #endregion CommonTableItem
    }

    /// <summary>
    /// WorkShift部件集合
    /// </summary>
    [Serializable()]
    public class WorkShiftItemCollection : BusinessRowCollection, IEnumerable
    {
		
        /// <summary>
        /// The id argument is not stored; the collection is defined only by its name and data view.
        /// </summary>
        public WorkShiftItemCollection(Object name, System.Data.DataView data, Object id):base(name, data)
        {
        }

        public WorkShiftItem this[int index]
        {
            get
            {
                // Casts through the explicit container interface; the Guid indexer below does the
                // same.
                return (WorkShiftItem)((IBusinessRowItemContainer)this)[index];
            }
        }

        /// <summary>
        /// Gets WorkShiftItem by System.Guid.
        /// </summary>
        /// <param name="id">System.Guid.</param>
        public WorkShiftItem this[Guid id]
        {
            get
            {
                return (WorkShiftItem)((IBusinessRowItemContainer)this)[id];
            }
        }

        /// <summary>
        /// 在指定位置插入新行
        /// </summary>
        /// <param name="index"></param>
        /// <returns>WorkShiftItem</returns>
        public WorkShiftItem Insert(int index)
        {
            return (WorkShiftItem)((IBusinessRowItemContainer)this).Insert(index);
        }

        /// <summary>
        /// A public typed GetEnumerator lets foreach yield WorkShiftItem values directly.
        /// </summary>
        public WorkShiftItemEnumerator GetEnumerator()
        {
            return new WorkShiftItemEnumerator(this);
        }
    }

    /// <summary>
    /// WorkShiftItemEnumerator 的摘要说明。
    /// </summary>
    public class WorkShiftItemEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {

        public WorkShiftItemEnumerator(WorkShiftItemCollection coll)
            : base(coll)
        {
        }

        public WorkShiftItem Current
        {
            get
            {
                // Looks up the item at the base enumerator's _nIndex through the collection's
                // typed indexer.
                WorkShiftItemCollection tmpColl = (WorkShiftItemCollection)_coll;
                return tmpColl[this._nIndex];
            }

        }
        #region IEnumerator Members

        object IEnumerator.Current
        {
            get
            {
                // Exposes the typed Current as object for the non-generic IEnumerator interface.
                return this.Current;
            }
        }

        #endregion
    }
}
