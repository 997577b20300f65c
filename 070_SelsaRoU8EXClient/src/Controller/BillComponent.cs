/*
 * Produces a bill number for a voucher type through the UFBillComponent COM component without
 * confirming it. GetFakeBillNumber reads the numbering rule as XML, fills each prefix seed from
 * the first row of the voucher's header table, and then asks the component for a number.
 * GetBillNumberRule and GetBillNumber each create, initialise and release their own COM object.
 * GetMainTableName maps a menu code to the header table that supplies the seed values. When the
 * rule allows manual editing, no number is generated and an empty string is returned.
 */
using System;
using System.Xml;

using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.ServerInterface;

using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// <para>主要用于丑八单据编号的操作。</para>
    /// <para>通过创建该类的实例可以对丑八的单据编号组件进行简单的操作</para>
    /// </summary>
    /// <version>1.0</version>
    public class BillComponent
    {
        #region 类构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public BillComponent()
        {
        }
        #endregion

        /// <summary>
        /// <para>模拟单据编号。</para>
        /// </summary>
        /// <param name="DBName">数据库名称。</param>
        /// <param name="ObjectId">功能菜单编码(用以确定单据类型)。</param>
        /// <param name="_data">需要进行 <paramref name="ObjectId"/> 类型单据号处理的数据集。</param>
        public static string GetFakeBillNumber(string DBName
            , string ObjectId, UFDataSet _data)
        {
            // Returns "" when the 允许手工修改 attribute of the rule is true, because seed filling and
            // GetBillNumber are then skipped.
            string NewBillNumber;
            try
            {
                LogInfo.Log("GetBillNumber-1" + DateTime.Now);
                string strDBName = DBName;
                string strVoucherCode = ObjectId;

                BillComponent BC = new BillComponent();
                string BillNumberRule = BC.GetBillNumberRule(strDBName, strVoucherCode);

                XmlDocument xml = new XmlDocument();
                xml.LoadXml(BillNumberRule);
                // The rule root is expected to be 单据编号; its 前缀 child elements are selected
                // relative to that root further down.
                XmlNode BillRule = xml.DocumentElement.SelectSingleNode("/单据编号");
                // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case, so
                // any other attribute text throws and is wrapped into the bill-number error below.
                bool blnBillRepair = Convert.ToBoolean(BillRule.Attributes.GetNamedItem("允许手工修改").Value);
                string MainTable = BC.GetMainTableName(strVoucherCode);
                string GetNewBillNumber = "";
                if (!blnBillRepair)
                {
                    XmlNodeList preFixNodes = xml.DocumentElement.SelectNodes("前缀");
                    foreach (XmlNode preFixNode in preFixNodes)
                    {
                        // Each prefix names a source column in 源表字段名. Its 种子 takes that column's
                        // value from row 0 of the header table, keeps the rule's value when the
                        // column is absent, and becomes "" if reading throws. For example, "EX23"
                        // reads from OrderHeader.
                        string strNodeName = preFixNode.Attributes.GetNamedItem("源表字段名").Value;
                        try
                        {
                            if ((_data.Tables[MainTable].InnerTable).Columns.IndexOf(strNodeName) != -1)
                            {
                                preFixNode.Attributes.GetNamedItem("种子").Value = Convert.ToString(
                                    _data.Tables[MainTable].PrimaryView[0][strNodeName]);
                            }
                        }
                        catch
                        {
                            preFixNode.Attributes.GetNamedItem("种子").Value = "";
                        }
                    }
                    // Passing false as blnGetTrueNumber asks the component for a number without
                    // confirming it. The rule passed in is the XML after the seeds have been
                    // filled.
                    GetNewBillNumber = BC.GetBillNumber(strDBName, strVoucherCode, xml.OuterXml, false);
                }
                BC = null;
                xml = null;
                NewBillNumber = GetNewBillNumber;

            }
            catch (UFBizException fe)
            {
                // Raise is called on the business exception as it is; the "" assignment after it
                // takes effect only if Raise returns.
                fe.Raise();
                NewBillNumber = "";
            }
            catch (System.Exception e)
            {
                // Any other exception is wrapped with the resource key
                // SelsaRo_U8_EX_BillCode_GetBillNumberFail and passed along as the cause before
                // being raised.
                UFBizException UFE = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes",
                    "", "SelsaRo_U8_EX_BillCode_GetBillNumberFail", e);
                UFE.Raise();
                NewBillNumber = "";
            }
            return NewBillNumber;
        }
        #region 公共方法

        /// <summary>
        /// 获取用户自定义的单据编码规则
        /// </summary>
        /// <param name="strDBName">账套名称</param>
        /// <param name="strVoucherCode">单据编码</param>
        /// <returns>单据编号规则字符串</returns>
        public string GetBillNumberRule(string strDBName, string strVoucherCode)
        {
            // InitBill takes the voucher code by ref, so the component may change it, but the
            // change stays inside this method. The COM wrapper is released after GetBillFormat has
            // returned the rule string.
            UFBillComponent._clsBillComponent objClsBillComponent = new UFBillComponent.clsBillComponentClass();
            objClsBillComponent.InitBill(strDBName, ref strVoucherCode);
            string strBillNumberRule = objClsBillComponent.GetBillFormat();

            System.Runtime.InteropServices.Marshal.ReleaseComObject(objClsBillComponent);

            return strBillNumberRule;
        }

        /// <summary>
        /// 取得单据编号
        /// </summary>
        /// <param name="strDBName">账套名称</param>
        /// <param name="strVoucherCode">单据编码</param>
        /// <param name="strBillNumberRule">单据编号规则</param>
        /// <param name="blnGetTrueNumber">是否确认单据编号</param>
        /// <returns>返回单据编号</returns>
        public string GetBillNumber(string strDBName, string strVoucherCode, string strBillNumberRule, bool blnGetTrueNumber)
        {
            // Follows the same create, InitBill and release sequence as GetBillNumberRule; the
            // blnGetTrueNumber flag is passed straight through to GetNumber.
            UFBillComponent._clsBillComponent objClsBillComponent = new UFBillComponent.clsBillComponentClass();
            objClsBillComponent.InitBill(strDBName, ref strVoucherCode);
            string BillNumber = objClsBillComponent.GetNumber(strBillNumberRule, blnGetTrueNumber);

            System.Runtime.InteropServices.Marshal.ReleaseComObject(objClsBillComponent);

            return BillNumber;
        }

        /// <summary>
        /// 获取单据编号规则中的源表字段名的主表名称
        /// </summary>
        /// <param name="strVoucherCode">功能菜单编码</param>
        /// <returns>单据编码规则中的源表字段名的主表名称</returns>
        public string GetMainTableName(string strVoucherCode)
        {
            // Maps the eleven codes listed to header table names. Any other code, including EX42,
            // yields "", which the seed lookup in GetFakeBillNumber then uses as its table name.
            string strMainTableName = "";
            switch (strVoucherCode)
            {
                case "EX23":
                    strMainTableName = "OrderHeader";
                    break;
                case "EX20":
                    strMainTableName = "PriceArchiveHeader";
                    break;
                case "EX22":
                    strMainTableName = "QuotationHeader";
                    break;
                case "EX24":
                    strMainTableName = "ConsignmentHeader";
                    break;
                case "EX25":
                    strMainTableName = "UnconsignmentHeader";
                    break;
                case "EX30":
                    strMainTableName = "StockupHeader";
                    break;
                case "EX31":
                    strMainTableName = "PackingHeader";
                    break;
                case "EX29":
                    strMainTableName = "FareHeader";
                    break;
                case "EX26":
                    strMainTableName = "InvoiceHeader";
                    break;
                case "EX27":
                    strMainTableName = "UnInvoiceHeader";
                    break;
                case "EX28":
                    strMainTableName = "CreditHeader";
                    break;
                default:
                    strMainTableName = "";
                    break;
            }
            return strMainTableName;
        }
        #endregion
    }
}
