/*
 * Turns the commission, freight and insurance amounts of an invoice data set into separate fare
 * bills, and UnMakeVouch removes those bills again. MakeVouch and UnMakeVouch both store the data
 * set in _invoice, whose first header row feeds every private property, and both stop early unless
 * IsMakeVouch passes. For each kind that qualifies, MakeVouch looks up one default expense item
 * and builds a bill through FareBO. It sets header fields, copies mapped header and line columns
 * with CopyRuleCommon, and overrides item and amount fields. It then saves the bill and can send
 * it for audit. UnMakeVouch finds the bills by invoice code and deletes those still unverified.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework;
using SelsaRo.U8.EX.Server.DACAdapter;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
namespace SelsaRo.U8.EX.Server.BusinessObject.MakeVouch
{
    public class InvoiceToFare : ICopyRule
    {
        //sql名称
        //根据费单号查找生成的费用
        private const string _GetFareVoucherFromInvoice = "SelsaRo.U8.EX.Invoice.GetFareFromInvoice";

        //取得缺省佣金项目
        private const string _GetDefaultExpenseItem = "SelsaRo.U8.EX.ExpenseItem.QueryDefault";

        /// <summary>
        /// Handed to every PersistHelper and FareBO this class creates.
        /// </summary>
        private SelsaRo.U8.EX.Common.LoginService _login;

        /// <summary>
        /// Overwritten at the start of MakeVouch and UnMakeVouch. Every private property reads row
        /// 0 of table 0 as the header, and MakeVouch reads table 1 as the lines, so an instance
        /// works on one invoice at a time.
        /// </summary>
        private SelsaRo.U8.Framework.DataModel.UFDataSet _invoice;


        public InvoiceToFare(SelsaRo.U8.EX.Common.LoginService login)
        {
            _login = login;
        }

        #region Properties

        /// <summary>
        /// 获取或设置登录上下文,该属性一般用于在生成单据时初始化BO对象的登录上下文
        /// </summary>
        public SelsaRo.U8.EX.Common.LoginService login
        {
            get { return _login; }
            set
            {
                if (!object.ReferenceEquals(_login, value))
                {

                    _login = value;

                }
            }
        }

        #endregion

        #region static method
        /// <summary>
        /// Null and DBNull both map to 0, so a blank amount column on a line counts as zero and the
        /// MakeVouch loops skip that line.
        /// </summary>
        private static decimal ToDecimal(object o)
        {
            if (o != null && o != DBNull.Value)
                return Convert.ToDecimal(o);
            else
                return 0;
        }

        #endregion

        #region private function
        /// <summary>
        /// Asks FareBO for a temporary bill number and retries on any exception. The counter is
        /// checked before each increment and the loop runs while it is 0 through 6, so there are 7
        /// attempts in all. If every attempt throws, the placeholder string fakenumber is returned
        /// unchanged.
        /// </summary>
        private string GetInnerFakeNumber(FareBO fareBO)
        {
            string cfaretobill = "fakenumber";
            int retrycount = 0;
            while (retrycount <= 6)
            {
                try
                {
                    retrycount++;
                    cfaretobill = fareBO.GetFakeBillNumber();//从服务端获得的临时单号
                }
                catch (Exception)
                {
                    continue;
                }
                // Reached only when GetFakeBillNumber returned; on failure the catch's continue
                // jumps past this break to the next attempt.
                break;

            }
            return cfaretobill;
        }



        private int bfreighttofare
        {
            get
            {
                // DBNull reads as 0, and IsMakeVouch and MakeVouch act only when the flag is
                // exactly 1; binsurancetofare and bcommisiontofare follow the same pattern. An
                // empty header table makes Rows[0] throw IndexOutOfRangeException.
                object obj = _invoice.Tables[0].Rows[0]["bfreighttofare"];
                if (obj != DBNull.Value)
                    return Convert.ToInt32(obj);
                else
                    return 0;
            }
        }

        private int binsurancetofare
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["binsurancetofare"];
                if (obj != DBNull.Value)
                    return Convert.ToInt32(obj);
                else
                    return 0;
            }
        }
        private int bcommisiontofare
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["bcommisiontofare"];
                if (obj != DBNull.Value)
                    return Convert.ToInt32(obj);
                else
                    return 0;
            }
        }

        /// <summary>
        /// 一般佣金金额
        /// </summary>
        private decimal fgeneralcommoney
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["fgeneralcommoney"];
                if (obj != DBNull.Value)
                    return Convert.ToDecimal(obj);
                else
                    return 0;
            }
        }
        /// <summary>
        /// 一般佣金商业伙伴
        /// </summary>
        private string ccomvencode
        {
            get
            {
                 // There is no DBNull check here: DBNull.Value.ToString() returns an empty string,
                 // which is the value IsMakeVouch and MakeVouch compare against to treat the
                 // partner as missing. csvencode and cinsurancevencode behave the same way.
                 object obj = _invoice.Tables[0].Rows[0]["ccomvencode"];
                 return obj.ToString();
            }
        }
        
        /// <summary>
        /// 一般佣金商业伙伴
        /// </summary>
        private string ccomvenname
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["ccomvenname"];
                return obj.ToString();
            }
        }
        /// <summary>
        /// 代垫运输费
        /// </summary>
        private decimal ffreightsum
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["ffreightsum"];
                if (obj != DBNull.Value)
                    return Convert.ToDecimal(obj);
                else
                    return 0;
            }
        }


        /// <summary>
        /// 运输商
        /// </summary>
        private string csvencode
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["csvencode"];
                return obj.ToString();
            }
        }
        /// <summary>
        /// 运输商
        /// </summary>
        private string csvenname
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["csvenname"];
                return obj.ToString();
            }
        }

        /// <summary>
        /// 代垫保险费
        /// </summary>
        private decimal finsurancesum
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["finsurancesum"];
                if (obj != DBNull.Value)
                    return Convert.ToDecimal(obj);
                else
                    return 0;
            }
        }
        /// <summary>
        /// 保险商
        /// </summary>
        private string cinsurancevencode
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["cinsurancevencode"];
                return obj.ToString();
            }
        }
        /// <summary>
        /// 保险商
        /// </summary>
        private string cinsurancevenname
        {
            get
            {
                object obj = _invoice.Tables[0].Rows[0]["cinsurancevenname"];
                return obj.ToString();
            }
        }



        private string cvouchtype
        {
            get
            {
                // Copied to objectid_source on every generated fare line, and used as the
                // commission bill's header source type.
                object obj = _invoice.Tables[0].Rows[0]["cvouchtype"];
                return obj.ToString();

            }
        }

        private string ccode
        {
            get
            {
                // Written to csourcecode on every fare header, and used by UnMakeVouch to find
                // those bills again.
                object obj = _invoice.Tables[0].Rows[0]["ccode"];
                return obj.ToString();

            }
        }

        private string ufts
        {
            get
            {
                // Copied to ufts_source on every generated fare line.
                object obj = _invoice.Tables[0].Rows[0]["ufts"];
                return obj.ToString();
            }
        }
        #endregion

        #region implements interface method

        /// <summary>
        /// Loads the bills whose source code is this invoice's code and whose source type is EX26.
        /// It deletes each unverified bill and gathers one error per verified bill, then throws all
        /// the errors together after the loop. The arg parameter is not read.
        /// </summary>
        public void UnMakeVouch(SelsaRo.U8.Framework.DataModel.UFDataSet invoice, AuditArgs arg)
        {
            _invoice = invoice;

            // This is the same test MakeVouch uses; if no kind qualifies, nothing is queried or
            // deleted.
            if (!IsMakeVouch())
            {
                return;
            }
            PersistHelper helper = new PersistHelper(login);
            Hashtable prop = new Hashtable();
            prop.Add("@csourcecode", ccode);
            // Matches the literal source type that the freight and insurance branches of MakeVouch
            // write.
            prop.Add("@csourcetype", "EX26");
            DataTable sourceData = helper.QueryDataTable(_GetFareVoucherFromInvoice, prop);
            
            // One FareBO serves all rows; GetData reloads it with each bill's id before Delete.
            FareBO fareBO = new FareBO(login);

            UFBizException ufBizExceptions = new UFBizException();
            foreach (DataRow row in sourceData.Rows)
            {
                // A missing or zero iverifystate counts as unverified; any other value keeps the
                // bill and records an error.
                if (row["iverifystate"] == DBNull.Value || Convert.ToInt32(row["iverifystate"]) == 0)
                {
                    fareBO.GetData(Convert.ToInt32(row["id"]));
                    fareBO.Delete();
                }
                else
                {
                    // The message parameters pair n1 with the invoice code and n2 with the
                    // verified bill's code.
                    ufBizExceptions.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.Invoice.FareAudited", new string[] { "n1", ccode, "n2", (string)row["ccode"] }, "", ""));
                }


            }
            // Thrown only after the loop, so unverified bills of the same invoice are already
            // deleted even when a verified bill raises this exception.
            if (ufBizExceptions.InnerUFBizExceptions.Count > 0)
            {
                throw ufBizExceptions;
            }

        }

        /// <summary>
        /// True when at least one kind has flag 1, a non-zero amount and a non-empty partner code.
        /// For example, freight flag 1 with ffreightsum 200 but a blank csvencode fails the freight
        /// test, so the result then depends on insurance and commission alone.
        /// </summary>
        private bool IsMakeVouch()
        {
            return (bfreighttofare == 1 && ffreightsum != 0 && csvencode!=string.Empty) ||
                (binsurancetofare == 1 && finsurancesum !=0&& cinsurancevencode!=string.Empty)||
                (bcommisiontofare == 1 && fgeneralcommoney != 0 && ccomvencode!=string.Empty);
        }
        /// <summary>
        /// Creates up to three fare bills in the order commission, freight, insurance, each guarded
        /// by its part of the IsMakeVouch test. A branch whose expense item is missing throws after
        /// earlier branches have already called Save on their bills.
        /// </summary>
        public void MakeVouch(SelsaRo.U8.Framework.DataModel.UFDataSet invoice, AuditArgs arg)
        {

            _invoice = invoice;
            if (!IsMakeVouch())
            {
                return;
            }
            PersistHelper helper = new PersistHelper(login);
            Hashtable prop = new Hashtable();
            
            // prop stays empty because the query takes no parameters here.
            DataTable expenseData = helper.QueryDataTable(_GetDefaultExpenseItem, prop);
           
            UFBizException ubObj = new UFBizException();
            // ubObj gets one entry here before any bill is saved and is passed to every Save; the
            // check at the end of the method throws it only when it holds more than one error.
            ubObj.AddException("", "SelsaRo.U8.EX.Fare.FareExpSumControlFail", null, "farecontrol", "", "", -1, false);

            
            if (bcommisiontofare == 1 && fgeneralcommoney != 0 && ccomvencode != string.Empty)
            {
                // Exactly one expense item must carry iexpprofititem 1. Two or more throw a plain
                // Exception with arg left untouched; none clears arg.bSuccessed and throws a
                // UFBizException.
                DataRow[] rows = expenseData.Select("iexpprofititem=1");
                DataRow row = null;
                if (rows.Length == 1)
                {
                    row = rows[0];
                }
                else if (rows.Length > 1)
                {
                    throw new Exception("严重错误，有多个佣金对应的费用项目！");
                }
                if (row == null)
                {
                    arg.bSuccessed = false;
                    throw new UFBizException("", "", "SELSARO.U8.EX.INVOICE.NOCOMMISIONITEM");
                }
                FareBO fareBO = new FareBO(login);
                fareBO.Create();
                SelsaRo.U8.EX.Framework.DataModel.Fare fareBill = fareBO.Fare;
               
                // Takes the temporary number from GetInnerFakeNumber, which is the placeholder
                // fakenumber if all seven attempts failed. The source type set next comes from the
                // invoice's cvouchtype, while the freight and insurance branches write the literal
                // EX26.
                fareBill.fareHeader.ccode = GetInnerFakeNumber(fareBO);
                //主表映射 
                fareBill.fareHeader.csourcetype = cvouchtype;
                fareBill.fareHeader.csourcecode = ccode;
                fareBill.fareHeader.ifrominvoice = 1;
                fareBill.fareHeader.cfaretype = "佣金";
                fareBill.fareHeader.ctowhich = "AR";
                fareBill.fareHeader.cvencode = ccomvencode;
                fareBill.fareHeader.cvenname = ccomvenname;

                // Runs after the direct assignments, so mapped columns overwrite them, and
                // csourcecode receives ccode a second time. Each mapped column must exist in both
                // rows, because a missing name makes the DataRow indexer throw.
                CopyRuleCommon.Copy(fareBill.fareHeader.Rows[0].InnerRow as DataRow, invoice.Tables[0].Rows[0].InnerRow as DataRow, GetHeaderMapping());

                int newrowid = -1;
                DataTable detailData = invoice.Tables[1].InnerTable;
                // Lines whose commission amount is zero or blank are skipped. For example, lines
                // with fcommoney 100, 0 and 50 yield two fare lines of 100 and 50. If every line
                // is skipped, the bill is still saved with no lines.
                for (int i = 0; i < detailData.Rows.Count; i++)
                {
                    if (ToDecimal(detailData.Rows[i]["fcommoney"]) == 0)
                        continue;
                    newrowid = fareBO.AddDetail();
                    // AddDetail's return value indexes both fareDetail.Rows and PrimaryView; the
                    // mapped columns are copied first and the fields below then overwrite them.
                    CopyRuleCommon.Copy(fareBill.fareDetail.Rows[newrowid].InnerRow as DataRow, detailData.Rows[i], GetDetailMapping());
                    // The item class and item come from the single commission expense row found
                    // above, so every line of this bill shares them.
                    SelsaRo.U8.EX.Framework.DataModel.FareDetailItem current = (SelsaRo.U8.EX.Framework.DataModel.FareDetailItem)fareBill.fareDetail.PrimaryView[newrowid];
                    //表体特殊控制
                    current.ccitemclass = row["cexpccode"].ToString();
                    current.ccitem = row["cexpcode"].ToString();
                    // fmoney and fnatmoney take the line's fcommoney and fnatcommoney, with blanks
                    // read as 0.
                    current.fmoney = ToDecimal(detailData.Rows[i]["fcommoney"]);
                    current.fnatmoney = ToDecimal(detailData.Rows[i]["fnatcommoney"]);
                    current.objectid_source = cvouchtype;
                    current.ufts_source = ufts;
                }

                // ubObj is shared with the other branches and is inspected only after all three
                // branches have run.
                fareBO.Save(ubObj, string.Empty);
                
                //发送复核
                if (arg.Tag == "AUTOAUDIT_FARE")
                {

                    // Runs only when the caller's Tag is AUTOAUDIT_FARE. The bill goes to
                    // BatchAudit with VarifyState 2 and Tag NOT_ENTER_EAS, using the header's id,
                    // guid, ufts, code and version after Save plus the caller's user and verifier
                    // fields.
                    AuditArgs fareAudit = new AuditArgs();
                    fareAudit.ID = fareBill.fareHeader.id;
                    fareAudit.Guid = fareBill.fareHeader.guid;
                    fareAudit.ufts = fareBill.fareHeader.ufts;
                    fareAudit.cCode = fareBill.fareHeader.ccode;
                    fareAudit.VarifyState = 2;
                    fareAudit.Version = fareBill.fareHeader.iversion;
                    fareAudit.UserName = arg.UserName;
                    fareAudit.VerifierDate = arg.VerifierDate;
                    fareAudit.Verifier = arg.Verifier;
                    fareAudit.Row = arg.Row;
                    fareAudit.GerneralOrderCode = arg.GerneralOrderCode;
                    fareAudit.Tag = "NOT_ENTER_EAS";
                    fareBO.BatchAudit(new AuditArgs[] { fareAudit });
                    // An audit failure does not throw: it clears arg.bSuccessed and appends the
                    // bill's message to arg.ErrMessage, and the later branches still run.
                    if (!fareAudit.bSuccessed)
                    {
                        arg.bSuccessed = false;
                        arg.ErrMessage += fareAudit.ErrMessage;
                    }

                }


            }
            // The freight branch repeats the commission steps with iexpprofititem 2, partner
            // csvencode and line amounts ffreight and fnatfreight; any commission bill above has
            // already been saved by now.
            if (bfreighttofare == 1 && ffreightsum != 0 && csvencode != string.Empty)
            {
                DataRow[] rows = expenseData.Select("iexpprofititem=2");
                DataRow row = null;
                if (rows.Length == 1)
                {
                    row = rows[0];
                }
                else if (rows.Length > 1)
                {
                    throw new Exception("严重错误，有多个运费对应的费用项目！");
                }
                if (row == null)
                {
                    arg.bSuccessed = false;
                   
                    throw new UFBizException("", "", "SELSARO.U8.EX.INVOICE.NOFREIGHTITEM");
                }
                FareBO fareBO = new FareBO(login);
                fareBO.Create();//制单
                SelsaRo.U8.EX.Framework.DataModel.Fare fareBill = fareBO.Fare;
                
                // The source type written next is the literal EX26, the value UnMakeVouch searches
                // with.
                fareBill.fareHeader.ccode = GetInnerFakeNumber(fareBO);//临时单号
                //主表映射 
                fareBill.fareHeader.csourcetype = "EX26";
                fareBill.fareHeader.csourcecode = ccode;
                fareBill.fareHeader.ifrominvoice = 1;
                fareBill.fareHeader.cfaretype = "运费";
                fareBill.fareHeader.ctowhich = "AR";
                fareBill.fareHeader.cvencode = csvencode;
                fareBill.fareHeader.cvenname = csvenname;
                CopyRuleCommon.Copy(fareBill.fareHeader.Rows[0].InnerRow as DataRow, invoice.Tables[0].Rows[0].InnerRow as DataRow, GetHeaderMapping());

                int newrowid = -1;
                DataTable detailData = invoice.Tables[1].InnerTable;
                // For example, ffreight 80 on one line and blank on another gives a single fare
                // line of 80.
                for (int i = 0; i < detailData.Rows.Count; i++)
                {
                    if (ToDecimal(detailData.Rows[i]["ffreight"]) == 0)
                        continue;
                    newrowid = fareBO.AddDetail();
                    CopyRuleCommon.Copy(fareBill.fareDetail.Rows[newrowid].InnerRow as DataRow, detailData.Rows[i], GetDetailMapping());
                    SelsaRo.U8.EX.Framework.DataModel.FareDetailItem current = (SelsaRo.U8.EX.Framework.DataModel.FareDetailItem)fareBill.fareDetail.PrimaryView[newrowid];
                    //表体特殊控制
                    current.ccitemclass = row["cexpccode"].ToString();
                    current.ccitem = row["cexpcode"].ToString();
                    current.fmoney = ToDecimal(detailData.Rows[i]["ffreight"]);
                    current.fnatmoney = ToDecimal(detailData.Rows[i]["fnatfreight"]);
                    current.objectid_source = cvouchtype;
                    current.ufts_source = ufts;
                }

                // Saved with the same ubObj as the commission branch.
                fareBO.Save(ubObj, string.Empty);
                
                //发送复核
                if (arg.Tag == "AUTOAUDIT_FARE")
                {

                    AuditArgs fareAudit = new AuditArgs();
                    fareAudit.ID = fareBill.fareHeader.id;
                    fareAudit.Guid = fareBill.fareHeader.guid;
                    fareAudit.ufts = fareBill.fareHeader.ufts;
                    fareAudit.cCode = fareBill.fareHeader.ccode;
                    fareAudit.VarifyState = 2;
                    fareAudit.Version = fareBill.fareHeader.iversion;
                    fareAudit.UserName = arg.UserName;
                    fareAudit.VerifierDate = arg.VerifierDate;
                    fareAudit.Verifier = arg.Verifier;
                    fareAudit.Row = arg.Row;
                    fareAudit.GerneralOrderCode = arg.GerneralOrderCode;
                    fareAudit.Tag = "NOT_ENTER_EAS";
                    // The same audit request as in the commission branch, built from this freight
                    // bill's header.
                    fareBO.BatchAudit(new AuditArgs[] { fareAudit });
                    if (!fareAudit.bSuccessed)
                    {
                        arg.bSuccessed = false;
                        arg.ErrMessage += fareAudit.ErrMessage;
                    }

                }

            }

            // The insurance branch repeats the steps with iexpprofititem 3, partner
            // cinsurancevencode and line amounts finsurance and fnatinsurance.
            if (binsurancetofare == 1 && finsurancesum !=0 && cinsurancevencode!=string.Empty)
            {
                DataRow[] rows = expenseData.Select("iexpprofititem=3");
                DataRow row = null;
                if (rows.Length == 1)
                {
                    row = rows[0];
                }
                else if (rows.Length > 1)
                {
                    throw new Exception("严重错误，有多个保险对应的费用项目！");
                }
                if (row == null)
                {
                   
                    // Unlike the other branches, this one assigns the code to arg.ErrMessage
                    // rather than appending it, so messages appended by earlier audits are
                    // replaced.
                    arg.ErrMessage = "SELSARO.U8.EX.INVOICE.NOINSURANCEITEM";
                    arg.bSuccessed = false;
                    throw new UFBizException("", "", "SELSARO.U8.EX.INVOICE.NOINSURANCEITEM");
                }
                FareBO fareBO = new FareBO(login);
                fareBO.Create();//制单
                SelsaRo.U8.EX.Framework.DataModel.Fare fareBill = fareBO.Fare;
                
                fareBill.fareHeader.ccode = GetInnerFakeNumber(fareBO);//临时单号
                //主表映射 
                fareBill.fareHeader.csourcetype = "EX26";
                fareBill.fareHeader.csourcecode = ccode;
                fareBill.fareHeader.ifrominvoice = 1;
                fareBill.fareHeader.cfaretype = "保险";
                fareBill.fareHeader.ctowhich = "AR";
                fareBill.fareHeader.cvencode = cinsurancevencode;
                fareBill.fareHeader.cvenname = cinsurancevenname;
                CopyRuleCommon.Copy(fareBill.fareHeader.Rows[0].InnerRow as DataRow, invoice.Tables[0].Rows[0].InnerRow as DataRow, GetHeaderMapping());

                int newrowid = -1;
                DataTable detailData = invoice.Tables[1].InnerTable;
                for (int i = 0; i < detailData.Rows.Count; i++)
                {
                    // Lines with a zero or blank finsurance are skipped, as in the other loops.
                    if (ToDecimal(detailData.Rows[i]["finsurance"]) == 0)
                        continue;
                    newrowid = fareBO.AddDetail();
                    CopyRuleCommon.Copy(fareBill.fareDetail.Rows[newrowid].InnerRow as DataRow, detailData.Rows[i], GetDetailMapping());
                    SelsaRo.U8.EX.Framework.DataModel.FareDetailItem current = (SelsaRo.U8.EX.Framework.DataModel.FareDetailItem)fareBill.fareDetail.PrimaryView[newrowid];
                    //表体特殊控制
                    current.ccitemclass = row["cexpccode"].ToString();
                    current.ccitem = row["cexpcode"].ToString();
                    current.fmoney = ToDecimal(detailData.Rows[i]["finsurance"]);
                    current.fnatmoney = ToDecimal(detailData.Rows[i]["fnatinsurance"]);
                    current.objectid_source = cvouchtype;
                    current.ufts_source = ufts;
                }

                // This is the third possible Save with the shared ubObj.
                fareBO.Save(ubObj, string.Empty);
               
                //发送复核
                if (arg.Tag == "AUTOAUDIT_FARE")
                {

                    AuditArgs fareAudit = new AuditArgs();
                    fareAudit.ID = fareBill.fareHeader.id;
                    fareAudit.Guid = fareBill.fareHeader.guid;
                    fareAudit.ufts = fareBill.fareHeader.ufts;
                    fareAudit.cCode = fareBill.fareHeader.ccode;
                    fareAudit.VarifyState = 2;
                    fareAudit.Version = fareBill.fareHeader.iversion;
                    fareAudit.UserName = arg.UserName;
                    fareAudit.VerifierDate = arg.VerifierDate;
                    fareAudit.Verifier = arg.Verifier;
                    fareAudit.Row = arg.Row;
                    fareAudit.GerneralOrderCode = arg.GerneralOrderCode;
                    fareAudit.Tag = "NOT_ENTER_EAS";
                    // By the time of this call, arg.ErrMessage can already hold messages appended
                    // by the two earlier audits.
                    fareBO.BatchAudit(new AuditArgs[] { fareAudit });
                    if (!fareAudit.bSuccessed)
                    {
                        arg.bSuccessed = false;
                        arg.ErrMessage += fareAudit.ErrMessage;
                    }

                }


            }
            // ubObj had one entry added before any Save, and only a count above one throws it,
            // which happens after every qualifying bill has been created and saved.
            if (ubObj.Errors.GetCount() > 1)
            {
                throw ubObj;
            }
        }
        /// <summary>
        /// 表头映射  key为目标字段，value为源字段
        /// </summary>
        /// <returns></returns>
        public virtual Dictionary<string, string> GetHeaderMapping()
        {
            
            //同步自动映射的字段要求：目标中存在该同名字段
            Dictionary<string, string> headerMapping = new Dictionary<string, string>(100);
            // Keys are fare header columns and values are invoice header columns; only csourcecode
            // draws from a differently named column, ccode. Overriding this in a subclass changes
            // all three branches at once.
            headerMapping.Add("csourcecode", "ccode");
            headerMapping.Add("cdepcode", "cdepcode");
            headerMapping.Add("cdepname", "cdepname");
            headerMapping.Add("cpersoncode", "cpersoncode");
            headerMapping.Add("cpersonname", "cpersonname");
            headerMapping.Add("cgeneralordercode", "cgeneralordercode");
            headerMapping.Add("ccuscode", "ccuscode");
            headerMapping.Add("ccusabbname", "ccusabbname");
            headerMapping.Add("cexch_code", "cexch_code");
            headerMapping.Add("cexch_name", "cexch_name");
            headerMapping.Add("fexchrate", "fexchrate");
            // cdefine1 to cdefine16 copy one-to-one.
            headerMapping.Add("cdefine1", "cdefine1");
            headerMapping.Add("cdefine2", "cdefine2");
            headerMapping.Add("cdefine3", "cdefine3");
            headerMapping.Add("cdefine4", "cdefine4");
            headerMapping.Add("cdefine5", "cdefine5");
            headerMapping.Add("cdefine6", "cdefine6");
            headerMapping.Add("cdefine7", "cdefine7");
            headerMapping.Add("cdefine8", "cdefine8");
            headerMapping.Add("cdefine9", "cdefine9");
            headerMapping.Add("cdefine10", "cdefine10");
            headerMapping.Add("cdefine11", "cdefine11");
            headerMapping.Add("cdefine12", "cdefine12");
            headerMapping.Add("cdefine13", "cdefine13");
            headerMapping.Add("cdefine14", "cdefine14");
            headerMapping.Add("cdefine15", "cdefine15");
            headerMapping.Add("cdefine16", "cdefine16");

            return headerMapping;
        }
        /// <summary>
        /// 表体映射
        /// </summary>
        /// <returns></returns>
        public virtual Dictionary<string, string> GetDetailMapping()
        {
            // A fresh dictionary is built on each call, and MakeVouch calls this once per copied
            // line; keys are fare line columns and values are invoice line columns.
            Dictionary<string, string> detailMapping = new Dictionary<string, string>();
            detailMapping.Add("cordercode", "cordercode");
            detailMapping.Add("irowno", "irowno");
            detailMapping.Add("cinvcode", "cinvcode");
            detailMapping.Add("cfree1", "cfree1");
            detailMapping.Add("cfree2", "cfree2");
            detailMapping.Add("cfree3", "cfree3");
            detailMapping.Add("cfree4", "cfree4");
            detailMapping.Add("cfree5", "cfree5");
            detailMapping.Add("cfree6", "cfree6");
            detailMapping.Add("cfree7", "cfree7");
            detailMapping.Add("cfree8", "cfree8");
            detailMapping.Add("cfree9", "cfree9");
            detailMapping.Add("cfree10", "cfree10");
            detailMapping.Add("citem_class", "citem_class");
            detailMapping.Add("citemcode", "citemcode");
            detailMapping.Add("cmemo", "cmemo");
            // cdefine22 to cdefine37 copy one-to-one.
            detailMapping.Add("cdefine22", "cdefine22");
            detailMapping.Add("cdefine23", "cdefine23");
            detailMapping.Add("cdefine24", "cdefine24");
            detailMapping.Add("cdefine25", "cdefine25");
            detailMapping.Add("cdefine26", "cdefine26");
            detailMapping.Add("cdefine27", "cdefine27");
            detailMapping.Add("cdefine28", "cdefine28");
            detailMapping.Add("cdefine29", "cdefine29");
            detailMapping.Add("cdefine30", "cdefine30");
            detailMapping.Add("cdefine31", "cdefine31");
            detailMapping.Add("cdefine32", "cdefine32");
            detailMapping.Add("cdefine33", "cdefine33");
            detailMapping.Add("cdefine34", "cdefine34");
            detailMapping.Add("cdefine35", "cdefine35");
            detailMapping.Add("cdefine36", "cdefine36");
            detailMapping.Add("cdefine37", "cdefine37");
            // This is the only pair with different names: each fare line's guid_source records the
            // guids value of the invoice line it came from.
            detailMapping.Add("guid_source", "guids");

            return detailMapping;
        }
        #endregion
    }
}
