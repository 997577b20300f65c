/*
 * Runs the screen logic for one order bill on top of MOrderUIPBase. It creates a blank or copied
 * order, loads an order by code with navigation, deletes it, copies detail rows and saves through
 * MOMExecutor. MoCopy stores the current data set in __copyds together with the allocation flag.
 * The next New() builds the order from that data set through __CreateCopyedMOBE, which clears
 * __copyds, so any later New() gives a blank order. Both save paths send doc-number parameters
 * only in AddNew mode. SaveExPortData is a second save route that can reload the saved order and
 * switch to browse mode.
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
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNORENCommon.GSetup;


namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    ///非库存生产订单界面处理逻辑流程
    /// </summary>
    [U8Vourcher("MO21", "MoCode")]
    public class MO02001 : MOrderUIPBase
    {
        #region Copy/Cut
        /// <summary>
        /// Set by MoCopy together with __copyds. Only __CreateCopyedMOBE reads it, to decide
        /// whether copied detail rows keep their source row, BOM and routing ids in the Copy*
        /// columns.
        /// </summary>
        private bool __IsCopyAllo = false;
        /// <summary>
        /// Set by MoCopy when the order is neither new nor deleted, and cleared to null when MoCopy
        /// runs in AddNew mode or when __CreateCopyedMOBE runs. While it is non-null, New() builds
        /// a copy instead of a blank order.
        /// </summary>
        private MOrderDs __copyds;

        /// <summary>
        /// Each read creates a new MO02001_MoAllocate; nothing is cached.
        /// </summary>
        protected override Order_MoAllocateBase _MoAllocateUIPInstance
        {
            get { return new MO02001_MoAllocate(); }
        }

        /// <summary> 
        ///建立一个空的MOBE
        /// </summary>
        public override void New()
        {
            // A null __copyds means no copy is pending, so a blank order is built.
            if(__copyds==null)
            {
                // Called before __mom is replaced, as _LoadData and __CreateCopyedMOBE also do.
                __CutExistRefThread();
                //当前的状态
                _BillEditingMode = EnumBillEditingMode.AddNew;
                //创建一个基础的生产订单
                MOrderDs momDs = new MOrderDs();
                //为主档加入一个空的行对象。
                MOrderDs.OrderRow orderRow = momDs.Order.NewOrderRow();
                // The header table gets one row, because header fields are reached as Order[0], as
                // in the copy path below.
                momDs.Order.AddOrderRow(orderRow);
                __mom = new MOrder(momDs);
                // The proxy is rebuilt so that it wraps the new entity's CommonItem and not the
                // previous order's.
                this.m_CommonItemProxy = new EntityCommonItemProxy(__mom.CommonItem);
            }
            else
            {
                // The copy path uses __copyds and then sets it to null, so the copy is made only
                // once.
                __CreateCopyedMOBE();
            }
        }
        #endregion

        #region  Load Data

        /// <summary>
        /// Fetches the order for moCode, with navFlag choosing the navigation. The entity is
        /// rebuilt only if the fetch returns without an exception.
        /// </summary>
        protected override void  _LoadData(string navFlag, string moCode)
        {
            __CutExistRefThread();

            MOrderDs momDs = null; 
            try
            {
                //装入生产订单
                momDs = MOMExecutor.BFMOrder_LoadDataByMoCode(navFlag, moCode, this);

            }
            catch (UFArgumentException ex)
            {
                // An argument error is rethrown as a runtime exception that keeps the original as
                // its inner exception.
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFMOrder_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                // For LoadNext and LoadPrev, a missing order leaves the current entity and ids as
                // they are. For any other flag, __mom is cleared, CurrentId becomes -1 and
                // CurrentMoCode becomes empty.
                if (navFlag != "LoadNext" && navFlag != "LoadPrev")
                {
                    this.__mom = null;

                    CurrentId = -1;
                    CurrentMoCode = string.Empty;
                }
                // The no-data exception is rethrown in both cases.
                throw ex;
            }

            //创建生产订单实体
            __CreateMOMEntity(momDs, true);
        }

        #endregion
        #region DeleteVourcher
        /// <summary>
        /// Does nothing when no entity is loaded.
        /// </summary>
        public override void Delete()
        {
            if (__mom != null)
            {
                __mom.Delete();   //交给主档实体，确定主档和表体的数据一同被清除。
                // Persists the deletion through the same business call that _ExecuteSaveBF uses,
                // passing null doc-number parameters as that method does outside AddNew mode.
                MOMExecutor.BFMomProcess_HMOSaveWithDocNoPara(__mom.DataObject as MOrderDs, null,this);
                // Writes a Deleted variation record only when at least one of the three log
                // options is on. It uses CurrentId and CurrentMoCode, so these must still identify
                // the deleted order.
                if (MParameters.Instance.Options.MoLogNAStatus
                    || MParameters.Instance.Options.MoLogFMStatus
                    || MParameters.Instance.Options.MoLogOPStatus)
                MOMExecutor.BFMomProcess_SaveVariation(CurrentId, CurrentMoCode,
                    EnumVariationStatus.Deleted, EnumVariationMode.NormalMO, 0, 0, this);
                // The mode becomes Browsed while __mom still holds the deleted entity.
                base._BillEditingMode = EnumBillEditingMode.Browsed;

            }
        }
        #endregion
        #region Row_Copy
        /// <summary>
        /// Makes row the current detail row and appends a copy of that detail through AddMoRow.
        /// IsCopyAllo is passed on unchanged.
        /// </summary>
        public void MoRowCopy(int row, bool IsCopyAllo)
        {
            _CurrentDetailPropertyRow = row;

            try
            {
                this._CurrentMOM.MOrderDetails.AddMoRow(_CurrentMOrderDetail, IsCopyAllo);
            }
            catch (Exception ex)
            {
                // On failure, removes the detail at index Count - 1 and rethrows the exception.
                _CurrentMOM.MOrderDetails.Remove(_CurrentMOM.MOrderDetails.Count - 1);
                throw ex;
            }
        }
        #endregion
        #region Sethead_Copy
        /// <summary>
        /// Only records what to copy; the new order is built by the next New() call.
        /// </summary>
        public void MoCopy(bool IsCopyAllo)//此条记录拷贝
        {
            //当前的状态是新增状态，不可copy
            if (_BillEditingMode == EnumBillEditingMode.AddNew)
            {
                // In AddNew mode nothing is recorded, so the next New() creates a blank order.
                __copyds = null;
            }
                //当前已有记录，要求copy
            else
            {
                // When no entity is loaded, or it is deleted, __copyds and __IsCopyAllo keep their
                // earlier values.
                if (this.__mom != null)
                {
                    if (__mom.ItemState != DataRowState.Deleted)
                    {
                        __copyds = __mom.DataObject as MOrderDs;
                        __IsCopyAllo = IsCopyAllo;
                    }
                }
            }
        }
        #endregion
        #region Copy Head&Detail
        /// <summary>
        /// Builds the copied order from __copyds, resets the fields that belong to the source
        /// order's history, and installs the result as the current entity in AddNew mode.
        /// </summary>
        private void __CreateCopyedMOBE()
        {
            __CutExistRefThread();
            // All changes below are made to the data set that CopyAsNewState returns.
            MOrderDs sourceMomDs = DataObjectReBuilder.CopyAsNewState(__copyds) as MOrderDs;

            #region 对复制出来的生产订单的部分属性做setDefaultValue的操作
            // Allocation rows are always cleared, whatever __IsCopyAllo says. Only the Copy* ids
            // below keep a link to the source.
            sourceMomDs.Tables["MoAllocateSubs"].Rows.Clear();
            sourceMomDs.Tables["MoAllocates"].Rows.Clear();
            // With the code nulled, the order has no number. Because this method sets AddNew,
            // _ExecuteSaveBF will send doc-number parameters when it saves.
            sourceMomDs.Order[0].SetMoCodeNull();
            sourceMomDs.Order[0].VTid = 0;

            //存储当前默认的状态，只做一次转换方便多次调用。
            byte defaultStatus = DataConvertor.ToByte(MParameters.Instance.MoDefaultStatus);
            //逐行复制
            foreach (MOrderDs.MOrderDetailsRow momDetailsRow in sourceMomDs.MOrderDetails)
            {
                // Progress quantities and the shop-floor and capacity flags start again from zero
                // or false.
                momDetailsRow.QualifiedInQty = 0;
                momDetailsRow.DeclaredQty = 0;
                momDetailsRow.IsSfc = false;
                momDetailsRow.IsCrp = false;

                // Both the current status and the original status take the configured default
                // status.
                momDetailsRow.Status = defaultStatus;
                momDetailsRow.OrgStatus = defaultStatus;
                // Clears the plan, demand, release, close, source-order, source-QC and cost-item
                // links, so the copy carries none of the source's history.
                momDetailsRow.SetPlanCodeNull();
                momDetailsRow.DemandId = 0;
                momDetailsRow.SetCloseDateNull();
                momDetailsRow.SetRelsUserNull();
                momDetailsRow.SetRelsDateNull();
                momDetailsRow.SetSourceMoCodeNull();
                momDetailsRow.SetSourceMoSeqNull();
                momDetailsRow.SourceMoId = 0;
                momDetailsRow.SourceMoDId = 0;
                momDetailsRow.SetSourceQCCodeNull();
                momDetailsRow.SourceQCId = 0;
                momDetailsRow.SourceQCDId = 0;
                momDetailsRow.SetCostItemCodeNull();
                momDetailsRow.SetCostItemNameNull();
                momDetailsRow.SetRelsTimeNull();
                momDetailsRow.SetCloseTimeNull();
                momDetailsRow.SetCloseUserNull();
                momDetailsRow.SetOrgClsTimeNull();
                //控制copy or cut ，是否拷贝；复制订单的时候重新维护工艺路线、物料清单
                if (__IsCopyAllo)
                {
                    // Example: with MoDId 101, BomId 7 and RoutingId null, the row gets CopyMoDId
                    // 101, CopyBomId 7 and CopyRoutingId 0.
                    momDetailsRow.CopyMoDId = momDetailsRow.MoDId;
                    if (momDetailsRow.IsBomIdNull()) momDetailsRow.CopyBomId = 0; else momDetailsRow.CopyBomId = momDetailsRow.BomId;
                    if (momDetailsRow.IsRoutingIdNull()) momDetailsRow.CopyRoutingId = 0; else momDetailsRow.CopyRoutingId = momDetailsRow.RoutingId;
                }
                else
                {
                    // Without allocation copying, all three links are zero.
                    momDetailsRow.CopyMoDId = 0;
                    momDetailsRow.CopyBomId = 0;
                    momDetailsRow.CopyRoutingId = 0;
                }

                // Each copied row starts with audit status 1 and with the workflow and verify
                // flags at 0.
                momDetailsRow.AuditStatus = 1;
                momDetailsRow.IsWFControlled = 0;
                momDetailsRow.iVerifyState = 0;
            }
            #endregion
            this._BillEditingMode = EnumBillEditingMode.AddNew;                 //由于Copy得到的一定是一个新增的。

            // Replaces the entity and rebuilds the proxy, as the blank path in New() does.
            this.__mom = new MOrder(sourceMomDs);
            m_CommonItemProxy = new EntityCommonItemProxy(__mom.CommonItem);
            //设置常用属性（MaId make,VouchType,businessType）,这些属性在建立表头数据结构的时候已经修改完成。
            __mom.CommonItem.SetDefaultValue();

            // A detail whose inventory passes IsValidInventory but has QcFlag false gets IsQc set
            // to false. Copied IsQc values for other details stay as they were.
            foreach (MOrderDetail moDetail in this._CurrentMOM.MOrderDetails)
            {
                if (BASBEValidater.IsValidInventory(moDetail.Inventory))
                {
                    if (!moDetail.Inventory.QcFlag) moDetail.IsQc = false;
                }
            }
            // Clears the pending copy, so the next New() builds a blank order.
            __copyds = null;
        }
        #endregion
        #region _executeSaveBF

        /// <summary>
        /// Sends doc-number parameters only for a new order; an existing order is saved with null
        /// parameters.
        /// </summary>
        protected override int _ExecuteSaveBF(MOrderDs moDs)
        {
            AutoDocNoGenerateParam docParam = null;
            if (_BillEditingMode == EnumBillEditingMode.AddNew)
            {
                docParam = _PackDocParameter();
            }
            return MOMExecutor.BFMomProcess_HMOSaveWithDocNoPara(moDs, docParam, this);
        }
        #endregion

        #region Custom Schema Name Define
        /// <summary>
        /// Schema name for the header layout of this bill.
        /// </summary>
        protected override string _HeadUIPSchemaName
        {
            get
            {
                return "MO02001Head";
            }
        }
        /// <summary>
        /// Schema name for the detail layout of this bill.
        /// </summary>
        protected override string _DetailUIPSchemaName
        {
            get
            {
                return "MO02001Detail";
            }
        }
       
        #endregion

        #region 用于界面层开启后台线程的数据保存接口
        /// <summary>
        /// Returns 0 when the entity is blank or its data set has no changes, and 1 after saving
        /// through BFMomProcess_ExPortMOSave. With withReLoad, it reloads the saved order by the id
        /// the save returns and switches to Browsed.
        /// </summary>
        public int SaveExPortData(bool withReLoad)
        {
            MOrderDs moDs = null;
            try
            {
                //当前实体是Blank， 不保存，退出。
                if (__mom.IsBlank()) return 0;

                moDs = __mom.DataObject as MOrderDs;
                if (moDs.HasChanges() == false)   //实体没有任何变化，Return
                {
                    //没有操作需要保存
                    return 0;
                }

                //保存数据前，进行结构检查
                __mom.CheckStructureIntegrity();
                //打包
                __mom.Pack();
            }
            catch (NullReferenceException ex)
            {
                // Raised when __mom is null, or when DataObject is not an MOrderDs, because the
                // cast then gives null and HasChanges fails. A NullReferenceException thrown
                // inside the check or Pack is rewrapped in the same way.
                throw new UFRunTimeException("the mom entity object is null", ex);
            }

            AutoDocNoGenerateParam docParam = null;
            if (_BillEditingMode == EnumBillEditingMode.AddNew)
            {
                docParam = _PackDocParameter();
            }
            // The returned id is used only by the reload step below.
            int resMoId= MOMExecutor.BFMomProcess_ExPortMOSave(moDs, docParam, this);

            if (withReLoad)
            {
                LoadById(resMoId);
                // Current ids come from the reloaded entity, not from the data set that was saved.
                this.CurrentId = __mom.MoId;
                this.CurrentMoCode = __mom.MoCode;
                base._BillEditingMode = EnumBillEditingMode.Browsed;
            }
            return 1;
        }

        #endregion
    }
}
