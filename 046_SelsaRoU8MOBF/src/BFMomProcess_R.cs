/*
 * Server-side save and upkeep calls for production orders and remainder orders. Each public
 * service method unwraps its parameter and creates business objects that share this caller's user
 * context. It then wraps an IServiceReturn whose DataObject carries an id or a status code. The
 * two full saves keep a copy of the typed DataSet taken before saving. Deleted detail rows first
 * reverse their plan, sales-order and QC-reject quantities, then the set is saved, using a
 * temporary code when an automatic document number is requested. The copy's row states then drive
 * allocation generation and routing and quantity corrections, and the real document number is
 * written back last. The other methods handle audited-order changes, SFC schedule refresh,
 * single-row refresh and delete, date updates and ATP detail removal.
 */
using System;
using System.Text;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DAC.DataProviderSvr;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.MO.BO;
using System.Collections;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;
using System.Data;

namespace SelsaRo.U8.MO.BF
{
    #region BFMomProcess_R类
    ///<summary>
    ///MO类直接请求处理类
    ///</summary>
    [ServiceVisible(true), EnterpriseServiceAttribute(EnterpriseServiceOption.TransactionRequired), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("2B8E5319-D573-4e79-A93A-A67E21047EF2")]
    public class BFMomProcess_R : BFObject
    {
        #region BFMomProcess_R类构造函数
        ///<summary>
        ///BFMomProcess_R类构造函数
        ///</summary>
        public BFMomProcess_R()
        { 
        }
        #endregion

        #region 用方号、检验单号产生方类型的生产订单的方法
        /// <summary>
        /// 用带方号、质检单号产生方类型的生产订单的方法
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn HMOSaveWithDocNoPara(IPersistParameterBase param)
        {
            // Unwraps the incoming parameter before its named entries and DataObject are read; the
            // matching _WrapObject call at the end packs the result for the caller.
            this._UnWrapObject(param);

            bool blResult = true;
            // May be null; __OrderSave_SaveDs and __OrderSave_UpdateOrderRealDocNo both skip the
            // document-number steps when it is, and also when the header is not newly added.
            AutoDocNoGenerateParam docNoParam = (AutoDocNoGenerateParam)param["AutoDocNoGenerateParam"];
            MOrderDs ds = param.DataObject as MOrderDs;
            // Header state captured before saving; it decides whether the temporary-code handling
            // runs and whether -1 or the MoId is returned at the end.
            DataRowState entityState = ds.Order[0].RowState;
            BOMOrder aSaveBO = new BOMOrder();
            // Every business object created here receives this caller's user context before any
            // call is made on it.
            UserContextHelper.TransUserContext(this, aSaveBO);

            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            BOMom basmom = new BOMom();
            UserContextHelper.TransUserContext(this, basmom);

            // This copy keeps each row's RowState and Original values as they were before the
            // save. The allocation and routing passes read change information from it, while they
            // take the saved MoDId from ds by matching SortSeq.
            MOrderDs ds1 = ds.Copy() as MOrderDs;
            int _index = 1;

            // The temporary BOM stays in place across the deletion pass, the save, and the
            // allocation and routing passes, until DropTmpBom near the end.
            mom.CreateTmpBom();
            //清除空行分配信息
            this.__OrderSave_RemoveBlankMoallocates(ds);
            //删除明细
            foreach (MOrderDs.MOrderDetailsRow dr in ds.MOrderDetails)
            {
                // Only deleted rows are reversed here; their values exist only in the Original
                // version, so every read in this branch passes DataRowVersion.Original.
                DataRowState rowState = dr.RowState;
                if (rowState == DataRowState.Deleted)
                {
                    int MoDId = Convert.ToInt32(dr["MoDId", DataRowVersion.Original]);
                    string filterEx = "MoDId = " + MoDId;
                    // E.g. MoDId 42 gives the filter "MoDId = 42". When ds holds no deleted
                    // allocation rows for that detail, its allocations are removed directly by
                    // MoDId.
                    DataRow[] drs = ds.MoAllocates.Select(filterEx, null, DataViewRowState.Deleted);
                    if (drs.Length == 0)
                        mom.DelMoallocateByMoDId(MoDId);

                    string planCode = string.Empty;
                    if (dr["PlanCode", DataRowVersion.Original] != DBNull.Value)
                        planCode = (string)dr["PlanCode", DataRowVersion.Original];
                    decimal qty = Convert.ToDecimal(dr["Qty", DataRowVersion.Original]);
                    decimal mrpQty = Convert.ToDecimal(dr["MrpQty", DataRowVersion.Original]);
                    // Rows tied to a plan give back their full MrpQty, e.g. an MrpQty of 5 passes
                    // -5 to UpdCrdQty.
                    if (planCode.Length > 0)
                        blResult = mom.UpdCrdQty(planCode, -mrpQty, string.Empty);
                    // Order-generated rows also give back the quantity converted from the sales
                    // order line; SoDId and SoType fall back to 0 when null.
                    if (Convert.ToBoolean(dr["OrdFlag", DataRowVersion.Original]))
                    {
                        int soDId = 0;
                        byte soType = 0 ;
                        if (dr["SoDId", DataRowVersion.Original] != DBNull.Value)
                            soDId = Convert.ToInt32(dr["SoDId", DataRowVersion.Original]);
                        if (dr["SoType", DataRowVersion.Original] != DBNull.Value)
                            soType = Convert.ToByte(dr["SoType", DataRowVersion.Original]);
                        DateTime dueDate = Convert.ToDateTime(dr["DueDate", DataRowVersion.Original]);
                        int partId = Convert.ToInt32(dr["PartId", DataRowVersion.Original]);
                        // A false result aborts the whole save with the order code and the row's
                        // original SortSeq in the message. Otherwise net demand for the part and
                        // due date is adjusted by the removed MrpQty.
                        blResult = mom.SOTOWriteBack(soDId, -mrpQty, soType, new byte[8], MoDId, 3);
                        if (!blResult)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013162", ds.Order[0].MoCode, dr["SortSeq", DataRowVersion.Original]));
                        }
                        else
                        {
                            MOMExecutor.BFMomProcess_ATOMoUpdNetDemand(MoDId,mrpQty, true,
                               partId, dueDate, soType, soDId, true, this); 
                        }
                    }
                    //更新拒收单状态
                    int qcId = (int)dr["SourceQCId", DataRowVersion.Original];
                    int qcDid = (int)dr["SourceQCDId", DataRowVersion.Original];
                    // The QC reject write-back runs only when the row came from a QC detail; it
                    // subtracts the row's full original Qty, e.g. Qty 10 passes -10.
                    if (qcDid != 0)
                    {
                        BOQcRejectGenProcess prcBo = new BOQcRejectGenProcess();
                        UserContextHelper.TransUserContext(this, prcBo);
                        prcBo.WriteBackQcReject(qcId, qcDid, -qty);
                    }
                }
                // Called for every row. __OrderSave_UpdataQcFlag itself changes only added or
                // modified rows, so deleted and unchanged rows pass through untouched.
                this.__OrderSave_UpdataQcFlag(dr, basmom);
                if (rowState != DataRowState.Deleted)
                    _index++;
            }

