/*
 * Wraps one row of the MoType table as an editable item, plus a typed collection and enumerator
 * for walking such rows. Getters read the typed row directly, while setters pass the property name
 * to _SetProperty, and private __CheckProperty methods named after the same properties hold the
 * per-property rules. A MotypeCode is rejected whenever MOMExecutor already returns an id for it.
 * That rule runs both in the MotypeCode handler and, for newly added rows only, in the coherence
 * check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MO;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 生产类型业务实体
    /// </summary>
    [Serializable]
    public class MoTypeItem : BusinessRowItem
    {
        public MoTypeItem(MoTypeDs.MoTypeRow data)
            : base(data)
        {
            // A typed reference is kept alongside the base's row so the getters can read strongly
            // typed columns without casting.
            __dataSource = data;
        }

        private MoTypeDs.MoTypeRow __dataSource;

        #region 数据属性定义

        /// <summary>
        /// 对应MoTypeDs.MOTYPE中MOTypeId字段。
        /// </summary>
        public int MoTypeId
        {
            get { return __dataSource.MoTypeId; }
            set { this._SetProperty("MoTypeId", value); }
        }
        /// <summary>
        /// 对应MoTypeDs.MOTYPE中MotypeCode字段。
        /// </summary>
        public string MotypeCode
        {
            get { return __dataSource.MotypeCode; }
            set { this._SetProperty("MotypeCode", value); }
        }
        /// <summary>
        /// 对应MoTypeDs.MOTYPE中Description字段。
        /// </summary>
        public string Description
        {
            get { return __dataSource.Description; }
            set { this._SetProperty("Description", value); }
        }
        #endregion

        #region 属性检查的扩展函数

        /// <summary>
        /// The old and new values are not consulted. Rejection is signalled only by the exception
        /// from __CheckMotypeCode, and the null return passes back no change arguments.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyMotypeCode(object oldVal, object newVal)
        {
            __CheckMotypeCode();

            return null;
        }

        private ItemChangeEventArgs __CheckPropertyMoTypeId(object oldVal, object newVal)
        {
            // The id is rejected whenever BFMoType_LoadById returns any dataset, so only an id
            // with no existing record passes. It reuses the -1019901 resource used for duplicate
            // codes.
            MoTypeDs ds=MOMExecutor.BFMoType_LoadById(this.MoTypeId, this);
            if (ds!=null)
            {
                throw new CheckException(-1019901, this,
                 SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BAS.1019901"));
            }

            return null;
        }
        #endregion

        #region 对象自身检查

        private void __CheckMotypeCode()
        {
            // Any positive id means the code is already in use. For example, a lookup returning 5
            // throws, while 0 or a negative value counts as not found and passes.
            int id = MOMExecutor.BFMoType_GetIdByCode(this.MotypeCode, this);
            if (id > 0)
            {
                throw new CheckException(-1019901, this,
                     SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BAS.1019901"));
            }

        }

        #endregion

        #region 对象完整性检查（由SDK基类提供支持）

        protected override void _CheckCoherence()
        {
            //对Added状态的对象进行完整性检查。
            if (this.ItemState == System.Data.DataRowState.Added)
            {
                __CheckMotypeCode();
            }
        }
        #endregion

    }
    #region MoTypeItem定义及遍历器

    [Serializable]
    public class MoTypeItemCollection : BusinessRowCollection, IEnumerable
    {
        public MoTypeItemCollection(object name, DataView data, object id) :
            base(name, data)
        {
        }

        public MoTypeItem this[int index]
        {
            get
            {
                // The base container builds the item, and the cast assumes it is a MoTypeItem.
                return (MoTypeItem)(this as IBusinessRowItemContainer)[index];
            }
        }

        public MoTypeItem this[Guid id]
        {
            get
            {
                return (MoTypeItem)(this as IBusinessRowItemContainer)[id];
            }
        }

        new public MoTypeItem Insert(int index)
        {
            // This hides the base Insert with a typed version. The container creates the new row
            // at the given index.
            return (MoTypeItem)(this as IBusinessRowItemContainer).Insert(index);
        }

        new public MoTypeItemEnumerator GetEnumerator()
        {
            // Returning the typed enumerator lets foreach yield MoTypeItem without a cast.
            return new MoTypeItemEnumerator(this);
        }

    }

    public class MoTypeItemEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        public MoTypeItemEnumerator(MoTypeItemCollection coll) : base(coll) {}

        new public MoTypeItem Current
        {
            get
            {
                // The element is read through the collection's int indexer at the base
                // enumerator's position _nIndex.
                return ((MoTypeItemCollection)_coll)[_nIndex];
            }
        }

        #region IEnumerator 成员
        object IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }

        #endregion
    }
    #endregion
}
