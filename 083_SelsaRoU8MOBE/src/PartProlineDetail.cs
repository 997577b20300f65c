/*
 * Models the detail rows of a part production line. Each row ties a work center (WcId) to a
 * priority and an optional sub-routing, and carries a QtyInfo item holding change rate and group
 * type. The collection stamps new rows with the parent PartProLineId and rejects a work center
 * already used by another row. It requires at least one row and lets the header push group type,
 * change rate or a cleared SubRoutingId onto every row. The SetRoutingId overloads look up a
 * routing by version, identification code or date through SFExecutor. Each lookup is filtered by a
 * status array built from MParameters options, and the result is written with
 * base._SetPropertyValue rather than _SetProperty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 存货产线明细业务实体
    /// </summary>
    [Serializable]
    public partial class PartProlineDetail : BusinessRowItem
    {
        #region 对象初始化

        private PartProlineDs.PartProlineDetailRow __dataSource;

        /// <summary>
        /// These are three routing status codes passed to every SFExecutor lookup.
        /// __InitPRoutingStatus refills them before each lookup, so option changes take effect on
        /// the next call.
        /// </summary>
        protected int[] __status1 = new int[3];

        public PartProlineDetail(PartProlineDs.PartProlineDetailRow data) : base(data)
        {
            __dataSource = data;
        }
        #endregion

        #region 数据属性定义

        /// <summary>
        /// 数量的精度。
        /// </summary>
        public ScaleRefItem Scale
        {
            // Both precision entries come from the shared ScaleRef by fixed keys, so every row
            // reports the same ones.
            get { return ScaleRef.Instance["Qty"]; }
        }

        public ScaleRefItem AuxScale
        {
            get { return ScaleRef.Instance["AuxQty"]; }
        }

        /// <summary>
        /// 对应PartProlineDs.PARTPROLINEDETAIL中PartProLineDId字段。
        /// </summary>
        public int PartProLineDId
        {
            // This read-only key tells rows apart in the collection's duplicate check and index
            // search.
            get { return __dataSource.PartProLineDId; }
        }
        /// <summary>
        /// 对应PartProlineDs.PARTPROLINEDETAIL中PartProLineId字段。
        /// </summary>
        public int PartProLineId
        {
            get { return __dataSource.PartProLineId; }
            set { this._SetProperty("PartProLineId", value); }
        }
        /// <summary>
        /// 对应PartProlineDs.PARTPROLINEDETAIL中WcId字段。
        /// </summary>
        public int WcId
        {
            get { return __dataSource.WcId; }
            set { this._SetProperty("WcId", value); }
        }
        /// <summary>
        /// 对应PartProlineDs.PARTPROLINEDETAIL中Priority字段。
        /// </summary>
        public int Priority
        {
            get { return __dataSource.Priority; }
            set { this._SetProperty("Priority", value); }
        }

        [System.Diagnostics.DebuggerHidden]
        public QtyInfo QtyInfo
        {
            get
            {
                // QtyInfo is created on first access under the name supplied by
                // __PrepareDirectItemDataSource_QtyInfo, and is reused afterwards.
                QtyInfo ds = (QtyInfo)this._GetDirectDataItem("QtyInfo");
                if (ds == null)
                {
                    ds = (QtyInfo)this._CreateDirectDataItem("QtyInfo");
                }
                return ds;
            }
        }

        protected void __PrepareDirectItemDataSource_QtyInfo(out object objName, out string[] cols)
        {
            objName = "QtyInfo";
            cols = null;
        }

        /// <summary>
        /// 对应PartProlineDs.PartProlineDetail中SubRoutingId字段。
        /// </summary>
        public int SubRoutingId
        {
            set { this._SetProperty("SubRoutingId", value); }
            get { return __dataSource.SubRoutingId; }
        }

        public ProLineRefItem ProLine
        {
            get
            {
                // A null WcId gives null. __CheckWcId only uses ProLine after confirming WcId is
                // set.
                if (__dataSource.IsWcIdNull())
                {
                    return null;
                }
                return ProLineRef.Instance[WcId];
            }
        }

        public SubPRoutingRefItem SubPRouting
        {
            get
            {
                // A SubRoutingId of 0 is treated like null, so it never reaches SubPRoutingRef.
                if (__dataSource.IsSubRoutingIdNull() || __dataSource.SubRoutingId == 0)
                {
                    return null;
                }
                return SubPRoutingRef.Instance[SubRoutingId];
            }
        }
        #endregion

        #region 属性完整性检查的扩展函数
        private void __CheckSubProunting()
        {
            // A null sub-routing is allowed. Otherwise BRReferenceBEChecker validates the id.
            if (this.IsPropertyNull("SubRoutingId"))
            {
                return;
            }
            BRReferenceBEChecker.SubPRoutingCheck(this.SubRoutingId);
        }

        private void __CheckWcId()
        {
            // A null work center passes. A set one must pass the reference check and be flagged as
            // a production line, or -1013004 is raised with its code.
            if (this.IsPropertyNull("WcId"))
            {
                return;
            }
            BRReferenceBEChecker.WorkCenterCheck(WcId);
            if (!ProLine.IsPropertyNull("WcId") && ProLine.ProductLineFlag == false)
            {
                throw new CheckException(-1013004, this,
                   CResource.CreateResource("U8.MOM.1013004", new object[] { ProLine.WcCode }));
            }
        }

        //初始化版本状态值
        private void __InitPRoutingStatus()
        {
            // Each slot holds a fixed code when its option is on and 0 when off. For example, with
            // only the NA and CL options enabled the array becomes {1, 0, 4}.
            __status1[0] = MParameters.Instance.Options.MoUseProutingNAStatus ? 1 : 0;
            __status1[1] = MParameters.Instance.Options.MoUseProutingOPStatus ? 3 : 0;
            __status1[2] = MParameters.Instance.Options.MoUseProutingCLStatus ? 4 : 0;
        }
        #endregion

        #region 属性检查的扩展函数
        private ItemChangeEventArgs __CheckPropertyWcId(object oldVal, object newVal)
        {
            // The work-center rule runs before the arguments are built, so a rejected value
            // produces no change arguments. Accepted ones record the old WcId.
            __CheckWcId();
            ItemChangeEventArgs args = new ItemChangeEventArgs("WcId");
            args.OldData.Add("WcId", oldVal);
            return args;
        }

        private ItemChangeEventArgs __CheckPropertySubRoutingId(object oldVal, object newVal)
        {

            // The arguments record the previous SubRoutingId only after the sub-routing check
            // passes.
            __CheckSubProunting();
            ItemChangeEventArgs args = new ItemChangeEventArgs("SubRoutingId");
            args.OldData.Add("SubRoutingId", oldVal);
            return args;
        }

        private ItemChangeEventArgs __CheckPropertyPriority(object oldVal, object newVal)
        {
            // The current Priority from the row is tested, not newVal. Zero or a negative value
            // raises UFBusinessException rather than a CheckException.
            if (this.Priority <= 0)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    CResource.CreateResource("U8.BAS.1019904"));
            }

            return null;
        }
        #endregion

        #region 对象完整性检查（由SDK基类提供支持）
        public void SetChangeRate(decimal changeRate)
        {
            // Writing through QtyInfo creates that item on first use.
            QtyInfo.ChangeRate = changeRate;
        }

        public void SetRoutingId(int partId, int version)
        {
            // A part id or version below 1 clears RoutingId without any lookup.
            if (partId < 1 || version < 1)
            {
                this.SetPropertyNull("RoutingId");
                return;
            }//版本
            __InitPRoutingStatus();
            Object id = SFExecutor.BFStdPRouting_GetIdByVersionStatus(partId, version, this.__status1, this);
            // A null result means no routing exists for that version among the allowed statuses.
            // It raises -1013092 with the version.
            if (Object.Equals(id, null))
            {
                throw new CheckException(-1013092,
                   this, CResource.CreateResource("U8.MOM.1013092", new object[] { version }));
            }
            base._SetPropertyValue("RoutingId", id);
        }

        public void SetRoutingId(int partId, string identCode)
        {
            // A null or empty identification code clears SubRoutingId instead of looking one up.
            if (partId < 1 || identCode == null || identCode == "")
            {
                this.SetPropertyNull("SubRoutingId");
                return;
            }//特征
            __InitPRoutingStatus();
            int id = SFExecutor.BFSubPRouting_GetIdByIdentCodeStatus
                (partId, identCode, this.__status1, this);
            // An id below 1 means no sub-routing matched the code among the allowed statuses. It
            // raises -1013093 with the code.
            if (id < 1)
            {
                throw new CheckException(-1013093,
                   this, CResource.CreateResource("U8.MOM.1013093", new object[] { identCode }));
            }
            base._SetPropertyValue("SubRoutingId", id);
        }

        public void SetRoutingId(int partId, DateTime versionDate)
        {
            // A date equal to 1900-01-01 counts as no date and clears SubRoutingId.
            if (Object.Equals(partId, null) || versionDate.CompareTo(DateTime.Parse("1900-01-01")) == 0)
            {
                this.SetPropertyNull("SubRoutingId"); ;
                return;
            }//时间
            __InitPRoutingStatus();
            int id = SFExecutor.BFStdPRouting_GetIdByDateStatus(partId,
                versionDate, this.__status1, this);
            // The date lookup's id is stored in SubRoutingId. An id below 1 raises -1014034 with
            // the date.
            if (id < 1)
            {
                throw new CheckException(-1014034, this,
                   CResource.CreateResource("U8.SFC.1014034", new object[] { versionDate }));
            }
            base._SetPropertyValue("SubRoutingId", id);
        }

        public void SetWcId(string wcCode)
        {
            //工序代号可设空，为空时置SubRoutingId为空
            if (wcCode == null)
            {
                this.SetPropertyNull("SubRoutingId");//工序号为空时将工序設為空
                return;
            }
            // An unknown or invalid work center raises -1013004 before WcId changes. A valid one
            // stores its WcId through _SetProperty.
            if (!BASBEValidater.IsValidWorkCenter(WorkCenterRef.Instance[wcCode]))
            {
                throw new CheckException(-1013004, this,
                   CResource.CreateResource("U8.MOM.1013004", new object[] { wcCode }));
            }
            this._SetProperty("WcId", WorkCenterRef.Instance[wcCode].WcId);

        }
        #endregion

        #region 对象完整性检查（由SDK基类提供支持）

        protected override void _CheckCoherence()
        {
            // Only the work-center rule is re-run in the coherence check.
            __CheckWcId();
        }
        #endregion
    }

    #region PartProlineDetail定义及遍历器
    [Serializable]
    public class PartProlineDetailCollection : BusinessRowCollection, IEnumerable
    {
        private int __pkPartProLineId;
        private DataView __dv;
        public PartProlineDetailCollection(object name, DataView data, int partProLineId) :
            base(name, data)
        {
            // The parent id is kept to stamp new rows, and the view is kept so FindById can reach
            // its table.
            this.__pkPartProLineId = partProLineId;
            this.__dv = data;
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Base defaults are applied first. The parent key is then set so an inserted row
            // matches the view's PartProLineId filter.
            base._SetDefaultValue(newRow);
            PartProlineDs.PartProlineDetailRow row = (PartProlineDs.PartProlineDetailRow)newRow;
            row.PartProLineId = this.__pkPartProLineId;
        }

        public PartProlineDetail this[int index]
        {
            get
            {
                return (PartProlineDetail)(this as IBusinessRowItemContainer)[index];
            }
        }

        public PartProlineDetail this[Guid id]
        {
            get
            {
                return (PartProlineDetail)(this as IBusinessRowItemContainer)[id];
            }
        }

        new public PartProlineDetail Insert(int index)
        {
            return (PartProlineDetail)(this as IBusinessRowItemContainer).Insert(index);
        }

        new public PartProlineDetailEnumerator GetEnumerator()
        {
            return new PartProlineDetailEnumerator(this);
        }
        private void __CheckDupWcCode(PartProlineDetail obj)
        {
            // This is a linear scan over every row. Rows with a null WcId are ignored, and the row
            // itself is skipped by matching PartProLineDId. For example, with two rows having WcId
            // 7 and ids 1 and 2, checking row 2 finds row 1 and throws -1019901.
            int pWcCode = obj.WcId;
            int id = obj.PartProLineDId;
            for (int i = 0; i < this.Count; ++i)
            {
                if (!this[i].IsPropertyNull("WcId") && this[i].WcId == pWcCode && id != this[i].PartProLineDId)
                {
                    throw new CheckException(-1019901, this,
                     SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BAS.1019901"));
                }
            }
        }

        #region 属性主动检查函数

        private ItemChangeEventArgs __CheckElement_Factor_WcId(BusinessRowItem item, ItemChangeEventArgs args)
        {
            PartProlineDetail pItem = (PartProlineDetail)item;
            // The duplicate check either throws or passes. A pass returns no arguments.
            __CheckDupWcCode(pItem);

            return null;
        }
        #endregion
        public void SetDGroupType(int groupType)
        {
            // Only the group type is changed, and each row's change rate is left as it was.
            for (int i = 0; i < this.Count; i++)
            {
                this[i].QtyInfo.GroupType = groupType;
            }
        }

        public void SetDChangeRate(decimal changeRate, int groupType)
        {
            // Each row gets its group type before its rate. An empty collection is left unchanged.
            for (int i = 0; i < this.Count; i++)
            {
                this[i].QtyInfo.GroupType = groupType;
                this[i].SetChangeRate(changeRate);
            }
        }

        public override void CheckDataIntegrity()
        {
            //明细资料至少要一笔
            base.CheckDataIntegrity();
            // The base integrity checks run first, so their failures take precedence over the
            // empty-collection error -1014010.
            if (this.Count < 1)
            {
                throw new CheckException(-1014010, this,
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014010"));
            }
        }

        public void SetSubRoutingIdnull()
        {
            for (int i = 0; i < this.Count; ++i)
            {
                // PartProline calls this after a part change so every row drops its sub-routing.
                this[i].SetPropertyNull("SubRoutingId");
            }
        }

        public DataRow FindById(int partProLineDId)
        {
            // The underlying table is searched by primary key rather than the filtered view.
            // Rows.Find returns null when no row has that key.
            return __dv.Table.Rows.Find(partProLineDId); 
        }

        public int GetIndexByid(int partProLineDId)
        {
            // The result is a position in this collection, or -1 when no row has the id.
            for (int i = 0; i < this.Count; ++i)
            {
                if (this[i].PartProLineDId == partProLineDId)
                {
                    return i;
                }
            }
            return -1;
        }

        #region 对象完整性检查（由SDK基类提供支持）

        protected override void _CheckCoherence()
        {
            // Each row's CheckCoherence re-runs that row's work-center rule.
            foreach (PartProlineDetail item in this)
            {
                item.CheckCoherence();
            }
        }
        #endregion
    }

    public class PartProlineDetailEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        public PartProlineDetailEnumerator(PartProlineDetailCollection coll) : base(coll) { }

        new public PartProlineDetail Current
        {
            get
            {
                // The element is read through the typed int indexer at the base enumerator's
                // position _nIndex.
                return ((PartProlineDetailCollection)_coll)[_nIndex];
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
