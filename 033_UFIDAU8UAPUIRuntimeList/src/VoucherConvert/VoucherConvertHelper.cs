/*
 * Converts selected rows of a UAP voucher list into target vouchers and looks up conversion rule
 * names in the metadata database. Convert gets the voucher and detail ID column names from the
 * list service, groups the selected rows by voucher ID and hands that table, with the rule and
 * voucher type, to OldVoucherDataConvert. The two lookup methods each open their own SqlConnection
 * from the given connection string and query uap_voucherconvertrule with parameters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.UAP.UI.Runtime.VoucherDataConvert;
using System.Data.SqlClient;
using System.Collections;
using UFIDA.U8.UAP.UI.Runtime.BusinessObject.Comm;
using System.Data;
using UFIDA.U8.Portal.UAPFacade;

namespace UFIDA.U8.UAP.UI.Runtime.List.VoucherConvert
{
    /// <summary>
    /// 单据转换辅助类
    /// </summary>
    public class VoucherConvertHelper
    {
        /// <summary>
        /// 将原单据转换为目标单据
        /// </summary>
        /// <param name="ruleID">转换规则ID</param>
        /// <param name="voucherTypeID">单据类型ID</param>
        /// <param name="listService">列表服务</param>
        public static void Convert(string ruleID, string voucherTypeID, UFGeneralListService listService)
        {
            //获得单据ID和表体ID
            string voucherIDColName = UAPVoucherHelper.GetUAPVoucherIDColName(listService);
            string voucherDetailIDColName = UAPVoucherHelper.GetUAPVoucherDetailIDColName(listService);
            // Only the header ID column is required; if the detail column is missing, the Contains
            // check below sends headers without detail IDs.
            if (voucherIDColName == "")
            {
                Debug.WriteLine("UAP单据ID为空，升单失败！");
                throw new Exception("UAP单据ID为空，升单失败！");
            }

            //获得选中单据
            List<object> rows = listService.GetSelectedListData();
            //当列表行为空时
            if (rows.Count == 0)
            {
                Debug.WriteLine("请选择需要升单的单据！");
                throw new Exception("请选择需要升单的单据！");
            }
            //增加表体判空
            bool iscanben = ((System.Data.DataRowView)(rows[0])).DataView.Table.Columns.Contains(voucherDetailIDColName);
            //构造哈西表,由单据ID + 单据表体ID数组
            Hashtable selectedVoucherIDs = new Hashtable();
            // With a detail column, rows (A,1), (A,2), (B,5) give {A:[1,2], B:[5]}; without it
            // they give {A:null, B:null}.
            foreach (System.Data.DataRowView dr in rows)
            {
                object voucherID = dr[voucherIDColName];
                if (iscanben)
                {  //如果有表体就升子表数据
                    object voucherDetailID = dr[voucherDetailIDColName];
                    if (!selectedVoucherIDs.Contains(voucherID))
                        selectedVoucherIDs[voucherID] = new ArrayList();
                    ((ArrayList)selectedVoucherIDs[voucherID]).Add(voucherDetailID);
                }
                else
                {
                    // Repeated voucher IDs collapse into one key here.
                    selectedVoucherIDs[voucherID] = null;
                }
            }
            OldVoucherDataConvert dataConvert = new OldVoucherDataConvert(voucherTypeID, listService.VbLogin);
            dataConvert.VoucherConvert(ruleID, selectedVoucherIDs);
        }

        #region 获得规则名称

        /// <summary>
        /// 获得转换规则名称
        /// </summary>
        /// <param name="metaDBConnStr">元数据数据库连接字符串</param>
        /// <param name="ruleID">规则ID</param>
        /// <returns></returns>
        public static string GetVoucherConvertRuleName(string metaDBConnStr, string ruleID)
        {
            using (SqlConnection UAPMetaDBConn = new SqlConnection(metaDBConnStr))
            {
                UAPMetaDBConn.Open();
                string sql = "SELECT TOP 1 RuleName FROM uap_voucherconvertrule WHERE RuleID=@RuleID";
                SqlCommand cmd = new SqlCommand(sql, UAPMetaDBConn);
                cmd.Parameters.AddWithValue("@RuleID", ruleID);
                // Yields null when no rule matches, since ExecuteScalar then returns null, and
                // also when RuleName is DBNull.
                string ruleName = cmd.ExecuteScalar() as string;
                cmd.Clone();
                cmd.Dispose();
                return ruleName;
            }
        }

        /// <summary>
        /// 获得转换规则名称列表
        /// </summary>
        /// <param name="metaDBConnStr">元数据数据库连接字符串</param>
        /// <param name="voucherTypeID">单据类型ID</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetListVoucherConvertRuleNames(string metaDBConnStr, string voucherTypeID)
        {
            Dictionary<string, string> ruleNames = new Dictionary<string, string>();
            using (SqlConnection UAPMetaDBConn = new SqlConnection(metaDBConnStr))
            {
                UAPMetaDBConn.Open();
                // Only rules whose SourceID is this voucher type and that have SourceType 1 and
                // TargetType 0 are returned.
                string sql = "SELECT RuleID , RuleName FROM uap_voucherconvertrule WHERE SourceID=@VoucherID AND SourceType=1 AND TargetType=0";
                SqlCommand cmd = new SqlCommand(sql, UAPMetaDBConn);
                cmd.Parameters.AddWithValue("@VoucherID", voucherTypeID);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                    ruleNames[(string)reader["RuleID"]] = (string)reader["RuleName"];
                // The reader is closed before returning; the using block disposes the connection.
                reader.Close();
                reader.Dispose();
                cmd.Clone();
                cmd.Dispose();
                return ruleNames;
            }
        }

        #endregion

    }
}