            string curDocNo;
            // The save must come before the allocation, routing and document-number steps, because
            // they read the saved MoDId and MoId from ds. For a new order with auto numbering,
            // curDocNo receives the code that was entered, so it can be restored afterwards.
            this.__OrderSave_SaveDs(ds, entityState, docNoParam, aSaveBO, out curDocNo);
            //处理分配表
            this.__OrderSave_ProcessMoAllocates(ds, ds1);
            //处理工序/bom展开
            this.__OrderSave_ProcessMOrderRounting(ds, ds1, mom);
            // //行修改成功后更新单号
            this.__OrderSave_UpdateOrderRealDocNo(ds, entityState, docNoParam, aSaveBO, curDocNo);

            // Drops the temporary BOM created at the start of the method.
            mom.DropTmpBom();

            IServiceReturn sr = new ServiceReturn();
            // Returns -1 when the header was deleted, otherwise the MoId that the save left on the
            // header row.
            sr.Datas.DataObject = entityState == DataRowState.Deleted ? -1 : ds.Order[0].MoId;

            return _WrapObject(param, sr);
        }
        #endregion

        #region 保存剩余材料出库单
        /// <summary>
        /// 保存剩余材料出库单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn HREMSave(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

            int MoDId;
            int MoId = 0;
            bool blResult;
            bool blTemp = false;
            AutoDocNoGenerateParam docNoParam = (AutoDocNoGenerateParam)param["AutoDocNoGenerateParam"];
            RemOrderDs ds = param.DataObject as RemOrderDs;
            DataRowState entityState = ds.Order[0].RowState;
            BORemOrder aSaveBO = new BORemOrder();
            UserContextHelper.TransUserContext(this, aSaveBO);

            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            BOMom basmom = new BOMom();
            UserContextHelper.TransUserContext(this, basmom);

            // Copy taken before saving; its row states drive the second pass over remainder detail
            // rows and the allocation pass after the save.
            RemOrderDs ds1 = ds.Copy() as RemOrderDs;
            int _index = 1;

            mom.CreateTmpBom();
            //清除空行分配信息
            this.__OrderSave_RemoveBlankMoallocates(ds);
            //删除明细
            foreach (RemOrderDs.RemOrderDetailsRow dr in ds.RemOrderDetails)
            {
                // Deleted rows remove their allocations by MoDId when ds holds no deleted
                // allocation rows for it, and reverse the plan quantity by -MrpQty. Unlike the
                // production order save, this pass makes no sales-order or QC write-back.
                DataRowState rowState = dr.RowState;
                if (rowState == DataRowState.Deleted)
                {
                    MoDId = Convert.ToInt32(dr["MoDId", DataRowVersion.Original]);
                    string filterEx = "MoDId = " + MoDId;
                    DataRow[] drs = ds.MoAllocates.Select(filterEx, null, DataViewRowState.Deleted);
                    if (drs.Length == 0)
                        mom.DelMoallocateByMoDId(MoDId);

                    string planCode = string.Empty;
                    if (dr["PlanCode", DataRowVersion.Original] != DBNull.Value)
                        planCode = (string)dr["PlanCode", DataRowVersion.Original];
                    decimal qty = Convert.ToDecimal(dr["Qty", DataRowVersion.Original]);
                    decimal mrpQty = Convert.ToDecimal(dr["MrpQty", DataRowVersion.Original]);
                    if (planCode.Length > 0)
                        blResult = mom.UpdCrdQty(planCode, -mrpQty, string.Empty);

                }
                this.__OrderSave_UpdataQcFlag(dr, basmom);
                if (rowState != DataRowState.Deleted)
                    _index++;
            }

            string curDocNo;
            // Saves before the second pass, because that pass reads MoDId and MoId from the saved
            // rows in ds.
            this.__OrderSave_SaveDs(ds, entityState, docNoParam, aSaveBO, out curDocNo);

            // Second pass over the copy. It decides whether accumulated totals must be
            // recalculated (blTemp) and applies routing and quantity changes to each saved detail.
            foreach (RemOrderDs.RemOrderDetailsRow dr in ds1.RemOrderDetails)
            {
                DataRowState rowState = dr.RowState;

                if (rowState == DataRowState.Deleted)
                {
                    // Deleted rows still set blTemp and record their original MoDId and MoId.
                    MoDId = Convert.ToInt32(dr["MoDId", DataRowVersion.Original]);
                    MoId = Convert.ToInt32(dr["MoId", DataRowVersion.Original]);
                    blTemp = true;
                }
                else
                {
                    // Added rows always require recalculation; modified rows require it only when
                    // FUSD or LUCD moved.
                    if (rowState == System.Data.DataRowState.Added)
                        blTemp = true;
                    if (rowState == DataRowState.Modified)
                    {
                        DateTime FUSD = dr.FUSD;
                        DateTime oFUSD = Convert.ToDateTime(dr["FUSD", DataRowVersion.Original]);
                        DateTime LUCD = dr.LUCD;
                        DateTime oLUCD = Convert.ToDateTime(dr["LUCD", DataRowVersion.Original]);
                        if (FUSD != oFUSD || LUCD != oLUCD)
                            blTemp = true;
                    }
                    int MoClass = dr.MoClass;
                    // E.g. SortSeq 3 gives the filter "SortSeq = 3". The first matching saved row
                    // supplies MoDId and MoId, which overwrite the values kept from earlier rows.
                    string filterEx = "SortSeq = " + dr.SortSeq;
                    DataRow[] drs = ds.RemOrderDetails.Select(filterEx);
                    MoDId = (drs[0] as RemOrderDs.RemOrderDetailsRow).MoDId;
                    MoId = (drs[0] as RemOrderDs.RemOrderDetailsRow).MoId;
                    int bomid = 0;
                    int oldBomid = 0;
                    // When the current BomId is null, both values stay 0 and the BOM counts as
                    // unchanged. When it is set, a null original counts as 0, so adding a BOM
                    // counts as a change.
                    Object obomid = dr["BomId"];
                    if (obomid != DBNull.Value)
                    {
                        bomid = (int)obomid;
                        if (rowState == DataRowState.Modified)
                        {
                            Object oldObomid = dr["BomId", DataRowVersion.Original];
                            if (oldObomid != DBNull.Value)
                                oldBomid = (int)oldObomid;
                        }
                    }
                    if (rowState == DataRowState.Modified)
                    {
                        // Null routings compare as 0. Any routing change calls UpdMoAllocate for
                        // the saved detail, and a false result throws with the row's SortSeq.
                        Object oldrouttingid = dr["RoutingId", DataRowVersion.Original];
                        Object routtingid = dr["RoutingId"];
                        if (oldrouttingid == DBNull.Value)
                            oldrouttingid = 0;
                        if (routtingid == DBNull.Value)
                            routtingid = 0;
                        if ((int)oldrouttingid != (int)routtingid)
                        {
                            blResult = mom.UpdMoAllocate(MoDId);
                            if (!blResult)
                            {
                                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013031", dr.SortSeq));
                            }
                        }
                    }

                    if (rowState == DataRowState.Modified)
                    {
                        string planCode = string.Empty;
                        if (!dr.IsPlanCodeNull())
                            planCode = dr.PlanCode;
                        decimal qty = dr.Qty;
                        decimal oQty = Convert.ToDecimal(dr["Qty", DataRowVersion.Original]);
                        decimal mrpQty = dr.MrpQty;
                        decimal omrpQty = Convert.ToDecimal(dr["MrpQty", DataRowVersion.Original]);
                        // Components are rescaled only when the BOM is unchanged. E.g. Qty 10 to
                        // 12 calls UpdComponentQty(MoDId, 12, 10), and an original 0 is passed as
                        // 1.
                        if (qty != oQty)
                        {
                            if (oQty == 0)
                                oQty = 1;
                            if (bomid == oldBomid)
                            {
                                blResult = mom.UpdComponentQty(MoDId, qty, oQty);
                                if (!blResult)
                                {
                                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013032", dr.SortSeq));
                                }
                            }
                        }
                        // Only the MrpQty difference goes to the plan, e.g. 8 to 10 adds 2 when
                        // the row has a plan code.
                        if (mrpQty != omrpQty)
                        {
                            if (planCode.Length > 0)
                                blResult = MPSExecutor.BFMpsProcess_UpdCrdQty(planCode, mrpQty - omrpQty, string.Empty,this);

                        }
                    }
                }
                // Also inspects child allocation rows under the relation OrderDetailMoallocate. An
                // added row, or a modified row whose Qty, StartDemDate or EndDemDate changed, sets
                // blTemp.
                if (dr.RowState != DataRowState.Deleted)
                {
                    foreach (DataRow drChild in dr.GetChildRows("OrderDetailMoallocate"))
                    {
                        DataRowState childState = drChild.RowState;
                        if (childState == DataRowState.Added)
                        {
                            blTemp = true;
                        }
                        if (childState == DataRowState.Modified)
                        {
                            decimal qty = Convert.ToDecimal(drChild["Qty"]);
                            decimal oQty = Convert.ToDecimal(drChild["Qty", DataRowVersion.Original]);
                            DateTime demDate1 = Convert.ToDateTime(drChild["StartDemDate"]);
                            DateTime demDate1_Old = Convert.ToDateTime(drChild["StartDemDate", DataRowVersion.Original]);
                            DateTime demDate2 = Convert.ToDateTime(drChild["EndDemDate"]);
                            DateTime demDate2_Old = Convert.ToDateTime(drChild["EndDemDate", DataRowVersion.Original]);

                            if (demDate1 != demDate1_Old
                                || demDate2 != demDate2_Old
                                || qty != oQty)
                            {
                                blTemp = true;
                            }
                        }
                    }
                }

            }
            //处理分配表
            this.__OrderSave_ProcessMoAllocates(ds, ds1);


