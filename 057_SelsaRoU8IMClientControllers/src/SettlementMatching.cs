/*
 * Task handlers for month-end matching: loading list data, matching receipt, invoice and fee rows
 * in one call, and back-settling. Data comes through SettlementBF, and SettlementCR checks the fee
 * filter. Results are turned into ADODB recordsets. Each handler returns "OK", or
 * TransferedErrName with the message added to the task result. Business exceptions keep their
 * message, and other exceptions are wrapped with a fixed resource key. BacktoSettle leaves its
 * filters and the settle recordset in State for later requests.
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
    /// 月末暂估入库单的消耗配比
    /// </summary>
    public class SettlementMatching : IMControllerBase
    {
        /// <summary>
        /// Holds the rs, z and s prefixes used in ADO rowset XML; it is set up once in the
        /// constructor.
        /// </summary>
        private XmlNamespaceManager nm;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SettlementMatching()
        {
            // The reader is created only so its NameTable can seed the namespace manager.
            XmlTextReader xr = new XmlTextReader("myfile.xml");
            nm = new XmlNamespaceManager(xr.NameTable);
            nm.AddNamespace("rs", "urn:schemas-microsoft-com:rowset");
            nm.AddNamespace("z", "#RowsetSchema");
            nm.AddNamespace("s", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
            // The prefixes added above stay visible under the new scope pushed here.
            nm.PushScope();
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
        /// Each access builds a new SettlementBF with the login context set.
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

                // "IMIn" goes through GetIMInData with the filter untouched. "V_IM_InvoiceBizList"
                // gets no cost-settle clause. Every other view has "bcostsettle=1" added, joined
                // with " and " when a filter already exists.
                if (sViewName == "IMIn")
                    BF.GetIMInData(out coldata, sFilter);

                else
                {
                    if (sViewName != "V_IM_InvoiceBizList")
                    {
                        if (sFilter == "")
                            sFilter += "bcostsettle=1";
                        else
                            sFilter += " and bcostsettle=1";
                    }

                    BF.GetColData(out coldata, sFrom, sFilter, sOrder, sViewName, bSelect);
                }

                // The view name fills the argument that MatchAll fills with a table name from the
                // returned data set.
                ADODB.Recordset rsColData = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(coldata, sViewName);

                taskResult.Add("coldata", rsColData);

                return "OK";
            }
            catch (UFBizException ex)
            {
                string str = ex.Message;
                taskResult.AddError(TransferedErrName, ex.Message);
                return TransferedErrName;
            }
            catch (Exception ex)
            {
                UFBizException bizex = new UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", ex);
                taskResult.AddError(TransferedErrName, bizex.Message);
                return TransferedErrName;
            }
        }

        /// <summary>
        /// 消耗配比的配比动作
        /// </summary>
        /// <returns>字符串</returns>
        [TaskAttribute("MatchAll")]
        public virtual string MatchAll()
        {
            try
            {
                string sFilterXML = Convert.ToString(this.task["sFilterXML"]);

                XmlDocument xml = new XmlDocument();
                xml.LoadXml(sFilterXML);
                // A missing attribute comes back as an empty string, which skips conversion for
                // that side below.
                string sInNumber = xml.DocumentElement.GetAttribute("ImINAutoID");
                string sBillNumber = xml.DocumentElement.GetAttribute("ImBillAutoID");
                string sFeeNumber = xml.DocumentElement.GetAttribute("ImFeeAutoID");

                DataSet coldata = new DataSet();
                // The facade returns receipt rows in table 0, invoice rows in table 1 and fee rows
                // in table 2.
                BF.GetIMSettleMatchAll(out coldata, sInNumber, sBillNumber, sFeeNumber);

                // All three recordsets start empty, so the result always gets all three keys.
                ADODB.Recordset rsInColData = new ADODB.RecordsetClass();
                ADODB.Recordset rsBillColData = new ADODB.RecordsetClass();
                ADODB.Recordset rsFeeColData = new ADODB.RecordsetClass();

                if (sInNumber != "")
                {
                    rsInColData = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(coldata, coldata.Tables[0].TableName);
                }
                if (sBillNumber != "")
                {
                    // Table positions are fixed, so reading the bill or fee side needs the earlier
                    // tables to exist even when their ids were blank.
                    rsBillColData = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(coldata, coldata.Tables[1].TableName);
                }
                if (sFeeNumber != "")
                {
                    rsFeeColData = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(coldata, coldata.Tables[2].TableName);
                }
                
                // The client reads these three keys as the in, bill and fee grids.
                this.taskResult.Add("coldataIn", rsInColData);
                this.taskResult.Add("coldataBill", rsBillColData);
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
        /// 根据不同的发票类型回冲
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BacktoSettle")]
        public virtual string BacktoSettle()
        {
            try
            {
                string sInFilter = Convert.ToString(this.Task["simin"]);
                string sBillFilter = Convert.ToString(this.Task["simbill"]);
                string sFeeFilter = Convert.ToString(this.Task["simfee"]);

                // Both ids go to BackToSettle, with the receipt id first.
                string invoiceAutoid = Convert.ToString(this.Task["invoiceAutoid"]);
                string rdAutoid = Convert.ToString(this.Task["rdAutoid"]);

                // Stays empty unless the fee filter matches at least one record, and its final
                // value is what is stored as "simfee".
                string sFilter = "";

                SettlementCR src = new SettlementCR();

                DataSet expenseResource = BF.BackToSettle(rdAutoid, invoiceAutoid);


                // Converts the data set's "settle" table into the recordset that ends up in State.
                ADODB.Recordset rsReceived = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(expenseResource, "settle");

                XmlDocument xml = new XmlDocument();
                try
                {
                    // An empty settle result is turned into the NORECORD business error. The inner
                    // catches only handle XML and XPath exceptions, so this error reaches the
                    // outer business catch and is returned as TransferedErrName.
                    if (rsReceived.RecordCount < 1)
                    {
                        UFBizException exception = new UFBizException();
                        exception.AddException("", "SELSARO.U8.IM.COMMON.SETTLE.NORECORD");
                        throw exception;
                    }
                }
                catch (XmlException)
                {
                    UFBizException exception = new UFBizException();
                    exception.AddException("", "SELSARO.U8.IM.COMMON.SETTLE.NORECORD");
                    throw exception;
                }
                catch (System.Xml.XPath.XPathException)
                {
                    UFBizException exception = new UFBizException();
                    exception.AddException("", "SELSARO.U8.IM.COMMON.SETTLE.NORECORD");
                    throw exception;
                }

                //费用发票回冲
                if (sFeeFilter.ToString() != "")
                {
                    int recordCountFee = src.GetTotalRecordCount(sFeeFilter);
                    if (recordCountFee > 0)
                        sFilter = sFeeFilter;
                }

                //回传数据到客户端

                if (this.State.Contains("simin"))
                {
                    this.State.Remove("simin");
                    this.State.Add("simin", sInFilter);
                }
                else
                {
                    this.State.Add("simin", sInFilter);
                }

                if (this.State.Contains("simbill"))
                {
                    this.State.Remove("simbill");
                    this.State.Add("simbill", sBillFilter);
                }
                else
                {
                    this.State.Add("simbill", sBillFilter);
                }

                if (this.State.Contains("simfee"))
                {
                    this.State.Remove("simfee");
                    this.State.Add("simfee", sFilter);
                }
                else
                {
                    this.State.Add("simfee", sFilter);
                }

                // The settle recordset is kept in State, replacing any earlier one, so a later
                // request can use it.
                if (this.State.Contains("coldata"))
                {
                    this.State.Remove("coldata");
                    this.State.Add("coldata", rsReceived);
                }
                else
                {
                    this.State.Add("coldata", rsReceived);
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
