/*
 * Turns purchase settlement selections, passed in as XML rowset strings, into one Calc document
 * built through CalcBO and saved with it, and offers query methods that read settlement
 * candidates. The query methods add a data-permission clause to the caller's filter where it
 * applies and hand the rest to a SettlementDAC. Settlement and EXSettlement parse the lists with
 * the shared namespace manager and fill the header from a receipt, invoice or fee row. They append
 * detail rows that pair receipt lines with invoice or fee lines, apply data permissions, check
 * document timestamps in ProofStateCheck and only then save. The login given to the constructor
 * drives every DAC, permission string and operation date used here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Xml;
using System.IO;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.DAC.Exceptions;

using SelsaRo.U8.EX.Framework.ExceptionProNet;

using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 类名：SettlementBO
    /// 描述：发票结算处理
    /// </summary>
    public class SettlementBO
    {
        /// <summary>
        /// Login context kept for the whole object: handed to each SettlementDAC and CalcBO created
        /// here, passed to the permission manager, and read for the operation date stamped on
        /// write-backs.
        /// </summary>
        private SelsaRo.U8.IM.Framework.LoginService.LoginService login;
        /// <summary>
        /// Backing field for the settle property; stays null until the first write-back or state
        /// check asks for it, after which that one instance is reused by this object.
        /// </summary>
        private SettlementDAC _settle = null;
        /// <summary>
        /// Namespace manager shared by every XPath query in this class; without the z prefix
        /// mapping, queries such as "//z:row" could not resolve their prefix.
        /// </summary>
        XmlNamespaceManager nm;

        /// <summary>
        /// Lazily created DAC used by the write-back helpers and ProofStateCheck; the public query
        /// methods instead create a fresh SettlementDAC on each call.
        /// </summary>
        private SettlementDAC settle
        {
            get
            {
                // First access builds the DAC from the stored login, so login must be set before
                // this getter runs, which the constructor guarantees.
                if (_settle == null)
                {
                    _settle = new SettlementDAC(login);
                }
                return _settle;
            }
        }

        /// <summary>
        /// 构造函数，设置登陆服务
        /// </summary>
        /// <param name="login"></param>
        public SettlementBO(SelsaRo.U8.IM.Framework.LoginService.LoginService login)
        {
            // Both assignments must happen before any query: GetColData goes through DACFactory
            // and relies on the login stored there rather than on this field.
            this.login = login;
            // DACFactory.login is reached through the type name, so this assignment is shared
            // state that later DACFactory calls see, not only calls from this instance.
            DACFactory.login = login;
            // The reader is used only as a source of a NameTable for the namespace manager;
            // nothing in this class reads from it.
            XmlTextReader xtr = new XmlTextReader("myfile.xml");
            // Building the manager over the reader's name table lets the prefixes added next be
            // resolved by all XPath queries that receive nm.
            nm = new XmlNamespaceManager(xtr.NameTable);
            // rs and z are the prefixes of the XML rowset format, in which each data row is a
            // z:row element carrying one attribute per column.
            nm.AddNamespace("rs", "urn:schemas-microsoft-com:rowset");
            // Every query in this class selects rows by the z prefix, so this mapping is what
            // makes them find any data.
            nm.AddNamespace("z", "#RowsetSchema");
            // Opens a new scope on top of the two mappings; the mappings above stay visible to
            // lookups made afterwards.
            nm.PushScope();
        }
        /// <summary>
        /// 获取结算待选单据及表体数据集
        /// </summary>
        /// <param name="ds">返回数据集</param>
        /// <param name="sFrom">查询条件，多张表间以逗号隔开</param>
        /// <param name="sFilter">过滤条件</param>
        /// <param name="sOrder">排序</param>
        /// <param name="sViewName">结算单据视图名（如IAorder，IASale，IMIn）</param>
        /// <param name="bSelect">true查询可选多张单据(发票、采购入库单)；false查询一张单据（运费单、销售单）</param>
        public void GetColData(ref DataSet ds, string sFrom, string sFilter, string sOrder, string sViewName, bool bSelect)
        {
            // The comparison is case-insensitive through ToLower; only the inventory and warehouse
            // views skip the permission clause, and every other view name gets the IM90 edit
            // permission added. A null view name throws here.
            if (sViewName.ToLower() != "inventory" && sViewName.ToLower() != "warehouse")
            {
                // The permission string is AND-ed onto the caller's filter by MakerFilterString,
                // so rows the user may not edit are excluded from the candidate list.
                sFilter = MakerFilterString(sFilter, new OperationType.Edit(), "IM90");
            }

            // Built through the factory interface, which uses the login that the constructor
            // stored in DACFactory; sFrom is not passed on.
            ISettlementDAC settlementDAC = DACFactory.CreateSettlementDAC();
            // The dataset reaches the caller only through the ref parameter; any earlier dataset
            // it held is replaced, not merged.
            ds = settlementDAC.GetColData(sFilter, sOrder, sViewName, bSelect);
        }
        /// <summary>
        /// 获取采购单选采购入库单过滤条件未包含委外订单 
        /// </summary>
        /// <param name="ds">返回数据集</param>
        /// <param name="sFilter">过滤条件</param>
        public void GetIMInData(ref DataSet ds, string sFilter)
        {
            // Receipt queries use object id IM24 for the permission clause, where GetColData uses
            // IM90.
            sFilter = MakerFilterString(sFilter, new OperationType.Edit(), "IM24");
            // A new DAC is built per call instead of using the cached settle property; the same
            // holds for the other query methods below.
            SettlementDAC settlementDAC = new SettlementDAC(login);
            ds = settlementDAC.GetIMInData(sFilter);
        }
        /// <summary>
        /// 采购发票结算采购入库单过滤供应商，存货等
        /// </summary>
        /// <param name="ds">返回数据集</param>
        /// <param name="sFilter">过滤条件</param>
        public void GetAllIMInData(ref DataSet ds, string sFilter)
        {
            // Same IM24 permission handling as GetIMInData; only the DAC query differs.
            sFilter = MakerFilterString(sFilter, new OperationType.Edit(), "IM24");
            SettlementDAC settlementDAC = new SettlementDAC(login);
            ds = settlementDAC.GetAllIMInData(sFilter);
        }

        /// <summary>
        /// Combines the caller's filter with the user's permission string for objectid. Example:
        /// filter "cvencode='01'" and permission "cwhcode='A'" give "(cvencode='01') and
        /// (cwhcode='A')". A blank filter yields the permission string alone, and a blank
        /// permission string returns the filter unchanged, even if it is only whitespace.
        /// </summary>
        private string MakerFilterString(string filter, OperationType operation, string objectid)
        {
            string strIMAuth = SelsaRo.U8.IM.Framework.Auth.IMDataAuthManager.GetAuthString(login, objectid, operation);
            // Both parts are wrapped in parentheses so an OR inside either one cannot bind across
            // the added AND. A null filter throws on Trim.
            if ((filter.Trim().Length > 0) && (strIMAuth.Trim().Length > 0))
            {
                return "(" + filter + ") and (" + strIMAuth + ")";
            }
            else if ((filter.Trim().Length == 0) && (strIMAuth.Trim().Length > 0))
            {
                return strIMAuth;
            }
            // Reached when the permission string is blank, whatever the filter holds.
            return filter;
        }

        /// <summary>
        /// 获取采购发票，采购入库，运费结算获取对应关系表同时取委外订单和采购订单
        /// </summary>
        /// <param name="ds">返回数据集</param>
        /// <param name="sImINAutoID">sImINAutoID</param>
        /// <param name="sImBillAutoID">sImBillAutoID</param>
        /// <param name="sImFeeAutoID">sImFeeAutoID</param>
        public void GetIMSettleMatchAll(ref DataSet ds, string sImINAutoID, string sImBillAutoID, string sImFeeAutoID)
        {
            // Builds the match data for the receipt, invoice and fee ID strings exactly as given;
            // the format of those strings is left to the DAC.
            SettlementDAC settlementDAC = new SettlementDAC(login);
            ds = settlementDAC.GetIMSettleMatchAll(sImINAutoID, sImBillAutoID, sImFeeAutoID);
        }
        /// <summary>
        /// 根据传入的ID获取委外订单，采购订单，检验单或发票对应的结算单关系
        /// </summary>
        /// <param name="ds">返回数据集</param> 
        /// <param name="sImINAutoID">"A"+IAorderId,"P"+PuorderId,"I"+IMInAutoID</param>
        /// <param name="sImFeeAutoID"></param>
        /// <param name="sIsInvoice"></param>
        public void GetIMSettleMatch(ref DataSet ds, string sImINAutoID, string sImFeeAutoID, string sIsInvoice)
        {
            // The ID string may mix prefixed IDs as the doc comment lists; they are passed on
            // unparsed together with the fee IDs and the invoice flag.
            SettlementDAC settlementDAC = new SettlementDAC(login);
            ds = settlementDAC.GetIMSettleMatch(sImINAutoID, sImFeeAutoID, sIsInvoice);
        }

        /// <summary>
        /// 获取可结数量
        /// </summary>
        /// <param name="autoID"></param>
        /// <returns></returns>
        public decimal GetAvailableToSettle(int autoID)
        {
            // The quantity comes straight from the DAC for the given receipt line; the initial
            // zero is always overwritten by the call result.
            decimal avaliableSettlementQuantity = 0;

            SettlementDAC settlementDAC = new SettlementDAC(login);
            avaliableSettlementQuantity = settlementDAC.GetAvailableToSettle(autoID);

            return avaliableSettlementQuantity;
        }

        /// <summary>
        /// Reports whether the settlement with this id is marked as accounted, as decided by the
        /// DAC query; the false initial value is always overwritten.
        /// </summary>
        public bool IsSettleAccounted(int psvid)
        {
            bool isAccounted = false;

            SettlementDAC settlementDAC = new SettlementDAC(login);
            isAccounted = settlementDAC.IsSettleAccounted(psvid);

            return isAccounted;
        }

        /// <summary>
        /// 将写入的内容保存到文件中
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="fileContent">文件内容</param>
        private void SaveToFile(string fileName, string fileContent)
        {
            // Each call appends one line prefixed with the current local time and a tab, in UTF-16
            // encoding; the buffer size is set to the content length.
            try
            {
                // The true argument appends to an existing file instead of overwriting it.
                System.IO.StreamWriter system_io_streamwriter = new System.IO.StreamWriter(fileName, true, System.Text.Encoding.Unicode, fileContent.ToString().Length);
                system_io_streamwriter.WriteLine(System.DateTime.Now + ":\t" + fileContent);
                system_io_streamwriter.Flush();
                system_io_streamwriter.Close();
            }
            catch (Exception ex)
            {
                // Any exception from opening or writing the file is caught and dropped, so the
                // caller never learns that the write failed.
                ex.ToString();
            }
        }
        
        /// <summary>
        /// 用于保存结算
        /// </summary>
        /// <param name="sSettlelist">待结发票列表，包括运费记录</param>
        /// <param name="sImInlist">采购入库单列表</param>
        /// <param name="sImBilllist">采购发票列表 没有值则传入为空</param>
        /// <param name="sImFeelist">运费记录列表 没有值则传入为空</param>
        /// <param name="iType">结算类型 2-采购发票自动结算入库单 3-采购入库单自动结算发票</param>
        public void Settlement(string sSettlelist, string sImInlist, string sImBilllist, string sImFeelist, int iType)
        {

            //单据体待结发票及运费列表
            XmlDocument xmlDList = new XmlDocument();

            //采购入库单待结列表
            XmlDocument xmlIn = new XmlDocument();

            //采购发票待结列表
            XmlDocument xmlBill = new XmlDocument();

            //运费列表
            XmlDocument xmlFee = new XmlDocument();


            // Created up front but thrown only when a freight-type invoice row lacks its autoid;
            // no other path in Settlement uses it.
            UFBizException ex = new UFBizException();

            // The settle list is required and must be valid XML. The other three lists may be
            // empty strings and are replaced by an empty root, so later queries on them return no
            // rows instead of failing.
            xmlDList.LoadXml(sSettlelist);
            // Calling ToString on a string returns the same value, so a null list throws here
            // rather than being treated as empty.
            if (sImInlist.ToString() != "")
            {
                xmlIn.LoadXml(sImInlist);
            }
            else
            {
                xmlIn.LoadXml("<root/>");
            }
            if (sImBilllist.ToString() != "")
            {
                xmlBill.LoadXml(sImBilllist);
            }
            else
            {
                xmlBill.LoadXml("<root/>");
            }
            if (sImFeelist.ToString() != "")
            {
                xmlFee.LoadXml(sImFeelist);
            }
            else
            {
                xmlFee.LoadXml("<root/>");
            }

            // The CalcBO instance both creates the document and later adds detail rows and saves
            // it, so the same instance must be used for all three steps.
            CalcBO calcbo = new CalcBO(login);

            // The as cast yields null if Create returns some other type, in which case the first
            // header access below throws.
            Calc cCalcBo = calcbo.Create() as Calc;
            
            //清掉里面传过来的初始表体
            cCalcBo.tearDownMemoto();

            // Header source: when no receipt rows were supplied but invoice rows were, the header
            // comes from the invoice whose ccode equals the invoicecode of the first IM90 or IM91
            // settle row. Otherwise it comes from the receipt whose ccode equals the rdcode of the
            // first type-24 settle row. xndHeader is also reused later for item fields and fee-row
            // inventory codes.
            XmlNode xndHeader;
            if (xmlIn.SelectNodes("//z:row", nm).Count <= 0 && xmlBill.SelectNodes("//z:row", nm).Count > 0)
            {
                // Needs at least one IM90 or IM91 row in the settle list; with none,
                // SelectSingleNode returns null and the chained Attributes call throws.
                xndHeader = xmlBill.SelectSingleNode("//z:row[@ccode='" + xmlDList.SelectSingleNode("//z:row[@cvouchtype='IM90'] | //z:row[@cvouchtype='IM91']", nm).Attributes.GetNamedItem("invoicecode").Value + "']",nm);
                cCalcBo.CalcHeader[0].cdepcode = GetAttributeValue(xndHeader, "cdepcode");
                cCalcBo.CalcHeader[0].cpersoncode = GetAttributeValue(xndHeader, "cpersoncode");
                cCalcBo.CalcHeader[0].cptcode = GetAttributeValue(xndHeader, "cptcode");
                cCalcBo.CalcHeader[0].csvmemo = GetAttributeValue(xndHeader, "cmemo");
                cCalcBo.CalcHeader[0].cvencode = GetAttributeValue(xndHeader, "cvencode");
                cCalcBo.CalcHeader[0].cvenname = GetAttributeValue(xndHeader, "cvenname");
            }
            else
            {
                // Needs a type-24 row in the settle list whose rdcode matches a receipt ccode; a
                // missing match leaves xndHeader null and the GetAttributeValue calls below throw.
                xndHeader = xmlIn.SelectSingleNode("//z:row[@ccode='" + xmlDList.SelectSingleNode("//z:row[@cvouchtype='24']", nm).Attributes.GetNamedItem("rdcode").Value + "']", nm);
                cCalcBo.CalcHeader[0].cdepcode = GetAttributeValue(xndHeader, "cdepcode");
                cCalcBo.CalcHeader[0].cpersoncode = GetAttributeValue(xndHeader, "cpersoncode");
                cCalcBo.CalcHeader[0].cptcode = GetAttributeValue(xndHeader, "cptcode");
                cCalcBo.CalcHeader[0].csvmemo = GetAttributeValue(xndHeader, "cmemo");
                cCalcBo.CalcHeader[0].cvencode = GetAttributeValue(xndHeader, "cvencode");
                cCalcBo.CalcHeader[0].cvenname = GetAttributeValue(xndHeader, "cvenname");

                // Only the receipt branch sets a tax rate; when the header comes from an invoice,
                // itaxrate keeps whatever value Create gave it. A missing attribute yields "0", so
                // the rate becomes 0.
                cCalcBo.CalcHeader[0].itaxrate = double.Parse(GetDecimal(xndHeader, "itaxrate"));
            }


            // Fixed settlement and business type codes for this path; EXSettlement uses "02" and
            // takes its business type from the fee row.
            cCalcBo.CalcHeader[0].cSettleType = "01";

            cCalcBo.CalcHeader[0].cbustype = "10";



            //这个表示哪些是采购入库单 
            Hashtable ht = new Hashtable( );
            
            // Each sum row heads one group: the settle rows sharing its ccode and iorderrowno. The
            // sum row's settleType attribute picks which branch turns that group into detail rows.
            // The node list is re-queried on every use inside the loop, but its contents do not
            // change while the loop runs.
            for (int i = 0; i < xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Count; i++)
            {
                //寻找相关结算单（发票或运费）
                XmlNodeList xmlTmpList = xmlDList.SelectNodes("//z:row[@ccode='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "ccode") + "' and @iorderrowno='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "iorderrowno") + "']", nm);
                // The group query also matches the sum row itself, which the loops below skip by
                // checking cvouchtype.
                string sSettleType = GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "settleType");
                // The header holds one settletype, so with several sum rows the value left is that
                // of the last group processed.
                cCalcBo.CalcHeader[0].settletype = sSettleType.ToString();

                // Type 1, invoice settles receipts: each non-sum row becomes a receipt detail,
                // with a zero settled amount and its value taken from the invoice's unit cost.
                if (sSettleType == "1")  //采购发票结算采购入库
                {
                    foreach (XmlNode xnd1_I in xmlTmpList)
                    {
                        //发票合计行不用
                        if (GetAttributeValue(xnd1_I, "cvouchtype") != "sum")
                        {
                            // The code treats the last detail row after AddDetail as the new one
                            // and fills it through index iRow.
                            calcbo.AddDetail(cCalcBo);
                            int iRow = cCalcBo.CalcDetails.Count - 1;
                            cCalcBo.CalcDetails[iRow].cfree1 = GetAttributeValue(xnd1_I, "cfree1");
                            cCalcBo.CalcDetails[iRow].cfree2 = GetAttributeValue(xnd1_I, "cfree2");
                            cCalcBo.CalcDetails[iRow].cfree3 = GetAttributeValue(xnd1_I, "cfree3");
                            cCalcBo.CalcDetails[iRow].cfree4 = GetAttributeValue(xnd1_I, "cfree4");
                            cCalcBo.CalcDetails[iRow].cfree5 = GetAttributeValue(xnd1_I, "cfree5");
                            cCalcBo.CalcDetails[iRow].cfree6 = GetAttributeValue(xnd1_I, "cfree6");
                            cCalcBo.CalcDetails[iRow].cfree7 = GetAttributeValue(xnd1_I, "cfree7");
                            cCalcBo.CalcDetails[iRow].cfree8 = GetAttributeValue(xnd1_I, "cfree8");
                            cCalcBo.CalcDetails[iRow].cfree9 = GetAttributeValue(xnd1_I, "cfree9");
                            cCalcBo.CalcDetails[iRow].cfree10 = GetAttributeValue(xnd1_I, "cfree10");
                            cCalcBo.CalcDetails[iRow].cinvcode = GetAttributeValue(xnd1_I, "cinvcode");
                            cCalcBo.CalcDetails[iRow].cinvname = GetAttributeValue(xnd1_I, "cinvname");
                            cCalcBo.CalcDetails[iRow].citem_class = GetAttributeValue(xnd1_I, "citem_class");
                            cCalcBo.CalcDetails[iRow].citemcode = GetAttributeValue(xnd1_I, "citemcode");
                            cCalcBo.CalcDetails[iRow].citemname = GetAttributeValue(xnd1_I, "cname");
                            cCalcBo.CalcDetails[iRow].cordercode = GetAttributeValue(xnd1_I, "ccode");
                            cCalcBo.CalcDetails[iRow].cpivcode = GetAttributeValue(xnd1_I, "rdcode");


                            // An empty row number is stored as a null column instead of 0, so the
                            // saved row can tell an absent order line from line zero.
                            string sOrderrowno = GetAttributeValue(xnd1_I, "iorderrowno");

                            if (sOrderrowno != "")
                            {
                                // int.Parse throws on a non-numeric value, which aborts the whole
                                // settlement before anything is saved.
                                cCalcBo.CalcDetails[iRow].iorderrowno = int.Parse(sOrderrowno);
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].SetiorderrownoNull();
                            }
                            string sAutoid = GetAttributeValue(xnd1_I, "autoid");
                            if (sAutoid != "")
                            {
                                cCalcBo.CalcDetails[iRow].irdsid = int.Parse(sAutoid);
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].SetirdsidNull();
                            }

                            //采购入库不存在运费；
                            //采购入库单价 = 0；总金额 = 发票上的无税金额 - 结转的运费 
                            cCalcBo.CalcDetails[iRow].isvprice = 0;
                            if (sAutoid != "")
                            {
                                // Records the receipt line id in ht with a zero amount; the
                                // freight branch later overwrites the entry for the last receipt
                                // of its group with its allocated amount.
                                ht[int.Parse(sAutoid)] = 0;//临时添加价格为0，后面再根据价格赋值
                            }
                            cCalcBo.CalcDetails[iRow].isvcost = 0; //单价
                            // Amount is quantity times the invoice's unit cost, e.g. isvquantity
                            // 10 and facost 2.5 give 25; missing attributes count as 0 through
                            // GetDecimal.
                            cCalcBo.CalcDetails[iRow].isvaprice = decimal.Parse(GetDecimal(xnd1_I, "isvquantity")) * decimal.Parse(GetDecimal(xnd1_I, "facost"));; //总金额
                            cCalcBo.CalcDetails[iRow].isvacost = double.Parse(GetDecimal(xnd1_I, "facost")); //发票上的无税单价
                            cCalcBo.CalcDetails[iRow].isvexpense = 0; //有运费时 += 采购发票上的运费
                            cCalcBo.CalcDetails[iRow].isvquantity = double.Parse(GetDecimal(xnd1_I, "isvquantity"));
                            cCalcBo.CalcDetails[iRow].crdcvencode = GetAttributeValue(xnd1_I, "cvencode");
                            cCalcBo.CalcDetails[iRow].rd_ufts = GetAttributeValue(xnd1_I, "ufts");

                            // This row stands for a receipt, so the invoice timestamp is set to
                            // null while rd_ufts carries the receipt timestamp.
                            cCalcBo.CalcDetails[iRow].Setinvoice_uftsNull();

                            // A receipt row carries no invoice line, shown by ibsid 0 rather than
                            // a null.
                            cCalcBo.CalcDetails[iRow].ibsid = 0;
                            cCalcBo.CalcDetails[iRow].cUpSoType = "01";//采购入库
                        }
                    }

                }
                else if (sSettleType == "2") //采购入库结算采购发票
                {
                    // Type 2, receipt settles invoice: each non-sum row becomes an invoice detail,
                    // whose settled amount is the invoice row's fnatmoney.
                    foreach (XmlNode xnd3_ID in xmlTmpList)
                    {
                        //发票合计行不用
                        if (GetAttributeValue(xnd3_ID, "cvouchtype") != "sum")
                        {
                            calcbo.AddDetail(cCalcBo);
                            int icRow = cCalcBo.CalcDetails.Count - 1;
                            // Bill code comes from the row's invoicecode; a missing autoid makes
                            // the invoice line id null rather than 0.
                            cCalcBo.CalcDetails[icRow].cbillcode = GetAttributeValue(xnd3_ID, "invoicecode"); //发票的单号
                            string sID = GetAttributeValue(xnd3_ID, "autoid");
                            if (sID != "")
                            {
                                cCalcBo.CalcDetails[icRow].ibsid = int.Parse(sID);
                            }
                            else
                            {
                                cCalcBo.CalcDetails[icRow].SetibsidNull();
                            }
                            cCalcBo.CalcDetails[icRow].cinvcode = GetAttributeValue(xnd3_ID, "cinvcode");
                            cCalcBo.CalcDetails[icRow].cinvname = GetAttributeValue(xnd3_ID, "cinvname");
                            // The item class, code and name come from xndHeader, the row picked
                            // for the header, not from the current invoice row, so every detail in
                            // this branch shares them.
                            cCalcBo.CalcDetails[icRow].citem_class = GetAttributeValue(xndHeader, "citem_class");
                            cCalcBo.CalcDetails[icRow].citemcode = GetAttributeValue(xndHeader, "citemcode");
                            cCalcBo.CalcDetails[icRow].citemname = GetAttributeValue(xndHeader, "citemname");
                            cCalcBo.CalcDetails[icRow].cordercode = GetAttributeValue(xnd3_ID, "ccode");
                            string sOrderrowno = GetAttributeValue(xnd3_ID, "iorderrowno");
                            if (sOrderrowno != "")
                            {
                                cCalcBo.CalcDetails[icRow].iorderrowno = int.Parse(sOrderrowno);
                            }
                            else
                            {
                                cCalcBo.CalcDetails[icRow].SetiorderrownoNull();
                            }
                            // Settled amount is the invoice row's fnatmoney as given, with zero
                            // unit cost and expense; quantity is read from fquantity.
                            cCalcBo.CalcDetails[icRow].isvprice = decimal.Parse(GetDecimal(xnd3_ID, "fnatmoney"));
                            cCalcBo.CalcDetails[icRow].isvcost = 0;
                            cCalcBo.CalcDetails[icRow].isvexpense = 0;
                            cCalcBo.CalcDetails[icRow].isvquantity = double.Parse(GetDecimal(xnd3_ID, "fquantity"));
                            cCalcBo.CalcDetails[icRow].cbvcvencode = GetAttributeValue(xnd3_ID, "cvencode");
                            cCalcBo.CalcDetails[icRow].invoice_ufts = GetAttributeValue(xnd3_ID, "ufts");
                            // This row stands for an invoice, so the receipt timestamp is null and
                            // invoice_ufts holds the invoice timestamp.
                            cCalcBo.CalcDetails[icRow].Setrd_uftsNull();
                            cCalcBo.CalcDetails[icRow].cUpSoType = "27";//采购发票
                        }
                    }
                }
                else if (sSettleType == "3") //运费 :可以采购入库结算运费 也可以发票结算运费
                {
                    // Type 3, freight: the group is split into its receipt rows (cvouchtype 24)
                    // and its invoice rows (IM90 or IM91). Receipt row n is paired with invoice
                    // row n, and the freight amount is spread across the receipts.
                    XmlNodeList xmlTmpListIN = xmlDList.SelectNodes("//z:row[@ccode='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "ccode") + "' and @iorderrowno='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "iorderrowno") + "' and @cvouchtype='24']", nm);
                    // The union query returns IM90 and IM91 rows together in document order, which
                    // decides which invoice row pairs with which receipt row.
                    XmlNodeList xmlTmpListID = xmlDList.SelectNodes("//z:row[@ccode='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "ccode") + "' and @iorderrowno='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "iorderrowno") + "' and @cvouchtype='IM90'] | //z:row[@ccode='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "ccode") + "' and @iorderrowno='" + GetAttributeValue(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "iorderrowno") + "' and  @cvouchtype='IM91']", nm);

                    decimal fnatMoney = decimal.Parse(GetDecimal(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "fnatmoney"));

                    // Amount to spread over this group's receipts: the sum row's fnatmoney less
                    // its inlostmoney, e.g. 1000 − 100 = 900.
                    decimal fLostNatMoney = decimal.Parse(GetDecimal(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "fnatmoney")) - decimal.Parse(GetDecimal(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "inlostmoney"));

                    // Running total of what earlier receipt rows received, so the last row can
                    // take the remainder.
                    decimal fJsNatMoney = 0; //已结转的运费 

                    // j indexes the invoice row paired with the current receipt row. k counts the
                    // receipt rows still to process and reaches 0 on the last one, which switches
                    // to remainder allocation.
                    int j = 0;
                    int k = xmlTmpListIN.Count;

                    //处理采购入库的价税合计
                    foreach (XmlNode xnd_IN in xmlTmpListIN)
                    {
                        //合计行不用
                        if (GetAttributeValue(xnd_IN, "cvouchtype") != "sum")
                        {
                            k--;
                            calcbo.AddDetail(cCalcBo);
                            int iRow = cCalcBo.CalcDetails.Count - 1;

                            // Matches the receipt in the receipt list by the settle row's autoid.
                            // A settle row without autoid throws here, and an autoid with no
                            // matching receipt leaves xnd3_IA null, so the reads below throw.
                            XmlNode xnd3_IA = xmlIn.SelectSingleNode("//z:row[@autoid='" + xnd_IN.Attributes.GetNamedItem("autoid").Value + "']", nm); //采购入库

                            // While invoice rows remain, receipt row j is paired with invoice row
                            // j and takes its bill code, id, price, cost, timestamp and loss
                            // fields.
                            if (j < xmlTmpListID.Count)
                            {
                                cCalcBo.CalcDetails[iRow].cbillcode = GetAttributeValue(xmlTmpListID.Item(j), "invoicecode");
                                string sAutoid = GetAttributeValue(xmlTmpListID.Item(j), "autoid");
                                if (sAutoid != "")
                                {
                                    cCalcBo.CalcDetails[iRow].ibsid = int.Parse(sAutoid);
                                }
                                else
                                {
                                    // An invoice row without autoid stops the whole settlement
                                    // with a business exception before anything is saved.
                                    ex.AddException("", "SelsaRo.U8.IM.Common.Settle.NotAllow.InvoiceAutoIDNull");
                                    throw ex;
                                }
                                cCalcBo.CalcDetails[iRow].isvaprice = decimal.Parse(GetDecimal(xmlTmpListID.Item(j), "iaprice"));
                                cCalcBo.CalcDetails[iRow].isvacost = double.Parse(GetDecimal(xmlTmpListID.Item(j), "facost"));
                                cCalcBo.CalcDetails[iRow].cbvcvencode = GetAttributeValue(xmlTmpListID.Item(j), "cvencode");
                                cCalcBo.CalcDetails[iRow].invoice_ufts = GetAttributeValue(xmlTmpListID.Item(j), "ufts");

                                // The loss fields each fall back to 0, or to null for the loss
                                // reason code, when the invoice row leaves them empty.
                                string ifpmh = GetAttributeValue(xmlTmpListID.Item(j), "ilostquan");
                                if (ifpmh.ToString() != "")
                                {
                                    cCalcBo.CalcDetails[iRow].ilostquan = decimal.Parse(ifpmh); //返填综合损耗数量 ceiling integer
                                }
                                else
                                {
                                    cCalcBo.CalcDetails[iRow].ilostquan = 0;
                                }
                                string iffylq = GetAttributeValue(xmlTmpListID.Item(j), "inlostquan");
                                if (iffylq.ToString() != "")
                                {
                                    cCalcBo.CalcDetails[iRow].inlostquan = decimal.Parse(iffylq); //返填入库综合损耗数量 real 0
                                }
                                else
                                {
                                    cCalcBo.CalcDetails[iRow].inlostquan = 0;
                                }
                                string iffymh = GetAttributeValue(xmlTmpListID.Item(j), "inlostmoney");
                                if (iffymh.ToString() != "")
                                {
                                    cCalcBo.CalcDetails[iRow].inlostMoney = decimal.Parse(iffymh); //返填入库综合损耗金额 real 0
                                }
                                else
                                {
                                    cCalcBo.CalcDetails[iRow].inlostMoney = 0;
                                }
                                string fmnlttax = GetAttributeValue(xmlTmpListID.Item(j), "mnlosttax");
                                if (fmnlttax.ToString() != "")
                                {
                                    cCalcBo.CalcDetails[iRow].mnlosttax = decimal.Parse(fmnlttax); //返填综合损耗增加的税额 real 0
                                }
                                else
                                {
                                    cCalcBo.CalcDetails[iRow].mnlosttax = 0;
                                }
                                string iffykz = GetAttributeValue(xmlTmpListID.Item(j), "cnlosttype");
                                if (iffykz.ToString() != "")
                                {
                                    cCalcBo.CalcDetails[iRow].cnlostcode = iffykz; //返填综合损耗原因编码 char NULL
                                }
                                else
                                {
                                    cCalcBo.CalcDetails[iRow].SetcnlostcodeNull();
                                }
                            }
                            else if (xmlTmpListID.Count > 0)  //发票行数少于入库行数时，取最后一张发票
                            {
                                cCalcBo.CalcDetails[iRow].cbillcode = GetAttributeValue(xmlTmpListID.Item(xmlTmpListID.Count - 1), "invoicecode");
                                // GetDecimal turns a missing autoid into "0", so such a row gets
                                // ibsid 0 instead of throwing as the paired case does.
                                cCalcBo.CalcDetails[iRow].ibsid = int.Parse(GetDecimal(xmlTmpListID.Item(xmlTmpListID.Count - 1), "autoid"));
                            }

                            // The order row number comes from the settle row, while the free
                            // fields, inventory and timestamp below come from the matched receipt
                            // in the receipt list.
                            string sOrderrowno = GetAttributeValue(xnd_IN, "iorderrowno");
                            if (sOrderrowno != "")
                            {
                                cCalcBo.CalcDetails[iRow].iorderrowno = int.Parse(sOrderrowno);
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].SetiorderrownoNull();
                            }
                            
                            cCalcBo.CalcDetails[iRow].cfree1 = GetAttributeValue(xnd3_IA, "cfree1");
                            cCalcBo.CalcDetails[iRow].cfree2 = GetAttributeValue(xnd3_IA, "cfree2");
                            cCalcBo.CalcDetails[iRow].cfree3 = GetAttributeValue(xnd3_IA, "cfree3");
                            cCalcBo.CalcDetails[iRow].cfree4 = GetAttributeValue(xnd3_IA, "cfree4");
                            cCalcBo.CalcDetails[iRow].cfree5 = GetAttributeValue(xnd3_IA, "cfree5");
                            cCalcBo.CalcDetails[iRow].cfree6 = GetAttributeValue(xnd3_IA, "cfree6");
                            cCalcBo.CalcDetails[iRow].cfree7 = GetAttributeValue(xnd3_IA, "cfree7");
                            cCalcBo.CalcDetails[iRow].cfree8 = GetAttributeValue(xnd3_IA, "cfree8");
                            cCalcBo.CalcDetails[iRow].cfree9 = GetAttributeValue(xnd3_IA, "cfree9");
                            cCalcBo.CalcDetails[iRow].cfree10 = GetAttributeValue(xnd3_IA, "cfree10");

                            cCalcBo.CalcDetails[iRow].rd_ufts = GetAttributeValue(xnd3_IA, "ufts");
                            string sCalcDetailInvcode = GetAttributeValue(xnd3_IA, "cinvcode");
                            // An empty inventory code is stored as null rather than an empty
                            // string; the receipt code and line id below are handled the same way.
                            if (sCalcDetailInvcode != "")
                            {
                                cCalcBo.CalcDetails[iRow].cinvcode = sCalcDetailInvcode;
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].SetcinvcodeNull();
                            }

                            cCalcBo.CalcDetails[iRow].citem_class = GetAttributeValue(xnd3_IA, "citem_class");
                            cCalcBo.CalcDetails[iRow].citemcode = GetAttributeValue(xnd3_IA, "citemcode");
                            cCalcBo.CalcDetails[iRow].citemname = GetAttributeValue(xnd3_IA, "cname");
                            cCalcBo.CalcDetails[iRow].cordercode = GetAttributeValue(xnd_IN, "ccode");

                            string sCalcDetailCpivcode = GetAttributeValue(xnd3_IA, "ccode");
                            if (sCalcDetailCpivcode != "")
                            {
                                cCalcBo.CalcDetails[iRow].cpivcode = sCalcDetailCpivcode;
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].SetcpivcodeNull();
                            }
                            string sCalcDetailsAutoid = GetAttributeValue(xnd3_IA, "autoid");
                            if (sCalcDetailsAutoid != "")
                            {
                                cCalcBo.CalcDetails[iRow].irdsid = int.Parse(sCalcDetailsAutoid);
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].SetirdsidNull();
                            }
                            cCalcBo.CalcDetails[iRow].crdcvencode = GetAttributeValue(xnd3_IA, "cvencode");
                            cCalcBo.CalcDetails[iRow].isvacost = double.Parse(GetDecimal(xnd3_IA, "facost"));
                            // Amount at the receipt's own unit cost: facost × this settle row's
                            // quantity, e.g. 4 × 12.5 = 50.
                            cCalcBo.CalcDetails[iRow].isvaprice = decimal.Parse(GetDecimal(xnd3_IA, "facost")) * decimal.Parse(GetDecimal(xnd_IN, "isvquantity"));


                            // Every receipt row but the last gets fLostNatMoney × (its quantity /
                            // group quantity), rounded to 2 places away from zero. Example: 100
                            // over three rows of quantity 1 gives 33.33 and 33.33, and the last
                            // row gets 100 − 66.66 = 33.34, so the parts add up to exactly 100. A
                            // group quantity of 0 throws DivideByZeroException.
                            if (k > 0)  //处理浮点计算问题
                            {
                                decimal fTmp = decimal.Round(fLostNatMoney / decimal.Parse(GetDecimal(xmlDList.SelectNodes("//z:row[@cvouchtype='sum']", nm).Item(i), "isvquantity")) * decimal.Parse(GetDecimal(xnd_IN, "isvquantity")), 2, MidpointRounding.AwayFromZero);
                                // The row's own expense is added on top of its share of the
                                // freight but is not counted in fJsNatMoney, so it does not reduce
                                // the remainder.
                                cCalcBo.CalcDetails[iRow].isvprice = fTmp + decimal.Parse(GetDecimal(xnd_IN, "isvexpense"));

                                fJsNatMoney += fTmp;
                            }
                            else //控制精度问题  如果 k=0表示最后一行 应扣减以前已分摊的金额
                            {
                                // The last row takes whatever the earlier rounded shares left,
                                // plus its own expense, which absorbs rounding differences.
                                decimal fTmp = fLostNatMoney - fJsNatMoney + decimal.Parse(GetDecimal(xnd_IN, "isvexpense"));
                                cCalcBo.CalcDetails[iRow].isvprice = fTmp;
                                if (sCalcDetailsAutoid != "")
                                {
                                    // Only the last receipt of each freight group has its amount
                                    // stored in ht; earlier rows keep the entry they already had
                                    // or have none.
                                    ht[int.Parse(sCalcDetailsAutoid)] = fTmp;//再次存储价格
                                }
                            }
                            //单价 = 金额 / 数量
                            cCalcBo.CalcDetails[iRow].isvcost = double.Parse(Convert.ToString(cCalcBo.CalcDetails[iRow].isvprice / decimal.Parse(GetDecimal(xnd_IN, "isvquantity"))));

                            cCalcBo.CalcDetails[iRow].isvexpense = double.Parse(GetDecimal(xnd_IN, "isvexpense"));
                            cCalcBo.CalcDetails[iRow].isvquantity = double.Parse(GetDecimal(xnd_IN, "isvquantity"));
                            cCalcBo.CalcDetails[iRow].cUpSoType = "01";//采购入库
                            // Advanced only for processed receipt rows, so j stays aligned with
                            // the invoice row that pairs with the next receipt.
                            j++;
                        }
                    } //处理采购入库的价税合计

                    //发票行数多于入库行数时，补充发票行
                    if (xmlTmpListID.Count > xmlTmpListIN.Count)
                    {
                        // Starts at the receipt count because invoice rows below that index were
                        // already paired. Example: 2 receipts and 4 invoices give filler rows for
                        // invoice rows 2 and 3.
                        for (int nfor = xmlTmpListIN.Count; nfor < xmlTmpListID.Count; nfor++)
                        {
                            calcbo.AddDetail(cCalcBo);
                            int iRow = cCalcBo.CalcDetails.Count - 1;
                            XmlNode xnd_last = xmlTmpListIN.Item(xmlTmpListIN.Count - 1);
                            cCalcBo.CalcDetails[iRow].cfree1 = GetAttributeValue(xnd_last, "cfree1");
                            cCalcBo.CalcDetails[iRow].cfree2 = GetAttributeValue(xnd_last, "cfree2");
                            cCalcBo.CalcDetails[iRow].cfree3 = GetAttributeValue(xnd_last, "cfree3");
                            cCalcBo.CalcDetails[iRow].cfree4 = GetAttributeValue(xnd_last, "cfree4");
                            cCalcBo.CalcDetails[iRow].cfree5 = GetAttributeValue(xnd_last, "cfree5");
                            cCalcBo.CalcDetails[iRow].cfree6 = GetAttributeValue(xnd_last, "cfree6");
                            cCalcBo.CalcDetails[iRow].cfree7 = GetAttributeValue(xnd_last, "cfree7");
                            cCalcBo.CalcDetails[iRow].cfree8 = GetAttributeValue(xnd_last, "cfree8");
                            cCalcBo.CalcDetails[iRow].cfree9 = GetAttributeValue(xnd_last, "cfree9");
                            cCalcBo.CalcDetails[iRow].cfree10 = GetAttributeValue(xnd_last, "cfree10");
                            cCalcBo.CalcDetails[iRow].cinvcode = GetAttributeValue(xnd_last, "cinvcode");
                            cCalcBo.CalcDetails[iRow].citem_class = GetAttributeValue(xnd_last, "citem_class");
                            cCalcBo.CalcDetails[iRow].citemcode = GetAttributeValue(xnd_last, "citemcode");
                            cCalcBo.CalcDetails[iRow].citemname = GetAttributeValue(xnd_last, "citemname");
                            cCalcBo.CalcDetails[iRow].cordercode = GetAttributeValue(xnd_last, "ccode");
                            cCalcBo.CalcDetails[iRow].irdsid = 0;
                            cCalcBo.CalcDetails[iRow].isvprice = 0;
                            cCalcBo.CalcDetails[iRow].isvcost = 0; //单价
                            cCalcBo.CalcDetails[iRow].isvaprice = 0; //总金额
                            cCalcBo.CalcDetails[iRow].isvacost = 0; //发票上的无税单价
                            cCalcBo.CalcDetails[iRow].isvexpense = 0;
                            cCalcBo.CalcDetails[iRow].isvquantity = 0;
                            // Convert.ToInt32 reads the raw attribute, so an invoice row missing
                            // autoid or iorderrowno throws here instead of defaulting as in the
                            // paired case.
                            cCalcBo.CalcDetails[iRow].ibsid = Convert.ToInt32(xmlTmpListID.Item(nfor).Attributes.GetNamedItem("autoid").Value);
                            cCalcBo.CalcDetails[iRow].iorderrowno = Convert.ToInt32(xmlTmpListID.Item(nfor).Attributes.GetNamedItem("iorderrowno").Value);
                            cCalcBo.CalcDetails[iRow].cbillcode = GetAttributeValue(xmlTmpListID.Item(nfor), "invoicecode");
                            cCalcBo.CalcDetails[iRow].cbvcvencode = GetAttributeValue(xmlTmpListID.Item(nfor), "cvencode");
                            cCalcBo.CalcDetails[iRow].cUpSoType = "27";//采购发票

                            cCalcBo.CalcDetails[iRow].invoice_ufts = GetAttributeValue(xmlTmpListID.Item(nfor), "ufts");
                            cCalcBo.CalcDetails[iRow].Setrd_uftsNull();

                            string ilostquan = GetAttributeValue(xmlTmpListID.Item(nfor), "ilostquan");
                            if (ilostquan.ToString() != "")
                            {
                                cCalcBo.CalcDetails[iRow].ilostquan = decimal.Parse(ilostquan); //返填综合损耗数量 ceiling integer
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].ilostquan = 0;
                            }
                            string inlostquan = GetAttributeValue(xmlTmpListID.Item(nfor), "inlostquan");
                            if (inlostquan.ToString() != "")
                            {
                                cCalcBo.CalcDetails[iRow].inlostquan = decimal.Parse(inlostquan); //返填入库综合损耗数量 real 0
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].inlostquan = 0;
                            }
                            string inlostmoney = GetAttributeValue(xmlTmpListID.Item(nfor), "inlostmoney");
                            if (inlostmoney.ToString() != "")
                            {
                                cCalcBo.CalcDetails[iRow].inlostMoney = decimal.Parse(inlostmoney); //返填入库综合损耗金额 real 0
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].inlostMoney = 0;
                            }
                            string mnlosttax = GetAttributeValue(xmlTmpListID.Item(nfor), "mnlosttax");
                            if (mnlosttax.ToString() != "")
                            {
                                cCalcBo.CalcDetails[iRow].mnlosttax = decimal.Parse(mnlosttax); //返填综合损耗增加的税额 real 0
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].mnlosttax = 0;
                            }
                            string cnlosttype = GetAttributeValue(xmlTmpListID.Item(nfor), "cnlosttype");
                            if (cnlosttype.ToString() != "")
                            {
                                cCalcBo.CalcDetails[iRow].cnlostcode = cnlosttype; //返填综合损耗原因编码 char NULL
                            }
                            else
                            {
                                cCalcBo.CalcDetails[iRow].SetcnlostcodeNull();
                            }
                        }
                    }
                }
            }

            #region "获取运费明细结算数据"
            // Every fee row becomes an invoice-type detail with zero amounts and quantities. Its
            // inventory code and name come from the header row, its item fields from the fee row
            // itself, and its order and receipt references are null.
            XmlNodeList xmlTmpListIV = xmlFee.SelectNodes("//z:row", nm);

            foreach (XmlNode xnd3_IV in xmlTmpListIV)
            {
                calcbo.AddDetail(cCalcBo);
                int iRow = cCalcBo.CalcDetails.Count - 1;
                cCalcBo.CalcDetails[iRow].cbillcode = GetAttributeValue(xnd3_IV, "ccode"); //发票的单号
                cCalcBo.CalcDetails[iRow].cinvcode = GetAttributeValue(xndHeader, "cinvcode");
                cCalcBo.CalcDetails[iRow].cinvname = GetAttributeValue(xndHeader, "cinvname");
                cCalcBo.CalcDetails[iRow].citem_class = GetAttributeValue(xnd3_IV, "citem_class");
                cCalcBo.CalcDetails[iRow].citemcode = GetAttributeValue(xnd3_IV, "citemcode");
                cCalcBo.CalcDetails[iRow].citemname = GetAttributeValue(xnd3_IV, "citemname");
                cCalcBo.CalcDetails[iRow].SetcordercodeNull();
                cCalcBo.CalcDetails[iRow].SetcpivcodeNull();

                cCalcBo.CalcDetails[iRow].SetiorderrownoNull();
                cCalcBo.CalcDetails[iRow].isvcost = 0;
                cCalcBo.CalcDetails[iRow].isvaprice = 0;
                cCalcBo.CalcDetails[iRow].isvacost = 0;
                cCalcBo.CalcDetails[iRow].isvexpense = 0;
                cCalcBo.CalcDetails[iRow].isvquantity = 0;
                cCalcBo.CalcDetails[iRow].SetirdsidNull();
                // A fee row without autoid gets a null invoice line id, not 0.
                string sID = GetAttributeValue(xnd3_IV, "autoid");
                if (sID != "")
                {
                    cCalcBo.CalcDetails[iRow].ibsid = int.Parse(sID);
                }
                else
                {
                    cCalcBo.CalcDetails[iRow].SetibsidNull();
                }
                cCalcBo.CalcDetails[iRow].cbvcvencode = GetAttributeValue(xnd3_IV, "cvencode");
                cCalcBo.CalcDetails[iRow].cUpSoType = "27";//采购发票
                cCalcBo.CalcDetails[iRow].irdsid = 0;
                cCalcBo.CalcDetails[iRow].invoice_ufts = GetAttributeValue(xnd3_IV, "ufts");
                cCalcBo.CalcDetails[iRow].Setrd_uftsNull();

            }
            #endregion

            // Data permissions for object IM29 are applied to the finished document before the
            // state check and the save.
            SelsaRo.U8.IM.Framework.Auth.IMDataAuthManager.ApplyDataAuth(login, cCalcBo, "IM29", new SelsaRo.U8.IM.Common.OperationType.Edit());

            // If the state check reports a stale document the method returns without saving; the
            // check can also throw, which likewise prevents the save.
            if (!ProofStateCheck(sImBilllist, sImFeelist))
            {
                return;
            }

            // Save is the only step that persists anything in this method; everything above only
            // builds the document in memory.
            calcbo.Save(cCalcBo);
        }
        /// <summary>
        /// 发票结算处理结算号、本次结算单价、本次结算金额、发票含税单价、发票无税单价、发票无税金额
        /// 采购入库单结算处理结算号、入库单含税单价、入库单无税单价、入库单无税金额
        /// </summary>
        /// <param name="calc"></param>
        /// <param name="sSettlelist"></param>
        /// <param name="sImFeelist"></param>
        /// <param name="ht"></param>
        private void WriteBackSettle(Calc calc, string sSettlelist, string sImFeelist,Hashtable ht)
        {
            // Rewrites settlement results back to the source documents: fee rows first, then
            // invoice rows, then receipt rows. An empty fee list is replaced by an empty root, but
            // the settle list must be valid XML.
            XmlDocument xmlDList = new XmlDocument();
            XmlDocument xmlFee = new XmlDocument();
            xmlDList.LoadXml(sSettlelist);
            if (sImFeelist.ToString() != "")
            {
                xmlFee.LoadXml(sImFeelist);
            }
            else
            {
                xmlFee.LoadXml("<root/>");
            }
            try
            {
                XmlNodeList xmlNodeSet;

                // Tracks document codes already written back. Only the first row of a given ccode
                // passes its timestamp, and later rows of that code pass an empty string. The set
                // is shared by the fee and invoice loops, so an invoice with the same ccode as a
                // fee row also gets an empty string.
                Hashtable ht1 = new Hashtable();
                if (sImFeelist.ToString() != "")
                {
                    //更新结算的运费数据
                    xmlNodeSet = xmlFee.SelectNodes("//z:row", nm);
                    foreach (XmlNode xnd in xmlNodeSet)
                    {
                        string dcalcdate = GetAttributeValue(xnd, "dcalcdate");
                        int autoid = int.Parse(GetDecimal(xnd, "autoid"));
                        string ufts = GetAttributeValue(xnd, "ufts");
                        string ccode = GetAttributeValue(xnd, "ccode");
                        //查询费用发生表，未结转才处理
                        if (dcalcdate == "")
                        {
                            //结算日期为操作日期
                            string calcdtime = login.UserInfo.operDate;
                            // The last numeric argument is 2 for fee rows and 1 for the invoice
                            // rows below, so the same DAC method serves both kinds; amounts are 0
                            // for fees.
                            if (ht1.Contains(ccode))
                            {
                                settle.SettleWriteBackInvoice(autoid, calcdtime, 0m, 0m, 0m, "", 0m, 2, "");
                            }
                            else
                            {
                                ht1.Add(ccode, "");
                                settle.SettleWriteBackInvoice(autoid, calcdtime, 0m, 0m, 0m, "", 0m, 2, ufts);
                            }
                        }
                    }
                }

                //更新结算单对非结算采购入库的数据
                xmlNodeSet = xmlDList.SelectNodes("//z:row[@cvouchtype='IM90'] | //z:row[@cvouchtype='IM91']", nm);
                // Every IM90 or IM91 row in the settle list is written back with its loss
                // quantities, loss money, loss tax and reason code; missing numeric attributes are
                // sent as 0 through GetDecimal.
                foreach (XmlNode xnd in xmlNodeSet)
                {
                    int autoid = int.Parse(GetDecimal(xnd, "autoid"));
                    string calcdtime = login.UserInfo.operDate;
                    decimal lostquan = decimal.Parse(GetDecimal(xnd, "ilostquan"));
                    decimal inlostquan = decimal.Parse(GetDecimal(xnd, "inlostquan"));
                    decimal inlostmoney = decimal.Parse(GetDecimal(xnd, "inlostmoney"));
                    string cnlosttype = GetAttributeValue(xnd, "cnlosttype");
                    decimal mnlosttax = decimal.Parse(GetDecimal(xnd, "mnlosttax"));
                    string ufts = GetAttributeValue(xnd, "ufts");
                    string ccode = GetAttributeValue(xnd, "ccode");
                    if (ht1.Contains(ccode))
                    {
                        settle.SettleWriteBackInvoice(autoid, calcdtime, lostquan, inlostquan, inlostmoney, cnlosttype, mnlosttax, 1, "");
                    }
                    else
                    {
                        ht1.Add(ccode, "");
                        settle.SettleWriteBackInvoice(autoid, calcdtime, lostquan, inlostquan, inlostmoney, cnlosttype, mnlosttax, 1, ufts);
                    }
                }

                //更新结算单对采购入库的数据
                xmlNodeSet = xmlDList.SelectNodes("//z:row[@cvouchtype='24']", nm);
                // Tracks receipt codes (rdcode) already written back, so only the first line of
                // each receipt passes its timestamp; rows without autoid are skipped.
                Hashtable htCache = new Hashtable();
                for (int i = 0; i < xmlNodeSet.Count; i++)
                {
                    string temp = GetAttributeValue(xmlNodeSet.Item(i), "autoid");
                    if (temp.ToString() != "")
                    {
                        int id = int.Parse(temp);
                        //结算数量
                        decimal fQty = decimal.Parse(GetDecimal(xmlNodeSet.Item(i), "isvquantity"));
                        decimal iAPriceTaxTotal = 0;

                        // The settled amount comes from ht when the line id is present there and
                        // stays 0 otherwise, so decimal.Parse never sees the helper's empty
                        // result.
                        if (ht.Contains(id))//防止为空
                        {
                            // Looked up through GetValueFromHashtable with a string key, which
                            // matches an integer key whose text is the same.
                            iAPriceTaxTotal = decimal.Parse(GetValueFromHashtable(ht, id.ToString()));
                        }

                        string cvouchcode = GetAttributeValue(xmlNodeSet.Item(i), "rdcode");
                        string cinvcode = GetAttributeValue(xmlNodeSet.Item(i), "cinvcode");
                        string ufts = GetAttributeValue(xmlNodeSet.Item(i), "ufts");
                        string calcdtime = login.UserInfo.operDate;
                        if (htCache.Contains(cvouchcode))
                        {
                            settle.SettleWriteBackRKD(id, fQty, iAPriceTaxTotal, cinvcode, "", calcdtime);
                        }
                        else
                        {
                            htCache.Add(cvouchcode, "");
                            settle.SettleWriteBackRKD(id, fQty, iAPriceTaxTotal, cinvcode, ufts, calcdtime);
                        }
                    }
                }
            }
            catch (DACException ex)
            {
                throw ex;
            }
            catch (Exception)
            {
                UFBizException bex = new UFBizException();
                bex.AddException("", "SelsaRo.U8.IM.Common.Settle.WriteBackFail");
                throw bex;
            }
        }
        /// <summary>
        /// 根据key获取hashtable中的值
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetValueFromHashtable(Hashtable ht,string key) {
            string value = "";
            IDictionaryEnumerator ide = ht.GetEnumerator();
            while (ide.MoveNext())
            {
                if (ide.Key.ToString() == key)
                {
                    value = ide.Value.ToString();
                    break;
                }
            }
            return value;
        
        }
        /// <summary>
        /// 用于费用报销单结算
        /// </summary>
        /// <param name="sImInlist">采购入库单列表</param>
        /// <param name="sImFeelist">费用列表</param>
        public void EXSettlement(string sImInlist, string sImFeelist)
        {
            // Settles receipts against expense rows. Unlike Settlement, both lists must be valid,
            // non-empty XML, and the receipt list needs at least one type-24 row because xnd is
            // read without a null check.
            XmlDocument xmlIn = new XmlDocument();
            XmlDocument xmlFee = new XmlDocument();
            xmlIn.LoadXml(sImInlist);
            xmlFee.LoadXml(sImFeelist);

            // xnd is the first type-24 receipt row and xnd2 the first fee row; they supply the
            // header and, for xnd, the inventory of every fee detail.
            XmlNode xnd = xmlIn.SelectSingleNode("//z:row[@cvouchtype='24']", nm);
            XmlNode xnd2 = xmlFee.SelectSingleNode("//z:row", nm);

            CalcBO calcbo = new CalcBO(login);
            Calc cCalcBo = calcbo.Create() as Calc;


            // With a fee row present, the business type and vendor come from it, and an empty
            // vendor code or name is stored as null. Without one, the business type is "10" and
            // both vendor fields are null.
            if (xnd2 != null)
            {
                cCalcBo.CalcHeader[0].cbustype = GetAttributeValue(xnd2, "iimbustype");

                string z = GetAttributeValue(xnd2, "cvencode");
                if (z.ToString() != "")
                {
                    cCalcBo.CalcHeader[0].cvencode = z;
                }
                else
                {
                    cCalcBo.CalcHeader[0].SetcvencodeNull();
                }
                string y = GetAttributeValue(xnd2, "cvenname");
                if (y.ToString() != "")
                {
                    cCalcBo.CalcHeader[0].cvenname = y;
                }
                else
                {
                    cCalcBo.CalcHeader[0].SetcvennameNull();
                }

            }
            else
            {
                cCalcBo.CalcHeader[0].cbustype = "10";
                cCalcBo.CalcHeader[0].SetcvencodeNull();
                cCalcBo.CalcHeader[0].SetcvennameNull();
            }
            // Department, person and purchase type each prefer the receipt row and fall back to
            // the fee row, e.g. an empty cdepcode on the receipt and "D01" on the fee row give
            // "D01". If both are empty the header field is left untouched.
            string depcode = GetAttributeValue(xnd, "cdepcode");
            if (depcode == "" && xnd2 != null)
            {
                depcode = GetAttributeValue(xnd2, "cdepcode");
            }
            if (depcode.ToString() != "")
            {
                cCalcBo.CalcHeader[0].cdepcode = depcode;
            }
            string personcode = GetAttributeValue(xnd, "cpersoncode");
            if (personcode == "" && xnd2 != null)
            {
                personcode = GetAttributeValue(xnd2, "cpersoncode");
            }
            if (personcode.ToString() != "")
            {
                cCalcBo.CalcHeader[0].cpersoncode = personcode;
            }
            string ptcode = GetAttributeValue(xnd, "cptcode");
            if (ptcode == "" && xnd2 != null)
            {
                ptcode = GetAttributeValue(xnd2, "cptcode");
            }
            if (ptcode.ToString() != "")
            {
                cCalcBo.CalcHeader[0].cptcode = ptcode;
            }
            if (xnd2 != null)
            {
                cCalcBo.CalcHeader[0].csvmemo = GetAttributeValue(xnd2, "cmemo");
                // Memo and tax rate come only from the fee row; a missing tax rate parses as 0.
                cCalcBo.CalcHeader[0].itaxrate = double.Parse(GetDecimal(xnd2, "itaxrate"));
            }
            // Fixed settlement type "02" and header settletype "3" mark this as an expense
            // settlement, regardless of the rows supplied.
            cCalcBo.CalcHeader[0].cSettleType = "02";
            cCalcBo.CalcHeader[0].settletype = "3";

            XmlNodeList xmlTmpIN = xmlIn.SelectNodes("//z:row[@cvouchtype='24']", nm);     //入库单表
            XmlNodeList xmlTmpI = xmlFee.SelectNodes("//z:row", nm);   //费用表


            // 1-based counter: receipt row i is paired with fee row i − 1.
            int i = 0;
            foreach (XmlNode xndIN in xmlTmpIN)
            {
                calcbo.AddDetail(cCalcBo);
                int iRow = cCalcBo.CalcDetails.Count - 1;
                i += 1;

                string cinvcode1 = GetAttributeValue(xndIN, "cinvcode");

                cCalcBo.CalcDetails[iRow].cinvcode = cinvcode1;
                cCalcBo.CalcDetails[iRow].cinvname = GetAttributeValue(xndIN, "cinvname");
                cCalcBo.CalcDetails[iRow].citem_class = GetAttributeValue(xndIN, "citem_class");
                cCalcBo.CalcDetails[iRow].citemcode = GetAttributeValue(xndIN, "citemcode");
                cCalcBo.CalcDetails[iRow].citemname = GetAttributeValue(xndIN, "cname");
                cCalcBo.CalcDetails[iRow].cordercode = GetAttributeValue(xndIN, "imccode");
                cCalcBo.CalcDetails[iRow].crdcvencode = GetAttributeValue(xndIN, "cvencode");
                cCalcBo.CalcDetails[iRow].crdcvenname = GetAttributeValue(xndIN, "cvenabbname");
                cCalcBo.CalcDetails[iRow].cfree1 = GetAttributeValue(xndIN, "cfree1");
                cCalcBo.CalcDetails[iRow].cfree2 = GetAttributeValue(xndIN, "cfree2");
                cCalcBo.CalcDetails[iRow].cfree3 = GetAttributeValue(xndIN, "cfree3");
                cCalcBo.CalcDetails[iRow].cfree4 = GetAttributeValue(xndIN, "cfree4");
                cCalcBo.CalcDetails[iRow].cfree5 = GetAttributeValue(xndIN, "cfree5");
                cCalcBo.CalcDetails[iRow].cfree6 = GetAttributeValue(xndIN, "cfree6");
                cCalcBo.CalcDetails[iRow].cfree7 = GetAttributeValue(xndIN, "cfree7");
                cCalcBo.CalcDetails[iRow].cfree8 = GetAttributeValue(xndIN, "cfree8");
                cCalcBo.CalcDetails[iRow].cfree9 = GetAttributeValue(xndIN, "cfree9");
                cCalcBo.CalcDetails[iRow].cfree10 = GetAttributeValue(xndIN, "cfree10");
                cCalcBo.CalcDetails[iRow].cwhcode = GetAttributeValue(xndIN, "cwhcode");

                string sOrderrowno = GetAttributeValue(xndIN, "iorderrowno");
                if (sOrderrowno != "")
                {
                    cCalcBo.CalcDetails[iRow].iorderrowno = int.Parse(sOrderrowno);
                }
                else
                {
                    cCalcBo.CalcDetails[iRow].SetiorderrownoNull();
                }

                cCalcBo.CalcDetails[iRow].cpivcode = GetAttributeValue(xndIN, "cvouchcode");
                string sAutoid = GetAttributeValue(xndIN, "autoid");
                if (sAutoid != "")
                {
                    cCalcBo.CalcDetails[iRow].irdsid = int.Parse(sAutoid);
                }
                else
                {
                    // A missing receipt line id becomes 0 here, where Settlement stores null in
                    // the same case.
                    cCalcBo.CalcDetails[iRow].irdsid = 0;
                }

                /*采购费用结算运费的处理*/
                cCalcBo.CalcDetails[iRow].isvprice = decimal.Parse(GetDecimal(xndIN, "isvprice")); //总金额

                cCalcBo.CalcDetails[iRow].cUpSoType = "01";//采购入库

                cCalcBo.CalcDetails[iRow].isvexpense = 0;
                cCalcBo.CalcDetails[iRow].isvquantity = 0;

                // Receipts beyond the number of fee rows point to the last fee row, e.g. 3
                // receipts and 2 fees give fee rows 0, 1, 1. With no fee rows, ibsid and cbillcode
                // keep the values AddDetail gave them.
                if (i <= xmlTmpI.Count)
                {
                    // Parsing the fee autoid through GetDecimal turns a missing value into id 0
                    // instead of throwing.
                    cCalcBo.CalcDetails[iRow].ibsid = int.Parse(GetDecimal(xmlTmpI.Item(i - 1), "autoid"));
                    cCalcBo.CalcDetails[iRow].cbillcode = GetAttributeValue(xmlTmpI.Item(i - 1), "ccode");
                }
                else if (xmlTmpI.Count > 0)
                {
                    cCalcBo.CalcDetails[iRow].ibsid = int.Parse(GetDecimal(xmlTmpI.Item(xmlTmpI.Count - 1), "autoid"));
                    cCalcBo.CalcDetails[iRow].cbillcode = GetAttributeValue(xmlTmpI.Item(xmlTmpI.Count - 1), "ccode");
                }
            }

            // After the receipt rows, every fee row is appended as an invoice-type detail with a
            // zero amount and no receipt line.
            foreach (XmlNode xndI in xmlTmpI)
            {
                calcbo.AddDetail(cCalcBo);
                int iRow = cCalcBo.CalcDetails.Count - 1;

                /*采购费用补齐费用报销单明细返回*/
                cCalcBo.CalcDetails[iRow].cbillcode = GetAttributeValue(xndI, "ccode");
                cCalcBo.CalcDetails[iRow].cordercode = GetAttributeValue(xndI, "cgeneralordercode");
                cCalcBo.CalcDetails[iRow].cbvcvencode = GetAttributeValue(xndI, "cvencode");
                cCalcBo.CalcDetails[iRow].cUpSoType = "27";//采购发票

                cCalcBo.CalcDetails[iRow].isvprice = 0;
                cCalcBo.CalcDetails[iRow].irdsid = 0;

                string sAutoid = GetAttributeValue(xndI, "autoid");
                if (sAutoid != "")
                {
                    cCalcBo.CalcDetails[iRow].ibsid = int.Parse(sAutoid);
                }
                else
                {
                    cCalcBo.CalcDetails[iRow].SetibsidNull();
                }
                string sOrderrowno = GetAttributeValue(xndI, "iorderrowno");
                if (sOrderrowno != "")
                {
                    cCalcBo.CalcDetails[iRow].iorderrowno = int.Parse(sOrderrowno);
                }
                else
                {
                    cCalcBo.CalcDetails[iRow].SetiorderrownoNull();
                }
                // Inventory code and name come from the first receipt row xnd for every fee row,
                // and an empty value is stored as null.
                string sInvcode = GetAttributeValue(xnd, "cinvcode");
                if (sInvcode != "")
                {
                    cCalcBo.CalcDetails[iRow].cinvcode = sInvcode;
                }
                else
                {
                    cCalcBo.CalcDetails[iRow].SetcinvcodeNull();
                }
                string sInvname = GetAttributeValue(xnd, "cinvname");
                if (sInvname != "")
                {
                    cCalcBo.CalcDetails[iRow].cinvname = sInvname;
                }
                else
                {
                    cCalcBo.CalcDetails[iRow].SetcinvnameNull();
                }
            }

            SelsaRo.U8.IM.Framework.Auth.IMDataAuthManager.ApplyDataAuth(login, cCalcBo, "IM29", new SelsaRo.U8.IM.Common.OperationType.Edit());

            //采购入库单与费用一起结算时检查单据状态
            if (!ProofStateCheck("", sImFeelist))
            {
                return;
            }

            // The expense write-back runs only after Save returns; when the state check returns
            // false, neither runs.
            calcbo.Save(cCalcBo);
            WriteBackExpense(xmlFee);
        }

        /// <summary>
        /// 查自定义定列中是否存在某条记录（制作用于删除自定义栏目的检查）
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="keyField"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        private bool DBExists(string tableName, string keyField, string keyValue)
        {
            // Reports whether GetColData returns any row for the table. The filter compares two
            // quoted literals, with embedded quotes doubled, e.g. keyField "a'b" becomes 'a''b'.
            // tableName doubles as the view name, so any table other than inventory or warehouse
            // also gets the IM90 permission clause.
            DataSet ds = new DataSet();
            bool flag = false;
            GetColData(ref ds, tableName, "'" + (keyField ?? "").Replace("'", "''") + "'='" + (keyValue ?? "").Replace("'", "''") + "'", "", tableName, false);
            if (ds.Tables[0].Rows.Count > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 根据入库单autoID返回含有已结金额和ufts的信息
        /// </summary>
        /// <param name="rdAutoid"></param>
        /// <param name="invoiceAutoid"></param>
        /// <returns></returns>
        public DataSet BackToSettle(string rdAutoid, string invoiceAutoid)
        {
            // Delegates to a new DAC with both IDs passed as strings, unparsed.
            SettlementDAC settlementDAC = new SettlementDAC(login);
            return settlementDAC.BackToSettle(rdAutoid, invoiceAutoid);
        }


        /// <summary>
        /// 结算费用时  回写入库单信息
        /// </summary>
        /// <param name="xmlFee"></param>
        private void WriteBackExpense(XmlDocument xmlFee)
        {
            //结算日期为操作日期
            string calcdtime = login.UserInfo.operDate;
            // Writes back each fee row that has an autoid, using the login's operation date as the
            // settle date. Rows without autoid are skipped, and a non-numeric autoid throws in
            // int.Parse.
            XmlNodeList xmlTmpIN = xmlFee.SelectNodes("//z:row", nm);

            Hashtable ht = new Hashtable();

            foreach (XmlNode xndIN in xmlTmpIN)
            {
                string autoid = GetAttributeValue(xndIN, "autoid");
                string ufts = GetAttributeValue(xndIN, "ufts");
                string ccode = GetAttributeValue(xndIN, "ccode");
                //获取结转单据表体ID
                if (autoid != "")
                {
                    int fAutoID = int.Parse(autoid);
                    try
                    {
                        // Only the first row of each document code passes its timestamp, and later
                        // rows of the same ccode pass an empty string, matching WriteBackSettle.
                        if (ht.Contains(ccode))
                        {
                            settle.EXSettleWriteBK(fAutoID, calcdtime, "");
                        }
                        else
                        {
                            ht.Add(ccode,"");
                            settle.EXSettleWriteBK(fAutoID, calcdtime, ufts);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrows whatever the DAC throws without wrapping, so the first failing
                        // row stops the loop and later rows are not written back.
                        throw ex;
                    }
                }
            }
        }
        #region 公共方法
        /// <summary>
        /// 尝试获取一个数值型属性，属性不存在或为空时返回"0"
        /// </summary>
        /// <param name="nd">节点</param>
        /// <param name="attrString">属性名</param>
        /// <returns></returns>
        private string GetDecimal(XmlNode nd, string attrString)
        {
            if (nd.Attributes[attrString] == null)
            {
                return "0";
            }

            string str = nd.Attributes.GetNamedItem(attrString).Value;
            if (str == "")
            {
                return "0";
            }
            return str;
        }
        /// <summary>
        /// 尝试获取一个字符型属性并处理null
        /// </summary>
        /// <param name="nd"></param>
        /// <param name="attrString"></param>
        /// <returns></returns>
        private string GetAttributeValue(XmlNode nd, string attrString)
        {
            if (nd.Attributes[attrString] == null)
            {
                return "";
            }
            return nd.Attributes.GetNamedItem(attrString).Value;
        }
        #endregion

        #region 进度控制标记
        /// <summary>
        /// Checks that the selected invoice and fee documents are unchanged since they were read.
        /// It returns true when there is nothing to check or the DAC reports no conflicts, and
        /// throws one business error per conflicting document otherwise. The empty-string test is
        /// exact, so a whitespace-only list is parsed as XML.
        /// </summary>
        private bool ProofStateCheck(string sImBilllist, string sImFeelist)
        {
            //用户未选择发票或者费用单，不需要繁琐校验 直接 返回 true
            if (sImBilllist == "" && sImFeelist == "")
            {
                return true;
            }

            XmlDocument xmlBill = new XmlDocument();
            XmlDocument xmlFee = new XmlDocument();

            UFBizException ec = new UFBizException();

            if (sImBilllist.ToString() != "")
            {
                xmlBill.LoadXml(sImBilllist);
            }
            else
            {
                xmlBill.LoadXml("<root/>");
            }
            if (sImFeelist.ToString() != "")
            {
                xmlFee.LoadXml(sImFeelist);
            }
            else
            {
                xmlFee.LoadXml("<root/>");
            }
            XmlNodeList xmlTmpListBill = xmlBill.SelectNodes("//z:row", nm);
            XmlNodeList xmlTmpListFeel = xmlFee.SelectNodes("//z:row", nm);
            // Both lists parse but contain no z:row elements, so there is nothing to check.
            if ((xmlTmpListBill.Count == 0) && (xmlTmpListFeel.Count == 0))
            {
                return true;
            }


            DataSet ds = new DataSet();
            DataTable dt = new DataTable("Fee");
            ds.Tables.Add(dt);
            DataColumnCollection dtc = dt.Columns;
            // One table named Fee with columns sTable, ID (Int32), ufts and bFlag; GetProofState
            // receives it inside a dataset.
            dtc.AddRange(new DataColumn[] { new DataColumn("sTable", Type.GetType("System.String")), new DataColumn("ID", Type.GetType("System.Int32")), new DataColumn("ufts", Type.GetType("System.String")), new DataColumn("bFlag", Type.GetType("System.String")) });
            // One new GUID in square brackets is shared by every row of this call, so all rows
            // carry the same sTable value.
            string tempName = "[" + System.Guid.NewGuid().ToString() + "]";
            foreach (XmlNode xmlTemp in xmlTmpListBill)
            {
                DataRow dr = dt.NewRow();
                dr["sTable"] = tempName;
                dr["bFlag"] = "Fee";
                // ID is read from the id attribute, not autoid. Storing a missing (empty) value in
                // the Int32 column throws, so each bill and fee row needs a numeric id.
                dr["ID"] = GetAttributeValue(xmlTemp, "id");
                dr["ufts"] = GetAttributeValue(xmlTemp, "ufts");
                dt.Rows.Add(dr);
            }
            foreach (XmlNode xmlTemp in xmlTmpListFeel)
            {
                DataRow dr = dt.NewRow();
                dr["sTable"] = tempName;
                // Fee rows are flagged "Fee" exactly as the bill rows above are, so the two kinds
                // are not told apart in the table.
                dr["bFlag"] = "Fee";
                dr["ID"] = GetAttributeValue(xmlTemp, "id");
                dr["ufts"] = GetAttributeValue(xmlTemp, "ufts");
                dt.Rows.Add(dr);
            }

            // Any row returned by the DAC names a document whose check failed; an empty first
            // table means every document passed.
            DataSet dsProofState = settle.GetProofState(ds);
            if (dsProofState.Tables[0].Rows.Count != 0)
            {
                string docCode = "";
                for (int i = 0; i < dsProofState.Tables[0].Rows.Count; i++)
                {
                    docCode = dsProofState.Tables[0].Rows[i]["ccode"].ToString();
                    // Adds one error per returned document code, passed as parameter n1 with the
                    // EXPENSESETTLEUFTSFAIL message key.
                    ec.AddException("", "SELSARO.U8.IM.COMMON.SETTLE.EXPENSESETTLEUFTSFAIL", new string[] { "n1", docCode }, "", "");
                }
                if (ec.Errors.Count > 0) { throw ec; }
                // Reached only if rows were returned but the error collection still counts zero;
                // the callers then skip the save.
                return false;
            }
            return true;
        }
        #endregion

    }
}
