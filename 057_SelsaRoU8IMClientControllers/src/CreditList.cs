/*
 * Runs the "IM28" record list operations: batch audit, unaudit, lock, unlock, close and open;
 * opening a single voucher with an optional permission check; loading the list template; and
 * building the list filter. Every batch task reads its argument array from the task's "IDS"
 * property and passes it by ref to a fresh CreditBF that carries the login context. Failures never
 * reach the caller as exceptions from inside the try blocks. They become an error entry on
 * TaskResult under TransferedErrName, and the task still returns "OK", so callers must inspect
 * TaskResult for errors. Close and open write the argument array back to the result under
 * "CloseArgs".
 */
using System;
using UFVoucherListDisplayConvertor = SelsaRo.U8.IM.Common.UFVoucherListDisplayConvertor;
using System.Collections.Generic;
using System.Data;
using ADODB;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;
using IMServerBF = SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.IM.Client.Controllers
{
    public class CreditList : IMControllerBase
    {
        public CreditList()
        {

        }
        /// <summary>
        /// Stores the list key "IM28" in the result through AddToResult, so a value already under
        /// "m_cKey" is replaced rather than added a second time.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            AddToResult(result, "m_cKey", "IM28");
        }
        /// <summary>
        /// Each read of this property builds a new CreditBF and sets the login context on it. Two
        /// reads within one task therefore reach two separate instances, and nothing is kept
        /// between calls.
        /// </summary>
        private CreditBF BF
        {
            get
            {
                CreditBF bizObject = new CreditBF();
                LoginProductContext.SetContext(bizObject);
                return bizObject;
            }
        }
        /// <summary>
        /// Audits the records in "IDS". The business object collects failures in the ref
        /// exception's Errors list. A non-empty list is rethrown so the UFBizException catch
        /// records its message. Any other exception is wrapped with the audit failure key before
        /// its message is recorded. "OK" is returned on every path.
        /// </summary>
        [TaskAttribute("BatchAudit")]
        public virtual string BatchAudit()
        {
            try
            {
                ImAuditArgs[] args = this.GetAuditArgs();
                UFBizException ufbizException = new UFBizException();
                this.BF.BatchAudit(ref args, ref ufbizException);
                // Turns collected errors into a throw, so partial failures reported through Errors
                // reach TaskResult by the same path as a thrown UFBizException.
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }
               
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                // The message recorded comes from this wrapper, built from the resource key and
                // the inner exception, not directly from ex.Message.
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHAUDITFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// Follows the same flow as BatchAudit but calls the voucher-level audit. It shares the
        /// BATCHAUDITFAIL key for unexpected exceptions.
        /// </summary>
        [TaskAttribute("BatchAuditVoucher")]
        public virtual string BatchAuditVoucher()
        {
            try
            {
                ImAuditArgs[] args = this.GetAuditArgs();
                UFBizException ufbizException = new UFBizException();
                this.BF.BatchAuditVoucher(ref args, ref ufbizException);
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHAUDITFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Reverses audits for the records in "IDS". It collects and reports errors exactly as
        /// BatchAudit does, with the unaudit failure key.
        /// </summary>
        [TaskAttribute("BatchUnAudit")]
        public virtual string BatchUnAudit()
        {
            try
            {
                ImAuditArgs[] args = this.GetAuditArgs();
                UFBizException ufbizException = new UFBizException();
                this.BF.BatchUnAudit(ref args, ref ufbizException);
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNAUDITFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Voucher-level counterpart of BatchUnAudit, sharing its failure key.
        /// </summary>
        [TaskAttribute("BatchUnAuditVoucher")]
        public virtual string BatchUnAuditVoucher()
        {
            try
            {
                ImAuditArgs[] args = this.GetAuditArgs();

                UFBizException ufbizException = new UFBizException();
                this.BF.BatchUnAuditVoucher(ref args, ref ufbizException);
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNAUDITFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// Locks the records described by the ImLockArgs list in "IDS". Collected errors are
        /// rethrown and recorded; unexpected exceptions are wrapped with the lock failure key.
        /// </summary>
        [TaskAttribute("BatchLock")]
        public virtual string BatchLock()
        {
            try
            {
                ImLockArgs[] args = this.GetLockArgs();
                UFBizException ufbizException = new UFBizException();
                this.BF.BatchLock(ref args, ref ufbizException);
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHLOCKFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Voucher-level counterpart of BatchLock, sharing its failure key and error handling.
        /// </summary>
        [TaskAttribute("BatchLockVoucher")]
        public virtual string BatchLockVoucher()
        {
            try
            {
                ImLockArgs[] args = this.GetLockArgs();
                UFBizException ufbizException = new UFBizException();
                this.BF.BatchLockVoucher(ref args, ref ufbizException);
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHLOCKFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Releases locks for the ImLockArgs in "IDS", with the same error reporting as BatchLock
        /// and the unlock failure key.
        /// </summary>
        [TaskAttribute("BatchUnLock")]
        public virtual string BatchUnLock()
        {
            try
            {
                ImLockArgs[] args = this.GetLockArgs();
                UFBizException ufbizException = new UFBizException();
                this.BF.BatchUnLock(ref args, ref ufbizException);
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNLOCKFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Voucher-level counterpart of BatchUnLock, sharing its failure key.
        /// </summary>
        [TaskAttribute("BatchUnLockVoucher")]
        public virtual string BatchUnLockVoucher()
        {
            try
            {
                ImLockArgs[] args = this.GetLockArgs();
                UFBizException ufbizException = new UFBizException();
                this.BF.BatchUnLockVoucher(ref args, ref ufbizException);
                if (ufbizException.Errors.GetCount() > 0)
                {
                    throw ufbizException;
                }

                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHUNLOCKFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }


        /// <summary>
        /// The arguments are read before the try so the finally block can still write them back
        /// after a failure. On failure the result holds whatever state CreditBF left in the array.
        /// On success SetCloseReturnArgToResult runs twice, once inline and once in finally, and
        /// its remove-then-add keeps a single "CloseArgs" entry. An exception thrown by
        /// GetCloseArgs itself is outside the try and is not turned into a TaskResult error.
        /// </summary>
        [TaskAttribute("BatchClose")]
        public virtual string BatchClose()
        {


            CloseArgs[] args = this.GetCloseArgs();
          
            try
            {
                this.BF.BatchClose(ref args);

                SetCloseReturnArgToResult(args);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHCLOSEFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
            finally
            {
                SetCloseReturnArgToResult(args);
            }
        }

        /// <summary>
        /// Unlike BatchClose, this task reads the arguments inside the try and has no finally.
        /// "CloseArgs" is written only when BatchOpen returns normally, and a failure in
        /// GetCloseArgs is caught and reported under the open failure key.
        /// </summary>
        [TaskAttribute("BatchOpen")]
        public virtual string BatchOpen()
        {
            


            try
            {
                CloseArgs[] args = this.GetCloseArgs();
                this.BF.BatchOpen(ref args);
                SetCloseReturnArgToResult(args);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHOPENFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// The "IDS" property must hold an ImAuditArgsList; the as cast gives null for any other
        /// type.
        /// </summary>
        protected virtual ImAuditArgs[] GetAuditArgs()
        {
            ImAuditArgsList idList = (task.GetProperty("IDS") as ImAuditArgsList);
            return idList.ImToArray();
        }

        /// <summary>
        /// The "IDS" property must hold an ImLockArgsList for the lock tasks.
        /// </summary>
        protected virtual ImLockArgs[] GetLockArgs()
        {
            ImLockArgsList idList = (task.GetProperty("IDS") as ImLockArgsList);
            return idList.ImToArray();
        }

        /// <summary>
        /// Close and open both read a CloseArgsList from "IDS". The audit and lock readers use
        /// ImToArray, but this one uses ToArray.
        /// </summary>
        protected virtual CloseArgs[] GetCloseArgs()
        {



            CloseArgsList idList = (task.GetProperty("IDS") as CloseArgsList);
            return idList.ToArray();
        }

        /// <summary>
        /// Replaces any earlier "CloseArgs" entry with a new CloseArgsList built from the array, so
        /// repeated calls within one task leave exactly one entry.
        /// </summary>
        protected virtual void SetCloseReturnArgToResult(CloseArgs[] args)
        {
            if (taskResult.Contains("CloseArgs"))
            {
                taskResult.Remove("CloseArgs");
            }

            CloseArgsList list = new CloseArgsList();
            list.AddRange(args);
            TaskResult.Add("CloseArgs", list);

        }

        /// <summary>
        /// Remove-then-add gives replace semantics for a result key.
        /// </summary>
        private void AddToResult(TaskResult result, string k, object val)
        {
            if (result.Contains(k))
                result.Remove(k);
            result.Add(k, val);
        }




        /// <summary>
        /// Converts "id" to an int before any check runs; a non-numeric value throws outside the
        /// try. When "checkauth" is "1", the user's permission on record id is checked for "IM28".
        /// A denial or any exception records an error and returns TransferedErrName instead of
        /// "OK", unlike the batch tasks. Otherwise ID, FILTERSTRING and UFIMBizOperationType are
        /// echoed into the result with plain Add calls.
        /// </summary>
        [TaskAttribute("Voucher")]
        public virtual string Voucher()
        {
            int id = Convert.ToInt32(Task.GetProperty("id"));

            string filter2 = Task.GetProperty("FILTERSTRING").ToString();

            //检查权限
            string verifyAuth = task.GetProperty("checkauth").ToString();
            // Only the exact string "1" triggers the check. "0", "true" or any other value skips
            // it.
            if (verifyAuth == "1")
            {
                try
                {
                    VoucherServiceBF service = new VoucherServiceBF();
                    LoginProductContext.SetContext(service);
                    // Builds a separate VoucherServiceBF with its own login context for this
                    // check, instead of going through the BF property.
                    bool succeed = service.CheckAuth(id, "IM28",
                        UFBizOperationTypeEnum.Nothing);
                    if (!succeed)
                    {
                        UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
                        TaskResult.AddError(TransferedErrName, ex.Message);
                        return TransferedErrName;
                    }
                }
                catch (Exception ex)
                {
                    TaskResult.AddError(TransferedErrName, ex.Message);
                    return TransferedErrName;
                }
            }

            TaskResult.Add("ID", id);

            TaskResult.Add("FILTERSTRING", filter2);

            TaskResult.Add("UFIMBizOperationType", task.GetProperty("UFIMBizOperationType"));

            return "OK";
        }

        /// <summary>
        /// Loads the list template for "IM28" as a DataSet and converts its "table" table into an
        /// ADODB Recordset. The Recordset is stored under "ITEMS", with the same error reporting as
        /// the batch tasks.
        /// </summary>
        [TaskAttribute("GetTempletItems")]
        public virtual string GetTempletItems()
        {
            try
            {
                DataSet ds = VoucherService.GetTempletItems("IM28", false);
                Recordset rs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(ds, "table");
                TaskResult.Add("ITEMS", rs);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);

                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException ufbizException = new UFBizException("", "", "SELSARO.U8.EX.COMMON.GETTEMPLETITEMSFAIL", ex);
                base.TaskResult.AddError(TransferedErrName, ufbizException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// Uses the caller's "FilterString" when present, or an empty string otherwise. It combines
        /// that with the data-authorization filter for listing "IM28" and returns the result under
        /// "FilterString".
        /// </summary>
        [TaskAttribute("GetListFilter")]
        public virtual string GetListFilter()
        {
            string filter1 = string.Empty;
            if (Task.Contains("FilterString"))
            {
                filter1 = Task.GetProperty("FilterString").ToString();
            }

            string filter2 = IMDataAuthManager.GetAuthString(LoginProductContext.Login, "IM28", new OperationType.QueryList());

            string output = MakeFilterString(filter1, filter2);


            TaskResult.Add("FilterString", output);

            return "OK";
        }
        /// <summary>
        /// Joins the two filters with AND when both are non-blank, for example "a=1" and "b=2" give
        /// "(a=1) and (b=2)". The parentheses keep an OR inside one filter from binding across the
        /// other. A blank filter1 with "b=2" gives "b=2". When filter2 is blank, filter1 is
        /// returned unchanged, which may itself be empty.
        /// </summary>
        private string MakeFilterString(string filter1, string filter2)
        {
            if (filter1.Trim().Length > 0 && filter2.Trim().Length > 0)
            {
                return "(" + filter1 + ") and (" + filter2 + ")";
            }
            else if (filter1.Trim().Length == 0 && filter2.Trim().Length > 0)
            {
                return filter2;
            }
            else
            {
                return filter1;
            }
        }
    }
}
