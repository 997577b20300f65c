/*
 * Reads a business-object data access setting from the XML in DataAccessMeta.DetailSetting and
 * answers typed questions about it. GetBizDAESetting turns the root element's attributes into a
 * BizDAEQuerySetting: three known names are copied to properties, and every other attribute is
 * stored in ExtendInfos under a trimmed, lower-cased key. The other helpers look keys up through
 * GetValueFromQuerySetting, which normalises the key the same way, so attribute names match
 * regardless of case. The flag helpers fall back to a default supplied by the caller when the key
 * is absent, and the parameter-name helpers make names start with "@".
 */
#region 引用命名空间

using System;
using System.Collections.Generic;
using System.Xml;

using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFIDA.U8.UAP.UI.Runtime.List.Columns;

#endregion

namespace UFIDA.U8.UAP.UI.Runtime.List.DataAccess.BizDAE
{
    /// <summary>
    /// 设置工具类。
    /// </summary>
    class BizDAESettingUtil
    {
        #region 与基本配置相关的方法

        /// <summary>
        /// 获取是否支持改变Select部分属性值。
        /// </summary>
        public static bool SupportChangeSelectPart (BizDAEQuerySetting qs, bool defaultVal)
        {
            // The stored value is the attribute text, and Convert.ToBoolean accepts "true" or
            // "false" in any case; other text such as "1" throws FormatException rather than
            // returning the default. The other three flag methods work the same way.
            object tmp = GetValueFromQuerySetting(qs, "supportChangeSelectPart");
            if (tmp == null)
                return defaultVal;

            return Convert.ToBoolean(tmp);            
        }

        /// <summary>
        /// 获取是否支持改变Where部分属性值。
        /// </summary>
        public static bool SupportChangeWherePart(BizDAEQuerySetting qs, bool defaultVal)
        {
            object tmp = GetValueFromQuerySetting(qs, "supportChangeWherePart");
            if (tmp == null)
                return defaultVal;

            return Convert.ToBoolean(tmp);
        }

        /// <summary>
        /// 获取是否支持改变Order部分属性值。
        /// </summary>
        public static bool SupportChangeOrderPart(BizDAEQuerySetting qs, bool defaultVal)
        {
            object tmp = GetValueFromQuerySetting(qs, "supportChangeOrderPart");
            if (tmp == null)
                return defaultVal;

            return Convert.ToBoolean(tmp);
        }

        /// <summary>
        /// 获取是否支持改变Group部分属性值。
        /// </summary>
        public static bool SupportChangeGroupPart(BizDAEQuerySetting qs, bool defaultVal)
        {
            object tmp = GetValueFromQuerySetting(qs, "supportChangeGroupPart");
            if (tmp == null)
                return defaultVal;

            return Convert.ToBoolean(tmp);
        }

        /// <summary>
        /// 映射到Where参数的参数名。
        /// </summary>
        public static string WhereToParameterName(BizDAEQuerySetting qs)
        {
            // The as-cast yields null when the key is missing or the stored value is not a string,
            // and both cases return "" just like a blank name. Example: "cond" becomes "@cond",
            // while "@cond" is returned unchanged.
            string tmp = GetValueFromQuerySetting(qs, "whereToParameter") as
                string;
            if (tmp == null || tmp.Trim() == "")
                return "";
            else
            {
                if (!tmp.Trim().StartsWith("@"))
                    tmp = "@" + tmp;
                return tmp;
            }
        }

        /// <summary>
        /// 映射到Select参数的参数名。
        /// </summary>
        public static string SelectToParameterName(BizDAEQuerySetting qs)
        {
            string tmp = GetValueFromQuerySetting(qs, "selectToParameter") as
                string;
            if (tmp == null || tmp.Trim() == "")
                return "";
            else
            {
                if (!tmp.Trim().StartsWith("@"))
                    tmp = "@" + tmp;
                return tmp;
            } 
        }

        /// <summary>
        /// 映射到Order参数的参数名。
        /// </summary>
        public static string OrderToParameterName(BizDAEQuerySetting qs)
        {
            string tmp = GetValueFromQuerySetting(qs, "orderToParameter") as
                string;
            if (tmp == null || tmp.Trim() == "")
                return "";
            else
            {
                if (!tmp.Trim().StartsWith("@"))
                    tmp = "@" + tmp;
                return tmp;
            } 
        }

        /// <summary>
        /// 映射到Group参数的参数名。
        /// </summary>
        public static string GroupToParameterName(BizDAEQuerySetting qs)
        {
            string tmp = GetValueFromQuerySetting(qs, "groupToParameter") as
                string;
            if (tmp == null || tmp.Trim() == "")
                return "";
            else
            {
                if (!tmp.Trim().StartsWith("@"))
                    tmp = "@" + tmp;
                return tmp;
            } 
        }

        public static BizDAEQuerySetting GetBizDAESetting(DataAccessMeta meta)
        {
            BizDAEQuerySetting qs = new BizDAEQuerySetting();

            // An absent or blank detail setting returns a freshly constructed setting without
            // parsing anything.
            if (meta == null || meta.DetailSetting == null || meta.DetailSetting.Trim() == "")
                return qs;

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException when the text is not well-formed XML. Only the root
            // element's attributes are read, and child elements are ignored.
            doc.LoadXml(meta.DetailSetting);

            XmlElement settingNode = doc.DocumentElement; 

            foreach (XmlAttribute attri in settingNode.Attributes)
            {
                // The three known names are matched case-sensitively. Other keys are trimmed and
                // lower-cased to match the lookups in GetValueFromQuerySetting, so names that
                // differ only in case, such as Foo and foo, land on the same key.
                if (attri.Name == "boid")
                    qs.BoID = attri.Value;
                else if (attri.Name == "functionName")
                    qs.FunctionName = attri.Value;
                else if (attri.Name == "type")
                    qs.QueryType = attri.Value;
                else
                    qs.ExtendInfos[attri.Name.Trim().ToLower()] = attri.Value;
            }

            return qs;
        }

        /// <summary>
        /// 从查询设置中获取配置值。
        /// </summary>
        public static object GetValueFromQuerySetting(BizDAEQuerySetting qs, string key)
        {
            // The key passed in is normalised before the lookup. A null key or a null qs throws
            // here.
            key = key.Trim().ToLower();

            if (qs.ExtendInfos.ContainsKey(key))
                return qs.ExtendInfos[key];
            else
                return null;
        }

        #endregion
    }
}
