/*
 * Holds a boolean default value for an extended entity attribute and writes it into the
 * attribute's XML element after the base serialization. The same value goes out under two
 * attribute names, as "1" for true and "0" for false.
 */
using UFIDA.U8.UAP.Attributes;
using System.ComponentModel;
using System.Xml;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 布尔类型的扩展属性。在功能定义时，用于定义某个扩展属性是否为布尔类型的属性。
    /// </summary>
    public class AttributeChose : EntityAttributeBase
    {
        #region 私有变量
        private bool _defaultValue;
        #endregion
        #region 实体属性

        [Category("格式")]
        [DisplayText("默认选择")]
        [TypeConverter(typeof(BoolTypeConverter))]
        [ReadOnly(false)]
        [Description("实体属性的默认值。")]
        public bool DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }


        #endregion

        #region 序列化
        /// <summary>
        /// 布尔类型的扩展属性序列化为XML。
        /// </summary>
        public override void ToXmlString(XmlElement itemElement)
        {
            base.ToXmlString(itemElement);

            // These are set after the base call, and SetAttribute overwrites, so these values win
            // over any same-named attributes the base may have set.
            itemElement.SetAttribute("vvaluedefault", this.DefaultValue ? "1" : "0");
            itemElement.SetAttribute("defaultvalue", this.DefaultValue ? "1" : "0");
        }
        #endregion
    }
}
