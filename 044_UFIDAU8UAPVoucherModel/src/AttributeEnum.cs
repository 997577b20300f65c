/*
 * A string attribute whose value must be one of a set of items, stored as code-to-text pairs in a
 * SortedList. The grid edits the items through EnumUIEditor, and ToXmlString writes them all into
 * one enumvalues attribute.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Xml;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 下拉框类型的实体属性：值为枚举项之一，枚举项为编码和显示文本。
    /// </summary>
    public class AttributeEnum : AttributeString
    {
        /// <summary>
        /// A SortedList keeps its keys in order, so the written list follows code order, not entry
        /// order. String codes compare as text, so "10" comes before "2".
        /// </summary>
        private SortedList _enumValues = new SortedList();

        /// <summary>枚举项：编码到显示文本。</summary>
        [Browsable(false)]
        public SortedList EnumValues
        {
            get { return _enumValues; }
            set { _enumValues = value; }
        }

        [Category("格式")]
        [DisplayText("枚举项")]
        [Description("下拉框类型实体属性的可选项。")]
        [ReadOnly(true)]
        [Editor(typeof(EnumUIEditor), typeof(UITypeEditor))]
        public string EnumSetting
        {
            get { return "(集合)"; }
        }

        public override void ToXmlString(XmlElement itemElement)
        {
            base.ToXmlString(itemElement);
            // 写作 "编码=文本;编码=文本"
            StringBuilder sb = new StringBuilder();
            // Example: {"1":"Yes","2":"No"} becomes "1=Yes;2=No", with the separator only between
            // items. An empty list writes an empty attribute.
            foreach (DictionaryEntry item in _enumValues)
                sb.Append(sb.Length > 0 ? ";" : "").Append(item.Key).Append('=').Append(item.Value);
            itemElement.SetAttribute("enumvalues", sb.ToString());
        }
    }
}
