/*
 * Wraps the single Order row of a RemOrderDs as a business entity that also implements IOrder,
 * exposing its details as a RemOrderDetailCollection. The detail collection and the
 * UserDefinedItem data item are created on first access and reused afterwards. The coherence check
 * first loads reference data for the whole dataset through MomBEReferenceDataUtils, then checks
 * the detail collection. Delete only marks the order row deleted.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// RemOrder
    /// </summary>
    [Serializable]
    public class RemOrder : BusinessEntity, IOrder
    {
        #region 对象初始化

        private RemOrderDs __dataSet;
        private RemOrderDs.OrderRow __dataSource;

        public RemOrder(RemOrderDs doObj)
            : base("RemOrder", doObj)
        {
            __dataSet = doObj;
            // The entity binds to the first Order row, so a dataset with an empty Order table
            // throws here.
            __dataSource = doObj.Order[0];

            this._Init(__dataSource);
        }
        #endregion

        #region 数据属性定义

        /// <summary>
        /// 对应RemOrderDs.ORDER中MoId字段。
        /// </summary>
        public int MoId
        {
            get { return __dataSource.MoId; }
            set { this._SetProperty("MoId", value); }
        }
        /// <summary>
        /// 对应RemOrderDs.ORDER中MoCode字段。
        /// </summary>
        public string MoCode
        {
            get { return __dataSource.MoCode; }
            set { this._SetProperty("MoCode", value); }
        }

        [System.Diagnostics.DebuggerHidden]
        public DocMasterUserDefinedItems UserDefinedItem
        {
            get
            {
                // The item is created on first access under the name supplied by
                // __PrepareDirectItemDataSource_UserDefinedItem.
                DocMasterUserDefinedItems ds = (DocMasterUserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
                if (ds == null)
                {
                    ds = (DocMasterUserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
                }
                return ds;
            }
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        /// <summary>
        /// 对应RemOrderDs.ORDER中VTid字段。
        /// </summary>
        public int VTid
        {
            get { return __dataSource.VTid; }
            set { this._SetProperty("VTid", value); }
        }

        /// <summary>
        /// 访问RemOrder明细
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public RemOrderDetailCollection RemOrderDetails
        {
            get
            {
                // The collection is created on first access and reused afterwards through
                // _GetInnerDataItem.
                RemOrderDetailCollection dsInner = (RemOrderDetailCollection)this._GetInnerDataItem("RemOrderDetails");
                if (dsInner == null)
                {
                    dsInner = (RemOrderDetailCollection)this._CreateInnerDataItem("RemOrderDetails");
                }
                return dsInner;
            }
        }

        private void __PrepareInnerItemDataSource_RemOrderDetails(out object objName, out DataView dv, out object[] param)
        {
            // With a null MoId there is no detail source, and all three outputs are null.
            if (this.IsPropertyNull("MoId"))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            DataTable dt = this._DataSource.Table.DataSet.Tables["RemOrderDetails"];
            // Unlike the production line details, this view has no row filter. Every current row
            // of RemOrderDetails is included, sorted by SortSeq ascending, and MoId is passed only
            // as the collection argument.
            dv = new DataView(dt, "", "SortSeq ASC", DataViewRowState.CurrentRows);
            objName = "RemOrderDetails";
            param = new object[] { MoId };
        }
        #endregion

        #region 属性完整性检查的扩展函数
        private void __CheckMoCode()
        {
            // Any positive MoId returned for the code means the code is taken, which raises
            // -1019900.
            int moId = MOMExecutor.BFMom_GetMoIdByCode(MoCode, this);
            if (moId > 0)
            {
                throw new CheckException(-1019900, this,
                CResource.CreateResource("U8.BAS.1019900"));
            }

        }
        #endregion
        #region 对象完整性检查（由SDK基类提供支持）

        protected override void _CheckCoherence()
        {
            //载入参照数据
            MomBEReferenceDataUtils.LoadRemOrderReferenceData(this.__dataSet);
            RemOrderDetails.CheckCoherence();
        }
        #endregion

        #region 删除操作
        public override void Delete()
        {

            // Only the order row is marked deleted. Unlike PartProline.Delete, nothing is saved
            // here.
            this.__dataSet.Order.Rows[0].Delete();
        }
        #endregion

        #region IOrder 成员

        public IOrderDetailCollection OrderDetails
        {
            // IOrder gets the same collection instance as RemOrderDetails, created on first
            // access.
            get { return this.RemOrderDetails ; }
        }

        #endregion
    }


}
