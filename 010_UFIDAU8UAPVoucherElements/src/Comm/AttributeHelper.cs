/*
 * Reads typed values from attributes of XML nodes and builds new attributes. GetStrAttrValue is
 * the base reader. Each typed getter reads the raw string through it and treats an empty result as
 * absent. In that case it applies its own default: true for booleans, 0 for integers, None for
 * access mode. Otherwise it parses the text. Voucher item types are read as integers from the
 * voucheritemtype attribute and cast to VoucherItemTypeEnum.
 */
using System;
using System.Xml;

namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
    public class AttributeHelper
    {
        /// <summary>
        /// 获取属性字符串值
        /// </summary>
        /// <param name="xNode">node节点</param>
        /// <param name="name">属性名称</param>
        /// <returns></returns>
        public static string GetStrAttrValue(XmlNode xNode, string name)
        {
            XmlAttribute attribute = xNode.Attributes[name];
            // A missing attribute gives string.Empty, so callers cannot tell it apart from an
            // attribute that is present with an empty value.
            if (attribute == null)
                return string.Empty;

            return attribute.Value;
        }

        /// <summary>
        /// 获取属性bool值
        /// </summary>
        /// <param name="xNode">node节点</param>
        /// <param name="name">属性名称</param>
        /// <returns></returns>
        public static bool GetBoolAttrValue(XmlNode xNode, string name)
        {
            // A missing or empty attribute counts as true in this overload.
            return GetBoolAttrValue(xNode, name, true);
        }

        /// <summary>
        /// 获取属性bool值
        /// </summary>
        /// <param name="xNode">node节点</param>
        /// <param name="name">属性名称</param>
        /// <param name="defaultValue">缺少属性时的默认值</param>
        /// <returns></returns>
        public static bool GetBoolAttrValue(XmlNode xNode, string name, bool defaultValue)
        {
            string text = AttributeHelper.GetStrAttrValue(xNode, name);
            if (text == string.Empty)
            {
                return defaultValue;
            }
            // Non-empty text goes to ConvertToBool, which throws for anything other than true,
            // false, 1 or 0.
            return ConvertToBool(text);
        }

        /// <summary>
        /// 获取属性整型值
        /// </summary>
        /// <param name="xNode">node节点</param>
        /// <param name="name">属性名称</param>
        /// <returns></returns>
        public static int GetIntAttrValue(XmlNode xNode, string name)
        {
            string text = AttributeHelper.GetStrAttrValue(xNode, name);
            if (text == string.Empty)
            {
                return 0;
            }
            // The text is parsed as base 10. Text such as "12a" throws FormatException, and a
            // value beyond the Int32 range throws OverflowException.
            return Convert.ToInt32(text, 10);
        }

        /// <summary>
        /// 获取访问模式(读、写、读写)
        /// </summary>
        /// <param name="xNode">node节点</param>
        /// <param name="name">属性名称</param>
        /// <returns></returns>
        public static AccessModeEnum GetAccessMode(XmlNode xNode, string name)
        {
            string text = AttributeHelper.GetStrAttrValue(xNode, name);
            // Matching is case-sensitive: "read", any other text and a missing attribute all fall
            // through to None.
            switch (text)
            {
                case "Read":
                    return AccessModeEnum.Read;
                case "Write":
                    return AccessModeEnum.Write;
                case "ReadWrite":
                    return AccessModeEnum.ReadWrite;
            }
            return AccessModeEnum.None;
        }
        /// <summary>
        /// 转换为bool
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool ConvertToBool(string text)
        {
            // Lowercasing lets "TRUE" and "True" through. "1" maps to true and "0" to false, and
            // any other text such as "yes" raises VoucherException.
            string newStr = text.ToLower();
            if (newStr != "true" && newStr != "false" && newStr != "1" && newStr != "0")
                throw new VoucherException(text + "不是bool类型，却要将他转换成bool类型");
            return (newStr == "true" || newStr == "1");
        }

        public static XmlAttribute CreateAttribute(XmlDocument xDoc, string Name, string Value)
        {
            // The attribute is created by xDoc but not attached to any node, so the caller must
            // append it to a node owned by the same document.
            XmlAttribute attr = xDoc.CreateAttribute(Name);
            attr.Value = Value;
            return attr;
        }


        /// <summary>
        /// 获取	VoucherItemTypeEnum
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static VoucherItemTypeEnum GetVoucherItemType(XmlNode node)
        {
            int itemtype = GetIntAttrValue(node, "voucheritemtype");
            return GetVoucherItemType(itemtype);
        }

        /// <summary>
        /// 获取	VoucherItemTypeEnum
        /// </summary>
        /// <param name="itemtype"></param>
        /// <returns></returns>
        public static VoucherItemTypeEnum GetVoucherItemType(int itemtype)
        {
            // The cast does no range check, so 999 becomes an enum value with no named member
            // rather than an error.
            return (VoucherItemTypeEnum)itemtype;
        }
    }
}