            // 加一个判断flag，避免更改每条工序时都更新累积
            if (blTemp)
            {
                // A single recalculation for the order runs after all rows are checked. It uses
                // the MoId from the last detail row visited in the second pass.
                aSaveBO.UpdRemOrderCalByMoId(MoId);
            }

            //行修改成功后更新单号
            this.__OrderSave_UpdateOrderRealDocNo(ds, entityState, docNoParam, aSaveBO, curDocNo);
            // Drops the temporary BOM once the allocation pass and recalculation are done.
            mom.DropTmpBom();

            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = entityState == DataRowState.Deleted ? -1 : ds.Order[0].MoId;

            return _WrapObject(param, sr);
        }
        #endregion

        /// <summary>
        /// Saves changes to an already audited order. Type 1 treats the set as a production order
        /// (StartDate/DueDate columns, saved through BOMOrder); any other Type uses FUSD/LUCD and
        /// saves through BORemOrder. A first pass pushes modified rows to SFC before the save. A
        /// second pass over a copy taken before the save applies component, plan, QC and
        /// sales-order adjustments and recalculates remainder totals per row. The call throws at
        /// the end if the order has operation sequences.
        /// </summary>
        public IServiceReturn AuditdMoSave(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

           int MoDId;
            bool blResult;
            int type = (int)param["Type"];
            // Parameters are loaded by id 1 and given this caller's context; IsOpSchedule and
            // IsUpdMoDate are read from them.
            MomParameter momParam = new MomParameter(MOMExecutor.BFMomParameter_LoadById(1, this) as MomParameterDs);
            UserContextHelper.TransUserContext(this, momParam);
            bool blIsOpSchedule = momParam.IsOpSchedule;
            bool blIsUpdMoDate = momParam.IsUpdMoDate;
            decimal value;
            decimal oQty;

            IOrderDs ds = param.DataObject as IOrderDs;
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            BOMom basmom = new BOMom();
            UserContextHelper.TransUserContext(this, basmom);
            BORemOrder remmom = new BORemOrder();
            UserContextHelper.TransUserContext(this, remmom);
            BOMOrder BoHeader = new BOMOrder();
            UserContextHelper.TransUserContext(this, BoHeader);
            // Header MoId is kept for the final operation-sequence check.
            int moId = ds.Order[0].MoId;


            DateTime StartDate, DueDate, oStartDate, oDueDate;
            DataRowState rowStateH = ds.Order[0].RowState;
            foreach (IOrderDetailsRow dr in ds.OrderDetails)
            {
                DataRowState rowState = dr.RowState;
                if (rowState == DataRowState.Modified)
                {
                    MoDId = dr.MoDId;

                    // Column names depend on Type, e.g. Type 1 compares StartDate/DueDate and Type
                    // 2 compares FUSD/LUCD.
                    string strstarttime = type == 1 ? "StartDate" : "FUSD";
                    string strEndtime = type == 1 ? "DueDate" : "LUCD";
                    StartDate = Convert.ToDateTime(dr[strstarttime]);
                    DueDate = Convert.ToDateTime(dr[strEndtime]);
                    if (rowState == DataRowState.Modified)
                    {
                        oStartDate = Convert.ToDateTime(dr[strstarttime, DataRowVersion.Original]);
                        oDueDate = Convert.ToDateTime(dr[strEndtime, DataRowVersion.Original]);
                    }
                    else
                    {
                        oStartDate = StartDate;
                        oDueDate = DueDate;
                    }
                    //审核时用到
                    if (type == 2)
                    {
                        RemOrderDs.RemOrderDetailsRow dr1 = dr as RemOrderDs.RemOrderDetailsRow;
                        int leadTime = dr1.LeadTime;
                        int days = dr1.Days;
                        int partprolinedid = dr1.PartProLineDId;
                    }
                    if (rowState == DataRowState.Modified)
                    {
                        int OpScheduleType = dr.OpScheduleType;
                        // Every modified row calls BFBasProcess_UpdSfcMOrder for its MoDId before
                        // any quantity check.
                        BASExecutor.BFBasProcess_UpdSfcMOrder(MoDId,this);
                        value = dr.Qty;
                        oQty = Convert.ToDecimal(dr["Qty", DataRowVersion.Original]);
                        // For SFC rows with a changed Qty, operation quantities move by the
                        // difference and resource quantities are set to the new Qty. E.g. 10 to 12
                        // passes 2, then 12; either false result throws.
                        if (dr.IsSfc && value != oQty)
                        {
                            blResult = SFExecutor.BFSfcProcess_UpdOpSeqQtyByMo(MoDId, value - oQty,this);
                            if (!blResult)
                            {
                                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014044"));
                            }
                            blResult = SFExecutor.BFSfcProcess_UpdResQtyByMo(MoDId, value,this);
                            if (!blResult)
                            {
                                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014045"));
                            }
                        }

                        int[] MoRouingId = SFExecutor.BFMoRouting_GetIdByMoDId(MoDId,this);

                    }
                }
            }

            this.__OrderSave_RemoveBlankMoallocates(ds);

            //判断是否发生了更新，以便保存成功后更新累积
            bool blUpdData = false;

           
            // Copy taken before saving, so the second pass still sees Modified states and Original
            // values.
            IOrderDs saveDs = (ds as System.Data.DataSet).Copy() as IOrderDs;
            // Type 1 saves through BOMOrder and every other Type through BORemOrder.
            if (type == 1)
            {
                BoHeader.Save(ds as System.Data.DataSet);
            }
            else
            {
                remmom.Save(ds as System.Data.DataSet);
            }
            foreach (IOrderDetailsRow dr in saveDs.OrderDetails)
            {
                // blUpdData is reset for each row, so the need for recalculation is decided, and
                // recalculation run, per detail.
                blUpdData = false;
                MoDId = dr.MoDId;

                DataRowState rowState = dr.RowState;
                if (rowState == DataRowState.Modified)
                {
                    string strstarttime = type == 1 ? "StartDate" : "FUSD";
                    string strEndtime = type == 1 ? "DueDate" : "LUCD";
                    oStartDate = Convert.ToDateTime(dr[strstarttime, DataRowVersion.Original]);
                    oDueDate = Convert.ToDateTime(dr[strEndtime, DataRowVersion.Original]);

                    StartDate = Convert.ToDateTime(dr[strstarttime]);
                    DueDate = Convert.ToDateTime(dr[strEndtime]);

                    // A change in either date column marks the row for recalculation.
                    if (StartDate != oStartDate || DueDate != oDueDate)
                        blUpdData = true;

                    string planCode = !dr.IsPlanCodeNull() ? dr.PlanCode : "";

                    value = dr.Qty;
                    oQty = Convert.ToDecimal(dr["Qty", DataRowVersion.Original]);
                    decimal mrpQty = dr.MrpQty;
                    decimal omrpQty = Convert.ToDecimal(dr["MrpQty", DataRowVersion.Original]);
                    // Here UpdComponentQty runs on any Qty change, without a BOM comparison, and
                    // an original 0 is passed as 1. Rows from a QC detail also write back the
                    // difference to the reject record.
                    if (value != oQty)
                    {
                        if (oQty == 0)
                            oQty = 1;
                        blResult = mom.UpdComponentQty(MoDId, value, oQty);

                        //发拒收单方
                        if (dr.SourceQCDId != 0)
                        {
                            BOQcRejectGenProcess prcBo = new BOQcRejectGenProcess();
                            UserContextHelper.TransUserContext(this, prcBo);
                            prcBo.WriteBackQcReject(dr.SourceQCId, dr.SourceQCDId, value - oQty);
                        }
                    }
                    if (mrpQty != omrpQty)
                    {
                        if (planCode.Length > 0)
                            blResult = MPSExecutor.BFMpsProcess_UpdCrdQty(planCode, mrpQty - omrpQty, string.Empty,this);
                        // Order-generated rows: sales order type 1 receives the MrpQty difference
                        // and other types receive the new MrpQty. E.g. 8 to 10 sends 2 for type 1
                        // and 10 otherwise; net demand is then adjusted by -(10 - 8) = -2.
                        if (Convert.ToBoolean(dr["OrdFlag", DataRowVersion.Original]))//订单生成的
                        {
                            int soDId = 0;
                            byte soType = 0 ;
                            if (dr["SoDId", DataRowVersion.Original] != DBNull.Value)
                                soDId = Convert.ToInt32(dr["SoDId", DataRowVersion.Original]);
                            if (dr["SoType", DataRowVersion.Original] != DBNull.Value)
                                soType = Convert.ToByte(dr["SoType", DataRowVersion.Original]);
                            DateTime dueDate = Convert.ToDateTime(dr["DueDate", DataRowVersion.Original]);
                            int partId = Convert.ToInt32(dr["PartId", DataRowVersion.Original]);

                            if (soType == 1)
                            {
                                blResult = mom.SOTOWriteBack(soDId, mrpQty - omrpQty, soType, new byte[8], MoDId, 2);
                            }
                            else
                            {
                                blResult = mom.SOTOWriteBack(soDId, mrpQty, soType, new byte[8], MoDId, 2);
                            }
                            // A failed write-back throws with the order code from the copy and the
                            // row's original SortSeq.
                            if (!blResult)
                            {
                                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013162", saveDs.Order[0].MoCode, dr["SortSeq", DataRowVersion.Original]));
                            }
                            else
                            {
                                MOMExecutor.BFMomProcess_ATOMoUpdNetDemand(MoDId, (mrpQty - omrpQty) * -1, true,
                                   partId, dueDate, soType, soDId, true, this);
                            }
                        }
                    }
                }
                //若无材料修改龙一个判断标。避免变更时更新工序累积
                if (type == 2 && !blUpdData)
                {
                    // Type 2 only, and only when the dates have not already set the flag. An added
                    // child allocation sets blUpdData; the first modified one with changed Qty or
                    // demand dates sets it and ends the scan.
                    foreach (DataRow drChild in ((dr as RemOrderDs.RemOrderDetailsRow)).GetChildRows("OrderDetailMoallocate"))
                    {
                        RemOrderDs.MoAllocatesRow drr = (RemOrderDs.MoAllocatesRow)drChild;
                        DataRowState childState = drr.RowState;

                        if (childState == DataRowState.Added)
                        {
                            blUpdData = true;
                        }
                        if (childState == DataRowState.Modified)
                        {
                            decimal qty = drr.Qty;
                            decimal oQty1 = Convert.ToDecimal(drr["Qty", DataRowVersion.Original]);
                            DateTime demDate1 = drr.StartDemDate;
                            DateTime demDate1_Old = Convert.ToDateTime(drr["StartDemDate", DataRowVersion.Original]);
                            DateTime demDate2 = drr.EndDemDate;
                            DateTime demDate2_Old = Convert.ToDateTime(drr["EndDemDate", DataRowVersion.Original]);
                            if (demDate1 != demDate1_Old
                                || demDate2 != demDate2_Old
                                || qty != oQty1)
                            {
                                blUpdData = true;
                                break;
                            }
                        }
                    }
                }

                // 加一个判断flag，避免更改每条工序时都更新累积
                if (blUpdData)
                {
                    // Recalculates remainder totals for this MoDId. A date change marks the row
                    // the same way for any Type, so this also runs for Type 1 rows.
                    remmom.UpdRemOrderCal(MoDId);
                }
            }


            // Checked only after the save and all adjustments; an order with operation sequences
            // raises an error instead of a result.
            if (basmom.IsOpSeqExist(moId))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014013"));
            }
            IServiceReturn sr = new ServiceReturn();
            // Returns -1 for a deleted header, otherwise the header MoId.
            sr.Datas.DataObject = rowStateH == DataRowState.Deleted ? -1 : ds.Order[0].MoId;
            return _WrapObject(param, sr);
        }
        /// <summary>
        /// 导出生产订单保存
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        ///
        public IServiceReturn ExPortMOSave(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

            AutoDocNoGenerateParam docNoParam = (AutoDocNoGenerateParam)param["AutoDocNoGenerateParam"];
            MOrderDs ds = param.DataObject as MOrderDs;
            DataRowState entityState = ds.Order[0].RowState;
            BOMom basmom = new BOMom();
            UserContextHelper.TransUserContext(this, basmom);
            BOMOrder aSaveBO = new BOMOrder();
            UserContextHelper.TransUserContext(this, aSaveBO);
            // A lighter save path: only status fixups per row, the save and the document-number
            // restore run. No temporary BOM, deleted-row reversal, allocation or routing step
            // takes place.
            foreach (MOrderDs.MOrderDetailsRow dr in ds.MOrderDetails)
            {
                DataRowState rowState = dr.RowState;
                this.__OrderSave_UpdataQcFlag(dr, basmom);
            }

            string curDocNo;
            // Same temporary-code handling as the full save; __OrderSave_UpdateOrderRealDocNo
            // below restores the entered code for a new order.
            this.__OrderSave_SaveDs(ds, entityState, docNoParam, aSaveBO, out curDocNo);
            
            //行修改成功后更新单号
            this.__OrderSave_UpdateOrderRealDocNo(ds, entityState, docNoParam, aSaveBO, curDocNo);

            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = entityState == DataRowState.Deleted ? -1 : ds.Order[0].MoId;

            return _WrapObject(param, sr);
        }


        /// <summary>
        /// 写回生产订单的开工、完工日期
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        //无前提，（后台判断是否可以修改）
        public IServiceReturn UpdateStartEndDate(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

            // All inputs come from named entries of param; Ufts is passed through unchanged to the
            // update.
            int MoDId = (int)param["MoDId"];
            DateTime StartDate = (DateTime)param["StartDate"];
            DateTime DueDate = (DateTime)param["EndDate"];
            byte[] Ufts = (byte[])param["Ufts"];
            string userId = (string)param["UserId"];
            DateTime ModifyDate = (DateTime)param["ModifyDate"];
            IServiceReturn sr = new ServiceReturn();
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            // A count below 1 from IsMoExistsByAuth ends the call with 0, and no dates are
            // changed.
            if (mom.IsMoExistsByAuth(5, MoDId) < 1)
            {
                sr.Datas.DataObject = 0;
                return _WrapObject(param, sr);
            }
            
            //更新开竣工日期
            bool blResult = mom.UpdateStartEndDate(MoDId, StartDate, DueDate, userId, ModifyDate, Ufts);
            
            // Returns 1 when the update succeeded and -1 when it returned false.
            sr.Datas.DataObject = blResult ? 1: -1;
            return _WrapObject(param, sr);
        }

        /// <summary>
        /// Deletes the ATP detail records for the Guid entry and returns the boolean result of
        /// BOMomProcess.DeleteATPDetail as DataObject.
        /// </summary>
        public IServiceReturn DeleteATPDetail(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            string guid = (string)param["Guid"];
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            bool result = mom.DeleteATPDetail(guid);
            IServiceReturn sr = new ServiceReturn();
            sr.Datas.DataObject = result;
            return _WrapObject(param, sr);
        }
        //刷新sfc数据，审核保存改为异步调用
        public IServiceReturn RefreshSfcData(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

            //获取参数 更新代表开完工日期
            MomParameter momParam = new MomParameter(MOMExecutor.BFMomParameter_LoadById(1, this) as MomParameterDs);
            UserContextHelper.TransUserContext(this, momParam);
            // IsUpdMoDate decides whether order and component dates are pulled back from SFC at
            // the end.
            bool updDate = momParam.IsUpdMoDate;
            
            Hashtable ht = (Hashtable)param["ht"];
            IServiceReturn sr = new ServiceReturn();
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            // Row values arrive in the Hashtable entry "ht", converted with DataConvertor;
            // OpScheduleType is held in ScTree.
            int MoDId = DataConvertor.ToInt32(ht["MoDId"]);
            decimal Qty = DataConvertor.ToDecimal(ht["Qty"]);
            DateTime StartDate = DataConvertor.ToDateTime(ht["StartDate"]);
            DateTime DueDate = DataConvertor.ToDateTime(ht["DueDate"]);
            int ScTree= DataConvertor.ToInt16 (ht["OpScheduleType"]);
            bool  IsSfc= DataConvertor.ToBoolean(ht["IsSfc"]);
            int LeadTime= DataConvertor.ToInt32(ht["LeadTime"]);
            int Days= DataConvertor.ToInt32(ht["Days"]);
            int PartProLineDId= DataConvertor.ToInt32(ht["PartProLineDId"]);
            int Type= DataConvertor.ToInt16(ht["Type"]);

            int MoStatus = MOMExecutor.BFMom_GetStatusByMoDId(MoDId,this);
            // Only a detail whose order status is 3 may be refreshed; any other status throws.
            if (MoStatus != 3)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013112"));
            }

            // Called before the routing lookup; its result is overwritten by the steps below.
            bool blResult = BASExecutor.BFBasProcess_UpdSfcMOrder(MoDId,this);

            // Only the first routing id returned is used in the steps below.
            int[] moroutingid = SFExecutor.BFMoRouting_GetIdByMoDId(MoDId,this);
            // SFC rows with ScTree other than 3 are rescheduled. ScTree 1 anchors the routing date
            // at StartDate and ScTree 2 at DueDate; then a temporary table is prepared and
            // operation dates are scheduled.
            if (IsSfc && ScTree != 3)
            {
                if (ScTree == 1)
                {
                    blResult = SFExecutor.BFSfcProcess_UpdMoRoutingDate(ScTree, moroutingid[0], StartDate,this);
                    if (!blResult)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014046"));
                    }
                }
                if (ScTree == 2)
                {
                    blResult = SFExecutor.BFSfcProcess_UpdMoRoutingDate(ScTree, moroutingid[0], DueDate,this);
                    if (!blResult)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014046"));
                    }
                }
                blResult = SFExecutor.BFSfcProcess_CreateTmpTableUpdDate(this);
                if (ScTree == 2)
                {
                    // ScTree 2 is passed to scheduling as -1, while ScTree 1 passes unchanged.
                    ScTree = -1;
                }
                blResult = SFExecutor.BFSfcProcess_ScheduleOpPlanDate(Type, ScTree, moroutingid[0], LeadTime, Days, PartProLineDId,this);
                if (!blResult)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014046"));
                }
            }

            // For SFC rows, the order dates and component demand dates are read back from the
            // routing only when IsUpdMoDate is set.
            if (IsSfc)
            {
                if (updDate)//跟新后台工序上的日期。
                {
                    MOMExecutor.BFMomProcess_UpdMoDateBySfc(moroutingid[0], "",this);
                    MOMExecutor.BFMomProcess_UpdComponentDemDateBySfc(MoDId,this);
                }
            }
            // Returns 1 whenever no step threw.
            sr.Datas.DataObject = 1;
            return _WrapObject(param, sr);

        }

        #region 生成生产订单用的方法
        ///<summary>
        ///根据销售订单类型取来源单据类型
        ///</summary>
        /// <param name="dr">生产订单处理基础数据行</param>
        /// <returns>来源单据类型</returns>
        private string __GetFromData(MOProcessBaseDataDs.MOProcessBaseDataRow dr)
        {
            // E.g. a null SoType, or any type other than SoTypes.Amortsale, gives "SA"; only
            // Amortsale gives "EX".
            return dr.IsSoTypeNull() || dr.SoType != (Int16)SoTypes.Amortsale ? "SA" : "EX";
        }

        public IServiceReturn SaveMOGenQtyData(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            Hashtable ht = (Hashtable)param["args"];
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            Hashtable retulHt = new Hashtable();
            IServiceReturn sr = new ServiceReturn();
            // DataObject is a new, empty Hashtable.
            sr.Datas.DataObject = retulHt;
            return _WrapObject(param, sr);
        }
        #endregion

        #region 保存共用方法
        ///<summary>
        ///保存订单，需要自动生成单号时先以临时单号保存
        ///</summary>
        private void __OrderSave_SaveDs(IOrderDs ds, DataRowState entityState, AutoDocNoGenerateParam docNoParam, IBOOrderSave aSaveBO, out string curDocNo)
        {
            /*高级版自动生成单号处理 start*/
            //清除之前UI设置的单号
            curDocNo = string.Empty;
            //当需要生成单号时
            if (entityState == DataRowState.Added && docNoParam != null)
            {
                // E.g. the entered code moves into curDocNo and the header takes the first 30
                // characters of a new GUID string (36 characters in default format) as a temporary
                // code.
                curDocNo = ds.Order[0].MoCode;
                ds.Order[0].MoCode = System.Guid.NewGuid().ToString().Substring(0, 30);
            }
            // The save runs in every case; curDocNo stays empty when no numbering is requested or
            // the header is not new.
            aSaveBO.Save(ds as System.Data.DataSet);
        }

        private void __OrderSave_RemoveBlankMoallocates(IOrderDs ds)
        {
            
        }

        /// <summary>
        /// Generates allocations for detail rows that are new or whose BOM changed. Qualifying rows
        /// from the pre-save copy are inserted into a temporary table with the MoDId of the
        /// matching saved row. One GenMoAllocate call then builds allocations for all inserted
        /// rows, and its failures become business exceptions.
        /// </summary>
        private void __OrderSave_ProcessMoAllocates(IOrderDs ds, IOrderDs ds1)
        {
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            BOMom basmom = new BOMom();
            UserContextHelper.TransUserContext(this, basmom);
            bool blResult;
            bool blInitTempTable = false;//判断温实调了InsTmpprocmo方法
            int _moDidCount = 0;  //通过订单转入的，临时表中插入了记录
            // Row states come from the pre-save copy, since ds may no longer show which rows were
            // added or modified.
            foreach (IOrderDetailsRow dr in ds1.OrderDetails)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    int bomid = 0;
                    int oldBomid = 0;
                    //bom版本改变触发生成子表分配
                    Object obomid = dr["BomId"];
                    // A null current BomId leaves both values 0, so such a modified row does not
                    // qualify; a null original with a current BOM counts as a change.
                    if (obomid != DBNull.Value)
                    {
                        bomid = (int)obomid;
                        if (dr.RowState == DataRowState.Modified)
                        {
                            Object oldObomid = dr["BomId", DataRowVersion.Original];
                            if (oldObomid != DBNull.Value)
                                oldBomid = (int)oldObomid;
                        }
                    }
                    // Qualifies when the row was added or its BOM changed. Among those, only rows
                    // with a BOM or a copied detail (CopyMoDId > 0) that are not order-generated
                    // are inserted.
                    if ((dr.RowState == DataRowState.Modified && bomid != oldBomid) || dr.RowState == DataRowState.Added)
                    {
                        if ((bomid > 0 || dr.CopyMoDId > 0) && !dr.OrdFlag)
                        {
                    string filterEx = "SortSeq = " + dr.SortSeq;
                    DataRow[] drs = ds.OrderDetails.Select(filterEx);
                            if (dr.MoClass == 1)
                            {
                                // Remembered so that a false result from GenMoAllocate throws only
                                // when some inserted row has MoClass 1.
                                blInitTempTable = true;
                            }
                            Hashtable param = new Hashtable();
                            // MoDId comes from the saved row with the same SortSeq; nullable ids
                            // are passed as 0, and STProxyWhFlag as 1 or 0.
                            param.Add("MoDId", (drs[0] as IOrderDetailsRow).MoDId);
                            param.Add("BomId", !dr.IsBomIdNull() ? dr.BomId : 0);
                            param.Add("RoutingId", !dr.IsRoutingIdNull() ? dr.RoutingId : 0);
                            param.Add("CopyMoDId", dr.CopyMoDId);
                            param.Add("CopyBomId", !dr.IsCopyBomIdNull() ? dr.CopyBomId : 0);
                            param.Add("CopyRoutingId", !dr.IsCopyRoutingIdNull() ? dr.CopyRoutingId : 0);
                            param.Add("STProxyWhFlag", MParameters.Instance.STProxyWhFlag ? 1 : 0);
                            //为生成子表分配，需先插入临时表
                            int result = mom.InsTmpprocmo(param);
                            // Only inserts reporting a positive result are counted; with none,
                            // GenMoAllocate is not called.
                            if (result > 0)
                                _moDidCount++;
                        }
                    }
                }
            }
            if (_moDidCount > 0)
            {
                BillIDGetter MoBillIDGetter = new BillIDGetter();
                UserContextHelper.TransUserContext(this, MoBillIDGetter);
                try
                {
                    // "Hand" and the id getter are passed for all counted rows at once.
                    blResult = mom.GenMoAllocate("Hand", MoBillIDGetter);

                    if (!blResult)
                    {
                        if (blInitTempTable)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013143"));
                        }


                    }
                }
                catch (WELNORENPersistenceError e)
                {
                    // The error set's first table lists the failing rows. E.g. SortSeq 3 and 5
                    // build "3,5,", and dropping the final character gives "3,5" for the message
                    // with the order code.
                    DataSet errSource = e.ErrorDataSet;
                    string docNo = ds1.Order[0].MoCode;
                    StringBuilder l_sortseqs = new StringBuilder();
                    foreach (DataRow errRow in errSource.Tables[0].Rows)
                    {
                        l_sortseqs.Append(errRow["SortSeq"] + ",");
                    }

                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013057"
                        , docNo, l_sortseqs.ToString().Substring(0, l_sortseqs.Length - 1)));


                }

            }
        }
        /// <summary>
        /// Applies routing and quantity changes of modified rows to the saved production order
        /// details. A routing change rebuilds allocations, a Qty change rescales components and
        /// writes back QC rejects, and an MrpQty change updates the plan and, for order-generated
        /// rows, the sales order and net demand. Deleted and added rows in the copy are skipped
        /// here.
        /// </summary>
        private void __OrderSave_ProcessMOrderRounting(IOrderDs ds, IOrderDs ds1, BOMomProcess mom)
        {
            string filterEx;
            DataRow[] drs;
            int MoDId;
            int bomid = 0;
            int oldBomid = 0;
            bool blResult;
            Object obomid;
            Object oldRounting;
            Object newRouting;
            foreach (IOrderDetailsRow dr in ds1.OrderDetails)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    int MoClass = dr.MoClass;
                    filterEx = "SortSeq = " + dr.SortSeq;
                    drs = ds.OrderDetails.Select(filterEx);
                    // The matched saved row is read as a production order detail row, so this pass
                    // expects ds to be an MOrderDs.
                    MoDId = (drs[0] as MOrderDs.MOrderDetailsRow).MoDId;
                    bomid = 0;
                    oldBomid = 0;
                    obomid = dr["BomId"];
                    if (obomid != DBNull.Value)
                    {
                        bomid = (int)obomid;
                        if (dr.RowState == DataRowState.Modified)
                        {
                            Object oldObomid = dr["BomId", DataRowVersion.Original];
                            if (oldObomid != DBNull.Value)
                                oldBomid = (int)oldObomid;
                        }
                    }
                    // Null routings compare as 0; a changed routing calls UpdMoAllocate and a
                    // false result throws with the row's SortSeq.
                    if (dr.RowState == DataRowState.Modified)
                    {
                        oldRounting = dr["RoutingId", DataRowVersion.Original];
                        newRouting = dr["RoutingId"];
                        if (oldRounting == DBNull.Value)
                            oldRounting = 0;
                        if (newRouting == DBNull.Value)
                            newRouting = 0;
                        if ((int)oldRounting != (int)newRouting)
                        {
                            blResult = mom.UpdMoAllocate(MoDId);
                            if (!blResult)
                            {
                                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013031", dr.SortSeq));
                            }
                        }
                    }

                    if (dr.RowState == DataRowState.Modified)
                    {
                        string planCode = string.Empty;
                        if (!dr.IsPlanCodeNull())
                            planCode = dr.PlanCode;
                        decimal qty = dr.Qty;
                        decimal oQty = Convert.ToDecimal(dr["Qty", DataRowVersion.Original]);
                        decimal mrpQty = dr.MrpQty;
                        decimal omrpQty = Convert.ToDecimal(dr["MrpQty", DataRowVersion.Original]);
                        if (qty != oQty)
                        {
                            // Components are rescaled only when the BOM is unchanged. E.g. Qty 4
                            // to 6 calls UpdComponentQty(MoDId, 6, 4), and an original 0 becomes 1
                            // first.
                            if (bomid == oldBomid)
                            {
                                if (oQty == 0)
                                    oQty = 1;
                                blResult = mom.UpdComponentQty(MoDId, qty, oQty);
                                if (!blResult)
                                {
                                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013032", dr.SortSeq));
                                }
                            }
                            //发拒收单方
                            if (dr.SourceQCDId != 0)
                            {
                                // Rows from a QC detail add the quantity difference to the reject
                                // record; this runs whether or not the BOM changed.
                                BOQcRejectGenProcess prcBo = new BOQcRejectGenProcess();
                                UserContextHelper.TransUserContext(this, prcBo);
                                prcBo.WriteBackQcReject(dr.SourceQCId, dr.SourceQCDId, qty - oQty);
                            }
                        }
                        if (mrpQty != omrpQty)
                        {
                            if (planCode.Length > 0)
                                blResult = MPSExecutor.BFMpsProcess_UpdCrdQty(planCode, mrpQty - omrpQty, string.Empty,this);
                            if (Convert.ToBoolean(dr["OrdFlag", DataRowVersion.Original]))//订单生成的
                            {
                                int soDId = 0;
                                byte soType = 0 ;
                                if (dr["SoDId", DataRowVersion.Original] != DBNull.Value)
                                    soDId = Convert.ToInt32(dr["SoDId", DataRowVersion.Original]);
                                if (dr["SoType", DataRowVersion.Original] != DBNull.Value)
                                    soType = Convert.ToByte(dr["SoType", DataRowVersion.Original]);
                                DateTime dueDate = Convert.ToDateTime(dr["DueDate", DataRowVersion.Original]);
                                int partId = Convert.ToInt32(dr["PartId", DataRowVersion.Original]);

                                // Sales order type 1 receives the MrpQty difference and other
                                // types the new MrpQty. Net demand is then adjusted by the negated
                                // difference, e.g. 8 to 10 gives -2.
                                if (soType == 1)
                                {
                                    blResult = mom.SOTOWriteBack(soDId, mrpQty - omrpQty, soType, new byte[8], MoDId, 2);
                                }
                                else
                                {
                                    blResult = mom.SOTOWriteBack(soDId, mrpQty, soType, new byte[8], MoDId, 2);
                                }
                                if (!blResult)
                                {
                                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013162",
                                        ds1.Order[0].MoCode, dr["SortSeq", DataRowVersion.Original]));
                                }
                                else
                                {
                                    MOMExecutor.BFMomProcess_ATOMoUpdNetDemand(MoDId, (mrpQty - omrpQty) * -1, true,
                                   partId, dueDate, soType, soDId, true,this);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores the document number the user entered, once a new order has been saved under its
        /// temporary code. It sets the saved header's MoId and the kept code on the numbering
        /// parameter and calls UpdateAutoDocNo. It does nothing unless the header was added and a
        /// numbering parameter was given, matching the condition in __OrderSave_SaveDs.
        /// </summary>
        private void __OrderSave_UpdateOrderRealDocNo(IOrderDs ds, DataRowState entityState, AutoDocNoGenerateParam docNoParam, IBOOrderSave boSave, string curDocNo)
        {
            /*高级版自动生成单号处理 start*/
            //当需要生成单号时
            if (entityState == DataRowState.Added && docNoParam != null)
            {
                docNoParam.DocId = ds.Order[0].MoId;
                docNoParam.DocNo = curDocNo;
                boSave.UpdateAutoDocNo(docNoParam);
            }
        }

        #region 更改生产订单状态
        /// <summary>
        /// 更改生产订单状态
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="basmom"></param>
        private void __OrderSave_UpdataQcFlag(IOrderDetailsRow dr, BOMom basmom)
        {
            // Only added and modified rows are changed; other states return without any edit.
            DataRowState rowState = dr.RowState;
            if (rowState == DataRowState.Added || rowState == DataRowState.Modified)
            {
                if (rowState == DataRowState.Added)
                {
                    // A new row copies its Status into OrgStatus unless Status is 3, in which case
                    // OrgStatus is left as it is.
                    if (dr.Status != 3)
                    {
                        dr.OrgStatus = dr.Status;
                    }
                }
                string invCode = dr.InvCode;
                int soDId = 0, soSeq = 0, soId = 0;
                if (!dr.IsSoDIdNull())
                    soDId = dr.SoDId;

                byte soType = 0 ;
                if (!dr.IsSoTypeNull())
                    soType = dr.SoType;

                //无销售订单时清空销售订单行号
                if (soDId == 0)
                {
                    // A null or 0 SoDId clears the sales order row number, so a row without a
                    // sales order never keeps a stale SoSeq.
                    dr.SetSoSeqNull();
                }
                    
            }

            }
        #endregion

        #region 刷新生产订单保存
        /// <summary>
        /// Refreshes one detail row passed as the Hashtable entry "Row". A row that is not
        /// order-generated gets its allocations rebuilt through the temporary BOM with all BOM,
        /// routing and copy ids set to 0. A row with MoClass 3 has its remainder totals
        /// recalculated. The result is 1, or 101999 when either step reported failure.
        /// </summary>
        public IServiceReturn MORefreshProcess(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            System.Collections.Hashtable rowHT = (Hashtable)param["Row"];

            IServiceReturn sr = new ServiceReturn();
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);
            BOMom basmom = new BOMom();
            UserContextHelper.TransUserContext(this, basmom);

            bool blOrderFlag = Convert.ToBoolean(rowHT["OrdFlag"]);
            int MoDId = Convert.ToInt32(rowHT["MoDId"]);
            string InvCode = Convert.ToString(rowHT["InvCode"]);
            int SoDId = Convert.ToInt32(rowHT["SoDId"]);
            int SoType = Convert.ToInt16(rowHT["SoType"]);

            bool retgenMo = false;
            // Only rows that are not order-generated rebuild allocations; for the others retgenMo
            // stays false, but that is ignored in the check below.
            if (blOrderFlag == false)
            {
                BillIDGetter MoBillIDGetter = new BillIDGetter();
                UserContextHelper.TransUserContext(this, MoBillIDGetter);
                mom.CreateTmpBom();

                Hashtable param1 = new Hashtable();
                param1.Add("MoDId", MoDId);
                param1.Add("BomId", 0);
                param1.Add("RoutingId", 0);
                param1.Add("CopyMoDId", 0);
                param1.Add("CopyBomId", 0);
                param1.Add("CopyRoutingId", 0);
                param1.Add("STProxyWhFlag", MParameters.Instance.STProxyWhFlag ? 1 : 0);
                // The insert result is not checked; GenMoAllocate runs either way.
                mom.InsTmpprocmo(param1);
                try
                {
                    retgenMo = mom.GenMoAllocate("Hand", MoBillIDGetter);
                }
                catch (WELNORENPersistenceError)
                {
                    // A persistence error is turned into a false result instead of propagating, so
                    // DropTmpBom still runs.
                    retgenMo = false;
                }
                mom.DropTmpBom();
            }
            bool refreshMo = false;
            int moclass = Convert.ToInt16(rowHT["MoClass"]);
            // Only MoClass 3 rows recalculate totals; for others refreshMo stays false and is
            // ignored.
            if (moclass == 3)
            {
                refreshMo = MOMExecutor.BFRemOrder_UpdRemOrderCal(MoDId,this);
            }

            sr.Datas.DataObject = 1;            //返回更新累计信息的结果给ui以便提示；

            // E.g. a non-order row whose generation failed, or a MoClass 3 row whose recalculation
            // failed, yields 101999.
            if ((blOrderFlag == false && !retgenMo) || (moclass == 3 && !refreshMo))
            {
                sr.Datas.DataObject = 101999;           //若更新子表分配或者工序计划累积有一个不成功返回；
            }
            return _WrapObject(param, sr);
        }
        #endregion

        #region 生产订单删除
        /// <summary>
        /// Deletes one detail passed as the Hashtable entry "Row", but only when its Status is 1 or
        /// 2. After MODeleteProcess returns 1 it reverses the sales-order conversion and net
        /// demand, the plan quantity and the QC reject quantity, and recalculates remainder totals
        /// for MoClass 3. DataObject is 1 on success, -1 when a write-back or recalculation fails,
        /// and the raw result when the delete itself does not return 1.
        /// </summary>
        public IServiceReturn MODeleteProcess(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            System.Collections.Hashtable rowHT = (Hashtable)param["Row"];
            IServiceReturn sr = new ServiceReturn();
            BOMomProcess mom = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mom);

            int result;
            int MoDId;
            int PartId;
            bool blOrderFlag;
            decimal Qty;
            DateTime DueDate;
            string Ufts;
            decimal mrpQty;

            int Status = Convert.ToInt16(rowHT["Status"]);
            MoDId = Convert.ToInt32(rowHT["MoDId"]);
            PartId = Convert.ToInt32(rowHT["PartId"]);
            blOrderFlag = Convert.ToBoolean(rowHT["OrdFlag"]);
            Qty = Convert.ToDecimal(rowHT["Qty"]);
            DueDate = Convert.ToDateTime(rowHT["DueDate"]);
            Ufts = Convert.ToString(rowHT["Ufts"]);
            mrpQty = Convert.ToDecimal(rowHT["MrpQty"]);
            //如果是新增状态
            if (Status == 2 || Status == 1)
            {
                //调用确认作废方法确认作废参数
                result = mom.MODeleteProcess(MoDId, System.DateTime.Now, Ufts);

                // Any result other than 1 is returned to the caller unchanged, and no reversal
                // runs.
                if (result == 1)       //成功
                {
                    // Order-generated rows withdraw the converted quantity by -MrpQty. A failed
                    // write-back returns -1 at once, skipping the plan, QC and recalculation
                    // steps.
                    if (blOrderFlag == true)
                    {
                        int soDId = Convert.ToInt32(rowHT["SoDId"]);
                        //直接收回生产订单已经转入订单数量
                        bool retMRP = mom.SOTOWriteBack(soDId, mrpQty * -1, Convert.ToByte(rowHT["SoType"]), new byte[8], MoDId, 3);
                        if (!retMRP)
                        {
                            sr.Datas.DataObject = -1;      //表示写带没成功将已转入数量
                            return _WrapObject(param, sr);
                        }
                        // Net demand is restored using the row's Qty rather than MrpQty.
                        MOMExecutor.BFMomProcess_ATOMoUpdNetDemand(MoDId, Qty, true,
                           PartId, DueDate, Convert.ToByte(rowHT["SoType"]), soDId, true, this);
                    }
                    // A non-empty PlanCode gives back the full MrpQty, e.g. MrpQty 5 passes -5.
                    if (Convert.ToString(rowHT["PlanCode"]) != "")
                    {
                        MPSExecutor.BFMpsProcess_UpdCrdQty(Convert.ToString(rowHT["PlanCode"]), mrpQty * -1, "", this);
                    }
                    //更新拒收单累计产需数
                    if ((int)rowHT["SourceQCId"] != 0 && (int)rowHT["SourceQCDId"] != 0)
                    {
                        // Both QC ids must be non-zero. The casts expect the entries to hold a
                        // boxed int and a boxed decimal Qty; e.g. Qty 10 writes back -10.
                        BOQcRejectGenProcess prcBo = new BOQcRejectGenProcess();
                        UserContextHelper.TransUserContext(this, prcBo);
                        // old data:Qty为正数
                        // new data:Qty为负数
                        prcBo.WriteBackQcReject((int)rowHT["SourceQCId"], (int)rowHT["SourceQCDId"], (decimal)rowHT["Qty"] * -1);
                    }
                    // MoClass 3 rows recalculate remainder totals; a false result returns -1 after
                    // the other reversals have already run.
                    if (Convert.ToInt16(rowHT["MoClass"]) == 3)
                    {
                        bool retErrorFlag = MOMExecutor.BFRemOrder_UpdRemOrderCal(MoDId, this);
                        if (!retErrorFlag)
                        {
                            sr.Datas.DataObject = -1;
                            return _WrapObject(param, sr);
                        }
                    }
                    // 1 is set only after every step above completed.
                    sr.Datas.DataObject = 1;
                }
                else
                {
                    // Passes the delete call's own result code back to the caller.
                    sr.Datas.DataObject = result;
                }
            }
            // For a Status other than 1 or 2, no delete is attempted and no DataObject value is
            // assigned.
            return _WrapObject(param, sr);
        }
        #endregion

        #endregion
    }
    #endregion
}
