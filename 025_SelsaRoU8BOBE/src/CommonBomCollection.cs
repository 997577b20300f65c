/*
 * Holds the CommonBom rows that share one head BOM, the first row of the SharingBom table. New
 * rows are seeded from that head row. ParentId changes are checked for duplicates within the
 * collection before being reported in an event. The coherence check first validates each item,
 * then scans every pair of items for a repeated parent. CommonBomEnumerator lets foreach return
 * typed CommonBom items.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using BASBE = SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BO.BE
{
    ///<summary>
    /// 共享BOM表体
    ///</summary>
    public class CommonBomCollection : BusinessRowCollection, IEnumerable
    {
        private int __pkBomId;
        private CommonBomDs.SharingBomRow __parentBom;
        public CommonBomCollection(object name, DataView data, int bomId) : base(name, data)
        {
            this.__pkBomId = bomId;

            // The head row is row 0 of SharingBom in the view's DataSet, so that table must have a
            // row before the collection is built.
            DataRow headRows = data.Table.DataSet.Tables["SharingBom"].Rows[0];

            __parentBom = (CommonBomDs.SharingBomRow)headRows;
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Each new row copies BomId and ParentScrap from the head row, takes the head's
            // ParentId as SharingPartId, and gets a fresh GUID string as AutoId.
            base._SetDefaultValue(newRow);
            CommonBomDs.CommonBomsRow cbRow = (CommonBomDs.CommonBomsRow)newRow;
            cbRow.BomId = __parentBom.BomId;
            cbRow.AutoId = System.Guid.NewGuid().ToString();
            cbRow.ParentScrap = __parentBom.ParentScrap;
            cbRow.SharingPartId = __parentBom.ParentId;
        }

        #region 重写当前类型中的公共索引器 this
        ///<summary>
        ///以index为下标输入的CommonBom对象
        ///</summary>
        public new CommonBom this[int index]
        {
            get
            {
                return (CommonBom)((IBusinessRowItemContainer)this)[index];
            }
        }

        ///<summary>
        ///以id为下标输入的CommonBom对象
        ///</summary>
        public new CommonBom this[System.Guid id]
        {
            get
            {
                return (CommonBom)((IBusinessRowItemContainer)this)[id];
            }
        }
        #endregion

        public new CommonBom Insert(int index)
        {
            return (CommonBom)((IBusinessRowItemContainer)this).Insert(index);
        }

        #region 缺省的枚举器
        ///<summary>
        ///缺省的枚举器
        ///</summary>
        public new CommonBomEnumerator GetEnumerator()
        {
            return new CommonBomEnumerator(this);
        }
        #endregion

        #region CheckConeherence Methods

        ///<summary>
        /// 值检测方法，对象 集合 的可 检测 对象新建 / 修改时检测
        ///</summary>
        protected ItemChangeEventArgs __CheckElement_Factor_ParentId(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // Checks the changed item against the others. It then reports a "CommonBomPart" event
            // with the item as new data and the old ParentId taken from the args built by
            // CommonBom.__CheckPropertyParentId.
            CommonBom factorItem = (CommonBom)item;
            __CheckDetail(factorItem);

            ItemChangeEventArgs evt = new ItemChangeEventArgs("CommonBomPart");
            evt.NewData["CommonBom"] = factorItem;
            evt.OldData["ParentId"] = args.OldData["ParentId"];
            return evt;
        }

        protected void __CheckDetail(CommonBom obj)
        {
            // There is nothing to compare with a single item or a null ParentId. Otherwise, any
            // other item, excluded by reference, with a non-null equal ParentId raises -1014056.
            int count = this.Count;
            if (count == 1) return;
            if (obj.IsPropertyNull("ParentId")) return;
            for (int i = 0; i < count; i++)
            {
                CommonBom item = this[i];
                if (!item.IsPropertyNull("ParentId") && (ReferenceEquals(item, obj) == false) && (item.ParentId == obj.ParentId))
                    throw new CheckException(-1014056, this, /*父件重复！*/CResource.CreateResource("U8.SFC.1014056"));
            }
        }

        protected override void _CheckCoherence()
        {
            //逐笔检查
            foreach (CommonBom item in this)
            {
                // Each item's own check runs first, so part errors from __CheckPartId surface
                // before duplicate errors.
                item.CheckCoherence();
            }
            int tmp;
            // Pairwise scan over items whose Parent is not an invalid reference. Example: parents
            // 5, 7, 5 make i = 0 and j = 2 match, raising -1011066. Items with an invalid Parent
            // are left out on both sides of the comparison.
            for (int i = 0; i < this.Count; i++)
            {
                if (!BASBE.PartRef.Instance.IsInvalidRefItem(this[i].Parent))
                {
                    tmp = this[i].ParentId;
                    for (int j = i + 1; j < this.Count; j++)
                    {
                        if (!BASBE.PartRef.Instance.IsInvalidRefItem(this[j].Parent))
                        {
                            if (tmp == this[j].ParentId) throw new CheckException(-1011066, this, CResource.CreateResource("U8.BOM.1011066")/*不能包含重复父件！*/);
                        }
                    }
                }
            }
        }
        #endregion
    }

    ///<summary>
    /// 集合枚举器
    ///</summary>
    public class CommonBomEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        public CommonBomEnumerator(CommonBomCollection coll) : base(coll)
        {
        }

        public new CommonBom Current
        {
            get
            {
                CommonBomCollection coll = (CommonBomCollection)_coll;
                // Indexes the typed collection at the base enumerator's current position.
                return coll[_nIndex];
            }
        }

        object IEnumerator.Current
        {
            // The non-generic Current returns the same typed item.
            get { return Current; }
        }
    }
}
