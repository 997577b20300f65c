/*
 * Runs batch status changes and deletions over an array of routing ids, one id at a time. Each
 * id's outcome is collected into a BatchProcessResult, which is wrapped and returned. Every id
 * gets a newly created RoutingBatchProcess through _BatchProcess. Failures are caught per id and
 * recorded, so the rest of the batch still runs.
 */
using System;
using System.EnterpriseServices;

using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;

using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// This is the Biz Facade of SelsaRo.U8.SF.BF.BFRoutingBatch operations
    /// </summary>
    [ServiceVisible(true)]
    public class BFRoutingBatch_R : BFObject
    {

        #region 属性
        private RoutingBatchProcess __process;
        /// <summary>
        /// Each read creates a new RoutingBatchProcess and copies the user context onto it. The
        /// field only keeps the most recently created instance and is never reused.
        /// </summary>
        protected RoutingBatchProcess _BatchProcess
        {
            get
            {
                __process = new RoutingBatchProcess();
                UserContextHelper.TransUserContext(this, __process);
                return __process;
            }
        }
        #endregion

        #region PublicMethod
        /// <summary>
        /// 批量改变工艺路线状态
        /// </summary>
        /// <param name="aPara">操作参数</param>
        /// <returns>操作结果</returns>
        public IServiceReturn BatchChangeRoutingStatus(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
            // "RoutingId" must hold an int[]; the new status must be a boxed int.
            int[] aRoutingId = aPara["RoutingId"] as int[];
            int aNewStatus = (int)aPara["NewStatus"];

            BatchProcessResult result = new BatchProcessResult(CResource.CreateResource("U8.SFC.1014109"));

            foreach (int anId in aRoutingId)
            {
                // Zero ids are skipped and appear in neither the success list nor the error list.
                if (anId != 0)
                {
                    try
                    {
                        this._BatchProcess.ChangeRoutingStatus(anId, aNewStatus);
                        // A success entry is added only after ChangeRoutingStatus returns without
                        // throwing.
                        result.SuccessResult.Add(anId, CResource.CreateResource("U8.SFC.1014108"));
                    }
                    catch (System.Exception err)
                    {
                        // Any exception is stored against its id instead of being rethrown, so
                        // later ids are still processed.
                        result.ErrorResult.Add(anId, err);
                    }
                }
            }

            return this.__ReturnProcessResult(aPara, result);
        }

        /// <summary>
        /// 批量删除工艺路线
        /// </summary>
        /// <param name="aPara">删除工艺路线的参数</param>
        /// <returns>删除工艺路线的返回</returns>
        public IServiceReturn BatchDeleteRouting(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
            int[] aRoutingId = aPara["RoutingId"] as int[];

            BatchProcessResult result = new BatchProcessResult(CResource.CreateResource("U8.SFC.1014107"));

            foreach (int anId in aRoutingId)
            {
                if (anId != 0)
                {
                    try
                    {
                        // Same per-id pattern as the status change: zero ids are skipped, a clean
                        // return records success, and any exception is stored under the id.
                        this._BatchProcess.DeleteRouting(anId);
                        result.SuccessResult.Add(anId, CResource.CreateResource("U8.SFC.1014106"));
                    }
                    catch (System.Exception err)
                    {
                        result.ErrorResult.Add(anId, err);
                    }
                }
            }

            return this.__ReturnProcessResult(aPara, result);
        }
        #endregion

        /// <summary>
        /// Shared by both batch methods, it wraps the BatchProcessResult itself as the data object
        /// against the original parameter.
        /// </summary>
        private IServiceReturn __ReturnProcessResult(IPersistParameterBase aPara, BatchProcessResult aResult)
        {
            IServiceReturn anIServiceReturn = new ServiceReturn();
            anIServiceReturn.Datas.DataObject = aResult;
            return this._WrapObject(aPara, anIServiceReturn);
        }

    }

}//SelsaRo.U8.SF.BF
