/*
 * Creates and deletes accounts-payable vouchers in the U8 AP component from a fare record, using
 * COM voucher and account objects. MakeVouch fetches an empty P0 voucher template as two XML
 * documents, one for the header and one for the body. It copies mapped header columns and amount
 * totals onto the header row. It then appends one body row per fare detail line, adding tax from
 * the expense item table, and saves. UnMakeVouch deletes the voucher matching the fare header's
 * type and code. Both paths open their own connection and COM objects, initialise them in the same
 * order and release them in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SelsaRo.U8.EX.Server.DACAdapter;
using SelsaRo.U8.EX.Common;
using ADODB;
using U8Login;
using APBO = Interop.UFAPBO;
using System.Runtime.InteropServices;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Diagnostics;
using MSXML2;
using System.Data;

namespace SelsaRo.U8.EX.Server.BusinessObject.MakeVouch
{
    public class FareToAPVouch : ICopyRule
    {
        /// <summary>
        /// Supplies the context, connection string and operator date that every voucher operation
        /// reads.
        /// </summary>
        LoginService _login;

        public FareToAPVouch(LoginService login)
        {
            _login = login;
        }
        public LoginService login
        {
            get
            {
                return _login;
            }
            set
            {
                if (_login != value)
                {
                    _login = value;
                }
            }
        }

        /// <summary>
        /// Converts the service's context into the VB login object the AP COM components need. It
        /// is fetched anew for each operation.
        /// </summary>
        public static U8Login.clsLogin GetLogin(LoginService login)
        {
            return SelsaRo.U8.EX.Common.StaticService.VBLoginService.GetVBLogin(login.Context);
        }

        /// <summary>
        /// Each call opens a new ADODB connection as "sa", with the password derived from the
        /// connection string by CommonFunction.GetPassWd. The caller owns the connection and must
        /// Close and release it, as both voucher methods do in their finally blocks.
        /// </summary>
        public static Connection GetConnection(LoginService login)
        {
            Connection connection = new Connection();
            string connstr = login.UserInfo.ConnString;
            string accPass_decrypt = CommonFunction.GetPassWd(connstr);
            connection.Open(connstr, "sa", accPass_decrypt, -1);
            return connection;
        }

        /// <summary>
        /// Null and DBNull both become 0, so sums and tax math treat a missing amount as zero; a
        /// row whose fmoney is DBNull adds nothing.
        /// </summary>
        private static Decimal ToDecimal(Object o)
        {
            if (o != null && o != DBNull.Value)
                return Convert.ToDecimal(o);
            return new Decimal(0);
        }

        private static void LOG_TO_FILE(string info)
        {
        }

        /// <summary>
        /// Any failure, including the AP error text, is rethrown as UFBizException keyed
        /// UnMakeAPError, with the original message as parameter n1. The original exception is not
        /// attached.
        /// </summary>
        public void UnMakeVouch(Fare fare)
        {
            try
            {
                UnMakeVouchSupport(fare);
            }
            catch (Exception e)
            {
                LOG_TO_FILE(e.Message);
                LOG_TO_FILE(e.StackTrace);
                throw new UFBizException("", "", "SelsaRo.U8.EX.Invoice.UnMakeAPError", new string[] { "n1", e.Message }, "", "");
            }
        }

        private void UnMakeVouchSupport(Fare fare)
        {
            U8Login.clsLogin lgn = GetLogin(login);
            APBO.clsAPVouch apVouch = new APBO.clsAPVouchClass();
            Connection pConU8ap = GetConnection(login);
            // The account object must be initialised with the login and "AP" before it is handed
            // to the voucher object. Init takes ref object parameters, so the connection and
            // account are first boxed into object locals.
            APBO.clsAccount_AP pAccAp = new APBO.clsAccount_APClass();
            pAccAp.Init(lgn, "AP");
            object param = pConU8ap;
            object param2 = pAccAp;
            apVouch.Init(ref lgn, ref param, ref param2);

            string error = "";

            try
            {
                bool result;

                // DeleteVouchForEX reports failure through its return value and the error text
                // rather than by throwing. The false case is turned into an exception so that
                // UnMakeVouch can wrap it.
                result = apVouch.DeleteVouchForEX(fare.fareHeader.cvouchtype, fare.fareHeader.ccode, ref error);

                if (!result)
                {
                    string info = "调用应付接口删除其他应付单，失败信息：" + error;
                    LOG_TO_FILE(info);
                    throw new Exception(error);
                }
            }
            finally
            {
                // The voucher and account objects are released first; the connection is closed
                // before its own release.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(apVouch);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(pAccAp);
                pConU8ap.Close();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(pConU8ap);
            }
        }

        /// <summary>
        /// Mirrors UnMakeVouch, but wraps failures under the MakeAPError key.
        /// </summary>
        public void MakeVouch(Fare fare)
        {
            try
            {
                MakeVouch1(fare);
            }
            catch (System.Exception e)
            {
                LOG_TO_FILE(e.Message);
                LOG_TO_FILE(e.StackTrace);
                throw new UFBizException("", "", "SelsaRo.U8.EX.Invoice.MakeAPError", new string[] { "n1", e.Message }, "", "");
            }
        }

        private void MakeVouch1(Fare fare)
        {
            APBO.clsAPVouch apVouch = new APBO.clsAPVouchClass();
            Connection pConU8ap = GetConnection(login);
            U8Login.clsLogin lgn = GetLogin(login);
            APBO.clsAccount_AP pAccAp = new APBO.clsAccount_APClass();
            pAccAp.Init(lgn, "AP");
            object param = pConU8ap;
            object param2 = pAccAp;
            apVouch.Init(ref lgn, ref param, ref param2);
            try
            {
            string searchString = "";
            string error = "";
            int nRecord = 0;
            // GetVouchData fills xmlDom with the header rowset and xmlDom1 with the body rowset;
            // both documents are later passed to SaveVouch.
            IXMLDOMDocument2 xmlDom = new DOMDocumentClass();
            IXMLDOMDocument2 xmlDom1 = new DOMDocumentClass();

            searchString = @"<condition cVouchType='P0'/>";
            apVouch.GetVouchData(searchString, ref xmlDom, ref xmlDom1, ref nRecord, ref error);//无单据
            // The header template row is the first z:row under rs:data. If it is absent, the
            // template call failed, and the error text explains why.
            IXMLDOMElement ele = xmlDom.selectSingleNode("//rs:data/z:row") as IXMLDOMElement;

            if (ele == null)
            {
                string msg1 = "调用GetVouchData失败！应付单据没有表头数据!错误信息：" + error;
                // The assertion fires through the trace listeners before the exception is thrown.
                Trace.Assert(false, msg1);
                LOG_TO_FILE(msg1);
                throw new Exception(msg1);
            }

            Dictionary<string, string> dic1 = GetHeaderMapping();

            // Only row 0 of the fare header is read. DBNull columns are skipped, so the template's
            // defaults stay on those attributes.
            foreach (string str in dic1.Keys)
            {
                object headerColumn = fare.fareHeader.Rows[0][dic1[str]];
                if (headerColumn != DBNull.Value)
                {
                    ele.setAttribute(str, headerColumn);
                }

            }
            // These attributes are set after the mapping loop, so they override any mapped value
            // of the same name.
            ele.setAttribute("cVouchType", "P0");//零星付款单
            ele.setAttribute("dVouchDate", login.UserInfo.operDate);
            ele.setAttribute("cCoVouchType", "EX29");//EX加版本订货单

            DataTable dtBody = fare.fareDetail.InnerTable;
            // The header totals are the sums over the detail lines. For example, fmoney values of
            // 100 and 50.5 give iAmount_f 150.5, and fnatmoney is summed the same way into
            // iAmount.
            Decimal dchinafare = 0, dUSfare = 0;
            foreach (DataRow dr in dtBody.Rows)
            {
                dchinafare += ToDecimal(dr["fmoney"]);
                dUSfare += ToDecimal(dr["fnatmoney"]);
            }
            ele.setAttribute("iAmount_f", dchinafare);
            ele.setAttribute("iAmount", dUSfare);
            ele.setAttribute("bPerform", true);

            PersistHelper mPersistHelper = new PersistHelper(login);
            Hashtable hashtab = new Hashtable();
            // All expense items are loaded once, with no parameters, and reused for every body
            // line.
            DataTable dtExpenseItem = mPersistHelper.QueryDataTable("SelsaRo.U8.EX.ExpenseItem.QueryAll", hashtab);

            dic1 = GetDetailMapping();

            for (int i = 0; i < dtBody.Rows.Count; i++)
            {
                int ii = i + 1;
                // AutoAddBodyRecord takes a 1-based row number, but the added row is then read
                // back by 0-based index i. This assumes each call appends exactly one row, in
                // order.
                apVouch.AutoAddBodyRecord(ref xmlDom, ref xmlDom1, ref ii);
                ele = xmlDom1.selectNodes("//rs:data/z:row").item(i) as IXMLDOMElement;
                foreach (string str in dic1.Keys)
                {
                    object bodyColumn = dtBody.Rows[i][dic1[str]];
                    if (bodyColumn != DBNull.Value)
                    {
                        ele.setAttribute(str, bodyColumn);
                    }

                }
                // An empty department or person leaves the mapped value in place. Currency and
                // exchange rate are always copied from the header onto each line.
                if (fare.fareHeader.cdepcode.Length > 0)
                    ele.setAttribute("cDeptCode", fare.fareHeader.cdepcode);
                if (fare.fareHeader.cpersoncode.Length > 0)
                    ele.setAttribute("cPerson", fare.fareHeader.cpersoncode);
                ele.setAttribute("cexch_name", fare.fareHeader.cexch_name);
                ele.setAttribute("iExchRate", fare.fareHeader.fexchrate);

                decimal taxrate=0, tax=0, nattax=0;
                string cCode="";
                try
                {
                    // The line's ccitem is matched against cexpcode. When no item matches, drs[0]
                    // throws and the catch below leaves the rate, tax and code at zero or empty.
                    DataRow[] drs = dtExpenseItem.Select("cexpcode='" + dtBody.Rows[i]["ccitem"] + "'");
                    taxrate = drs[0]["iexptaxrate"] == DBNull.Value ? 0 : Convert.ToDecimal(drs[0]["iexptaxrate"]);
                    // Rate is a percentage, rounded to two places with halves away from zero: rate
                    // 13 on fmoney 100.00 gives 13.00, on 0.05 gives 0.01. DBNull amounts count as zero.
                    tax = Math.Round(taxrate / 100 * ToDecimal(dtBody.Rows[i]["fmoney"]), 2, MidpointRounding.AwayFromZero);
                    // nattax scales tax by the line's fnatmoney/fmoney ratio; e.g. tax 13.00 on
                    // fmoney 100 with fnatmoney 700 gives 91.00. A zero tax (as on a zero fmoney)
                    // leaves nattax zero.
                    if (tax != 0)
                        nattax = Math.Round(tax * ToDecimal(dtBody.Rows[i]["fnatmoney"]) / ToDecimal(dtBody.Rows[i]["fmoney"]), 2, MidpointRounding.AwayFromZero);
                    // The code written to the line's cCode comes from the expense item row, not
                    // from the fare.
                    cCode = drs[0]["ccode"].ToString();

                }
                catch (Exception e)
                {
                    // Errors in the lookup or tax math are swallowed. Values computed before the
                    // failure are kept, and the line is saved without the rest.
                    LOG_TO_FILE("occurs some error when calculating tax\t\r" + e.Message);
                }

                // Zero or empty results are not written, so the template's values remain for those
                // attributes.
                if (taxrate != 0)
                {
                    ele.setAttribute("iTaxRate", taxrate);
                }
                if (tax != 0)
                {
                    ele.setAttribute("iTax", tax);
                }
                if (nattax != 0)
                {
                    ele.setAttribute("iNatTax", nattax);
                }
                if (cCode != string.Empty)
                {
                    ele.setAttribute("cCode", cCode);
                }
            }

            // When the save fails the exception is thrown; the finally block below still releases
            // the COM objects and connection.
            bool flag = apVouch.SaveVouch(xmlDom, xmlDom1, ref error, true);

            // A false return carries its reason in the error text and becomes an exception, which
            // MakeVouch wraps.
            if (!flag)
            {
                String msg1 = "调用SaveVouch失败，失败信息：" + error;
                Trace.Assert(false, msg1);
                LOG_TO_FILE(msg1);
                throw new Exception(msg1);
            }
            }
            finally
            {
            // Releases happen on every path, as in UnMakeVouchSupport.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(apVouch);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(pAccAp);
            pConU8ap.Close();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(pConU8ap);
            }
        }

        /// <summary>
        /// Maps AP header attribute names (keys) to fare header column names (values), building a
        /// new dictionary on each call. Every value must exist as a column of the fare header
        /// table, or the row indexer in MakeVouch1 throws.
        /// </summary>
        public Dictionary<string, string> GetHeaderMapping()
        {

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("cSrcNo", "ccode"); //单据编号
            dic.Add("cDeptCode", "cdepcode"); //部门
            dic.Add("cPerson", "cpersoncode"); //业务员
            dic.Add("cDwCode", "cvencode"); //供应商编码
            dic.Add("cexch_name", "cexch_name"); //币种名称
            dic.Add("iExchRate", "fexchrate"); //汇率
            dic.Add("cPayCode", "cpaycode"); //付款方式
            dic.Add("cGatheringPlan", "cgatheringplan"); //收款计划
            dic.Add("dCreditStart", "dcreditstart"); //开始日期
            dic.Add("iCreditPeriod", "icreditdays"); //期限
            dic.Add("dGatheringDate", "dgatheringdate"); //到期日期
            ////////////////////////自定义字段
            dic.Add("cDefine1", "cdefine1");
            dic.Add("cDefine2", "cdefine2");
            dic.Add("cDefine3", "cdefine3");
            dic.Add("cDefine4", "cdefine4");
            dic.Add("cDefine5", "cdefine5");
            dic.Add("cDefine6", "cdefine6");
            dic.Add("cDefine7", "cdefine7");
            dic.Add("cDefine8", "cdefine8");
            dic.Add("cDefine9", "cdefine9");
            dic.Add("cDefine10", "cdefine10");
            dic.Add("cDefine11", "cdefine11");
            dic.Add("cDefine12", "cdefine12");
            dic.Add("cDefine13", "cdefine13");
            dic.Add("cDefine14", "cdefine14");
            dic.Add("cDefine15", "cdefine15");
            dic.Add("cDefine16", "cdefine16");

            return dic;

        }

        /// <summary>
        /// Maps AP body attribute names to fare detail column names. fmoney and fnatmoney feed
        /// iAmount_f and iAmount, the same pairing used for the header totals.
        /// </summary>
        public Dictionary<string, string> GetDetailMapping()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("cExpCode", "ccitem"); //附加费类型编码
            dic.Add("iAmount_f", "fmoney");//人民币金额
            dic.Add("iAmount", "fnatmoney");//美元金额
            dic.Add("cItem_Class", "citem_class");//项目大类
            dic.Add("cItemName", "citemname");//项目名称
            dic.Add("cItemCode", "citemcode");//项目编码
            dic.Add("cDigest", "cmemo");//摘要

            return dic;
        }
    }
}
