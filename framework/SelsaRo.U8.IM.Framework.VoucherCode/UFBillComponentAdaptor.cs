using System;
using System.Data;
using System.Xml;

namespace SelsaRo.U8.IM.Framework.VoucherCode
{
    /// <summary>
    /// Numbers a voucher through the voucher-numbering COM component: the rule of the voucher type
    /// (objectId) in the account the connection string names, with each prefix's seed taken from the
    /// voucher header's column the rule names. Dispose lets the component go.
    /// </summary>
    public class UFBillComponentAdaptor : IDisposable
    {
        private UFBillComponent._clsBillComponent component;
        private readonly DataTable header;
        private string format;

        public UFBillComponentAdaptor(string connectionString, string objectId, DataTable header)
        {
            this.header = header;
            component = new UFBillComponent.clsBillComponentClass();
            component.InitBill(connectionString, ref objectId);
        }

        private string Format
        {
            get
            {
                if (format == null)
                {
                    format = component.GetBillFormat();
                }
                return format;
            }
        }

        /// <summary>Typed by hand unless the rule allows no hand work; numbered again on a repeat when the rule says so.</summary>
        public VoucherCodeSetUp GetVoucherCodeSetUp()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Format);
            bool handWork = doc.DocumentElement.GetAttribute("允许手工修改") == "true";
            bool redo = doc.DocumentElement.GetAttribute("重号自动重取") == "true";
            VoucherCodeSetUpEnum setUp = !handWork ? VoucherCodeSetUpEnum.AutoCreateMode
                : redo ? VoucherCodeSetUpEnum.FullEditMode : VoucherCodeSetUpEnum.EditMode;
            return new VoucherCodeSetUp(setUp, Format);
        }

        /// <summary>The next code for the header's first row; taken (counted as used) when save is true.</summary>
        public string GetVoucherCode(bool save)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Format);
            foreach (XmlElement prefix in doc.DocumentElement.SelectNodes("前缀"))
            {
                string column = prefix.GetAttribute("源表字段名");
                if (column.Length > 0 && header.Columns.Contains(column) && header.Rows.Count > 0)
                {
                    object value = header.Rows[0][column];
                    prefix.SetAttribute("种子", value is DateTime ? ((DateTime)value).ToString("yyyyMMdd") : Convert.ToString(value));
                }
            }
            return component.GetNumber(doc.OuterXml, save);
        }

        public void Dispose()
        {
            component = null;
        }
    }
}
