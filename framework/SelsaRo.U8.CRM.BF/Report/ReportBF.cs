using System;
using System.Collections;
using System.Data;
using System.Text;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.Report;

namespace SelsaRo.U8.CRM.BF.Report
{
    /// <summary>
    /// The CRM's reports: a report's definition (Crm_Report: cName, cTitle, cQuerySql), its
    /// conditions (Crm_ReportItem) and flags (Crm_ReportFlag), its rows for the conditions given,
    /// and its layout (Crm_ReportConfig.ConfigText).
    /// </summary>
    public class ReportBF : BFBase
    {
        /// <summary>The report's title, conditions and flags; an error when there is no such report.</summary>
        public ReportInfoViewData GetReportInfo(string name)
        {
            return Try(() =>
            {
                ReportInfoViewData info = new ReportInfoViewData();
                info.ReportBasic = (ReportBasicViewData)Db.SelectOne(typeof(ReportBasicViewData), "SELECT cName AS Name, cTitle AS Title FROM Crm_Report WHERE cName = @p0", name);
                if (info.ReportBasic == null)
                {
                    throw new BizException("ReportNotExist", "U8.CRM.BF.reportbf.00001", name);
                }
                info.ReportItems = Db.Select(typeof(ReportItemViewData), "SELECT * FROM Crm_ReportItem WHERE ReportName = @p0 ORDER BY iSeq", name);
                info.ReportFlags = Db.Select(typeof(ReportFlagViewData), "SELECT * FROM Crm_ReportFlag WHERE ReportName = @p0", name);
                return info;
            });
        }

        private static string Operator(string operand)
        {
            switch ((operand ?? "=").Trim().ToLower())
            {
                case "<>": return "<>";
                case ">": return ">";
                case "<": return "<";
                case ">=": return ">=";
                case "<=": return "<=";
                case "like": return "LIKE";
                default: return "=";
            }
        }

        /// <summary>
        /// The report's rows: its query limited by every condition that has a value (field expression,
        /// operator, the value as a parameter); the flags as the result's parameters.
        /// </summary>
        public ReportResultViewData GetReportData(ReportInfoViewData info)
        {
            return Try(() =>
            {
                string query = (string)Db.SelectValue("SELECT cQuerySql FROM Crm_Report WHERE cName = @p0", info.ReportBasic.Name);
                StringBuilder sql = new StringBuilder("SELECT * FROM (").Append(query).Append(") r WHERE 1=1");
                ArrayList values = new ArrayList();
                foreach (ReportItemViewData item in info.ReportItems)
                {
                    if (item.Condition != null && item.Condition.Trim().Length > 0)
                    {
                        sql.Append(" AND (").Append(item.FieldExp).Append(' ').Append(Operator(item.OperandType)).Append(" @p").Append(values.Count).Append(')');
                        values.Add(item.Condition.Trim());
                    }
                }
                ReportResultViewData result = new ReportResultViewData();
                result.ReportResultData = Db.SelectTable(sql.ToString(), values.ToArray());
                foreach (ReportFlagViewData flag in info.ReportFlags)
                {
                    result.ReportResultParas[flag.Key] = flag.Value;
                }
                return result;
            });
        }

        /// <summary>The report's layout XML.</summary>
        public string GetReportConfig(ReportInfoViewData info)
        {
            return Try(() => (string)Db.SelectValue("SELECT ConfigText FROM Crm_ReportConfig WHERE Name = @p0", info.ReportBasic.Name));
        }
    }
}
