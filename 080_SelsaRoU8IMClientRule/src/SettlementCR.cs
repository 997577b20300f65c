using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.IM.Client.Rule
{
    // Missing from the shipped part; written from the settlement screens that call it and the settlement
    // business object that reads the same lists.
    /// <summary>
    /// The client rule of the import settlement. The screens hand it their lists as ADO XML rowsets (z:row):
    /// the settle list holds, for each order line (ccode, iorderrowno), a "sum" row and the receipt (cvouchtype
    /// 24) and invoice (IM90, IM91) lines that settle it, with their settle quantity (isvquantity) and money
    /// (fnatmoney); the fee list holds the fees (fnatmoney). A fee is apportioned over the receipt lines by
    /// quantity (type 1) or money (any other type) into fexpense (fimpost for an impost).
    /// </summary>
    public class SettlementCR
    {
        private const string RowsetNamespace = "urn:schemas-microsoft-com:rowset";
        private const string RowNamespace = "#RowsetSchema";

        private static XmlDocument Load(string xml, out XmlNamespaceManager nm)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(string.IsNullOrEmpty(xml) ? "<xml/>" : xml);
            nm = new XmlNamespaceManager(doc.NameTable);
            nm.AddNamespace("rs", RowsetNamespace);
            nm.AddNamespace("z", RowNamespace);
            return doc;
        }

        private static XmlNodeList Rows(XmlDocument doc, XmlNamespaceManager nm, string condition)
        {
            return doc.SelectNodes("//z:row" + condition, nm);
        }

        private static decimal Number(XmlNode row, string attribute)
        {
            XmlAttribute value = row.Attributes[attribute];
            decimal result;
            return value != null && decimal.TryParse(value.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0m;
        }

        private static string Text(XmlNode row, string attribute)
        {
            XmlAttribute value = row.Attributes[attribute];
            return value == null ? string.Empty : value.Value;
        }

        private static void Set(XmlNode row, string attribute, object value)
        {
            ((XmlElement)row).SetAttribute(attribute, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>The lines of the order line a "sum" row stands for (the sum row itself left out).</summary>
        private static XmlNodeList Group(XmlDocument doc, XmlNamespaceManager nm, XmlNode sum)
        {
            return Rows(doc, nm, "[@ccode='" + Text(sum, "ccode").Replace("'", "") + "' and @iorderrowno='" + Text(sum, "iorderrowno").Replace("'", "")
                + "' and @cvouchtype!='sum']");
        }

        /// <summary>The number of rows of a list (0 for none).</summary>
        public int GetTotalRecordCount(string xml)
        {
            XmlNamespaceManager nm;
            return Rows(Load(xml, out nm), nm, "").Count;
        }

        /// <summary>Sets attributes (name: value) of one row of a list.</summary>
        public void SetXmlNodeAttr(ref string xml, int row, Hashtable attributes)
        {
            XmlNamespaceManager nm;
            XmlDocument doc = Load(xml, out nm);
            XmlNode node = Rows(doc, nm, "").Item(row);
            foreach (DictionaryEntry attribute in attributes)
            {
                Set(node, (string)attribute.Key, attribute.Value);
            }
            xml = doc.OuterXml;
        }

        /// <summary>Apportions the fees over the receipt lines: by their settle quantity (type 1) or money, into fexpense (fimpost for an impost).</summary>
        public void Apportion(ref string settleList, string feeList, int type, int impostType)
        {
            XmlNamespaceManager nm, feeNm;
            XmlDocument doc = Load(settleList, out nm);
            XmlDocument fees = Load(feeList, out feeNm);
            decimal total = 0m;
            foreach (XmlNode fee in Rows(fees, feeNm, ""))
            {
                total += Number(fee, "fnatmoney");
            }
            XmlNodeList receipts = Rows(doc, nm, "[@cvouchtype='24']");
            string basis = type == 1 ? "isvquantity" : "fnatmoney";
            decimal sum = 0m;
            foreach (XmlNode receipt in receipts)
            {
                sum += Number(receipt, basis);
            }
            if (sum == 0m)
            {
                throw new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.ApportionBaseZero");
            }
            string target = impostType == 0 ? "fexpense" : "fimpost";
            decimal given = 0m;
            for (int i = 0; i < receipts.Count; i++)
            {
                decimal share = i == receipts.Count - 1 ? total - given : decimal.Round(total * Number(receipts[i], basis) / sum, 2, MidpointRounding.AwayFromZero);
                given += share;
                Set(receipts[i], target, share);
            }
            settleList = doc.OuterXml;
        }

        public void Apportion(ref string settleList, string feeList, int type, bool impost)
        {
            Apportion(ref settleList, feeList, type, impost ? 1 : 0);
        }

        /// <summary>Apportions the expenses and totals them on the "sum" rows.</summary>
        public void ApportionExpense(ref string settleList, string feeList, int type)
        {
            Apportion(ref settleList, feeList, type, 0);
            sumExpense(ref settleList);
        }

        /// <summary>Totals the apportioned expenses of each order line's receipt lines on its "sum" row.</summary>
        public void sumExpense(ref string settleList)
        {
            EXCellValueChanged(ref settleList, "fexpense");
        }

        /// <summary>Totals one field of each order line's lines on its "sum" row.</summary>
        public void EXCellValueChanged(ref string settleList, string field)
        {
            XmlNamespaceManager nm;
            XmlDocument doc = Load(settleList, out nm);
            foreach (XmlNode sum in Rows(doc, nm, "[@cvouchtype='sum']"))
            {
                decimal total = 0m;
                foreach (XmlNode line in Group(doc, nm, sum))
                {
                    total += Number(line, field);
                }
                Set(sum, field, total);
            }
            settleList = doc.OuterXml;
        }

        /// <summary>After an edit of a manual settlement: each "sum" row takes its receipts' settle quantity and its invoices' money.</summary>
        public void CellValueChanged(ref string settleList, int type)
        {
            XmlNamespaceManager nm;
            XmlDocument doc = Load(settleList, out nm);
            foreach (XmlNode sum in Rows(doc, nm, "[@cvouchtype='sum']"))
            {
                decimal quantity = 0m, money = 0m;
                foreach (XmlNode line in Group(doc, nm, sum))
                {
                    if (Text(line, "cvouchtype") == "24")
                    {
                        quantity += Number(line, "isvquantity");
                    }
                    else
                    {
                        money += Number(line, "fnatmoney");
                    }
                }
                Set(sum, "isvquantity", quantity);
                Set(sum, "fnatmoney", money);
            }
            settleList = doc.OuterXml;
        }

        /// <summary>
        /// A manual settlement may go on when every order line's receipts settle as much as its invoices, and no
        /// line settles a negative quantity; otherwise the errors are thrown together.
        /// </summary>
        public bool SettlementCheck(ref string settleList, string feeList)
        {
            XmlNamespaceManager nm;
            XmlDocument doc = Load(settleList, out nm);
            UFBizException errors = new UFBizException();
            foreach (XmlNode sum in Rows(doc, nm, "[@cvouchtype='sum']"))
            {
                decimal received = 0m, invoiced = 0m;
                foreach (XmlNode line in Group(doc, nm, sum))
                {
                    decimal quantity = Number(line, "isvquantity");
                    if (quantity < 0m)
                    {
                        errors.AddException("", "SelsaRo.U8.IM.Common.Settle.QuantityLessZero", new string[] { "n1", Text(sum, "ccode") }, "", "");
                    }
                    if (Text(line, "cvouchtype") == "24")
                    {
                        received += quantity;
                    }
                    else
                    {
                        invoiced += quantity;
                    }
                }
                if (received != invoiced)
                {
                    errors.AddException("", "SelsaRo.U8.IM.Common.Settle.QuantityNotEqual", new string[] { "n1", Text(sum, "ccode") }, "", "");
                }
            }
            if (errors.Errors.Count > 0)
            {
                throw errors;
            }
            return true;
        }

        /// <summary>An expense settlement needs receipt lines and fees, and the fees wholly apportioned (fexpense).</summary>
        public bool ExSettlementCheck(string settleList, string feeList)
        {
            return Apportioned(settleList, feeList, "fexpense");
        }

        /// <summary>An impost settlement needs receipt lines and imposts, and the imposts wholly apportioned (fimpost).</summary>
        public bool ImpostSettlementCheck(string settleList, string feeList)
        {
            return Apportioned(settleList, feeList, "fimpost");
        }

        private bool Apportioned(string settleList, string feeList, string field)
        {
            XmlNamespaceManager nm, feeNm;
            XmlDocument doc = Load(settleList, out nm);
            XmlDocument fees = Load(feeList, out feeNm);
            XmlNodeList receipts = Rows(doc, nm, "[@cvouchtype='24']");
            XmlNodeList feeRows = Rows(fees, feeNm, "");
            if (receipts.Count == 0 || feeRows.Count == 0)
            {
                throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.SETTLE.NORECORD");
            }
            decimal apportioned = 0m, total = 0m;
            foreach (XmlNode receipt in receipts)
            {
                apportioned += Number(receipt, field);
            }
            foreach (XmlNode fee in feeRows)
            {
                total += Number(fee, "fnatmoney");
            }
            if (apportioned != total)
            {
                throw new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.NotApportioned");
            }
            return true;
        }

        /// <summary>The receipt lines (cvouchtype 24) of a kept settle list, as the receipt list the screen shows again.</summary>
        public void Transfer(string settleList, out string receiptList)
        {
            XmlNamespaceManager nm;
            XmlDocument doc = Load(settleList, out nm);
            foreach (XmlNode row in Rows(doc, nm, "[@cvouchtype!='24']"))
            {
                row.ParentNode.RemoveChild(row);
            }
            receiptList = doc.OuterXml;
        }

        /// <summary>Back from an apportioned expense or impost to the lists as chosen: the apportioned amounts are dropped.</summary>
        public void BacktoSettleExpense(ref string receiptList, ref string feeList)
        {
            XmlNamespaceManager nm;
            XmlDocument doc = Load(receiptList, out nm);
            foreach (XmlNode row in Rows(doc, nm, ""))
            {
                ((XmlElement)row).RemoveAttribute("fexpense");
                ((XmlElement)row).RemoveAttribute("fimpost");
            }
            receiptList = doc.OuterXml;
        }
    }
}
