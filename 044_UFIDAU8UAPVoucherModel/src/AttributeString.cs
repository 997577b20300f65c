/*
 * A string-typed entity attribute that adds a default value, a maximum length and a multi-line
 * flag to the base attribute. It shows these in the property grid and writes them into the
 * attribute's XML element after the base fields.
 */
using System.Xml;
using System.ComponentModel;
using UFIDA.U8.UAP.Attributes;
using UFIDA.U8.UAP.Common;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 字符类型实体属性的外模式。
    /// </summary>
    public class AttributeString : EntityAttributeBase
    {
        #region 成员变量
        private string _defaultValue;
        private int _maxLength = 40;
        private bool _mutiline;
        #endregion

        #region 属性方法
        [Category("格式")]
        [ReadOnly(false)]
        [DisplayText("默认值")]
        [Description("实体属性的默认值。")]
        public string DefaultValue
        {
            set { _defaultValue = value; }
            get { return _defaultValue; }
        }

        [Description("文本类型实体属性的最大有效长度。")]
        [Category("格式")]
        [DisplayText("最大长度")]
        public int MaxLength
        {
            set
            {
                // A negative length is refused with a message and the previous value is kept; for
                // example, setting -5 on a new instance leaves 40.
                if (value < 0)
                {
                    MsgBox.ShowInfomation("无效数据，长度不能小于0。");
                }
                else
                    _maxLength = value;
            }
            get { return _maxLength; }
        }

        /// <summary>
        /// BoolTypeConverter shows this flag as 是 or 否 in the property grid.
        /// </summary>
        [Description("文本类型的数据在录入时是否支持多行输入。")]
        [TypeConverter(typeof(BoolTypeConverter))]
        [DisplayText("多行输入")]
        [Category("格式")]
        public bool Mutiline
        {
            set { _mutiline = value; }
            get { return _mutiline; }
        }
        #endregion

        #region 方法
        public override void ToXmlString(XmlElement itemElement)
        {
            base.ToXmlString(itemElement);

            itemElement.SetAttribute("vvaluedefault", _defaultValue);

            itemElement.SetAttribute("defaultvalue", _defaultValue);

            itemElement.SetAttribute("maxlength", _maxLength.ToString());

            // The flag is stored as "1" or "0" rather than as True or False.
            itemElement.SetAttribute("mutiline", Mutiline ? "1" : "0");
        }
        #endregion
    }
}
