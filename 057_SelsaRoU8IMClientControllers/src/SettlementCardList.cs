/*
 * Drives settlement list and card screens as a task controller: each [TaskAttribute] method reads
 * its inputs from Task and writes its outputs to TaskResult or State. The methods that have a
 * try/catch return "OK" even when they fail and report the failure only as an error entry under
 * TransferedErrName, so callers must check TaskResult errors rather than the return string. List
 * data comes from the BF facade as a DataSet and is converted to an ADODB recordset for display.
 * GetListFilter merges the caller's filter with the data-authorization filter through
 * MakeFilterString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.Auth;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 结算单卡片控制器
    /// </summary>
    public class SettlementCardList : IMControllerBase
    {
        public SettlementCardList()
        {
        }

        /// <summary>
        /// After base initialization, stores "m_cKey" = "IM29" through AddToResult, so a result
        /// that already holds that key ends up with this value instead of a second entry.
        /// </summary>
        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            base.Initialize(result);
            this.AddToResult(result, "m_cKey", "IM29");
        }

        /// <summary>
        /// Each read builds a new SettlementBF and binds the current login context to it before
        /// returning, so no facade instance is kept between calls; code that needs one instance for
        /// several calls has to hold the returned reference.
        /// </summary>
        SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF BF
        {
            get
            {
                SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }

        /// <summary>
        /// Replace-or-add: any existing entry for k is removed first, so after the call k maps to
        /// val exactly once.
        /// </summary>
        private void AddToResult(TaskResult result, string k, object val)
        {
            if (result.Contains(k))
                result.Remove(k);
            result.Add(k, val);
        }
        /// <summary>
        /// 由暂存返回结算
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BacktoSettle")]
        public virtual string BacktoSettle()
        {
            try
            {
                // slist is stored in State under the key passed in sviewkey, and "coldata"
                // receives the text produced by SettlementCR.Transfer only when that key is
                // "IMIn"; for any other key "coldata" is set to an empty string.
                string sSettleList = System.Convert.ToString(this.Task["slist"]);
                string ssviewkey = System.Convert.ToString(this.Task["sviewkey"]);

                string sRetStr = "";
                if (ssviewkey == "IMIn")
                {
                    SelsaRo.U8.IM.Client.Rule.SettlementCR cr = new SelsaRo.U8.IM.Client.Rule.SettlementCR();
                    cr.Transfer(sSettleList, out sRetStr);

                }

                // State entries are replaced by remove-then-add, the same pattern as AddToResult,
                // so repeated calls overwrite the earlier list instead of adding a duplicate key.
                if (this.State.Contains(ssviewkey))
                {
                    this.State.Remove(ssviewkey);
                    this.State.Add(ssviewkey, sSettleList);
                }
                else
                {
                    this.State.Add(ssviewkey, sSettleList);
                }
                if (this.State.Contains("coldata"))
                {
                    this.State.Remove("coldata");
                    this.State.Add("coldata", sRetStr);
                }
                else
                {
                    this.State.Add("coldata", sRetStr);
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                // Any other exception is wrapped in a UFBizException carrying a resource key and
                // the original exception, and that wrapper's message is what gets reported.
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SELSARO.U8.IM.Common.BackToSettleFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }

        #region 入口方法
        /// <summary>
        /// 列表模板Form.aspx
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetListFilter")]
        public virtual string GetListFilter()
        {
            // FilterString is optional; without it only the authorization filter below is applied.
            string filter1 = string.Empty;
            if (this.Task.Contains("FilterString"))
            {
                filter1 = this.Task.GetProperty("FilterString").ToString();
            }
            // Data-authorization condition for key "IM29" and the list-query operation;
            // MakeFilterString drops it when it is blank.
            string filter2 = IMDataAuthManager.GetAuthString(LoginProductContext.Login, "IM29", new OperationType.QueryList());
            string filterResult = MakeFilterString(filter1, filter2);
            this.TaskResult.Add("FilterString", filterResult);
            return "OK";
        }

        /// <summary>
        /// 框架中定义的结算单定义的模板项目
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetTempletItems")]
        public virtual string GetTempletItems()
        {
            try
            {
                // Template items for key "IM29" are returned as an ADODB recordset built from the
                // DataSet table named "table".
                DataSet dataset = VoucherService.GetTempletItems("IM29", false);
                ADODB.Recordset devs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(dataset, "table");
                this.TaskResult.Add("ITEMS", devs);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SELSARO.U8.EX.COMMON.GETTEMPLETITEMSFAIL", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 单据显示Card.aspx
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Voucher")]
        public virtual string Voucher()
        {
            // Echoes the card's id, filter and operation type back to the result; unlike the other
            // tasks this has no try/catch, so a failed conversion or property read propagates to
            // the caller.
            int id = System.Convert.ToInt32(this.Task.GetProperty("id"));
            string filterResult = this.Task.GetProperty("FILTERSTRING").ToString();
            this.TaskResult.Add("id", id);
            this.TaskResult.Add("FILTERSTRING", filterResult);
            this.TaskResult.Add("UFIMBizOperationType", this.Task.GetProperty("UFIMBizOperationType"));
            return "OK";
        }
        #endregion

        #region 模板方法
        /// <summary>
        /// 得到数据列表
        /// </summary>
        ///列表头
        ///sql语句条件
        ///排序方式
        /// <returns>数据DataSet</returns>
        [TaskAttribute("GetColData")]
        public virtual string GetColData()
        {
            try
            {
                // Query parameters for the list; Convert.ToString turns a null value into an empty
                // string and Convert.ToBoolean turns null into false.
                string sForm = System.Convert.ToString(this.Task["sform"]);
                string sFilter = System.Convert.ToString(this.Task["sfilter"]);
                string sOrder = System.Convert.ToString(this.Task["sorder"]);
                string sViewname = System.Convert.ToString(this.Task["sviewname"]); ;
                bool bSelect = System.Convert.ToBoolean(this.Task["bselect"]);
                DataSet ds = new System.Data.DataSet();
                // The preallocated DataSet is replaced through the out parameter, and the view
                // name also names the table the recordset is built from.
                BF.GetColData(out ds, sForm, sFilter, sOrder, sViewname, bSelect);
                ADODB.Recordset devs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(ds, sViewname);
                this.TaskResult.Add("coldata", devs);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }
        #endregion
        /// <summary>
        /// Joins two SQL conditions with and when both are non-blank, e.g. "a=1" and "b=2" give
        /// "(a=1) and (b=2)", while "" and "b=2" give "b=2"; otherwise filter1 is returned as it
        /// is, including when both are blank.
        /// </summary>
        private string MakeFilterString(string filter1, string filter2)
        {
            if (filter1.Trim().Length > 0 && filter2.Trim().Length > 0)
            {
                // The parentheses keep an or inside either condition from binding across the and.
                return "(" + filter1 + ") and (" + filter2 + ")";
            }
            else if (filter1.Trim().Length == 0 && filter2.Trim().Length > 0)
            {
                return filter2;
            }
            else
                return filter1;
        }
    }
}
