/*
 * Runs audit, unaudit, close and open tasks on the vouchers selected in a list, and also loads
 * template items and checks that only one voucher is selected before the EAS stream is viewed. The
 * audit and close tasks first read their arguments from the task property "ID" (one voucher) or
 * "IDS" (many). They then cast the object returned by CreateBF to the needed interface, call the
 * matching operation with the arguments passed by ref, and store the returned arguments in the
 * task result. Exceptions are caught and sent to SetErrorToTaskResult, HandleAppException or
 * HandleException together with a resource key, and the task method still returns OK. Callers must
 * therefore inspect the task result, not the return value, to find out whether the operation
 * failed.
 */
using System;
using System.Collections;
using ADODB;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 单据列表 Controller(scmp和U8出货单、内核简易单据、VLM单据）
    /// </summary>
    public abstract class CommonVoucherListControllerBase : SimpleVoucherListControllerBase
    {
        /// <summary>
        /// 审核
        /// </summary>
        /// <returns></returns>
        [Task("Audit")]
        public virtual string Audit()
        {
            try // 审核单据
            {
                // The facade comes from CreateBF through an "as" cast, so it must implement
                // IAuditableBF. The single-voucher task takes its argument from the "ID" property
                // rather than from "IDS".
                IAuditableBF auditableBF = GetAuditableBF();
                AuditArgs childArgs = GetAuditArg();

                // childArgs is passed by ref, so the facade can hand back an updated or different
                // object. Whatever object is left in the variable is the one stored in the next
                // step.
                auditableBF.Audit(ref childArgs); // 审核此单据

                SetAuditReturnArgToResult(childArgs);//审核回来的ts，单条和批量

                return OK;
            }
            catch (UFBizException ufbiz)
            {
                // Business exceptions are written straight into the task result.
                // ApplicationException and all other exceptions go to the handlers instead, with a
                // failure resource key. This single-voucher audit uses the same BatchAuditFail key
                // as the batch task.
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return OK;
            }
        }

     
        /// <summary>
        /// 批量审核
        /// </summary>
        /// <returns></returns>
        [Task("BatchAudit")]
        public virtual string BatchAudit()
        {
            try // 审核单据
            {
                IAuditableBF auditableBF = GetAuditableBF();
                // GetAuditArgs expects an AuditArgsList under "IDS". Its array is passed by ref,
                // so the facade may return a replaced array, and that array is what gets stored.
                AuditArgs[] childArgs = GetAuditArgs();
                auditableBF.BatchAudit(ref childArgs); // 审核此单据

                SetAuditReturnArgToResult(childArgs);//审核回来的ts，单条和批量

                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchAuditFail");
                return OK;
            }
        }

        /// <summary>
        /// 批量弃审
        /// </summary>
        /// <returns></returns>
        [Task("BatchUnAudit")]
        public virtual string BatchUnAudit()
        {
            try // 弃审单据
            {
                IAuditableBF auditableBF = GetAuditableBF();
                AuditArgs[] childArgs = GetAuditArgs();
                // Unaudit reuses the audit facade and the audit arguments, and stores its results
                // under the same "AuditArgs" result key as audit.
                auditableBF.BatchUnAudit(ref childArgs); // 弃审此单据

                SetAuditReturnArgToResult(childArgs);//弃审回来的ts

                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchUnAuditFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchUnAuditFail");
                return OK;
            }
        }

        /// <summary>
        /// 单行关闭
        /// </summary>
        /// <returns></returns>
        [Task("Close")]
        public virtual string Close()
        {
            // The argument is read before the try so that the finally block can use it. If reading
            // it throws, this method does not catch the exception.
            CloseArgs childArgs = GetCloseArg();
            try
            {
                ICloseableBF closeableBF = GetCloseableBF();
                closeableBF.Close(ref childArgs);

                SetCloseReturnArgToResult(childArgs);
                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchCloseFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchCloseFail");
                return OK;
            }
            finally
            {
                // This finally write runs on success and on failure, so the result holds the
                // argument even when Close throws. On success it is a second write of the same
                // key, which works because SetCloseReturnArgToResult removes any existing
                // "CloseArg" entry before adding one.
                SetCloseReturnArgToResult(childArgs);
            }
        }

        /// <summary>
        /// 批量多行关闭
        /// </summary>
        /// <returns></returns>
        [Task("BatchMultiClose")]
        public virtual string BatchMultiClose()
        {
            // The arguments are read outside the try so that the finally block can store them. The
            // close tasks differ from the open tasks in this respect.
            CloseArgs[] childArgs = GetCloseArgs();
            try
            {
                ICloseableBF closeableBF = GetCloseableBF();
                closeableBF.BatchMultiClose(ref childArgs);

                SetCloseReturnArgToResult(childArgs);
                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchCloseFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchCloseFail");
                return OK;
            }
            finally
            {
                // As in Close, the result ends up with "CloseArgs" whether or not the facade call
                // succeeded, and a successful call writes the key twice.
                SetCloseReturnArgToResult(childArgs);
            }
        }

        /// <summary>
        /// 批量多行打开
        /// </summary>
        /// <returns></returns>
        [Task("BatchMultiOpen")]
        public virtual string BatchMultiOpen()
        {
            try
            {
                ICloseableBF closeableBF = GetCloseableBF();
                // Here the arguments are read inside the try and there is no finally block. If any
                // step fails, this method writes no "CloseArgs" entry, only the error.
                CloseArgs[] childArgs = GetCloseArgs();
                closeableBF.BatchMultiOpen(ref childArgs);

                SetCloseReturnArgToResult(childArgs);
                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchOpenFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchOpenFail");
                return OK;
            }
        }

        /// <summary>
        /// 批量关闭
        /// </summary>
        /// <returns></returns>
        [Task("BatchClose")]
        public virtual string BatchClose()
        {
            CloseArgs[] childArgs = GetCloseArgs();
            try
            {
                ICloseableBF closeableBF = GetCloseableBF();
                // Same ordering as BatchMultiClose. The only difference is the facade method
                // called; the single-row argument is not used.
                closeableBF.BatchClose(ref childArgs);

                SetCloseReturnArgToResult(childArgs);
                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchCloseFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchCloseFail");
                return OK;
            }
            finally
            {
                SetCloseReturnArgToResult(childArgs);
            }
        }

        /// <summary>
        /// 批量打开
        /// </summary>
        /// <returns></returns>
        [Task("BatchOpen")]
        public virtual string BatchOpen()
        {
            try
            {
                ICloseableBF closeableBF = GetCloseableBF();
                // Same pattern as BatchMultiOpen: the result is recorded only when the facade call
                // returns normally.
                CloseArgs[] args = GetCloseArgs();
                closeableBF.BatchOpen(ref args);

                SetCloseReturnArgToResult(args);
                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.BatchOpenFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchOpenFail");
                return OK;
            }
        }

        #region 简单单据增加的
        /// <summary>
        /// 模板项目
        /// </summary>
        /// <returns></returns>
        [Task("GetTempletItems")]
        public override string GetTempletItems()
        {
            try
            {
                // Template items come from the query facade, not from CreateBF. The default
                // template dataset is converted into an ADODB Recordset for display and added
                // under "ITEMS".
                IQueryBF bf = CreateQueryBF() as IQueryBF;
                UFDataSet ds = bf.GetDefaultTempletItems();
                Recordset rs = ConvertDataListForDisplay(ds);

                TaskResult.Add("ITEMS", rs);

                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.Common.GetTempletItemsFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.GetTempletItemsFail");
                return OK;
            }
        }
        #endregion

        /// <summary>
        /// 查看EAS流。
        /// </summary>
        [Task("ResearchEAS")]
        public string ResearchEAS()
        {
            // The arguments are read before the try, so an exception thrown while reading them is
            // not turned into a task error here.
            AuditArgs[] args = GetAuditArgs();
            try
            {
                // More than one distinct voucher ID turns into a business error, which the catch
                // below writes into the task result. For a single ID, or an empty list, the method
                // returns OK without doing any further work.
                if (SelectMultiVoucher(args))
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.EAS.ResearchOneEAS");

                return OK;
            }
            catch (UFBizException ufbiz)
            {
                SetErrorToTaskResult(ufbiz);
                return OK;
            }
            catch (ApplicationException ex)
            {
                HandleAppException(ex, "SelsaRo.U8.EX.EAS.ResearchEASStreamFail");
                return OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.EAS.ResearchEASStreamFail");
                return OK;
            }
        }



        /// <summary>
        /// 是否多选
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool SelectMultiVoucher(AuditArgs[] args)
        {
            // IDs are compared with ArrayList.Contains, so repeated rows of the same voucher count
            // once. Example: IDs 5, 5, 7 add 5 (count 1), skip the second 5, then add 7 (count 2)
            // and return true.
            System.Collections.ArrayList array = new System.Collections.ArrayList();

            for (int i = 0; i < args.Length; i++)
            {
                if (!array.Contains(args[i].ID))
                {
                    array.Add(args[i].ID);
                    if (array.Count > 1)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 创建单据服务层实例
        /// </summary>
        /// <returns></returns>
        private ICloseableBF GetCloseableBF()
        {
            // With the "as" cast the result is null, not an exception, when the created facade
            // does not implement ICloseableBF.
            return CreateBF() as ICloseableBF;
        }

        /// <summary>
        /// 创建单据服务层实例
        /// </summary>
        /// <returns></returns>
        private IAuditableBF GetAuditableBF()
        {
            return CreateBF() as IAuditableBF;
        }

        /// <summary>
        /// 获取批量处理参数集合。
        /// </summary>
        /// <returns></returns>
        protected virtual AuditArgs[] GetAuditArgs()
        {
            // The batch argument list is read from the "IDS" task property. Audit tasks expect it
            // to be an AuditArgsList, so the caller must store that type there before running an
            // audit task.
            AuditArgsList auditArray = task.GetProperty("IDS") as AuditArgsList;
            return auditArray.ToArray();
        }

        /// <summary>
        /// 获取单条参数
        /// </summary>
        /// <returns></returns>
        protected virtual AuditArgs GetAuditArg()
        {
            return task.GetProperty("ID") as AuditArgs;
        }

        /// <summary>
        /// 获取批量处理参数集合。
        /// </summary>
        /// <returns></returns>
        protected virtual CloseArgs[] GetCloseArgs()
        {
            // Close and open tasks read the same "IDS" property, but as a CloseArgsList. Which
            // list type the caller stores therefore decides which family of tasks can use it.
            CloseArgsList array = task.GetProperty("IDS") as CloseArgsList;
            return array.ToArray();
        }

        /// <summary>
        /// 获取单条参数
        /// </summary>
        /// <returns></returns>
        protected virtual CloseArgs GetCloseArg()
        {
            // The single close argument shares the "ID" property with GetAuditArg, which reads it
            // as AuditArgs.
            return task.GetProperty("ID") as CloseArgs;
        }

        /// <summary>
        /// 对DataSet中卡片上的每条记录ufts重新赋值
        /// </summary>
        /// <param name="args"></param>
        protected virtual void AfterOperation(AuditArgs[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                // Each argument's ID is looked up as a row of the list. The returned timestamp is
                // copied into that row's "ufts" column, so a later operation on the row sends the
                // current timestamp.
                UFDataRowView theDataRow = GetRowByID(args[i].ID);
                theDataRow["ufts"] = args[i].ufts;
                // Accepting the change on the underlying row keeps the timestamp refresh from
                // being left as a pending edit of that row.
                theDataRow.Row.AcceptChanges();
            }
        }

        /// <summary>
        /// 保存审核回来的参数。
        /// </summary>
        /// <param name="arg">审核时返回的参数。</param>
        protected virtual void SetAuditReturnArgToResult(AuditArgs arg)
        {
            // Removing any existing entry first lets the method run more than once in one task
            // without leaving two "AuditArgs" entries.
            if (taskResult.Contains("AuditArgs"))
            {
                taskResult.Remove("AuditArgs");
            }

            // For a single voucher the bare AuditArgs object is stored. The batch overload stores
            // an AuditArgsList under the same key, so consumers must check which type they
            // received.
            TaskResult.Add("AuditArgs", arg);
        }

        /// <summary>
        /// 保存审核回来的参数。
        /// </summary>
        /// <param name="args">审核时返回的参数。</param>
        protected virtual void SetAuditReturnArgToResult(AuditArgs[] args)
        {
            if (taskResult.Contains("AuditArgs"))
            {
                taskResult.Remove("AuditArgs");
            }
            // The array is copied into an AuditArgsList, so the stored value is a list, not the
            // array the facade returned.
            AuditArgsList argList = new AuditArgsList();
            argList.AddRange(args);
            TaskResult.Add("AuditArgs", argList);
        }

        /// <summary>
        /// 保存关闭回来的参数。
        /// </summary>
        /// <param name="arg">关闭时返回的参数。</param>
        protected virtual void SetCloseReturnArgToResult(CloseArgs arg)
        {
            // This uses the key "CloseArg", which is separate from the batch key "CloseArgs", so
            // single-row and batch results never overwrite each other.
            if (taskResult.Contains("CloseArg"))
            {
                taskResult.Remove("CloseArg");
            }

            TaskResult.Add("CloseArg", arg);
        }

        /// <summary>
        /// 保存关闭回来的参数。
        /// </summary>
        /// <param name="args">关闭时返回的参数。</param>
        protected virtual void SetCloseReturnArgToResult(CloseArgs[] args)
        {
            // Like the single-row version, the old entry is removed first. This is what allows the
            // close tasks to call this method twice in a row (once after the facade call and once
            // in their finally block).
            if (taskResult.Contains("CloseArgs"))
            {
                taskResult.Remove("CloseArgs");
            }
            // The array is wrapped in a CloseArgsList, which mirrors how the batch arguments
            // arrive under "IDS".
            CloseArgsList argList = new CloseArgsList();
            argList.AddRange(args);
            TaskResult.Add("CloseArgs", argList);
        }
 
    }
}
