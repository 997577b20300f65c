/*
 * Provides the order list screen's controller, which creates the order business facades, the query
 * facade and the filter, and runs batch audit, un-audit and unlock tasks. Batch un-audit and
 * unlock split the selected arguments by their Tag. Tagged rows go one by one through UnAudit or
 * UnLock, and the rest go through one batch call. Batch results are then written back into their
 * original slots, so the result list keeps the original order. Errors from any path are written
 * into the task result rather than thrown, and the task still returns STR_OK.
 */
using System;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Collections;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Client;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.EX.Framework.Reference;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class OrderListController : ComplexVoucherListControllerBase
    {
        public OrderListController()
        { }
        /// <summary>
        /// Each call builds a new facade and attaches the login product context before returning
        /// it, so BatchUnAudit and BatchUnLock get a fresh, context-bound instance every time they
        /// call this.
        /// </summary>
        public override object CreateBF()
        {
            OrderBF bf = new OrderBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }
        public override object CreateQueryBF()
        {
            OrderQueryBF bf = new OrderQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }
        public override object CreateFS()
        {
            // The filter object is built from a login service that wraps the called context of the
            // current product context.
            SelsaRo.U8.EX.Common.LoginService lService = new SelsaRo.U8.EX.Common.LoginService(LoginProductContext.ProductContext.calledContext);
            OrderFilterString filter = new OrderFilterString(lService);
            return filter;
        }
        public override string GetObjectID()
        {
            return "EX23";
        }
        /// <summary>
        /// 重写基类审核方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchAudit")]
        public override string BatchAudit()
        {
            // Passes straight through to the base implementation under the BatchAudit task name.
            return base.BatchAudit();
        }
        [TaskAttribute("BatchUnAudit")]
        public override string BatchUnAudit()
        {
            try
            {
                // The arguments come from the overridden GetAuditArgs below, so each one already
                // carries RowData = 2.
                AuditArgs[] args = GetAuditArgs();

                ArrayList auditList = new ArrayList();
                Hashtable ht = new Hashtable();

                // j counts the arguments sent to the batch call, and ht maps each batch position j
                // back to its index i in args. For example, tags "1","0","0" un-audit args[0]
                // alone and build ht {0→1, 1→2}.
                int j = 0;
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].Tag == "1") // 出库已经确认过，只能走单据弃审了。
                    {
                        IAuditableBF bf = CreateBF() as IAuditableBF;
                        // Passed by ref, so whatever the facade writes back replaces args[i]
                        // directly.
                        bf.UnAudit(ref args[i]);
                    }
                    else
                    {
                        auditList.Add(args[i]);
                        ht.Add(j, i);
                        j++;
                    }
                }

                // The batch call happens only when at least one argument had a Tag other than "1".
                // If every argument was tagged, this block is skipped.
                if (auditList.Count > 0)
                {
                    IAuditableBF bf = CreateBF() as IAuditableBF;
                    AuditArgs[] acs = (AuditArgs[])auditList.ToArray(typeof(AuditArgs));
                    bf.BatchUnAudit(ref acs);
                    for (int i = 0; i < acs.Length; i++)
                    {
                        // Puts each batch result back at its original position. With ht {0→1,
                        // 1→2}, acs[0] goes to args[1] and acs[1] goes to args[2].
                        args[(int)ht[i]] = acs[i];
                    }
                }

                // Reports every argument, whether it came from the single path or the batch path,
                // in the original selection order.
                SetAuditReturnArgToResult(args);
                return STR_OK;
            }
            catch (UFBizException bize)
            {
                // Every catch branch returns STR_OK, so callers must read the task result, not the
                // return value, to detect a failure.
                SetErrorToTaskResult(bize);
                return STR_OK;
            }
            catch (ApplicationException ae)
            {
                HandleAppException(ae, "SelsaRo.U8.EX.Common.BatchUnAuditFail");
                return STR_OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchUnAuditFail");
                return STR_OK;
            }
        }
        [TaskAttribute("BatchUnLock")]
        public override string BatchUnLock()
        {
            try
            {
                // Uses the same Tag split and index map as BatchUnAudit, applied to lock arguments
                // and the ILockableBF calls.
                LockArgs[] args = GetLockArgs();

                ArrayList unlockList = new ArrayList();
                Hashtable ht = new Hashtable();

                int j = 0;
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].Tag == "1") // 出库已经确认过，只能走单据解锁了。
                    {
                        ILockableBF bf = CreateBF() as ILockableBF;
                        bf.UnLock(ref args[i]);
                    }
                    else
                    {
                        unlockList.Add(args[i]);
                        ht.Add(j, i);
                        j++;
                    }
                }

                if (unlockList.Count > 0)
                {
                    ILockableBF bf = CreateBF() as ILockableBF;
                    LockArgs[] acs = (LockArgs[])unlockList.ToArray(typeof(LockArgs));
                    bf.BatchUnLock(ref acs);
                    for (int i = 0; i < acs.Length; i++)
                    {
                        // Restores each batch unlock result to the slot its argument came from.
                        args[(int)ht[i]] = acs[i];
                    }
                }

                SetLockReturnArgToResult(args);
                return STR_OK;
            }
            catch (UFBizException bize)
            {
                SetErrorToTaskResult(bize);
                return STR_OK;
            }
            catch (ApplicationException ae)
            {
                HandleAppException(ae, "SelsaRo.U8.EX.Common.BatchUnLockFail");
                return STR_OK;
            }
            catch (Exception ex)
            {
                HandleException(ex, "SelsaRo.U8.EX.Common.BatchUnLockFail");
                return STR_OK;
            }
        }
        /// <summary>
        /// Both the batch and the single audit-argument builders set the same RowData value, so
        /// either task path hands it to the facade.
        /// </summary>
        protected override AuditArgs[] GetAuditArgs()
        {
            AuditArgs[] args = base.GetAuditArgs();
            foreach (AuditArgs arg in args)
            {
                arg.RowData = 2;
            }
            return args;
        }
        protected override AuditArgs GetAuditArg()
        {
            AuditArgs arg = base.GetAuditArg();
            arg.RowData = 2;
            return arg;
        }

        /// <summary>
        /// Header list cache, filled by the first GetAuditRowByID call and never reset afterwards.
        /// </summary>
        UFDataSet _auditheader = null;
        protected UFDataRow GetAuditRowByID(int id)
        {
            // The query runs only once per controller instance. Rows that appear in the database
            // after the first load are not found later.
            if(_auditheader==null)
            {
                IQueryBF queryBF = GetQueryBF();
                _auditheader = queryBF.GetHeaderListData("", UFBizOperationTypeEnum.Query2);
            }
            UFDataTable headeritable = _auditheader.Tables[0];
            for (int i = 0; i < headeritable.Rows.Count; i++)
            {
                // A linear search over the first table. The cast requires the "id" column to hold
                // a boxed int, and the method returns null when no row matches.
                if ((int)headeritable.Rows[i]["id"] == id)
                {
                    return headeritable.Rows[i];
                }
            }
            return null;
        }
    }
}
