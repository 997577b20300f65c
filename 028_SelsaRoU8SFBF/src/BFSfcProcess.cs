/*
 * Exposes shop-floor routing and work-report operations as service methods. Each method unwraps
 * its parameter object and reads typed values by key. It then creates a business object, passes
 * this service's user context to it, calls one method and puts that result into the returned
 * IServiceReturn's Datas.DataObject through _WrapObject. Most methods do only that.
 * OpTransformDCL, MoRoutingSave, WorkHrNoteSave and SaveCommonPRouting also call other executors
 * or business objects in a fixed order, and adjust quantities, flags or link rows based on each
 * DataRow's RowState and Original values before or after the save.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.U8VBInterface;
using SelsaRo.U8.Framework.ServiceMarkable;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// The fixed Guid and the AutoDual class interface give COM clients a stable identity and a
    /// dual interface for this class, so changing the Guid breaks existing COM registrations.
    /// </summary>
    [Guid("78BED308-FC3F-4a94-9815-C6C435405650")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ServiceVisible(true), EnterpriseService(EnterpriseServiceOption.Required)]
    public class BFSfcProcess : BFObject
    {
        /// <summary>
        /// 生产制造:更新工序计划生产数量
        /// </summary>
        public IServiceReturn UpdOpSeqQtyByMo(IQueryParameterBase param)
        {
            // Unwrapping has to come before any param[...] read. Values are then unboxed with
            // direct casts, so a missing key throws NullReferenceException, and a value boxed as
            // another type (for example a long) throws InvalidCastException.
            _UnWrapObject(param);
            int moDId = (int)param["MoDId"];
            // Convert.ToDecimal accepts numeric or string values, and a null value gives 0 rather
            // than an exception.
            decimal qty = Convert.ToDecimal(param["Qty"]);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            // The business object gets this service's user context before any call on it, so its
            // work runs for the same caller.
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            // The boolean from the business object goes back unchanged as the result payload, and
            // no failure is raised here when it is false.
            bool retUpd = BOSfcProcess.UpdOpSeqQtyByMo(moDId, qty);
            outParam.Datas.DataObject = retUpd;

            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 生产制造:获取工序描述
        /// </summary>
        public IServiceReturn GetOpDesc(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Convert.ToBoolean turns "True"/"False" strings or numbers into a bool, and a null
            // value gives false.
            bool IsSfc = Convert.ToBoolean(param["IsSfc"]);
            int moDId = (int)param["MoDId"];
            // A direct string cast lets a null value through as null instead of throwing.
            string opSeq = (string)param["OpSeq"];

            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            string retUpd = BOSfcProcess.GetOpDesc(IsSfc, moDId, opSeq);
            outParam.Datas.DataObject = retUpd;

            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 生产制造:获取工序不合格品数量
        /// </summary>
        public IServiceReturn GetErrCount(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int moDId = (int)param["MoDId"];

            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            // The count is returned as a boxed int in the result payload.
            int retUpd = BOSfcProcess.GetErrCount(moDId);
            outParam.Datas.DataObject = retUpd;

            return _WrapObject(param, outParam);
        }

        public IServiceReturn OpTransformDCL(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // TransformId identifies the transfer document whose data drives both the order update
            // and the voucher generation below.
            int transformId = (int)param["TransformId"];
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);
            DataSet ds = BOSfcProcess.OpTransformDCL(transformId);
            // This check guards the row read on the next line. An empty first table ends the call
            // with a business exception before anything is updated.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                //抛出异常：取不到工序转移入库单数据
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    CResource.CreateResource("U8.SFC.1019922"));
            }
            // Only the first row's MoDId is used, so every row in the set is taken to belong to
            // the same order.
            int moDId = (int)ds.Tables[0].Rows[0]["MoDId"];
            // The order is updated through BASExecutor before the voucher is produced, so this
            // update has already happened if voucher generation fails afterwards.
            BASExecutor.BFBasProcess_UpdSfcMOrder(moDId, this);
            // The inspection component is built with the calling context's token, so it runs under
            // the same login as this service call.
            PuInspectCO fconFromAT = new PuInspectCO(base.context.calledContext.token, "QM");
            string mRPSentence = string.Empty;
            bool ret = false;
            // ProduceVoucher fills mRPSentence through ref. On failure that text becomes the
            // exception message, and on success it is the value returned to the caller.
            ret = fconFromAT.ProduceVoucher("OpTransform", ds, ref mRPSentence);
            if (ret == false)
            {
                //抛出异常:	{0}
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    CResource.CreateResource("U8.SFC.1014099", mRPSentence));
            }
            // The caller gets back the text from ProduceVoucher, not the dataset.
            outParam.Datas.DataObject = mRPSentence;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据生产订单DId获取相关数据
        /// </summary>
        public IServiceReturn GetOrderDataByMoDId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            // MoDId must be a boxed int, and the order dataset is returned as-is, including null
            // if the business object returns null.
            int moDId = (int)param["MoDId"];
            IServiceReturn outParam = new ServiceReturn();

            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            DataSet retDs = BOSfcProcess.GetOrderDataByMoDId(moDId);
            outParam.Datas.DataObject = retDs;

            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据工艺路线取得订单主档的删除标记
        /// </summary>
        public IServiceReturn GetDeleteFlagFromOrder(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            // The value comes from the "MoRoutingID" key although it is stored in a variable named
            // moDId. Callers must pass the routing id under that key.
            int moDId = (int)param["MoRoutingID"];
            IServiceReturn outParam = new ServiceReturn();

            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            DataSet retDs = BOSfcProcess.GetDeleteFlagFromOrder(moDId);
            outParam.Datas.DataObject = retDs;

            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据申请单表身ID取得申请单数据
        /// </summary>
        public IServiceReturn GetApplyDataByApplyDId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            // ApplyDId must be a boxed int. The dataset from the business object is returned
            // without any check.
            int applyDId = (int)param["ApplyDId"];
            IServiceReturn outParam = new ServiceReturn();

            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            DataSet retDs = BOSfcProcess.GetApplyDataByApplyDId(applyDId);
            outParam.Datas.DataObject = retDs;

            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 生产制造:更新工序完工数量
        /// </summary>
        public IServiceReturn UpdResQtyByMo(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int moDId = (int)param["MoDId"];
            // Qty goes through Convert.ToDecimal like UpdOpSeqQtyByMo, so a null value becomes 0
            // and is passed on as a zero quantity.
            decimal qty = Convert.ToDecimal(param["Qty"]);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            bool retUpd = BOSfcProcess.UpdResQtyByMo(moDId, qty);
            outParam.Datas.DataObject = retUpd;

            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// No value is read from param. The parameter is only unwrapped and wrapped around the
        /// boolean result.
        /// </summary>
        public IServiceReturn CreateTmpTableUpdDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            bool ret = bo.CreateTmpTableUpdDate();
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 批量更新计划开工日期，计划完工日期
        /// </summary>
        public IServiceReturn ScheduleOpPlanDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // All six keys are required and each must be a boxed int, because the direct casts
            // throw on null or on another numeric type.
            int type = (int)param["Type"];
            int opSchedule = (int)param["OpSchedule"];
            int moRoutingId = (int)param["MoRoutingId"];
            int leadTime = (int)param["LeadTime"];
            int days = (int)param["Days"];
            int partProLineDId = (int)param["PartProLineDId"];
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            bool ret = bo.ScheduleOpPlanDate(type, opSchedule, moRoutingId,
                leadTime, days, partProLineDId);
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据计划开工日期，计划完工日期
        /// </summary>
        public IServiceReturn UpdMoRoutingDateByMo(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int moRoutingId = (int)param["MoRoutingId"];
            // Convert.ToDateTime parses strings or passes DateTime values through, and a null
            // value gives DateTime.MinValue instead of an exception.
            DateTime startDate = Convert.ToDateTime(param["StartDate"]);
            DateTime dueDate = Convert.ToDateTime(param["DueDate"]);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            bool ret = bo.UpdMoRoutingDateByMo(moRoutingId, startDate, dueDate);
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 单据转生产订单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn MoToMoRouting(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Condition must be a Hashtable. Whatever SF02001Process returns becomes the result
            // payload without any check.
            Hashtable coll = (Hashtable)param["Condition"];
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);
            outParam.Datas.DataObject = bo.SF02001Process(coll);
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 保存工艺路线
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn MoRoutingSave(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            // The payload must be a typed MoRoutingDs whose Morouting table has at least one row,
            // because row 0 is read without a check.
            MoRoutingDs ds = (MoRoutingDs)param.DataObject;
            int MoRoutingId;
            int moDId;
            // The copy keeps the row states and Original values from before the save. The detail
            // loop below reads deleted detail rows from this copy, while ds is replaced by the
            // result of Save.
            MoRoutingDs dsCopy = (MoRoutingDs)ds.Copy();

            // The RowState of the first header row picks the branches below: Deleted skips all
            // follow-up updates and clears the flag, Added sets the flag, and Modified only runs
            // the follow-up updates.
            DataRowState state = ds.Morouting[0].RowState;
            if (state == DataRowState.Deleted)
            {
                // A deleted row's current values cannot be read (ADO.NET throws
                // DeletedRowInaccessibleException), so the order id is taken from the Original
                // version.
                moDId = (int)ds.Morouting[0]["MoDId", DataRowVersion.Original];
            }
            else
            {
                moDId = ds.Morouting[0].MoDId;
            }
            // The order is updated through BASExecutor before the routing is saved, for every
            // state including delete.
            BASExecutor.BFBasProcess_UpdSfcMOrder(moDId, this);
            //Save（逻辑层）
            BO.BOMoRouting bomoRouting = new global::SelsaRo.U8.SF.BO.BOMoRouting();
            UserContextHelper.TransUserContext(this, bomoRouting);

            //Save
            BO.BOSfcProcess bo = new global::SelsaRo.U8.SF.BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            // From here on ds is the dataset returned by Save, and the later id read and the
            // returned payload both use it.
            ds = bomoRouting.Save(ds);


            // Added, Modified and Unchanged headers all go through this block. Only a deleted
            // header skips it.
            if (state != DataRowState.Deleted)
            {
                // 工艺路线物料清单页签下记录的删除标志
                // 根据工艺路线、工序物料行删除标志 = true,更新对应的组件表身信息
                foreach (MoRoutingDs.MoroutingDetailRow k in dsCopy.MoroutingDetail.Rows)
                {
                    // Each deleted detail row in the pre-save copy triggers one component update,
                    // keyed by that row's original OpSeq and MoRoutingDId together with the order
                    // id.
                    if (k.RowState == DataRowState.Deleted)
                    {
                        string opSeq;
                        int id;
                        opSeq = (string)k["OpSeq", DataRowVersion.Original];
                        id = (int)k["MoRoutingDId", DataRowVersion.Original];
                        MOMExecutor.BFMomProcess_UpdComponentQtyBySfc(id,
                            moDId, opSeq, this);
                    }
                }
                // The routing id is read from the saved dataset, not from the copy taken before
                // the save.
                MoRoutingId = ds.Morouting[0].MoRoutingId;
                //更新工序资源分配【资源明细】
                bo.UpdMoRoutingDIdByMoDetail(MoRoutingId);


                // The order data is loaded after the save, and its Ufts string is kept for the
                // order date update further down.
                DataSet moDs = MOMExecutor.BFMom_GetDsByMoDId(moDId, this);
                string ProductUFTS = (string)moDs.Tables[0].Rows[0]["Ufts"];

                #region 根据安排后的工序处理计划开工日期和计划完工日期
                int Sel;
                int pLeadTime = 0;
                int pPartProLineDId = 0;
                int pDays = 0;
                // Dates are scheduled only when Type is 2, and the Type key is required in every
                // non-delete save because it is unboxed here.
                if (2 == (int)param["Type"])
                {
                    if (null != moDs)
                    {
                        // Lead time, production line detail id and days come from the order row
                        // loaded above. They stay 0 only when no order dataset was returned.
                        pLeadTime = Convert.ToInt32(moDs.Tables[0].Rows[0]["LeadTime"]);
                        pPartProLineDId = Convert.ToInt32(moDs.Tables[0].Rows[0]["PartProLineDId"]);
                        pDays = Convert.ToInt32(moDs.Tables[0].Rows[0]["Days"]);
                    }
                    // Sel must be a boxed int. The value 2 is mapped to -1 before scheduling, so
                    // Sel 2 becomes -1 while 0 or 1 pass through unchanged.
                    Sel = (int)param["Sel"];
                    if (2 == Sel)
                    {
                        Sel = -1;//选择：全部
                    }
                    // Scheduling goes through SFExecutor with the saved routing id, which means
                    // the plan dates are worked out from the operations as they are after the
                    // save.
                    SFExecutor.BFSfcProcess_ScheduleOpPlanDate((int)param["Type"],
                        Sel, MoRoutingId, pLeadTime,
                         pDays, pPartProLineDId, this);
                }
                #endregion

                //更新生产订单计划开工、完工日期
                if ((bool)param["IsUpdMoDate"] == true)
                {
                    //物料需求日期
                    MOMExecutor.BFMomProcess_UpdMoDateBySfc(MoRoutingId, ProductUFTS, this);
                    // The component demand dates are updated after the order dates. IsUpdMoDate
                    // must be a boxed bool whenever the header is not deleted.
                    MOMExecutor.BFMomProcess_UpdComponentDemDateBySfc(moDId, this);
                }
            }
            if (state == DataRowState.Added)
            {
                // 工艺路线表身行新增，更新生产订单表头是否检验个数量字段值（MO_MOMAIN.SfcFlag）
                bool ret;
                // A newly added routing sets the order's flag to 1. A false return throws after
                // the routing has already been saved.
                ret = MOMExecutor.BFMomProcess_UpdSfcFlag(moDId, 1, this);
                if (ret == false)
                {
                    //1014080:生产订单表头是否检验个数量字段失败
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                        CResource.CreateResource("U8.SFC.1014080"));
                }
            }
            if (state == DataRowState.Deleted)
            {
                // 工艺路线表头对应的表身行都删除，更新生产订单表头是否检验个数量字段值（MO_MOMAIN.SfcFlag）
                bool rt;
                // Deleting the routing header sets the same flag to 0 and fails in the same way as
                // the add case.
                rt = MOMExecutor.BFMomProcess_UpdSfcFlag(moDId, 0, this);
                if (rt == false)
                {
                    //1014080:生产订单表头是否检验个数量字段失败
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                        CResource.CreateResource("U8.SFC.1014080"));
                }
            }
            // The result is the dataset returned by Save, whatever the header state was.
            IServiceReturn outParam = new ServiceReturn();
            outParam.Datas.DataObject = ds;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 生产订单生报工单的保存
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn WorkHrNoteSave(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            // These locals are reused for every row in the loop below.
            int workShiftId;

            int MoRoutingDId;
            decimal QualifiedQty;



            // The payload must contain a table named WorkhrNoteDetail. DataSet.Tables returns null
            // for an unknown name, and the foreach would then throw.
            DataSet ds = (DataSet)param.DataObject;
            //更新工艺路线班组完工数量
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            // Each row with a shift sends a signed change in qualified quantity for its
            // MoRoutingDId and WorkShiftId. Unchanged rows send nothing.
            foreach (DataRow row in ds.Tables["WorkhrNoteDetail"].Rows)
            {
                // A deleted row's values are available only through its Original version, so it is
                // handled separately and then skipped with continue.
                if (row.RowState == DataRowState.Deleted)
                {
                    // Deleted rows that had no shift are skipped, since there is no shift quantity
                    // to reverse.
                    if (row["WorkShiftId", DataRowVersion.Original] != DBNull.Value)
                    {
                        workShiftId = (int)row["WorkShiftId", DataRowVersion.Original];
                        MoRoutingDId = (int)row["MoRoutingDId", DataRowVersion.Original];
                        QualifiedQty = (row["QualifiedQty", DataRowVersion.Original] == DBNull.Value) ? 0
                            : Convert.ToDecimal(row["QualifiedQty", DataRowVersion.Original]);
                        decimal RefusedQty = (row["RefusedQty", DataRowVersion.Original] == DBNull.Value) ? 0
                            : Convert.ToDecimal(row["RefusedQty", DataRowVersion.Original]);
                        decimal ScrapQty = (row["ScrapQty", DataRowVersion.Original] == DBNull.Value) ? 0
                            : Convert.ToDecimal(row["ScrapQty", DataRowVersion.Original]);

                        // The original qualified quantity is sent negated to undo it, so 30
                        // originally becomes -30. An empty original counts as 0.
                        decimal qty2 = 0 - QualifiedQty;

                        bo.UpdMoRoutingDWorkShiftQty(MoRoutingDId, workShiftId, qty2);
                    }
                    continue;
                }

                // Rows without a shift are left out of the quantity updates, but they are still
                // saved below.
                if (row["WorkShiftId"] != DBNull.Value)
                {
                    workShiftId = (int)row["WorkShiftId"];
                    MoRoutingDId = (int)row["MoRoutingDId"];
                    QualifiedQty = (row["QualifiedQty"] == DBNull.Value) ? 0
                        : Convert.ToDecimal(row["QualifiedQty"]);
                    decimal RefusedQty = (row["RefusedQty"] == DBNull.Value) ? 0
                        : Convert.ToDecimal(row["RefusedQty"]);
                    decimal ScrapQty = (row["ScrapQty"] == DBNull.Value) ? 0
                        : Convert.ToDecimal(row["ScrapQty"]);

                    // A new row adds its whole qualified quantity, so 40 sends +40, and an empty
                    // quantity sends 0.
                    if (row.RowState == DataRowState.Added)
                    {
                        decimal qty = QualifiedQty;
                        bo.UpdMoRoutingDWorkShiftQty(MoRoutingDId, workShiftId, qty);
                    }
                    // A modified row sends only the difference, for example 50 now against 30
                    // before sends +20. An original empty quantity counts as 0.
                    if (row.RowState == DataRowState.Modified)
                    {
                        decimal qty = QualifiedQty;
                        qty = qty - ((row["QualifiedQty", DataRowVersion.Original] == DBNull.Value) ? 0
                            : Convert.ToDecimal(row["QualifiedQty", DataRowVersion.Original]));
                        bo.UpdMoRoutingDWorkShiftQty(MoRoutingDId, workShiftId, qty);
                    }
                }
                continue;
            }
            //保存完工人员信息

            BO.BOWorkHrNote bowork = new BO.BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bowork);
            // The notes are saved only after the loop, because the loop reads each row's RowState
            // and Original values as they were before this save.
            bowork.Save(ds);
            IServiceReturn outParam = new ServiceReturn();
            // The result is the same dataset object that was passed in and saved. Any value
            // returned by Save is not used.
            outParam.Datas.DataObject = ds;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 批量修改工序资源分配表的单据状态表头为“1 正在录入”的班组计划数量、委外加工数量、生产订单对应的资源计划数=资源分配数量
        /// </summary>
        /// <param name="param"></param>
        public IServiceReturn CreateTmpTableBFAllocate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);
            // No value is read from param. Only the boolean from the business object is returned.
            bool ret = bo.CreateTmpTableBFAllocate();
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }
        #region 公共工艺路线

        /// <summary>
        /// 公共工艺路线
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn LoadCommonPRouting(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            BO.BOCommonPRouting bo = new BO.BOCommonPRouting();
            UserContextHelper.TransUserContext(this, bo);
            int pCommonRoutingId;
            CommonPRoutingDs ds = null;

            // PRoutingId must be a boxed int, and the dataset loaded for that id is returned
            // unchanged.
            pCommonRoutingId = (int)param["PRoutingId"];
            ds = bo.LoadById(pCommonRoutingId);
            IServiceReturn outParam = new ServiceReturn();
            outParam.Datas.DataObject = ds;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 公共工艺路线
        /// </summary>
        /// <param name="param"></param>
        public IServiceReturn SaveCommonPRouting(IPersistParameterBase param)
        {
            _UnWrapObject(param);

            CommonPRoutingDs ds = (CommonPRoutingDs)param.DataObject;

            BO.BOCommonPRouting CommonPRoutingBO = new BO.BOCommonPRouting();
            UserContextHelper.TransUserContext(this, CommonPRoutingBO);

            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            // Each link row is applied to the business object before the dataset itself is saved
            // on the line after the loop.
            foreach (CommonPRoutingDs.CommonPRoutingsRow row in ds.CommonPRoutings.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // Deleted rows only expose Original values. SharingPartId is converted with
                    // Convert.ToInt32 while the other ids are unboxed directly.
                    int cPRoutingId = (int)row["PRoutingId", DataRowVersion.Original];
                    int cSharingPartId = Convert.ToInt32(row["SharingPartId", DataRowVersion.Original]);
                    int cPartId = (int)row["PartId", DataRowVersion.Original];
                    // The delete call takes the routing id first and the part id last. The add
                    // call below uses the reverse order, so both argument lists must be kept as
                    // they are.
                    bo.DeleteCommonPRouting(cPRoutingId, cSharingPartId,
                        cPartId);
                }
                // An added row creates a link from its current part, sharing part and routing ids.
                if (row.RowState == DataRowState.Added)
                {

                    int cPRoutingId = row.PRoutingId;
                    int cSharingPartId = row.SharingPartId;
                    int cPartId = row.PartId;
                    bo.AddCommonPRouting(cPartId,
                        cSharingPartId, cPRoutingId);
                }
                // A modified row removes the link under its original ids and then adds one under
                // its current ids, so a change to any of the three ids moves the link.
                if (row.RowState == DataRowState.Modified)
                {
                    int cPRoutingId = (int)row["PRoutingId", DataRowVersion.Original];
                    int cSharingPartId = Convert.ToInt32(row["SharingPartId", DataRowVersion.Original]);
                    int cPartId = (int)row["PartId", DataRowVersion.Original];
                    bo.DeleteCommonPRouting(cPRoutingId, cSharingPartId,
                        cPartId);

                    cPRoutingId = row.PRoutingId;
                    cSharingPartId = row.SharingPartId;
                    cPartId = row.PartId;
                    bo.AddCommonPRouting(cPartId,
                        cSharingPartId, cPRoutingId);
                }
            }

            // The typed dataset is saved after every link row has been applied, and the saved
            // result is what gets returned.
            ds = CommonPRoutingBO.Save(ds);
            IServiceReturn outParam = new ServiceReturn();
            outParam.Datas.DataObject = ds;
            return _WrapObject(param, outParam);
        }
        #endregion
        /// <summary>
        /// 物料工艺路线复制
        /// </summary>
        /// <param name="param"></param>
        public IServiceReturn PRoutingCopy(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int pRoutingId = int.MinValue;

            // The int.MinValue start value is always overwritten here, and a missing key throws on
            // the unboxing.
            pRoutingId = (int)param["PRoutingId"];

            PRoutingDs ds = null;
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            // The copy is returned as a typed PRoutingDs without any check.
            ds = bo.PRoutingCopy(pRoutingId);

            IServiceReturn outParam = new ServiceReturn();
            outParam.Datas.DataObject = ds;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 代制品工艺路线建立临时表
        /// </summary>
        /// <param name="param"></param>
        public IServiceReturn CreateTmpTableSharingPRouting(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);
            // No value is read from param. The result is only the boolean from creating the table.
            bool ret = bo.CreateTmpTableSharingPRouting();
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据订单检查OpSeq列是否可以删除物料行，如果有则不能删除
        /// </summary>
        /// <param name="param">refrence：
        ///   param["MoDId"]：订单内码
        ///   param["OpSeq"]：工序顺序</param>
        public IServiceReturn CanDeleteByOrder(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            string OpSeq = (string)param["OpSeq"];
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);
            // Whatever CanDeleteByOrder returns for the order and operation sequence goes back
            // unchanged.
            outParam.Datas.DataObject = bo.CanDeleteByOrder(MoDId, OpSeq);
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 更新制造令工序表身可用于生产数量
        /// </summary>
        /// <param name="param">refrence：
        ///   param["MoDId"]：订单内码
        ///   param["Qty"]：工序计划生产数量
        ///   param["Type"]： 类型，0：增加，1：减少, 2：直接更新</param>
        public IServiceReturn UpdOpSeqQtyByMoDIdType(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int moDId = (int)param["MoDId"];
            decimal qty = Convert.ToDecimal(param["Qty"]);
            // Type is converted to a short and then widened, so values outside the short range
            // throw OverflowException. The documented values are 0, 1 and 2.
            int Type = Convert.ToInt16(param["Type"]);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            // The order id, quantity and type go to the business object, which decides how the
            // type is applied.
            bool retUpd = BOSfcProcess.UpdOpSeqQtyByMoDIdType(moDId, qty, Type);
            outParam.Datas.DataObject = retUpd;

            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据生产订单工艺路线ID，更新生产订单计划开工日期或计划完工日期
        /// </summary>
        /// <param name="type">类型 0：计划开工日期 ，1：完工日期</param>
        /// <param name="moRoutingId">ID</param>
        /// <param name="date">时间</param>
        /// <returns></returns>
        public IServiceReturn UpdMoRoutingDate(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // Type, MoRoutingId and Date are all required. A null Date would become
            // DateTime.MinValue through Convert.ToDateTime.
            int type = (int)param["Type"];
            int moRoutingId = (int)param["MoRoutingId"];
            DateTime date = Convert.ToDateTime(param["Date"]);
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            bool ret = bo.UpdMoRoutingDate(type, moRoutingId, date);
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 转移入库修改工时
        /// </summary>
        /// <param name="WorkHrId">工时表头ID</param>
        /// <param name="Ids">表身行ids</param>
        /// <param name="IdCount">行数</param>
        /// <returns></returns>
        public IServiceReturn UpdWorkHrIdToOptransForm(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            int WorkHrId = (int)param["WorkHrId"];
            // The Ids text and IdCount are passed through as separate values, and nothing here
            // checks that the count matches the ids.
            string Ids = (string)param["Ids"];
            int IdCount = (int)param["IdCount"];
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);

            // The boolean from the business object is returned, and a false result is not turned
            // into an exception.
            bool ret = bo.UpdWorkHrIdToOptransForm(WorkHrId, Ids, IdCount);
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据生产订单判断是否存在执行权限(公共)
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        public IServiceReturn IsMoExistsByAuthForSF(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // This method reads MoDId through the persist-parameter indexer, unlike the query
            // methods above. The value must still be a boxed int.
            int nMoDId = (int)param["MoDId"];
            BO.BOSfcProcess boSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, boSfcProcess);
            bool ret = boSfcProcess.IsMoExistsByAuthForSF(nMoDId);
            IServiceReturn outParam = new ServiceReturn();
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 根据生产订单工艺路线判断是否存在执行权限
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        public IServiceReturn IsMoRoutingIdExistsByAuth(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // MoRoutingId must be a boxed int. The permission check result comes back as a boolean
            // payload.
            int nMoRoutingId = (int)param["MoRoutingId"];
            BO.BOSfcProcess boSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, boSfcProcess);
            bool ret = boSfcProcess.IsMoRoutingIdExistsByAuth(nMoRoutingId);
            IServiceReturn outParam = new ServiceReturn();
            outParam.Datas.DataObject = ret;
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 制造令工艺路线工序表删除标记检查
        /// 工单被使用检查制造令工艺路线工序表删除标记检查如果该工艺路线被工单使用，不能删除会抛出错误
        /// </summary>
        /// <param name="param">refrence：
        ///   param["MoRoutingDId"]：工艺路线工序表身内码</param>
        public IServiceReturn CanDeleteByHYOrder(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // MoRoutingDId must be a boxed int. Whatever the business object returns for it
            // becomes the result.
            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn outParam = new ServiceReturn();
            BO.BOSfcProcess bo = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, bo);
            outParam.Datas.DataObject = bo.CanDeleteByHYOrder(MoRoutingDId);
            return _WrapObject(param, outParam);
        }

        /// <summary>
        /// 制造令是否已被工单使用
        /// </summary>
        /// <param name="param">param["MoDId"]：工单ID</param>
        public IServiceReturn ExistsSTOrderByMoDId(IQueryParameterBase param)
        {
            _UnWrapObject(param);

            // MoDId must be a boxed int. Whatever ExistsSTOrderByMoDId returns is placed directly
            // into the result.
            int moDId = (int)param["MoDId"];
            IServiceReturn outParam = new ServiceReturn();

            BO.BOSfcProcess BOSfcProcess = new BO.BOSfcProcess();
            UserContextHelper.TransUserContext(this, BOSfcProcess);

            outParam.Datas.DataObject = BOSfcProcess.ExistsSTOrderByMoDId(moDId);

            return _WrapObject(param, outParam);
        }
    }
}
