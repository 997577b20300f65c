/*
 * Task handlers for a consumption-matching screen: loading list data, matching receipt rows
 * against fee rows, and back-settling fee invoices. Each handler reads its inputs from the task
 * and calls SettlementBF or SettlementCR. Where there are DataSet results, it turns them into
 * ADODB recordsets for the client. Each handler returns "OK", or TransferedErrName with the
 * message added to the task result. Business exceptions keep their own message, while any other
 * exception is wrapped with a fixed resource key. BacktoSettle keeps its rewritten filters and a
 * record count in State so that later calls on the controller can read them.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Common;
using System.Data;
using System.Xml;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 期初暂估入库单的消耗配比
    /// </summary>
    public class ImpostMatching : IMControllerBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImpostMatching()
        {
        }
        /// <summary>
        /// 单据日期默认为主登录日期/业务日期
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            base.Initialize(result);
        }
        /// <summary>
        /// Each access creates a fresh SettlementBF and sets the login context on it, so every BF
        /// call in this class runs on its own instance.
        /// </summary>
        private SettlementBF BF
        {
            get
            {
                SettlementBF myBF = new SettlementBF();
                LoginProductContext.SetContext(myBF);
                return myBF;
            }
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <returns>字符串</returns>
        [TaskAttribute("GetColData")]
        public virtual string GetColData()
        {
            try
            {
                string sFrom = Convert.ToString(this.Task["sfrom"]);
                string sFilter = Convert.ToString(this.Task["sfilter"]);
                string sOrder = Convert.ToString(this.Task["sorder"]);
                string sViewName = Convert.ToString(this.Task["sviewname"]);
                bool bSelect = Convert.ToBoolean(this.Task["bselect"]);

                DataSet coldata = new DataSet();

                // The "IMInApportion" view goes through GetAllIMInData with the filter exactly as
                // received; every other view goes through GetColData with a cost-settle clause
                // added.
                if (sViewName == "IMInApportion")
                   BF.GetAllIMInData(out coldata, sFilter);

                else
                {
                    // An empty filter becomes "bcostsettle=1"; a filter such as "cvouchcode='A'"
                    // becomes "cvouchcode='A' and bcostsettle=1".
                    if (sFilter == "")
                        sFilter += "bcostsettle=1";
                    else
                        sFilter += " and bcostsettle=1";
                    BF.GetColData(out coldata, sFrom, sFilter, sOrder, sViewName, bSelect);

                }

                // The view name fills the same argument that Match fills with a table name from
                // the returned data set.
                ADODB.Recordset rsColData = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(coldata, sViewName);

                taskResult.Add("coldata", rsColData);

                return "OK";
            }
            catch (UFBizException ex)
            {
                // Returning TransferedErrName rather than "OK" is how the caller learns the task
                // failed; the message travels in the task result.
                taskResult.AddError(TransferedErrName, ex.Message);
                return TransferedErrName;
            }
            catch (Exception ex)
            {
                // Non-business failures, including bad task values that make Convert throw, are
                // reported under the GetDataFail resource key.
                UFBizException bizex = new UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", ex);
                taskResult.AddError(TransferedErrName, bizex.Message);
                return TransferedErrName;
            }
        }

        /// <summary>
        /// 消耗配比的配比动作
        /// </summary>
        /// <returns>字符串</returns>
        [TaskAttribute("Match")]
        public virtual string Match()
        {
            try
            {
                string sFilterXML = Convert.ToString(this.task["sFilterXML"]);

                XmlDocument xml = new XmlDocument();
                // Malformed XML throws here and ends up in the general catch, so it is reported as
                // MatchFail.
                xml.LoadXml(sFilterXML);
                
                //用刚才入库单的autoid生成一个条件
                string sInNumber = xml.DocumentElement.GetAttribute("ImINAutoID"); ;
                string sFeeNumber = xml.DocumentElement.GetAttribute("ImFeeAutoID");

                DataSet coldata = new DataSet();
                // The facade fills coldata with the receipt rows in table 0 and the fee rows in
                // table 1.
                BF.GetIMSettleMatch(out coldata, sInNumber, sFeeNumber, "3");

                // Both recordsets start empty, so the result gets both keys even when one id is
                // blank.
                ADODB.Recordset rsInColData = new ADODB.RecordsetClass();
                ADODB.Recordset rsFeeColData = new ADODB.RecordsetClass();

                if (sInNumber != "")
                {
                    rsInColData = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(coldata, coldata.Tables[0].TableName);
                }

                if (sFeeNumber != "")
                {
                    // The fee rows are always read from table 1, even when no receipt id was
                    // given, so the data set must still hold two tables.
                    rsFeeColData = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(coldata, coldata.Tables[1].TableName);
                }

                this.taskResult.Add("coldataIn", rsInColData);
                this.taskResult.Add("coldataFee", rsFeeColData);

                return "OK";
            }
            catch (UFBizException ex)
            {
                this.taskResult.AddError(TransferedErrName, ex.Message);
                return TransferedErrName;
            }
            catch (Exception ex)
            {
                UFBizException bizex = new UFBizException("", "", "SELSARO.U8.IM.Common.MatchFail", ex);
                this.taskResult.AddError(TransferedErrName, bizex.Message);
                return TransferedErrName;
            }
        }

        /// <summary>
        /// 费用发票回冲
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BacktoSettle")]
        public virtual string BacktoSettle()
        {
            try
            {
                string sInFilter = Convert.ToString(this.Task["simin"]);
                string sFilter = Convert.ToString(this.Task["simfee"]);

                SettlementCR src = new SettlementCR();
                // Both filters are passed by reference and may be rewritten; the rewritten values
                // are the ones stored in State below.
                src.BacktoSettleExpense(ref sInFilter, ref sFilter);

                // The count comes from the rewritten receipt filter. It is reduced by one and
                // never goes below zero: 5 becomes 4, and 0 stays 0.
                int recordCountIn = src.GetTotalRecordCount(sInFilter);

                if (recordCountIn > 0)
                    recordCountIn--;
                else
                    recordCountIn = 0;

                // Removing first and then adding replaces any value left by an earlier call, so
                // State always holds the latest count.
                if (this.State.Contains("recordCount"))
                {
                    this.State.Remove("recordCount");
                    this.State.Add("recordCount", recordCountIn);
                }
                else
                {
                    this.State.Add("recordCount", recordCountIn);
                }

                // The rewritten receipt filter is kept for the next request.
                if (this.State.Contains("simin"))
                {
                    this.State.Remove("simin");
                    this.State.Add("simin", sInFilter);
                }
                else
                {
                    this.State.Add("simin", sInFilter);
                }

                // The rewritten fee filter is kept the same way.
                if (this.State.Contains("simfee"))
                {
                    this.State.Remove("simfee");
                    this.State.Add("simfee", sFilter);
                }
                else
                {
                    this.State.Add("simfee", sFilter);
                }

                return "OK";
            }
            catch (UFBizException ex)
            {
                this.TaskResult.AddError(TransferedErrName, ex.Message);
                return TransferedErrName;
            }
            catch (Exception ex)
            {
                UFBizException bizex = new UFBizException("", "", "SELSARO.U8.IM.Common.BackToSettleFail", ex);
                this.TaskResult.AddError(TransferedErrName, bizex.Message);
                return TransferedErrName;
            }
        }
    }
}
