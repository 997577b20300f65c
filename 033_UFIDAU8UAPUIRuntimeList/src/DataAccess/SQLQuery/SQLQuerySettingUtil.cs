/*
 * Turns a DataAccessMeta's DetailSetting XML into a SQLQuerySetting and reads clause scripts and
 * procedure parameter names from it, with defaults. GetQuerySetting parses the XML; the
 * Get...PartInfo methods then supply the select, from, where, order, group and having items. The
 * ...ToParameterName methods supply "@"-prefixed names from the procedure attributes. The keys
 * looked up here are lower-case because parsing lower-cases element and attribute names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.DataAccess.SQLQuery
{
    class SQLQuerySettingUtil
    {
        #region SQLQuerySetting
        /// <summary>
        /// A missing "select" item yields a new "SELECT *" item. A blank stored item is rewritten
        /// to "SELECT *" in place, so the setting itself changes.
        /// </summary>
        public static SQLQuerySetting.SQLScriptItem GetSelectPartInfo(SQLQuerySetting qs)
        {
            if (qs.SqlScriptItems.ContainsKey("select"))
            {
                SQLQuerySetting.SQLScriptItem item = qs.SqlScriptItems["select"];
                if (item.Script.Trim() == "")
                    item.Script = "SELECT *";
                return item;
            }
            return new SQLQuerySetting.SQLScriptItem("SELECT *", true);
        }

        /// <summary>
        /// No default here: without a "from" element, the dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static SQLQuerySetting.SQLScriptItem GetFromPartInfo(SQLQuerySetting qs)
        {
            return qs.SqlScriptItems["from"];
        }

        /// <summary>
        /// A missing or blank where part becomes "WHERE 1=1 ", a condition that is always true, so
        /// later conditions can follow it with AND. As with select, a blank stored item is changed
        /// in place.
        /// </summary>
        public static SQLQuerySetting.SQLScriptItem GetWherePartInfo(SQLQuerySetting qs)
        {
            if (qs.SqlScriptItems.ContainsKey("where"))
            {
                SQLQuerySetting.SQLScriptItem item = qs.SqlScriptItems["where"];
                if (item.Script.Trim() == "")
                    item.Script = "WHERE 1=1 ";
                return item;
            }
            else
                return new SQLQuerySetting.SQLScriptItem("WHERE 1=1 ", true);
        }

        /// <summary>
        /// Order, group and having default to an empty script with SupportChange true; a stored
        /// item is returned as it is, blank or not.
        /// </summary>
        public static SQLQuerySetting.SQLScriptItem GetOrderPartInfo(SQLQuerySetting qs)
        {
            if (qs.SqlScriptItems.ContainsKey("order"))
                return qs.SqlScriptItems["order"];
            else
                return new SQLQuerySetting.SQLScriptItem("", true);
            
        }

        public static SQLQuerySetting.SQLScriptItem GetGroupPartInfo(SQLQuerySetting qs)
        {
            if (qs.SqlScriptItems.ContainsKey("group"))
                return qs.SqlScriptItems["group"];
            else
                return new SQLQuerySetting.SQLScriptItem("", true);
        }

        public static SQLQuerySetting.SQLScriptItem GetHavingPartInfo(SQLQuerySetting qs)
        {
            if (qs.SqlScriptItems.ContainsKey("having"))
                return qs.SqlScriptItems["having"];
            else
                return new SQLQuerySetting.SQLScriptItem("", true);
        }

        #endregion

        #region ProcedureSetting

        /// <summary>
        /// Returns an empty string when the procedure setting has no "spname" attribute.
        /// </summary>
        public static string GetProcedureName(SQLQuerySetting qs)
        {
            if (!qs.ProcedureInfo.ContainsKey("spname"))
                return "";
            else
                return qs.ProcedureInfo["spname"];
        }

        public static string WhereToParameterName(SQLQuerySetting qs)
        {
            if (!qs.ProcedureInfo.ContainsKey("wheretoparameter"))
                return "";
            else
            {
                string n = qs.ProcedureInfo["wheretoparameter"];
                if (n == null || n.Trim() == "")
                    return "";
                else
                {
                    if (!n.Trim().StartsWith("@"))
                        n = "@" + n;
                    return n;
                }
            }
        }

        public static string SelectToParameterName(SQLQuerySetting qs)
        {
            if (!qs.ProcedureInfo.ContainsKey("selecttoparameter"))
                return "";
            else
            {
                string n = qs.ProcedureInfo["selecttoparameter"];
                if (n == null || n.Trim() == "")
                    return "";
                else
                {
                    if (!n.Trim().StartsWith("@"))
                        n = "@" + n;
                    return n;
                }
            }
        }

        public static string OrderToParameterName(SQLQuerySetting qs)
        {
            if (!qs.ProcedureInfo.ContainsKey("ordertoparameter"))
                return "";
            else
            {
                string n = qs.ProcedureInfo["ordertoparameter"];
                if (n == null || n.Trim() == "")
                    return "";
                else
                {
                    if (!n.Trim().StartsWith("@"))
                        n = "@" + n;
                    return n;
                }
            }
        }

        public static string GroupToParameterName(SQLQuerySetting qs)
        {
            if (!qs.ProcedureInfo.ContainsKey("grouptoparameter"))
                return "";
            else
            {
                string n = qs.ProcedureInfo["grouptoparameter"];
                if (n == null || n.Trim() == "")
                    return "";
                else
                {
                    if (!n.Trim().StartsWith("@"))
                        n = "@" + n;
                    return n;
                }
            }
        }

        #endregion
        

        #region 工具方法

        /// <summary>
        /// Returns null for a null meta or an empty DetailSetting, and malformed XML throws from
        /// LoadXml. The root element needs a "type" attribute, and a root without one throws.
        /// Exactly "SQL", case-sensitive, selects clause parsing; any other value selects procedure
        /// parsing.
        /// </summary>
        public static SQLQuerySetting GetQuerySetting(DataAccessMeta meta)
        {
            if (meta == null 
                || meta.DetailSetting == null 
                || meta.DetailSetting.Trim() == "")
                return null;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(meta.DetailSetting);

            string scriptType = doc.DocumentElement.Attributes["type"].Value;

            if (scriptType == "SQL")
                return ParseSQLSetting(doc.DocumentElement);
            else
                return ParseProcedureSetting(doc.DocumentElement);

        }

        /// <summary>
        /// Each child element becomes one item under its trimmed lower-case name, so
        /// "&lt;Where&gt;" is stored as "where" and a later duplicate replaces an earlier one.
        /// Comments and text nodes are skipped. supportChange goes through Convert.ToBoolean, which
        /// accepts only "true" or "false" in any case, and the script is the element's InnerText.
        /// </summary>
        private static SQLQuerySetting ParseSQLSetting(XmlNode node)
        {
            SQLQuerySetting qs = new SQLQuerySetting();
            qs.ScriptType = "SQL";

            SQLQuerySetting.SQLScriptItem item;
            foreach(XmlNode n in node.ChildNodes)
            {
                if (!(n is XmlElement))
                    continue;
                item = new SQLQuerySetting.SQLScriptItem();
                if (n.Attributes["supportChange"] != null)
                    item.SupportChange = Convert.ToBoolean(n.Attributes["supportChange"].Value);
                item.Script = n.InnerText;
                qs.SqlScriptItems[n.Name.Trim().ToLower()] = item;
            }

            return qs;
        }

        /// <summary>
        /// Copies every attribute of the root, "type" included, into ProcedureInfo under its
        /// trimmed lower-case name; child elements are ignored.
        /// </summary>
        private static SQLQuerySetting ParseProcedureSetting(XmlNode node)
        {
            SQLQuerySetting qs = new SQLQuerySetting();
            qs.ScriptType = "PROCEDURE";

            foreach(XmlAttribute attr in node.Attributes)
            {
                qs.ProcedureInfo[attr.Name.Trim().ToLower()] = attr.Value;
            }

            return qs;
        }
        #endregion
    }

}
