/*
 * Runs batch operations over arrays of routing ids: re-planning, deleting routings, changing
 * operation dates, deleting work-hour notes and deleting transforms. Each operation records a
 * per-id outcome in one BatchProcessResult, so one failing id does not stop the rest. Every
 * operation unwraps the parameter, sends each id to MoRoutingBatchProcess, BOSfcProcess or
 * BFCOMPlusProcess inside a try, and returns through __ReturnProcessResult. Re-planning also
 * writes one variation-log entry per distinct order when the MOM parameter and options enable it.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using System.Data;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.Resource;
namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 提供工艺路线批量数据实例层逻辑操作的方法
    /// </summary>
    [SelsaRo.U8.Framework.ServiceMarkable.ServiceVisible(true)]
    public class BFMoRoutingBatch_R : BFObject
    {
        #region 批量重排工艺
        /// <summary>
        /// 批量重排工艺路线
        /// </summary>
        /// <param name="aPara">包含工艺路线Id集合的参数</param>
        /// <returns>输出消息参数</returns>
        public IServiceReturn BatchReRoutingPlan(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            #region 输入参数
            // The ids arrive as an int array under MoRoutingId; zero entries are skipped below and
            // get no result entry.
            int[] moRoutingIds = (int[])aPara["MoRoutingId"];
            #endregion


            BatchProcessResult result
                = new BatchProcessResult(CResource.CreateResource("U8.SFC.1014122"));
            // als keeps the distinct order ids in first-seen order. htCacheProcessOutput keeps,
            // for each order id, the output hashtable of the first routing that produced it. Both
            // feed the log loop after the batch.
            ArrayList als = new ArrayList();
            Hashtable htFromProcessRet;
            Hashtable htCacheProcessOutput = new Hashtable();
            int moId;
            foreach (int moRoutingId in moRoutingIds)
            {
                if (moRoutingId == 0)
                {
                    continue;
                }
                try
                {
                    // Each id gets a new MoRoutingBatchProcess through _BatchProcess.
                    // Convert.ToInt32 turns a null MoId into 0, which the check below keeps out of
                    // logging.
                    htFromProcessRet = this._BatchProcess.ReRoutingPlan(moRoutingId);
                    moId = Convert.ToInt32(htFromProcessRet["MoId"]);
                    // Example: ids {5, 0, 7}, where 5 and 7 both return MoId 12. The 0 is skipped,
                    // als becomes [12], the cache holds the output of 5, and the log loop runs
                    // once for order 12 with that output's MoCode.
                    if (moId > 0 && !als.Contains(moId))
                    {
                        als.Add(moId);
                        htCacheProcessOutput[moId] = htFromProcessRet;
                    }
                    // The success entry is added even when MoId is 0; only the later log step
                    // depends on MoId.
                    result.SuccessResult.Add(moRoutingId, CResource.CreateResource("U8.SFC.1014123"));
                }
                catch (Exception x)
                {
                    // Any exception from re-planning is stored against the routing id, and the
                    // loop continues with the next id.
                    result.ErrorResult.Add(moRoutingId, x);
                }
            }

            // 维护生产订单是否为填写开工完工流水日志
            MomParameterDs parameter = (MomParameterDs)MOMExecutor.BFMomParameter_LoadById(1, this);
            // The MOM parameter record with id 1 is loaded once after the loop. Logging happens
            // only if its UpdMoDateFlag is set and at least one of the three MoLog status options
            // is on.
            bool aUpdMoDateFlag = parameter.Parameter[0].UpdMoDateFlag;
            if (aUpdMoDateFlag)
            {
                if (MParameters.Instance.Options.MoLogNAStatus || MParameters.Instance.Options.MoLogFMStatus || MParameters.Instance.Options.MoLogOPStatus)
                {
                    #region 更改变异日志中的订单开工/完工时间
                    int moId1, count1;
                    count1 = als.Count;
                    for (moId1 = 0; moId1 < count1; moId1++)
                    {
                        // Each distinct order is logged with the Resort status in Adjust mode.
                        // This runs outside the per-id try, so an exception here is not recorded
                        // in the batch result and propagates to the caller.
                        moId = Convert.ToInt32(als[moId1]);
                        htFromProcessRet = (Hashtable)htCacheProcessOutput[moId];
                        MOMExecutor.BFMomProcess_SaveVariation(moId,
                                                    htFromProcessRet["MoCode"].ToString(),
                                                    EnumVariationStatus.Resort,
                                                    EnumVariationMode.Adjust,
                                                    1,
                                                    1,
                                                    this);

                    }
                    #endregion 更改变异日志
                }
            }

            return this.__ReturnProcessResult(aPara, result);
        }
        #endregion
        #region 批量删除工艺路线
        /// <summary>
        /// 批量删除工艺路线
        /// </summary>
        /// <param name="aPara">包含工艺路线Id集合的参数</param>
        /// <returns>输出消息参数</returns>
        public IServiceReturn BatchDeleteMoRouting(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            #region 输入参数
            int[] moRoutingIds = (int[])aPara["MoRoutingId"];
            #endregion

            BatchProcessResult result
                = new BatchProcessResult(CResource.CreateResource("U8.SFC.1014124"));
            // This follows the re-plan loop without the logging: zero ids are skipped, each
            // deletion runs in its own try, and entries are keyed by the int routing id.
            foreach (int moRoutingId in moRoutingIds)
            {
                if (moRoutingId == 0)
                {
                    continue;
                }
                try
                {
                    this._BatchProcess.DeleteMoRouting(moRoutingId);
                    result.SuccessResult.Add(moRoutingId, CResource.CreateResource("U8.SFC.1014125"));
                }
                catch (Exception x)
                {
                    result.ErrorResult.Add(moRoutingId, x);
                }
            }

            return this.__ReturnProcessResult(aPara, result);
        }
        #endregion
        #region 批量修改工序日期
        /// <summary>
        /// 批量修改工艺路线的工序日期
        /// </summary>
        /// <param name="aPara">包含工序日期数据及工艺路线Id集合的参数</param>
        /// <returns>输出消息参数</returns>
        public IServiceReturn BatchChangeRoutingDates(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            #region 输入参数
            // The first table of Data must hold operation rows for all routings, with MoRoutingId,
            // MoRoutingDId, MoCode, SortSeq and OpSeq columns. Routings lists the ids to process,
            // and zero ids are not skipped here.
            DataSet ds = (DataSet)aPara["Data"];
            DataTable dt = ds.Tables[0];
            int[] moRoutingIds = (int[])aPara["Routings"];
            #endregion
            bool flag = false;
            BatchProcessResult result
                = new BatchProcessResult(CResource.CreateResource("U8.SFC.1014139"));

            foreach (int RoutingId in moRoutingIds)
            {
                // The row filter narrows the table's shared default view to one routing's rows.
                // ChangeDates and __AddResource both receive that same view, so both see only this
                // routing. Each iteration overwrites the filter, and the last one stays on the
                // table after the method.
                dt.DefaultView.RowFilter = "MoRoutingId = " + RoutingId;
                try
                {
                    // Results are recorded per operation row, not per routing, so a routing with
                    // no matching rows adds no entry, even when ChangeDates throws.
                    flag = this._BatchProcess.ChangeDates(RoutingId, dt.DefaultView);
                    this.__AddResource(ref result, flag, dt.DefaultView);
                }
                catch (Exception)
                {
                    // The exception object is discarded, and every filtered row is reported with
                    // the generic failure tip.
                    this.__AddResource(ref result, false, dt.DefaultView);
                }
            }

            return this.__ReturnProcessResult(aPara, result);
        }

        #endregion

        #region 批量删除工时登记
        /// <summary>
        /// 批量删除工时登记
        /// </summary>
        /// <param name="aPara">包含工艺路线Id集合的参数</param>
        /// <returns>输出消息参数</returns>
        public IServiceReturn BatchDeleteWorkHrNote(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            #region 输入参数
            int[] moRoutingIds = (int[])aPara["MoRoutingId"];
            #endregion
            // One BOSfcProcess serves the whole loop for looking up note ids, while each deletion
            // gets a new MoRoutingBatchProcess.
            BOSfcProcess oProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oProcess);
            BatchProcessResult result
                = new BatchProcessResult(CResource.CreateResource("U8.SFC.8712015"));
            foreach (int MoRouting in moRoutingIds)
            {
                if (MoRouting == 0)
                {
                    continue;
                }
                try
                {
                    DataSet ds = oProcess.GetWorkHrNoteIdsByMoRoutingId(MoRouting);
                    // A null set gives the routing an info entry instead of a success or error
                    // entry.
                    if (ds == null)
                    {
                        result.InfoResult.Add(MoRouting, CResource.CreateResource("U8.BAS.1019923"));
                        continue;
                    }
                    this._BatchProcess.DeleteWorkHrNote(MoRouting, ds);
                    // Success and error entries here are keyed by the id's string form, while the
                    // info entry above uses the int.
                    result.SuccessResult.Add(MoRouting.ToString(), CResource.CreateResource("U8.SFC.8712016"));
                }
                catch (Exception x)
                {
                    result.ErrorResult.Add(MoRouting.ToString(), x);
                }
            }
            return this.__ReturnProcessResult(aPara, result);
        }
        #endregion
        #region 批量删除工序转换
        /// <summary>
        /// 批量删除工序转换
        /// </summary>
        /// <param name="aPara">包含工艺路线Id集合的参数</param>
        /// <returns>输出消息参数</returns>
        [InteropInvokeBF]
        public IServiceReturn BatchDeleteTransform(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            #region 输入参数
            int[] moRoutingIds = (int[])aPara["MoRoutingId"];
            #endregion
            BOSfcProcess oProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oProcess);
            BatchProcessResult result
                = new BatchProcessResult(CResource.CreateResource("U8.SFC.8712013"));
            foreach (int MoRouting in moRoutingIds)
            {
                if (MoRouting == 0)
                {
                    continue;
                }
                try
                {
                    // The inner try records per-id failures. The outer finally reopens the current
                    // connection on every path out, including the continue taken for a null set,
                    // where the connection was never closed.
                    try
                    {
                        DataSet ds = oProcess.GetTransformIdsByMoRoutingId(MoRouting);
                        if (ds == null)
                        {
                            result.InfoResult.Add(MoRouting, CResource.CreateResource("U8.BAS.1019923"));
                            continue;
                        }
                        // The current connection is closed before BFCOMPlusProcess, given the
                        // caller's user context, deletes the transforms for this routing.
                        ConnectionCourier.Instance.CloseCurrentConnection();
                        IBFCOMPlusProcess bf = new BFCOMPlusProcess();
                        UserContextHelper.TransUserContext(this, bf);
                        bf.DeleteTransform(MoRouting, ds);
                        result.SuccessResult.Add(MoRouting.ToString(), CResource.CreateResource("U8.SFC.8712014"));
                    }
                    catch (Exception x)
                    {
                        result.ErrorResult.Add(MoRouting.ToString(), x);
                    }
                }
                finally
                {
                    ConnectionCourier.Instance.OpenCurrentConnection();
                }
            }

            return this.__ReturnProcessResult(aPara, result);
        }
        #endregion

        #region"参数部分   及 私有函数"
        #region 返回正确
        /// <summary>
        /// 返回正确
        /// </summary>
        /// <param name="aPara">批量处理参数</param>
        /// <param name="aResult">返回错误结果集</param>
        /// <returns></returns>
        private IServiceReturn __ReturnProcessResult(IPersistParameterBase aPara, BatchProcessResult aResult)
        {
            // The BatchProcessResult itself becomes the DataObject, wrapped with the same
            // parameter that was unwrapped on entry.
            IServiceReturn aReturn = new ServiceReturn();
            aReturn.Datas.DataObject = aResult;
            return this._WrapObject(aPara, aReturn);
        }
        #endregion


        #region 私有字段

        /// <summary>
        /// 业务逻辑层操作对象
        /// </summary>
        private MoRoutingBatchProcess __process;
        /// <summary>
        /// 获取或设置业务逻辑层的操作对象
        /// </summary>
        protected MoRoutingBatchProcess _BatchProcess
        {
            get
            {
                // Every read replaces __process with a new instance carrying the current user
                // context, so nothing carries over between accesses; the field only holds the
                // latest instance.
                this.__process = new MoRoutingBatchProcess();
                UserContextHelper.TransUserContext(this, __process);
                return __process;
            }
        }
        #endregion

        /// <summary>
        /// 添加需要的输出资源。
        /// </summary>
        /// <param name="result">返回的结果</param>
        /// <param name="flag">更改成功或失败</param>
        /// <param name="dv">被更新记录的DataView</param>
        private void __AddResource(ref BatchProcessResult result, bool flag, DataView dv)
        {
            // Writes one entry per row of the filtered view, keyed by MoRoutingDId, with the
            // success or failure tip chosen by flag and a flag resource built from the row's
            // MoCode, SortSeq and OpSeq. Example: routing 3 with detail rows 31 and 32 and flag
            // true gives success entries 31 and 32, each flagged with its own row's values.
            CResource cSuccessTip = CResource.CreateResource("U8.SFC.1014141");
            CResource cFailTip = CResource.CreateResource("U8.SFC.1014142");
            int MoRouting;

            if (flag)
            {
                foreach (DataRowView drv in dv)
                {
                    MoRouting = Convert.ToInt32(drv["MoRoutingDId"]);
                    CResource cFlags = CResource.CreateResource("U8.SFC.1014140", drv["MoCode"], drv["SortSeq"], drv["OpSeq"]);
                    result.SuccessResult.Add(MoRouting, cSuccessTip);
                    result.SuccessResult.AddFlags(MoRouting, cFlags);
                }
            }
            else
            {
                foreach (DataRowView drv in dv)
                {
                    MoRouting = Convert.ToInt32(drv["MoRoutingDId"]);
                    CResource cFlags = CResource.CreateResource("U8.SFC.1014140", drv["MoCode"], drv["SortSeq"], drv["OpSeq"]);
                    result.ErrorResult.Add(MoRouting, cFailTip);
                    result.ErrorResult.AddFlags(MoRouting, cFlags);
                }
            }
        }
        #endregion
    }
}
