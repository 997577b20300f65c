/*
 * Turns service calls about order routings, work-hour notes, operation transform documents and
 * shared product routings into business-object calls, and wraps each result in a service return.
 * Every method first unwraps the parameter container, reads named values from it, and hands them
 * to per-call business objects. Most of those objects are given the caller's user context before
 * use. The two save methods for order routings and work-hour notes run ordered steps keyed on the
 * row state of the first header row: status checks before the save, then follow-up date, flag,
 * quantity and numbering updates after it. Each result goes into returnValue.Datas.DataObject and
 * is wrapped with _WrapObject on the same param.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DAC.DataProviderSvr;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.U8VBInterface;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.SF.BF;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 工序业务工厂:维护生产订单工艺路线、工时单、OP转换单及产品工艺路线
    /// </summary>
    [ServiceVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [EnterpriseService(EnterpriseServiceOption.Required)]
    [Guid("2D3496FF-C410-4a55-82C9-F79BF9F864D6")]
    public class BFSfcProcess_R:BFObject
    {
        public BFSfcProcess_R()
        {
        }

       /// <summary>
        /// 更新生产订单的当前工序完工量
       /// <param name="param">查询参数</param>
       /// <returns>查询结果服务容器</returns> 
        /// <returns></returns>
        public  IServiceReturn UpdOpSeqQtyByMo(IQueryParameterBase param)
        {
            // Every method unwraps the container before reading any named value and returns
            // through _WrapObject on the same param, so the two calls stay paired.
            _UnWrapObject(param);
            // The direct (int) cast only works when the value is a boxed int, and any other boxed
            // numeric type throws InvalidCastException. Qty goes through Convert.ToDecimal, which
            // accepts any convertible value.
            int MoDId = (int)((IU8NameValueCollection)param)["MoDId"];
            decimal decQty = Convert.ToDecimal(((IU8NameValueCollection)param)["Qty"]);

            IServiceReturn returnValue = new ServiceReturn();
            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            // The boolean from the business object is returned as is; this layer does not turn
            // false into an exception.
            bool bRet = oBoSfcProcess.UpdOpSeqQtyByMo(MoDId, decQty);
            returnValue.Datas.DataObject = bRet;

            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 取工序描述:根据生产订单子件工序Id获取工序描述
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        /// <returns></returns>
        public  IServiceReturn GetOpDesc(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            // Convert.ToBoolean returns false for a missing (null) IsSfc, while the (string) cast
            // leaves a missing OpSeq as null.
            bool IsSfc    = Convert.ToBoolean(((IU8NameValueCollection)param)["IsSfc"]);
            int nMoDId    = (int)((IU8NameValueCollection)param)["MoDId"];
            string sOpSeq = (string)((IU8NameValueCollection)param)["OpSeq"];

            IServiceReturn returnValue = new ServiceReturn();

            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            string strRet = oBoSfcProcess.GetOpDesc(IsSfc,nMoDId,sOpSeq);
            returnValue.Datas.DataObject = strRet;

            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 获取工序转换单头表
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        /// </summary>
        /// <returns></returns>
        public IServiceReturn OpTransformDCL(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int nTransformId = (int)((IU8NameValueCollection)param)["TransformId"];

            IServiceReturn returnValue = new ServiceReturn();
            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);

            // The returned DataSet is handed whole to ProduceVoucher below, so its first table
            // must hold the transform header row, whose MoDId is read next.
            DataSet ds = oBoSfcProcess.OpTransformDCL(nTransformId);
             //增加对单据转单的校验:处理单据已经被删除的情形   
            if(ds == null || ds.Tables[0].Rows.Count ==0)//ds.Tables[0]转单时表名是OpWorkP
            {
            	 // A null result or an empty first table is treated as a transform document that
            	 // no longer exists, and the call fails before any order or voucher update.
            	 throw new UFBusinessException(CResource.CreateResource("U8.SFC.1019922"));
            }
            
            //取MODID
            int nMoDId = (int)ds.Tables[0].Rows[0]["MoDId"];
            //更新当前备料处理，必须更新订单状态
            BASExecutor.BFBasProcess_UpdSfcMOrder(nMoDId, this);
            //调用库管接口生成OP转换单据
            PuInspectCO ProIO = new PuInspectCO(context.calledContext.token, "QM");
			string VouchId = null;
			bool bSuccess;
            // VouchId starts as null and is filled by reference; on success it becomes the
            // method's result.
            bSuccess = ProIO.ProduceVoucher("OpTransform", ds, ref VouchId);
            if (!bSuccess)
            {
                string ResourceString = "U8.SFC.1014099";
                string[] args = { VouchId };
                // On failure, whatever ProduceVoucher left in VouchId is used as the argument of
                // the error message.
                throw new UFBusinessException( CResource.CreateResource(ResourceString, args));
            }
         
            returnValue.Datas.DataObject = VouchId;



          return _WrapObject(param, returnValue);
         
        }

        /// <summary>
        /// 根据订单Id获取订单头表、子件、工序和订单工序子件
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        public IServiceReturn GetOrderDataByMoDId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int nMoDId = (int)((IU8NameValueCollection)param)["MoDId"];


            IServiceReturn returnValue = new ServiceReturn();

            BOSfcProcess oBoSfcProcess = new BOSfcProcess();

            UserContextHelper.TransUserContext(this, oBoSfcProcess);

            // The order header, components, operations and operation components come back together
            // in one DataSet, and it is returned unchanged.
            DataSet ds = oBoSfcProcess.GetOrderDataByMoDId(nMoDId);

            returnValue.Datas.DataObject = ds;

            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 更新订单当前备料完成量
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        /// <returns></returns>
        public IServiceReturn UpdResQtyByMo(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int MoDId = (int)((IU8NameValueCollection)param)["MoDId"];
            decimal decQty = Convert.ToDecimal(((IU8NameValueCollection)param)["Qty"]);

            IServiceReturn returnValue = new ServiceReturn();
            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            // Same pattern as UpdOpSeqQtyByMo, but the quantity updates the order's material
            // preparation completed amount.
            bool bRet = oBoSfcProcess.UpdResQtyByMo(MoDId, decQty);
            returnValue.Datas.DataObject = bRet;

            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 根据Type不同更新不同日期
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        /// <returns></returns>
        public IServiceReturn ScheduleOpPlanDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            //传入参数
            int Type           = (int)((IU8NameValueCollection)param)["Type"];
            int OpSchedule     = (int)((IU8NameValueCollection)param)["OpSchedule"];
            int MoRoutingId    = (int)((IU8NameValueCollection)param)["MoRoutingId"];
            int LeadTime       = (int)((IU8NameValueCollection)param)["LeadTime"];
            int Days           = (int)((IU8NameValueCollection)param)["Days"];
            int PartProLineDId = (int)((IU8NameValueCollection)param)["PartProLineDId"];

            IServiceReturn returnValue = new ServiceReturn();
            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            bool bRet = oBoSfcProcess.ScheduleOpPlanDate(Type, OpSchedule, MoRoutingId, LeadTime, Days, 
                PartProLineDId);
            returnValue.Datas.DataObject = bRet;

            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 根据产品Id更新订单的开工日期和完工日期
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        /// <returns></returns>
        public IServiceReturn UpdMoRoutingDateByMo(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int      MoRoutingId = (int)((IU8NameValueCollection)param)["MoRoutingId"];
            // Convert.ToDateTime turns a missing (null) value into DateTime.MinValue instead of
            // throwing, so absent dates reach the business object as that minimum.
            DateTime StartDate   = Convert.ToDateTime(((IU8NameValueCollection)param)["StartDate"]);
            DateTime DueDate     = Convert.ToDateTime(((IU8NameValueCollection)param)["DueDate"]);

            IServiceReturn returnValue = new ServiceReturn();
            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            bool bRet = oBoSfcProcess.UpdMoRoutingDateByMo(MoRoutingId, StartDate, DueDate);
            returnValue.Datas.DataObject = bRet;

            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 1.生产订单工艺路线增删改
        /// <param name="param">持久化参数</param>
        /// <returns>持久化服务容器</returns>
        /// </summary>
        public IServiceReturn MoRoutingSave(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            // Only the first Morouting row's RowState decides the whole flow: delete, add or
            // modify.
            MoRoutingDs willPersistenceMoRoutingDs = (MoRoutingDs)param.DataObject;

            int      intRet = -1;
            int      MoDId;
            int      MoRoutingId;
            bool     bRetRet;
            // The copy keeps the pre-save row states and original values of the detail rows. The
            // loop after the save reads this copy to find deleted operations, because
            // willPersistenceMoRoutingDs is replaced by Save's return value.
            MoRoutingDs oldMoRoutingDs = (MoRoutingDs)willPersistenceMoRoutingDs.Copy();
            DataRowState iDataRowState = willPersistenceMoRoutingDs.Morouting[0].RowState;
            if (iDataRowState == DataRowState.Deleted)
            {
                // Current values of a deleted DataRow cannot be read, so MoDId and the routing id
                // come from the Original version. For a delete, intRet holds the deleted routing
                // id that is returned at the end.
                MoDId       = (int)willPersistenceMoRoutingDs.Morouting[0]["MoDId", DataRowVersion.Original];
                intRet      = (int)willPersistenceMoRoutingDs.Morouting[0]["MoRoutingId", DataRowVersion.Original];
            }
            else
            {
                // For added or modified rows, intRet stays -1 here and is set only after the save.
                MoDId = willPersistenceMoRoutingDs.Morouting[0].MoDId;
            }
            
            /* 解决当生产订单为锁定状态时，进行保存的问题,当生产订单为锁定、关闭及完工状态时， 将不允许进行保存
             */
            BASExecutor.BFBasProcess_UpdSfcMOrder(MoDId, this);

            // Adding a routing is refused when BFMom_IsMoTranSfcByMoDId reports true for the
            // order. The check runs after the order status update and before anything is saved.
            if ( iDataRowState == DataRowState.Added && MOMExecutor.BFMom_IsMoTranSfcByMoDId(MoDId, this) )
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013008"));
            }
            
            //此处完成 声明工艺路线业务对象，并把安全电候文传递给业务对象，以方便业务对象了解当前上下文
            BOMoRouting oBoMoRouting = new BOMoRouting();
            UserContextHelper.TransUserContext(this, oBoMoRouting);
            //此处完成 声明工序业务对象，并把安全电候文传递给业务对象，以方便业务对象了解当前上下文
            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            //保存生产订单的工艺路线
            willPersistenceMoRoutingDs = oBoMoRouting.Save(willPersistenceMoRoutingDs);
            if(iDataRowState != DataRowState.Deleted)
            {
                MoRoutingId = willPersistenceMoRoutingDs.Morouting[0].MoRoutingId;
                intRet = MoRoutingId;
                //更新生产订单拆分出来的工序详细的工序Id=刚刚由willPersistenceMoRoutingDs保存到数据库返回来的MoRoutingId
                oBoSfcProcess.UpdMoRoutingDIdByMoDetail(MoRoutingId);

                //更新生产订单安排计划时间
                DataSet dsMoDs = MOMExecutor.BFMom_GetDsByMoDId(MoDId, this);
                // Ufts from the order row is kept and passed to BFMomProcess_UpdMoDateBySfc
                // further down.
                string Ufts = (string)dsMoDs.Tables[0].Rows[0]["Ufts"];
                //开始需求计划时间按工艺路线排序才需要的参数
                int Type = (int)((IU8NameValueCollection)param)["Type"];
                int LeadTime = 0;
                int PartProLineDId = 0;
                int Days = 0;
                // Only the system-convention type reloads LeadTime, PartProLineDId and Days from
                // the order row and may reschedule; for other types they stay 0 and no
                // rescheduling happens.
                if (Type == (int)EnumDataModifyType.BySystemConvention)
                {
                    if (dsMoDs != null)
                    {
                        LeadTime = Convert.ToInt32(dsMoDs.Tables[0].Rows[0]["LeadTime"]);
                        PartProLineDId = Convert.ToInt32(dsMoDs.Tables[0].Rows[0]["PartProLineDId"]);
                        Days = Convert.ToInt32(dsMoDs.Tables[0].Rows[0]["Days"]);
                    }
                    int Sel = (int)((IU8NameValueCollection)param)["Sel"];
                    // EarliestDate is passed as is, LatestDate is rewritten to -1 before the call,
                    // and any other Sel skips rescheduling. For example, with Sel equal to
                    // LatestDate the executor receives -1.
                    if (Sel == (int)EnumScheduleOpPlanDate.EarliestDate ||
                        Sel == (int)EnumScheduleOpPlanDate.LatestDate)
                    {
                        if (Sel == (int)EnumScheduleOpPlanDate.LatestDate)
                        {
                            Sel = -1;
                        }

                        //根据工艺路线顺序重新安排生产订单工序计划时间：开始需求计划时间
                        SFExecutor.BFSfcProcess_ScheduleOpPlanDate(Type,
                            Sel,
                            MoRoutingId,
                            LeadTime,
                            Days,
                            PartProLineDId,
                            this);
                    }
                }
                // bUpdMoDate gates three steps: the order date update below, the component demand
                // date update after the flag step, and the work-calendar recalculation.
                bool bUpdMoDate = (bool)((IU8NameValueCollection)param)["IsUpdMoDate"];
                if (bUpdMoDate)
                {
                    //更新订单主子表,特别是开工日期和完工日期
                    MOMExecutor.BFMomProcess_UpdMoDateBySfc(MoRoutingId, Ufts, this);
                }
                
                // A newly added routing sets the order flag to IsUapmix, and a false result aborts
                // with a business exception. The delete path further down sets IsNotUapmix
                // instead.
                if (iDataRowState == DataRowState.Added)
                {
                    //更新生产订单是否被UAP收费标志
                    bRetRet = MOMExecutor.BFMomProcess_UpdSfcFlag(MoDId, (int)EnumFlagMo.IsUapmix, this);
                    if (!bRetRet)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014080"));
                    }
                }

                if (bUpdMoDate)
                {
                    //更新领料主子表
                    MOMExecutor.BFMomProcess_UpdComponentDemDateBySfc(MoDId, this);
                }

                //更新已删除工序对应的子件数量
                string strOpSeq;
                int    nMoRoutingDId;
                // The pre-save copy is scanned because deleted rows still carry their Original
                // OpSeq and MoRoutingDId there. Each deleted operation triggers one component
                // quantity update, and rows in other states are ignored.
                foreach (MoRoutingDs.MoroutingDetailRow row in oldMoRoutingDs.MoroutingDetail.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        strOpSeq = (string)row["OpSeq", DataRowVersion.Original];
                        nMoRoutingDId = (int)row["MoRoutingDId", DataRowVersion.Original];
                        MOMExecutor.BFMomProcess_UpdComponentQtyBySfc(nMoRoutingDId, MoDId, strOpSeq, this);
                    }
                }

                //添加或修改工序时更新工时单
                if (iDataRowState == DataRowState.Added || iDataRowState == DataRowState.Modified)
                {
                    //更新工时单生产时间	//新增和修改订单时更新订单对应的工时单的生产时间
                    if (bUpdMoDate)
                    {
                        // The work-calendar recalculation runs only when the header is added or
                        // modified, IsUpdMoDate is true, and Type is the system convention, so all
                        // three must hold.
                        if (Type == (int)EnumDataModifyType.BySystemConvention) //如果按系统约定安排时间，则修改过后不修改
                        {
                            MOMExecutor.BFRemOrder_UpdRemOrderCal(MoDId, this);
                        }
                    }

                    //重新添加工序后，查找下一级工序并修改生成工序子件的分配序号和分配量
                    if (iDataRowState == DataRowState.Added)
                    {
                        // Allocation sequence and quantity are reset only for a new routing, after
                        // UpdMoRoutingDIdByMoDetail has linked the detail rows to the saved
                        // MoRoutingId.
                        oBoSfcProcess.UpdAllocateOpSeq(MoDId);
                    }
                }
            }

            // The delete path skips every date, quantity and allocation update; it only resets the
            // order flag, and a false result fails the same way as on add.
            if (iDataRowState == DataRowState.Deleted)
            {
                bRetRet = MOMExecutor.BFMomProcess_UpdSfcFlag(MoDId, (int)EnumFlagMo.IsNotUapmix, this);
                if (!bRetRet)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014080"));
                }
            }

            IServiceReturn returnValue = new ServiceReturn();
            // The result is the saved MoRoutingId for add or modify, and the original MoRoutingId
            // for delete.
            returnValue.Datas.DataObject = intRet;
            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 工时刷加班时间更新：
        /// 由服务以CallObj方式调用,故不对客户端暴露
        /// <param name="param">持久化参数</param>
        /// <returns>持久化服务容器</returns>
        /// </summary>
        public IServiceReturn WorkHrNoteSave(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            int iMoRoutingDId, WorkHrSumId, WorkHrReasonDId;
            // iMoRoutingShiftId is passed by reference to GetBillID, so it is overwritten for each
            // new shift batch row. The 0 placed in the hashtable first is only a placeholder.
            int iMoRoutingShiftId = 0;
            DataRow[] drfSum;
            DataRow[] drfReason;
            int iWorkHrId = -1;
            int newID = 0;
            int iWorkHrIdOld=0;
            Hashtable ht = null;
            // DocNoParam may be null, and then both the temporary document code step and the
            // UpdateAutoDocNo step are skipped.
            AutoDocNoGenerateParam DocNoParam = (AutoDocNoGenerateParam)((IU8NameValueCollection)param)["AutoDocNoGenerateParam"];
            DataSet willPersistenceWorkhrNoteDs = (DataSet)param.DataObject;
            DataRowState iDataRowState;
            // Only the first WorkhrNote row's state decides between the add, modify and delete
            // handling.
            iDataRowState = willPersistenceWorkhrNoteDs.Tables["WorkhrNote"].Rows[0].RowState;
            
            //1.0 此处完成 声明工艺路线业务对象，并把安全电候文传递给业务对象，以方便业务对象了解当前上下文
            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            
            BOWorkHrNote oBoWorkHrNote = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, oBoWorkHrNote);
            
            //1.2 刷加班时间时构造加班批次表数据
            foreach (DataRow row in willPersistenceWorkhrNoteDs.Tables["WorkhrNoteDetail"].Rows)
            {
                // A newly added detail whose MoRoutingShiftId is -1 gets a new shift batch row
                // before the save. Convert.ToInt32 accepts any numeric column type for the
                // comparison.
                if (row.RowState == DataRowState.Added && Convert.ToInt32(row["MoRoutingShiftId"]) == -1)
                {
                    WorkHrReasonDId = (int)row["WorkHrReasonDId"];
                    // The operation detail id is found in two hops: detail to reason row by
                    // WorkHrReasonDId, then reason to sum row by WorkHrSumId. Each Select must
                    // return at least one row, or [0] throws IndexOutOfRangeException.
                    drfReason = willPersistenceWorkhrNoteDs.Tables["WorkhrNoteReason"].Select("WorkHrReasonDId = " + WorkHrReasonDId);
                    WorkHrSumId = (int)drfReason[0]["WorkHrSumId"];
                    drfSum = willPersistenceWorkhrNoteDs.Tables["WorkhrNoteSum"].Select("WorkHrSumId = " + WorkHrSumId);
                    iMoRoutingDId = (int)drfSum[0]["MoRoutingDId"];
                    
                    ht = new Hashtable();
                    ht.Add("MoRoutingShiftId", iMoRoutingShiftId);
                    ht.Add("MoRoutingDId", iMoRoutingDId); 
                    ht.Add("SortSeq", row["SortSeq"]);	
                    ht.Add("WorkShiftId", row["WorkShiftId"]);
                    ht.Add("EmployCode", row["EmployCode"]);
                    ht.Add("EQId", row["EQId"]);	
                    // A new batch starts with zero planned and completed quantity, as decimal
                    // values.
                    ht.Add("Qty", 0m);
                    ht.Add("CompletedQty", 0m);

                    BillIDGetter oBillIDGetter = new BillIDGetter();
                    UserContextHelper.TransUserContext(this, oBillIDGetter);
                    // One id is requested for the shift table, and the value left in
                    // iMoRoutingShiftId is used as the new batch id both in the hashtable and on
                    // the detail row.
                    oBillIDGetter.GetBillID("sfc_moroutingshift",1, ref newID, ref iMoRoutingShiftId);
                    ht["MoRoutingShiftId"] = iMoRoutingShiftId;
                    oBoWorkHrNote.AddMoRoutingShift(ht);
                    // Writing the new id back onto the detail row must happen before
                    // oBoWorkHrNote.Save, so the saved detail points to the batch just added.
                    row["MoRoutingShiftId"] = iMoRoutingShiftId;
                }
            }

            //生产工时单是否是自动数据生成
            string sDocId = string.Empty;
            if (iDataRowState == DataRowState.Added && DocNoParam != null) //当新增并使用自动编号时处理
            {
                // The user-entered code is kept in sDocId, and a unique placeholder is saved in
                // its place. A GUID string is 36 characters, so Substring(0, 30) always succeeds.
                // After the save, UpdateAutoDocNo writes sDocId back together with the new
                // WorkHrId.
                sDocId = (string)willPersistenceWorkhrNoteDs.Tables["WorkhrNote"].Rows[0]["DocCode"];
                willPersistenceWorkhrNoteDs.Tables["WorkhrNote"].Rows[0]["DocCode"] = Guid.NewGuid().ToString().Substring(0, 30);  //给临时的编号
            }
            
            if (iDataRowState == DataRowState.Deleted)
            {
                // A deleted row only exposes Original values. This id is both the returned result
                // and the key used after the save to clear the operations' work-hour flag.
                iWorkHrIdOld = (int)willPersistenceWorkhrNoteDs.Tables["WorkhrNote"].Rows[0]["WorkHrId", DataRowVersion.Original];
                iWorkHrId = iWorkHrIdOld;
            }
            
            //1.3 保存加班批次表数据和工时单数据
            oBoWorkHrNote.Save(willPersistenceWorkhrNoteDs);
            if (iDataRowState == DataRowState.Deleted)
            {
                //删除工时单时置工序的刷工时标志为否
                oBoSfcProcess.SetWorkHrIdFromWorkHrNote(iWorkHrIdOld);
            }
            else
            {
                // For added or modified notes the id is read after the save, so a new note returns
                // its stored WorkHrId.
                iWorkHrId =System.Convert.ToInt32( willPersistenceWorkhrNoteDs.Tables["WorkhrNote"].Rows[0]["WorkHrId"]);
            }
           if (iDataRowState == DataRowState.Added && DocNoParam != null)
            {
                // The auto-number update needs both the stored id and the user's code, so it can
                // only run after Save.
                DocNoParam.DocId = Convert.ToInt32(willPersistenceWorkhrNoteDs.Tables["WorkhrNote"].Rows[0]["WorkHrId"]);
                DocNoParam.DocNo = sDocId;

                //更新工时单编号为用户修改过的
                oBoWorkHrNote.UpdateAutoDocNo(DocNoParam);
            } 
            
            IServiceReturn returnValue = new ServiceReturn();
            returnValue.Datas.DataObject = iWorkHrId;
            return _WrapObject(param, returnValue);
        }
                
        /// <summary>
        /// 1.OP转换单保存
        /// <param name="param">持久化参数</param>
        /// <returns>持久化服务容器</returns>
        /// </summary>
        [SelfTransactionManageBF()]
        public IServiceReturn OpTransFormSave(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            //断开上下文连接,由于服务调用Com+业务逻辑的时候,cpmplus会申请一个新的链接
            //而在客户端存在一个数据库连接,会造成数据库异常
            ConnectionCourier.Instance.CloseCurrentConnection();
            //此处完成 声明工艺路线业务对象，并把安全电候文传递给业务对象，以方便业务对象了解当前上下文
            IBFCOMPlusProcess CompPlus = new BFCOMPlusProcess();
            UserContextHelper.TransUserContext(this, CompPlus);
            // The unwrapped param is passed whole to the delegate, and its service return is
            // rewrapped here instead of building a new one.
            IServiceReturn returnValue = CompPlus.OpTransFormSave(param);
            
            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 根据工艺路线编码取工艺路线信息
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        /// <returns></returns>
        /// </summary>
        public IServiceReturn LoadCommonPRouting(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            BOCommonPRouting oBoCommonPRouting = new BOCommonPRouting();
            UserContextHelper.TransUserContext(this, oBoCommonPRouting);

            // The int.MinValue start value is overwritten at once. PRoutingId must be a boxed int
            // for the direct cast.
            int  nPRoutingId = int.MinValue;
            CommonPRoutingDs commonPRoutingDs = null;
            nPRoutingId = (int) ((IU8NameValueCollection)param)["PRoutingId"];
            // The dataset from LoadById is returned unchanged.
            commonPRoutingDs = oBoCommonPRouting.LoadById(nPRoutingId);

            IServiceReturn returnValue = new ServiceReturn();
            returnValue.Datas.DataObject = commonPRoutingDs;

            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 1.工艺路线增删改
        /// <param name="param">持久化参数</param>
        /// <returns>持久化服务容器</returns>
        /// </summary>
        public IServiceReturn SaveCommonPRouting(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            CommonPRoutingDs willPersistenceCommonPRoutingDsDs = (CommonPRoutingDs)param.DataObject;
            // The copy keeps Added states and the Original values of deleted sharing rows, so both
            // loops below can still read them after Save changes the live dataset.
            CommonPRoutingDs oldCommonPRoutingDsDs = (CommonPRoutingDs)willPersistenceCommonPRoutingDsDs.Copy();
            //1.0 此处完成 声明工艺路线业务对象，并把安全电候文传递给业务对象，以方便业务对象了解当前上下文
            BOCommonPRouting oBoCommonPRouting = new BOCommonPRouting();
            UserContextHelper.TransUserContext(this, oBoCommonPRouting);

            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            CommonPRoutingEntity cpre = new CommonPRoutingEntity(willPersistenceCommonPRoutingDsDs);

            int  nBomId,nSharingPartId,nPartId;
            // For every added or deleted sharing row, both the part and its sharing part get the
            // part update before the coherence check and the save. Rows that are unchanged or
            // modified are skipped.
            foreach (CommonPRoutingDs.CommonPRoutingsRow row in oldCommonPRoutingDsDs.CommonPRoutings.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                     // The deleted row's SharingPartId goes through Convert.ToInt32 while PartId
                     // is cast directly, so only SharingPartId may be stored as a non-int numeric
                     // type.
                     nSharingPartId = Convert.ToInt32(row["SharingPartId", DataRowVersion.Original]);
                     nPartId = (int)row["PartId", DataRowVersion.Original];
                    BASExecutor.BFBasProcess_UpdSfcPart(nPartId, this);
                    BASExecutor.BFBasProcess_UpdSfcPart(nSharingPartId, this);

                }
                if (row.RowState == DataRowState.Added)
                {
                    nSharingPartId = row.SharingPartId;
                    nPartId = row.PartId;
                    BASExecutor.BFBasProcess_UpdSfcPart(nPartId, this);
                    BASExecutor.BFBasProcess_UpdSfcPart(nSharingPartId, this);
                }
            }

            // The coherence check runs on an entity built over the dataset that is about to be
            // saved, after the part updates and before Save.
            cpre.CheckCoherence();

            willPersistenceCommonPRoutingDsDs = oBoCommonPRouting.Save(willPersistenceCommonPRoutingDsDs);

            // The second loop runs after Save and uses the pre-save states from the copy. Note the
            // differing argument orders: DeleteCommonPRouting takes (routing, sharing part, part),
            // while AddCommonPRouting takes (part, sharing part, routing).
            foreach (CommonPRoutingDs.CommonPRoutingsRow row in oldCommonPRoutingDsDs.CommonPRoutings.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    nBomId             = (int)row["PRoutingId", DataRowVersion.Original];
                    nSharingPartId     = Convert.ToInt32(row["SharingPartId", DataRowVersion.Original]);
                    nPartId            = (int)row["PartId", DataRowVersion.Original];
                    oBoSfcProcess.DeleteCommonPRouting(nBomId,nSharingPartId,nPartId);
                }
                if (row.RowState == DataRowState.Added)
                {
                    // For added rows, PRoutingId is read from the copy, so it is the value the row
                    // held before Save.
                    nBomId = row.PRoutingId;
                    nSharingPartId = row.SharingPartId;
                    nPartId        = row.PartId;
                    oBoSfcProcess.AddCommonPRouting(nPartId,nSharingPartId,nBomId);
                }
            }

            IServiceReturn returnValue = new ServiceReturn();
            // A successful save always returns the constant 1, not an id.
            returnValue.Datas.DataObject = 1;
            return _WrapObject(param, returnValue);
        }

        /// <summary>
        /// 复制产品工艺路线
        /// </summary>
        /// <param name="param">查询参数</param>
        /// <returns>查询结果服务容器</returns>
        /// <returns></returns>
        public IServiceReturn PRoutingCopy(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            int ProductId = Int32.MinValue;

            // The value stored in ProductId is read from the "PRoutingId" key and passed to
            // PRoutingCopy, whose result dataset is returned unchanged.
            ProductId = (int)((IU8NameValueCollection)param)["PRoutingId"];
            PRoutingDs PRoutinDs = null;

            BOSfcProcess oBoSfcProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oBoSfcProcess);
            PRoutinDs = oBoSfcProcess.PRoutingCopy(ProductId);

            IServiceReturn returnValue = new ServiceReturn();
            returnValue.Datas.DataObject = PRoutinDs;

            return _WrapObject(param, returnValue);
        }

    }
}
