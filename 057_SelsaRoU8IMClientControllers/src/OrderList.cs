/*
 * Serves a list screen's task requests for orders keyed "IM23": batch audit, unaudit, lock,
 * unlock, close and open, a close check, opening one voucher after an optional view-permission
 * check, and building list templates and query filters. Each task reads its input from task
 * properties, mostly the "IDS" list. It calls a business facade bound to the login context and
 * writes outputs and errors into TaskResult. The batch tasks report failures as errors under
 * TransferedErrName instead of letting them escape, and still return "OK". The close and open
 * tasks send the CloseArgs array, as updated by the facade, back under the "CloseArgs" key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;
using ADODB;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 内部转账单列表控制器
    /// </summary>
    public class OrderList : IMControllerBase
    {
        public OrderList()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            base.Initialize(result);
            // Publishes "IM23" as m_cKey through AddToResult, which replaces any value the base
            // initialization may already have stored under that name instead of adding a second
            // entry.
            AddToResult(result, "m_cKey", "IM23");
        }


        /// <summary>
        /// Builds a new OrderBF on every read and binds it to the current login context, so each
        /// call site gets a fresh facade and no instance is shared between tasks.
        /// </summary>
        private OrderBF BF
        {
            get
            {
                OrderBF order = new OrderBF();
                LoginProductContext.SetContext(order);
                return order;
            }
        }

        /// <summary>
        /// Same pattern as BF but for NoTransOrderBF, which the close/open voucher tasks and
        /// CloseCheck use; each access creates a new instance with the login context set.
        /// </summary>
        private NoTransOrderBF NoTransBF
        {
            get
            {
                NoTransOrderBF order = new NoTransOrderBF();
                LoginProductContext.SetContext(order);
                return order;
            }
        }

        /// <summary>
        ///  批审其它出库单。
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchAudit")]
        public virtual string BatchAudit()
        {
            ImAuditArgs[] auditargs;
            UFBizException ufbizex;
            try
            {
                // GetAuditArgs runs inside the try. If "IDS" is not an ImAuditArgsList, the
                // resulting NullReferenceException is caught by the general handler and reported
                // with the batch-audit failure message.
                auditargs = this.GetAuditArgs();
                // Per-item errors are collected in this exception, which is passed by ref; the
                // facade fills its Errors list, so the count is checked after the call.
                ufbizex = new UFBizException();
                BF.BatchAudit(ref auditargs, ref ufbizex);
                // Any collected error becomes a throw, and the UFBizException handler below turns
                // it into one error entry under TransferedErrName. The task still returns "OK", so
                // callers must look at the TaskResult errors, not the return value.
                if (ufbizex.Errors.GetCount() > 0)
                {
                    throw ufbizex;
                }
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                // Other exceptions are wrapped with a resource key and the original exception, so
                // the client sees the same batch-audit failure message whatever went wrong.
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHAUDITFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Same flow as BatchAudit, but calls BatchAuditVoucher on the facade; collected errors are
        /// reported the same way, and other exceptions use the batch-audit failure key too.
        /// </summary>
        [TaskAttribute("BatchAuditVoucher")]
        public virtual string BatchAuditVoucher()
        {
            ImAuditArgs[] auditargs;
            UFBizException ufbizex;
            try
            {
                auditargs = this.GetAuditArgs();
                ufbizex = new UFBizException();
                BF.BatchAuditVoucher(ref auditargs, ref ufbizex);
                if (ufbizex.Errors.GetCount() > 0)
                {
                    throw ufbizex;
                }
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHAUDITFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Reverse of BatchAudit with the same ImAuditArgs input; collected errors are rethrown and
        /// reported, and other exceptions use the batch-unaudit failure key.
        /// </summary>
        [TaskAttribute("BatchUnAudit")]
        public virtual string BatchUnAudit()
        {
            ImAuditArgs[] auditargs;
            UFBizException ufbizex;
            try
            {
                auditargs = this.GetAuditArgs();
                ufbizex = new UFBizException();
                BF.BatchUnAudit(ref auditargs, ref ufbizex);
                if (ufbizex.Errors.GetCount() > 0)
                    throw ufbizex;
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNAUDITFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Voucher variant of BatchUnAudit, with identical error handling and the same failure key.
        /// </summary>
        [TaskAttribute("BatchUnAuditVoucher")]
        public virtual string BatchUnAuditVoucher()
        {
            ImAuditArgs[] auditargs;
            UFBizException ufbizex;
            try
            {
                auditargs = this.GetAuditArgs();
                ufbizex = new UFBizException();
                BF.BatchUnAuditVoucher(ref auditargs, ref ufbizex);
                if (ufbizex.Errors.GetCount() > 0)
                    throw ufbizex;
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNAUDITFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }




        /// <summary>
        /// Follows the audit pattern but reads ImLockArgs through GetLockArgs. Collected errors
        /// become one TransferedErrName entry, and other exceptions use the batch-lock failure key.
        /// </summary>
        [TaskAttribute("BatchLock")]
        public virtual string BatchLock()
        {
            ImLockArgs[] lockargs;
            UFBizException ufbizex;
            try
            {
                lockargs = this.GetLockArgs();
                ufbizex = new UFBizException();
                BF.BatchLock(ref lockargs, ref ufbizex);
                if (ufbizex.Errors.GetCount() > 0)
                {
                    throw ufbizex;
                }
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHLOCKFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Voucher variant of BatchLock, with the same input, error handling and failure key.
        /// </summary>
        [TaskAttribute("BatchLockVoucher")]
        public virtual string BatchLockVoucher()
        {
            ImLockArgs[] lockargs;
            UFBizException ufbizex;
            try
            {
                lockargs = this.GetLockArgs();
                ufbizex = new UFBizException();
                BF.BatchLockVoucher(ref lockargs, ref ufbizex);
                if (ufbizex.Errors.GetCount() > 0)
                {
                    throw ufbizex;
                }
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHLOCKFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Reverse of BatchLock; failures outside the collected errors use the batch-unlock key.
        /// </summary>
        [TaskAttribute("BatchUnLock")]
        public virtual string BatchUnLock()
        {
            ImLockArgs[] lockargs;
            UFBizException ufbizex;
            try
            {
                lockargs = this.GetLockArgs();
                ufbizex = new UFBizException();
                BF.BatchUnLock(ref lockargs, ref ufbizex);
                if (ufbizex.Errors.GetCount() > 0)
                    throw ufbizex;
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNLOCKFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Voucher variant of BatchUnLock with the same handling and key.
        /// </summary>
        [TaskAttribute("BatchUnLockVoucher")]
        public virtual string BatchUnLockVoucher()
        {
            ImLockArgs[] lockargs;
            UFBizException ufbizex;
            try
            {
                lockargs = this.GetLockArgs();
                ufbizex = new UFBizException();
                BF.BatchUnLockVoucher(ref lockargs, ref ufbizex);
                if (ufbizex.Errors.GetCount() > 0)
                    throw ufbizex;
                else
                {
                    return "OK";
                }
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNLOCKFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 批关闭出库单
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchClose")]
        public virtual string BatchClose()
        {

            // GetCloseArgs runs before the try, so a bad or missing "IDS" property escapes this
            // task as an exception instead of becoming an error entry. It also guarantees
            // closeargs is assigned when the finally block runs.
            CloseArgs[] closeargs = GetCloseArgs();
            try
            {

                // The facade takes the array by ref and may update it with per-item results, and
                // that updated array is what goes back to the client.
                BF.BatchClose(ref closeargs);
                SetCloseReturnArgToResult(closeargs);
                return "OK";
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHCLOSEFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
            finally
            {
                // Runs on both success and failure, so the client gets CloseArgs even when the
                // facade throws. On success it repeats the call made in the try, and
                // SetCloseReturnArgToResult removes the earlier entry before adding the new one.
                SetCloseReturnArgToResult(closeargs);
            }
        }

        /// <summary>
        /// 批关闭单据（不进行账务处理）
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchCloseVoucher")]
        public virtual string BatchCloseVoucher()
        {

            // Same structure as BatchClose but goes through NoTransBF; the args are read outside
            // the try, so the finally block always has them.
            CloseArgs[] closeargs = GetCloseArgs();
            try
            {

                NoTransBF.BatchCloseVoucher(ref closeargs);
                //完成后返回给客户端
                SetCloseReturnArgToResult(closeargs);
                return "OK";
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHCLOSEFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
            finally
            {
                //完成后返回给客户端
                SetCloseReturnArgToResult(closeargs);
            }
        }

        /// <summary>
        /// 批打开单据，不进行账务处理
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchOpenVoucher")]
        public virtual string BatchOpenVoucher()
        {

            // Mirror of BatchCloseVoucher using BatchOpenVoucher; unexpected exceptions use the
            // open failure key.
            CloseArgs[] closeargs = GetCloseArgs();
            try
            {

                NoTransBF.BatchOpenVoucher(ref closeargs);
                //完成后返回给客户端
                SetCloseReturnArgToResult(closeargs);
                return "OK";
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHOPENFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
            finally
            {
                //完成后返回给客户端
                SetCloseReturnArgToResult(closeargs);
            }
        }


        /// <summary>
        /// Unlike the close tasks, the args are read inside the try and there is no finally, so
        /// CloseArgs reaches the result only when the check finishes without an exception.
        /// </summary>
        [TaskAttribute("CloseCheck")]
        public virtual string CloseCheck()
        {
            try
            {
                CloseArgs[] closeargs = GetCloseArgs();
                // The explicit cast needs "SHOWSUMTYPE" to hold a boolean; a missing or
                // differently typed value throws and is reported through the general handler with
                // the close failure key.
                bool showSumType = (bool)Task.GetProperty("SHOWSUMTYPE");
                NoTransBF.CloseCheck(ref closeargs, showSumType);
                SetCloseReturnArgToResult(closeargs);
                return "OK";
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ufbizex = new UFBizException("", "", "SelsaRo.U8.IM.Common.CloseFail", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Like CloseCheck, this writes CloseArgs to the result only on success, because there is
        /// no finally block.
        /// </summary>
        [TaskAttribute("BatchOpen")]
        public virtual string BatchOpen()
        {
            try
            {
                CloseArgs[] closeargs = GetCloseArgs();
                BF.BatchOpen(ref closeargs);
                SetCloseReturnArgToResult(closeargs);
                return "OK";
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHOPENFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }


        protected virtual ImAuditArgs[] GetAuditArgs()
        {
            // The "as" cast gives null when "IDS" holds another type, and ImToArray then throws;
            // callers that read the args inside a try report this as an error.
            ImAuditArgsList idsList = task.GetProperty("IDS") as ImAuditArgsList;
            return idsList.ImToArray();
        }

        /// <summary>
        /// Reads the same "IDS" property as GetAuditArgs but casts it to ImLockArgsList, so the
        /// list type the client stored decides which tasks can use it.
        /// </summary>
        protected virtual ImLockArgs[] GetLockArgs()
        {
            ImLockArgsList idsList = task.GetProperty("IDS") as ImLockArgsList;
            return idsList.ImToArray();
        }

        /// <summary>
        /// Turns the "IDS" CloseArgsList into an array, because the facades take and update the
        /// args as an array by ref.
        /// </summary>
        protected virtual SelsaRo.U8.EX.Common.Args.CloseArgs[] GetCloseArgs()
        {
            CloseArgsList idsList = task.GetProperty("IDS") as CloseArgsList;
            CloseArgs[] trArgs = idsList.ToArray();
            return trArgs;
        }

        protected virtual void SetCloseReturnArgToResult(CloseArgs[] args)
        {
            // Removes any earlier "CloseArgs" entry before adding, since the close tasks call this
            // from both the try and the finally.
            if (taskResult.Contains("CloseArgs"))
                taskResult.Remove("CloseArgs");
            // The result holds a CloseArgsList, the same type GetCloseArgs reads from "IDS",
            // filled from the array as the facade left it.
            CloseArgsList reval = new CloseArgsList();
            reval.AddRange(args);
            TaskResult.Add("CloseArgs", reval);
        }

        /// <summary>
        /// 查看单据
        /// </summary>
        [TaskAttribute("Voucher")]
        public virtual string Voucher()
        {
            // Convert.ToInt32 accepts the id as a number or a numeric string; a non-numeric value
            // throws before the permission check is reached.
            int id = Convert.ToInt32(Task.GetProperty("id"));
            string cCode = task.GetProperty("CCODE").ToString();
            string filterString = Task.GetProperty("FILTERSTRING").ToString();
            string checkAuth = task.GetProperty("checkauth").ToString();
            //权限验证
            if (checkAuth == "1")
            {
                // Only the exact flag value "1" triggers the view-permission check; any other
                // value opens the voucher directly.
                try
                {
                    VoucherServiceBF vServiceBF = new VoucherServiceBF();
                    LoginProductContext.SetContext(vServiceBF);
                    // Asks for View permission on this id under "IM23". A false result or any
                    // exception ends the task with TransferedErrName as the return value, unlike
                    // the batch tasks, which return "OK" on failure.
                    bool viewAuth = vServiceBF.CheckAuth(id, "IM23", SelsaRo.U8.EX.Common.UFBizOperationTypeEnum.View);
                    if (!viewAuth)
                    {
                        UFBizException ufbizex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
                        TaskResult.AddError(TransferedErrName, ufbizex.Message);
                        return TransferedErrName;
                    }
                }
                catch (Exception e)
                {
                    TaskResult.AddError(TransferedErrName, e.Message);
                    return TransferedErrName;
                }
            }
            // On success the id and the list's filter string are returned so the client can open
            // the voucher.
            TaskResult.Add("ID", id);
            TaskResult.Add("FILTERSTRING", filterString);
            return "OK";
        }


        /// <summary>
        /// Replace-or-add helper: removing an existing key first means Add never meets a duplicate.
        /// </summary>
        private void AddToResult(TaskResult result, String k, object val)
        {
            if (result.Contains(k)) result.Remove(k);
            result.Add(k, val);
        }

        #region 按列表模板配置信息过滤查询

        /// <summary>
        /// 根据列表模板配置信息获取用于查询的Form字符串
        /// </summary>
        [TaskAttribute("GetTempletItems")]
        public virtual string GetTempletItems()
        {
            try
            {

                // Loads the list template DataSet for "IM23" and converts its "table" into an
                // ADODB Recordset, which is returned under ITEMS.
                DataSet uiTemplet = VoucherService.GetTempletItems("IM23", false);

                Recordset rs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(uiTemplet, "table");
                TaskResult.Add("ITEMS", rs);
                return "OK";
            }
            catch (UFBizException e)
            {
                TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ufbizex = new UFBizException("", "", "SELSARO.U8.EX.COMMON.GETTEMPLETITEMSFAIL", e);
                TaskResult.AddError(TransferedErrName, ufbizex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 根据数据权限获取查询的Form字符串
        /// </summary>
        [TaskAttribute("GetListFilter")]
        public virtual string GetListFilter()
        {
            // Starts empty, so when there is no "FilterString" property only the data-permission
            // filter is used.
            string frmString = string.Empty;

            if (Task.Contains("FilterString"))
            {
                frmString = Task.GetProperty("FilterString").ToString();
            }

            //权限控制
            string filterAuth = IMDataAuthManager.GetAuthString(LoginProductContext.Login, "IM23", new SelsaRo.U8.IM.Common.OperationType.QueryList());

            // Merges the client filter with the permission filter for QueryList; with no client
            // filter the result is just the permission string.
            string filter = MakeFilterString(frmString, filterAuth);

            TaskResult.Add("FilterString", filter);
            return "OK";
        }

        /// <summary>
        /// Example: "a=1" and "b=2" give "(a=1) and (b=2)"; "" and "b=2" give "b=2"; "a=1" and " "
        /// give "a=1". When both are blank, filter1 is returned unchanged, whitespace included.
        /// Trim is called on both arguments, so neither may be null.
        /// </summary>
        private string MakeFilterString(string filter1, string filter2)
        {
            if (filter1.Trim().Length > 0 && filter2.Trim().Length > 0)
            {
                // The parentheses keep an "or" inside either filter from binding across the "and".
                return "(" + filter1 + ") and (" + filter2 + ")";
            }
            else if (filter1.Trim().Length == 0 && filter2.Trim().Length > 0)
            {
                return filter2;
            }
            else
                return filter1;
        }
        #endregion
    }
}
