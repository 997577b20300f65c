/*
 * Runs the screen logic for an outsourcing order bill on top of RemOrderUIPBase, working on
 * RemOrderDs and RemOrder. MoCopy records the current data set and the allocation flag in __copyds
 * and __IsCopyAllo. The next New() then builds a reset copy through __CreateCopyedMOBE and clears
 * __copyds; otherwise New() builds a blank order. Loading uses BFRemOrder_LoadDataByMoCode. Saving
 * and deleting both go through BFMomProcess_HREMSave, and doc-number parameters are sent only in
 * AddNew mode.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;


namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    ///委外计划界面处理逻辑流程
    /// </summary>
    [U8Vourcher("MO21", "MoCode")]
    public class MO02002 : RemOrderUIPBase
    {
        #region Copy/Cut
        /// <summary>
        /// Read only by __CreateCopyedMOBE, to decide whether copied rows keep their source detail,
        /// BOM and routing ids.
        /// </summary>
        private bool __IsCopyAllo=false;
        /// <summary>
        /// Non-null only from a MoCopy on an order that is not new and not deleted until the next
        /// New(), which builds the copy and clears this field.
        /// </summary>
        private RemOrderDs __copyds;

        protected override Order_MoAllocateBase _MoAllocateUIPInstance
        {
            // Each read creates a new MO02002_MoAllocate.
            get { return new MO02002_MoAllocate(); }
        }

        /// <summary> 
        ///建立一个空的MOBE
        /// </summary>
        public override void New()
        {
            if (__copyds == null)
            {
                // Runs before __mom is replaced, as in _LoadData and the copy path.
                __CutExistRefThread();
                _BillEditingMode = EnumBillEditingMode.AddNew;
                //创建一个基础的生产订单
                RemOrderDs RemOrderds = new RemOrderDs();
                //为主档加入一个空的行对象。
                RemOrderDs.OrderRow orderRow = RemOrderds.Order.NewOrderRow();
                // Adds the single header row that later code reaches as Order[0].
                RemOrderds.Order.AddOrderRow(orderRow);
                __mom = new RemOrder(RemOrderds);
                // Rebuilt so that it wraps the new entity's CommonItem.
                this.m_CommonItemProxy = new EntityCommonItemProxy(__mom.CommonItem);
            }
            else
            {
                __CreateCopyedMOBE();
            }
        }
        #endregion
      
        #region  Load Data

        protected override void _LoadData(string navFlag, string moCode)
        {
            __CutExistRefThread();
            RemOrderDs remOrderDs = null;
            try
            {
                // The entity is rebuilt below only if this call returns without an exception.
                remOrderDs = MOMExecutor.BFRemOrder_LoadDataByMoCode(navFlag, moCode, this);

            }
            catch (UFArgumentException ex)
            {
                // Keeps the argument error as the inner exception.
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFRemOrder_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                // LoadNext and LoadPrev leave the current entity and ids untouched. Any other flag
                // clears __mom and sets CurrentId to -1 and CurrentMoCode to empty, and the
                // exception is then rethrown.
                if (navFlag != "LoadNext" && navFlag != "LoadPrev")
                {
                    this.__mom = null;

                    CurrentId = -1;
                    CurrentMoCode = string.Empty;
                }
                throw ex;
            }

            __CreateMOMEntity(remOrderDs, true);
        }
        #endregion

        #region DeleteVourcher
        public override void Delete()
        {
            if (__mom != null)
            {
                __mom.Delete();   //交给主档实体，确定主档和表体的数据一同被清除。
                // The deletion is saved with null doc-number parameters, as _ExecuteSaveBF does
                // outside AddNew mode.
                MOMExecutor.BFMomProcess_HREMSave(__mom.DataObject as RemOrderDs, null, this);
                // Writes the Deleted variation only when at least one of the three log options is
                // on, using the ids that still identify the deleted order.
                if (MParameters.Instance.Options.MoLogNAStatus
                    || MParameters.Instance.Options.MoLogFMStatus
                    || MParameters.Instance.Options.MoLogOPStatus)
                    MOMExecutor.BFMomProcess_SaveVariation(CurrentId, CurrentMoCode,
                        EnumVariationStatus.Deleted, EnumVariationMode.NormalMO, 0, 0, this);
                // Browsed is set while __mom still holds the deleted entity.
                base._BillEditingMode = EnumBillEditingMode.Browsed;
            }
        }
        #endregion
        #region Row_Copy
        public void MoRowCopy(int row, bool IsCopyAllo)
        {
            // AddMoRow copies the detail selected by this row index.
            _CurrentDetailPropertyRow = row;

            try
            {
                this._CurrentMOM.RemOrderDetails.AddMoRow(_CurrentRemOrderDetail, IsCopyAllo);
            }
            catch (Exception ex)
            {
                // On failure, removes the detail at index Count - 1 and rethrows.
                _CurrentMOM.RemOrderDetails.Remove(_CurrentMOM.RemOrderDetails.Count - 1);
                throw ex;
            }
        }
        #endregion
        #region Setinfo_Copy
        /// <summary>
        /// Records the source only; the copy is built by the next New().
        /// </summary>
        public void MoCopy(bool IsCopyAllo)
        {
            if (_BillEditingMode == EnumBillEditingMode.AddNew)
            {
                // In AddNew mode the pending copy is dropped.
                __copyds = null;
            }
            else
            {
                // When no entity is loaded, or it is deleted, the earlier __copyds and
                // __IsCopyAllo stay as they were.
                if (this.__mom != null)
                {
                    if (__mom.ItemState != DataRowState.Deleted)
                    {
                        __copyds = __mom.DataObject as RemOrderDs;
                        __IsCopyAllo = IsCopyAllo;
                     }
                }
            }
        }
        #endregion
        #region Copy Head&Detail
        private void __CreateCopyedMOBE()
        {
            __CutExistRefThread();
            // Every reset below is made on the data set that CopyAsNewState returns.
            RemOrderDs sourceMomDs = DataObjectReBuilder.CopyAsNewState(__copyds) as RemOrderDs;

            #region 对复制出来的生产订单的部分属性做setDefaultValue的操作
            // Allocation rows are always dropped; only the Copy* ids carry the source link.
            sourceMomDs.Tables["MoAllocateSubs"].Rows.Clear();
            sourceMomDs.Tables["MoAllocates"].Rows.Clear();
            // The code is nulled so that the save made in AddNew mode sends doc-number parameters.
            sourceMomDs.Order[0].SetMoCodeNull();
            sourceMomDs.Order[0].VTid = 0;

            //存储当前默认的状态，只做一次转换方便多次调用。
            byte defaultStatus = DataConvertor.ToByte(MParameters.Instance.MoDefaultStatus);
            //逐行复制
            foreach (RemOrderDs.RemOrderDetailsRow moDetailsRow in sourceMomDs.RemOrderDetails)
            {
                // Progress quantities and the shop-floor and capacity flags are reset.
                moDetailsRow.QualifiedInQty = 0;
                moDetailsRow.DeclaredQty = 0;
                moDetailsRow.IsSfc = false;
                moDetailsRow.IsCrp = false;
                moDetailsRow.Status = defaultStatus;
                moDetailsRow.OrgStatus = defaultStatus;
                // Clears the plan, demand, release, close, source and cost-item links taken from
                // the source order.
                moDetailsRow.SetPlanCodeNull();
                moDetailsRow.DemandId = 0;
                moDetailsRow.SetCloseDateNull();
                moDetailsRow.SetRelsUserNull();
                moDetailsRow.SetRelsDateNull();
                moDetailsRow.SetSourceMoCodeNull();
                moDetailsRow.SetSourceMoSeqNull();
                moDetailsRow.SourceMoId = 0;
                moDetailsRow.SourceMoDId = 0;
                moDetailsRow.SetSourceQCCodeNull();
                moDetailsRow.SourceQCId = 0;
                moDetailsRow.SourceQCDId = 0;
                moDetailsRow.SetCostItemCodeNull();
                moDetailsRow.SetCostItemNameNull();
                moDetailsRow.SetRelsTimeNull();
                moDetailsRow.SetCloseTimeNull();
                moDetailsRow.SetCloseUserNull();
                moDetailsRow.SetOrgClsTimeNull();


                //控制copy or cut ，是否拷贝；复制订单的时候重新维护工艺路线、物料清单
                if (__IsCopyAllo)
                {
                    // Example: with MoDId 55, BomId null and RoutingId 9, the row gets CopyMoDId
                    // 55, CopyBomId 0 and CopyRoutingId 9.
                    moDetailsRow.CopyMoDId = moDetailsRow.MoDId;
                    if (moDetailsRow.IsBomIdNull()) moDetailsRow.CopyBomId = 0; else moDetailsRow.CopyBomId = moDetailsRow.BomId;
                    if (moDetailsRow.IsRoutingIdNull()) moDetailsRow.CopyRoutingId = 0; else moDetailsRow.CopyRoutingId = moDetailsRow.RoutingId;
                }
                else
                {
                    moDetailsRow.CopyMoDId = 0;
                    moDetailsRow.CopyBomId = 0;
                    moDetailsRow.CopyRoutingId = 0;
                }

                // Each copied row starts with audit status 1 and with the workflow and verify
                // flags at 0.
                moDetailsRow.AuditStatus = 1;
                moDetailsRow.IsWFControlled = 0;
                moDetailsRow.iVerifyState = 0;

            }
            #endregion
       
            // Setting AddNew makes the next save send doc-number parameters.
            this._BillEditingMode = EnumBillEditingMode.AddNew;

            this.__mom = new RemOrder(sourceMomDs);
            m_CommonItemProxy = new EntityCommonItemProxy(__mom.CommonItem);
            //设置常用属性（MaId make,VouchType,businessType）,这些属性在建立表头数据结构的时候已经修改完成。
            __mom.CommonItem.SetDefaultValue();

            // Forces IsQc to false for a detail whose valid inventory has QcFlag false; every
            // other detail keeps its copied value.
            foreach (OrderDetail moDetail in this._CurrentMOM.RemOrderDetails)
            {
                if (BASBEValidater.IsValidInventory(moDetail.Inventory))
                {
                    if (!moDetail.Inventory.QcFlag) moDetail.IsQc = false;
                }
            }
            // Clears the pending copy so that later New() calls build a blank order.
            __copyds = null;
        }
        #endregion
        #region _executeSaveBF

        /// <summary>
        /// Doc-number parameters are packed only for a new order; otherwise null is passed.
        /// </summary>
        protected override int _ExecuteSaveBF(RemOrderDs moDs)
        {
            AutoDocNoGenerateParam docParam = null;
            if (_BillEditingMode == EnumBillEditingMode.AddNew)
            {
                docParam=_PackDocParameter();
            }
            return MOMExecutor.BFMomProcess_HREMSave(moDs, docParam, this);
        }
        #endregion

        #region Custom Schema Name Define
        /// <summary>
        /// Schema name for this bill's header layout.
        /// </summary>
        protected override string _HeadUIPSchemaName
        {
            get
            {
                    return "MO02002Head";
            }
        }
        /// <summary>
        /// Schema name for this bill's detail layout.
        /// </summary>
        protected override string _DetailUIPSchemaName
        {
            get
            {
                return "MO02002Detail";
            }
        }
        #endregion
    }
  
}
