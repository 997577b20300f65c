/*
 * Serves the expense-matching screen with three UI tasks: listing rows, matching inbound rows
 * against fee rows, and sending matched rows back to settlement. Each task reads its parameters
 * from task and calls SettlementBF (through BF) or SettlementCR. GetColData and Match turn the
 * returned DataSet into ADODB Recordsets and put them in TaskResult. BacktoSettle instead stores
 * its results in State. On success a task returns "OK". On failure it adds the message to
 * TaskResult under TransferedErrName and returns that same name as its status.
 */
using SelsaRo.U8.Framework.UIProcess;
using ADODB;
using System;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Controllers;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Data;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Client.Rule;
using System.Xml;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 费用匹配控制器
    /// </summary>
    public class ExpenseMatching : IMControllerBase
    {
        #region 公用方法
        /// <summary>
        /// Initializes the specified result.
        /// </summary>
        /// <param name="result">The result.</param>
        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            base.Initialize(result);
        }
        #endregion

        /// <summary>
        /// Each access builds a new SettlementBF and sets the login context on it first, so every
        /// call below runs on a fresh, context-bound facade.
        /// </summary>
        SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF BF { get { SettlementBF bf = new SettlementBF(); LoginProductContext.SetContext(bf); return bf; } }

        /// <summary>
        /// 获取表体列表
        /// </summary>
        /// <returns>Task's Status</returns>
        [Task("GetColData")]
        public virtual string GetColData()
        {
            try
            {
                // Convert.ToString turns a null parameter into an empty string. That is why the
                // filter test below compares sfilter with "".
                string sfrom = Convert.ToString(task["sfrom"]);
                string sfilter = Convert.ToString(task["sfilter"]);
                string sorder = Convert.ToString(task["sorder"]);
                string sviewname=Convert.ToString(task["sviewname"]);
                bool bselect = Convert.ToBoolean(task["bselect"]);
                System.Data.DataSet ds = new System.Data.DataSet();

                // The IMInApportion view passes the filter to GetAllIMInData unchanged and ignores
                // from, order and bselect. Every other view gets bcostsettle=1 appended, so an
                // empty filter becomes "bcostsettle=1" and "a=1" becomes "a=1 and bcostsettle=1".
                if (sviewname == "IMInApportion")
                    BF.GetAllIMInData(out ds, sfilter);
                else
                {
                    if (sfilter == "") sfilter += "bcostsettle=1";
                    else
                        sfilter += " and bcostsettle=1";

                    BF.GetColData(out ds, sfrom, sfilter, sorder, sviewname, bselect);
                }

                // The view name is passed as the second argument, in the position where Match
                // passes a table name.
                Recordset rs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(ds, sviewname);
                TaskResult.Add("coldata", rs);
                return ("OK");
            }
            catch (UFBizException uEx)
            {
                // Business exceptions pass their own message through to the client.
                TaskResult.AddError(TransferedErrName, uEx.Message);
                return (TransferedErrName);
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped with a GetDataFail resource key, so the client
                // gets a business-style error message.
                UFBizException newEx = new UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", ex);
                TaskResult.AddError(TransferedErrName, newEx.Message);
                return (TransferedErrName);
            }
        }


        /// <summary>
        /// 入库单费用单匹配
        /// </summary>
        /// <returns>Task's Status</returns>
        [Task("Match")]
        public virtual string Match()
        {

            try
            {
                // The ID lists travel as two attributes on the root element of sFilterXML.
                // XmlElement.GetAttribute returns an empty string when an attribute is absent, so
                // a missing side reads as "".
                string filterXMl = Convert.ToString(task["sFilterXML"]);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(filterXMl);
                string autoInIDs = doc.DocumentElement.GetAttribute("ImINAutoID");
                string autoFeeIDs = doc.DocumentElement.GetAttribute("ImFeeAutoID");
                DataSet ds = new DataSet();
                // One call fetches both sides. The inbound rows are expected in Tables[0] and the
                // fee rows in Tables[1].
                BF.GetIMSettleMatch(out ds, autoInIDs, autoFeeIDs,"2");

                // The empty Recordsets are defaults, so a side with no IDs still adds an entry to
                // the result.
                Recordset IMInrs = new RecordsetClass();
                Recordset ImFeers = new RecordsetClass();
                if (autoInIDs != "")
                {
                    IMInrs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(ds, ds.Tables[0].TableName);
                }
                if (autoFeeIDs != "")
                {
                    ImFeers = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(ds, ds.Tables[1].TableName);
                }

                TaskResult.Add("coldataIn", IMInrs);
                taskResult.Add("coldataFee", ImFeers);
                return ("OK");
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(TransferedErrName, uEx.Message);
                return (TransferedErrName);
            }
            catch (Exception ex)
            {
                UFBizException newEx = new UFBizException("", "", "SELSARO.U8.IM.Common.MatchFail", ex);
                TaskResult.AddError(TransferedErrName, newEx.Message);
                return (TransferedErrName);
            }
        }

        [Task("BacktoSettle")]
        public virtual string BacktoSettle()
        {
           
            try
            {
                // Both strings go in by ref, so after BacktoSettleExpense they may hold rewritten
                // values. Those updated values are what get counted and stored below.
                string strsimin = Convert.ToString(task["simin"]);
                string strsimfee = Convert.ToString(task["simfee"]);
                SettlementCR set = new SettlementCR();
                set.BacktoSettleExpense(ref strsimin, ref strsimfee);
                // The count is reduced by one when positive and clamped to zero otherwise. For
                // example, 5 gives 4, while 0 or -1 gives 0.
                int icount=set.GetTotalRecordCount(strsimin);
                if (icount > 0)
                    icount--;
                else
                    icount = 0;
                // Any existing entry is removed before adding, so each State key holds only the
                // latest value for the next task to read.
                if (State.Contains("recordCount"))
                {
                    State.Remove("recordCount");
                    State.Add("recordCount", icount);
                }
                else
                {
                    State.Add("recordCount", icount);
                }
                if (State.Contains("simin"))
                {
                    State.Remove("simin");
                    State.Add("simin", strsimin);
                }
                else
                {
                    State.Add("simin", strsimin);
                }
                if (State.Contains("simfee"))
                {
                    State.Remove("simfee");
                    State.Add("simfee", strsimfee);
                }
                else
                {
                    State.Add("simfee", strsimfee);
                }
                
                return ("OK");
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(TransferedErrName, uEx.Message);
                return (TransferedErrName);
            }
            catch (Exception ex)
            {
                UFBizException newEx = new UFBizException("", "", "SELSARO.U8.IM.Common.BackToSettleFail", ex);
                TaskResult.AddError(TransferedErrName, newEx.Message);
                return (TransferedErrName);
            }
        }
    }
}
