/*
 * A date-and-time attribute. Its display format is picked in the grid through
 * DateTimeFormatterConverter and saved in the formatdata attribute.
 */
using System.ComponentModel;
using System.Xml;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 长日期（日期和时间）类型的实体属性。
    /// </summary>
    public class AttributeLongDateTime : EntityAttributeBase
    {
        /// <summary>
        /// The default is the first of the three patterns that format and View both list.
        /// </summary>
        private string _dataFormat = "yyyy-mm-dd hh:mm:ss";
        public string[] format = new string[] { "yyyy-mm-dd hh:mm:ss", "yyyy-mm-dd hh:mm", "mm-dd-yyyy hh:mm:ss" };
        public string[] View = new string[] { "yyyy-mm-dd hh:mm:ss", "yyyy-mm-dd hh:mm", "mm-dd-yyyy hh:mm:ss" };

        [Category("格式")]
        [DisplayText("数据格式")]
        [Description("长日期类型实体属性的显示格式。")]
        [TypeConverter(typeof(DateTimeFormatterConverter))]
        public string DataFormat
        {
            get { return _dataFormat; }
            set { _dataFormat = value; }
        }

        public override void ToXmlString(XmlElement itemElement)
        {
            base.ToXmlString(itemElement);
            // The format is written as it stands; nothing here checks it against the three listed
            // patterns.
            itemElement.SetAttribute("formatdata", _dataFormat);
        }
    }
}
