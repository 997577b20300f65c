using System;
using System.Collections;
using System.Xml;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using U8InterfaceNet;

namespace SelsaRo.U8.WELNOREN.U8COM
{
    /// <summary>
    /// The numbering of a voucher type from the U8 document number service, opened on the signed-in
    /// account: its number format, and the next number for the given prefix field values.
    /// </summary>
    public class VoucherHelper : IContextContainer
    {
        private Context __context;

        public Context context
        {
            get { return __context; }
            set { __context = value; }
        }

        private static clsBillComponent __OpenBill(string voucherType)
        {
            clsBillComponent bill = new clsBillComponentClass();
            if (!bill.InitBill(UserContextGetter.U8LoginInfo.ConnectionString, voucherType))
            {
                throw new ApplicationException("The document number service did not open voucher type " + voucherType
                    + " (error " + bill.GetLastErrorA() + ").");
            }
            return bill;
        }

        /// <summary>
        /// The numbering formula: "Formula" the service's number format, "GenType" Auto, and no
        /// prefix fields ("Field") or repeat ("RepeatDo").
        /// </summary>
        public Hashtable GetVoucherIDFormula(string voucherType)
        {
            Hashtable formula = new Hashtable();
            formula["Formula"] = __OpenBill(voucherType).GetBillFormat();
            formula["GenType"] = EnumAutoDocNoType.Auto;
            formula["RepeatDo"] = false;
            formula["Field"] = new string[0];
            return formula;
        }

        /// <summary>
        /// The next number of the voucher type for the prefix field values; isRealID takes the
        /// number (saves it) rather than previewing it.
        /// </summary>
        public string GetVoucherIDUsingBillField(string voucherType, string formula, Hashtable prefixFields, bool isRealID)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement bill = doc.CreateElement("Bill");
            bill.SetAttribute("VoucherType", voucherType);
            bill.SetAttribute("Formula", formula);
            if (prefixFields != null)
            {
                foreach (DictionaryEntry field in prefixFields)
                {
                    XmlElement e = doc.CreateElement("Field");
                    e.SetAttribute("Name", (string)field.Key);
                    e.SetAttribute("Value", Convert.ToString(field.Value));
                    bill.AppendChild(e);
                }
            }
            doc.AppendChild(bill);
            clsBillComponent service = __OpenBill(voucherType);
            string number = service.GetNumber(doc.OuterXml, isRealID);
            if (service.GetLastErrorA() != 0)
            {
                throw new ApplicationException("The document number service gave no number for voucher type " + voucherType
                    + " (error " + service.GetLastErrorA() + ").");
            }
            return number;
        }
    }
}
