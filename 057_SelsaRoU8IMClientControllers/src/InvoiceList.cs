/*
 * Runs list-level tasks for the invoice document "IM90": it publishes the list column template,
 * builds the list filter, and routes an opened entry to a card by document type. The list filter
 * joins the client's own filter with the user's data-authorization condition. Opening an entry can
 * first check an authorization through the voucher service facade, then passes the id, filter and
 * type on and returns a result code that selects the target.
 */
using System;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;
using SelsaRo.U8.Framework.UIProcess;
using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.IM.Client.Generate;
using ADODB;
using SelsaRo.U8.IM.Server.BusinessFacade;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 专用发票列表控制器
    /// 绑定的单据业务模块编码为：IM90
    /// </summary>
    public class InvoiceList : IMControllerBase
    {
        public InvoiceList()
        { }

        /// <summary>
        /// 任务开始调用，完成一些初始化工作
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            // Publishes the document key under m_cKey for the client side of every task.
            VoucherService.AddToResult(result, "m_cKey", "IM90");
        }

        private InvoiceBF BF
        {
            // Each access builds a new facade and binds it to the current login context.
            get
            {
                InvoiceBF bf = new InvoiceBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }

        [TaskAttribute("GetTempletItems")]
        public virtual string GetTempletItems()
        {
            try
            {
                // Template items are loaded for "IM92", not "IM90", and converted to an ADODB
                // recordset returned as ITEMS. Failures become task errors while the task still
                // returns "OK".
                DataSet set = VoucherService.GetTempletItems("IM92", false);
                Recordset items = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(set, "table");
                taskResult.Add("ITEMS", items);
                return "OK";
            }
            catch (UFBizException unfe)
            {
                taskResult.AddError(TransferedErrName, unfe.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException unfe = new UFBizException("", "", "SELSARO.U8.EX.COMMON.GETTEMPLETITEMSFAIL", ex);
                taskResult.AddError(TransferedErrName, unfe.Message);
                return "OK";
            }
        }

        [TaskAttribute("GetListFilter")]
        public virtual string GetListFilter()
        {
            string m_FilterString = string.Empty;
            // The client filter is optional. When absent, only the authorization condition is
            // used.
            if (task.Contains("FilterString"))
            {
                m_FilterString = task.GetProperty("FilterString").ToString();
            }

            // The authorization condition is built for the list query operation on "IM90".
            string auth = IMDataAuthManager.GetAuthString(LoginProductContext.Login, "IM90", new OperationType.QueryList());
            string retFilterString = MakeFilterString(m_FilterString, auth);
            taskResult.Add("FilterString", retFilterString);
            return "OK";
        }

        private string MakeFilterString(string filter1, string filter2)
        {
            // Both parts are parenthesised before joining so an "or" inside either one cannot
            // widen the other. For example, "a=1" and "b=2" give "(a=1) and (b=2)". With only an
            // authorization string, it is returned alone. Otherwise filter1 is returned unchanged,
            // even when it is blank.
            if (filter1.Trim().Length > 0 && filter2.Trim().Length > 0)
                return "(" + filter1 + ") and (" + filter2 + ")";
            else if (filter1.Trim().Length == 0 && filter2.Trim().Length > 0)
                return filter2;
            else
                return filter1;
        }

        [TaskAttribute("Voucher")]
        public virtual string Voucher()
        {
            int id = Convert.ToInt32(task.GetProperty("id"));
            string filterString = task.GetProperty("FILTERSTRING").ToString();
            string CVouchType = task.GetProperty("CVouchType").ToString();
            string checkauth = task.GetProperty("checkauth").ToString();
            // The check runs only when checkauth is exactly "1". Any other value skips it.
            if (checkauth == "1")
            {
                try
                {
                    VoucherServiceBF bf = new VoucherServiceBF();
                    LoginProductContext.SetContext(bf);
                    bool isauthed = bf.CheckAuth(id, "IM90", U8.EX.Common.UFBizOperationTypeEnum.UnHoldWholeGroup);
                    // A failed check or any exception returns TransferedErrName instead of an "OK"
                    // code, so the caller can tell a refusal from a normal outcome.
                    if (!isauthed)
                    {
                        UFBizException unfe = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
                        taskResult.AddError(TransferedErrName, unfe.Message);
                        return TransferedErrName;
                    }
                }
                catch (Exception ex)
                {
                    taskResult.AddError(TransferedErrName, ex.Message);
                    return TransferedErrName;
                }
            }

            taskResult.Add("ID", id);
            taskResult.Add("FILTERSTRING", filterString);
            taskResult.Add("ObjectId", CVouchType.ToUpper());
            taskResult.Add("UFIMBizOperationType", task.GetProperty("UFIMBizOperationType"));
            // Each type code selects an outcome, compared case-insensitively: IM90 gives "OK0",
            // IM91 "OK1", IM92 "OK2" and IM93 "OK3". Any other type falls back to "OK0".
            if (CVouchType.ToUpper() == "IM90")
                return "OK0";
            else if (CVouchType.ToUpper() == "IM91")
                return "OK1";
            else if (CVouchType.ToUpper() == "IM92")
                return "OK2";
            else if (CVouchType.ToUpper() == "IM93")
                return "OK3";
            else
                return "OK0";

        }
    }
}
