using System;
using System.Collections;
using System.Xml;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using UFBillComponent;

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

        private static _clsBillComponent __OpenBill(string voucherType)
        {
            _clsBillComponent bill = new clsBillComponentClass();
            bill.InitBill(UserContextGetter.U8LoginInfo.ConnectionString, ref voucherType);
            return bill;
        }

        /// <summary>
        /// The numbering formula: "Formula" the service's number format, "GenType" Auto, the
        /// prefixes' source fields ("Field") and no repeat ("RepeatDo").
        /// </summary>
        public Hashtable GetVoucherIDFormula(string voucherType)
        {
            Hashtable formula = new Hashtable();
            formula["Formula"] = __OpenBill(voucherType).GetBillFormat();
            formula["GenType"] = EnumAutoDocNoType.Auto;
            formula["RepeatDo"] = false;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml((string)formula["Formula"]);
            ArrayList fields = new ArrayList();
            foreach (XmlElement prefix in doc.DocumentElement.SelectNodes("前缀[@源表字段名!='']"))
                fields.Add(prefix.GetAttribute("源表字段名"));
            formula["Field"] = (string[])fields.ToArray(typeof(string));
            return formula;
        }

        /// <summary>
        /// The next number of the voucher type for the prefix field values (each the seed of the
        /// prefix whose source field it is); formula is the number format, or null to read it.
        /// isRealID takes the number (saves it) rather than previewing it.
        /// </summary>
        public string GetVoucherIDUsingBillField(string voucherType, string formula, Hashtable prefixFields, bool isRealID)
        {
            _clsBillComponent service = __OpenBill(voucherType);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(string.IsNullOrEmpty(formula) ? service.GetBillFormat() : formula);
            foreach (XmlElement prefix in doc.DocumentElement.SelectNodes("前缀"))
            {
                object value = prefixFields == null ? null : prefixFields[prefix.GetAttribute("源表字段名")];
                if (value != null)
                    prefix.SetAttribute("种子", value is DateTime ? ((DateTime)value).ToString("yyyyMMdd") : Convert.ToString(value));
            }
            return service.GetNumber(doc.OuterXml, isRealID);
        }
    }
}
