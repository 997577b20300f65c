#region Summary
//名    称：InvestDataManageAccess.cs
//说  明：投资数据管理功能
#endregion

#region 命名空间

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
#endregion

namespace SELSARO.SYDAFEN.DataAccess
{
    /// <summary>
    /// 名    称：SELSARO.SYDAFEN.DataAccess.InvestDataManageAccess
    /// 说  明：投资数据管理功能
    /// </summary>
    public class InvestDataManageAccess : AccessBase
    {
        private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        #region 构造函数
        /// <summary>
		/// 构造函数
		/// </summary>
        /// <param name="AccConnStr">数据库连接字符串</param>
        public InvestDataManageAccess(string AccConnStr) : base(AccConnStr) { }
        #endregion

        #region 投资数据查询方法
        /// <summary>
		/// 获得投资数据列表
		/// </summary>
        /// <param name="intSampleId">样本库ID</param>
        /// <param name="strSelfFirmCode">合并范围级的企业编码</param>
        /// <param name="strOtherFirmCode">合并范围级包含的企业编码</param>
		/// <returns></returns>
        public InvestData GetInvestManageDataList(int intSampleId, string strSelfFirmCode, string strOtherFirmCode)
        {
            InvestData investData = new InvestData();
            string sqlQuery;
            SqlCommand Command;
            SqlDataAdapter da;
            // Joins only version-0 surfaces whose report firm is the investing firm, filtered by
            // both firm codes, with the newest TypeValue first. A missing AccountingMethod is
            // returned as 0.
            sqlQuery = "select Invest_" + intSampleId + ".SurfaceID,TypeValue,InvestShare,InvestValue,InvestDevalueArranged,InvestmentIncome, IsNull(AccountingMethod,0) As AccountingMethod from Invest_" + intSampleId +
                " inner join Surface_" + intSampleId + " on version=0 AND Invest_" + intSampleId + ".SurfaceID = Surface_" + intSampleId + ".SurfaceID and reportfirmcode = selffirmcode where reportfirmcode = @SelfFirmCode and otherfirmcode = @OtherFirmCode ORDER BY TypeValue Desc";
            // The connection is built from the per-sample connection string and left closed,
            // because Fill opens and closes it itself.
            Command = new SqlCommand(sqlQuery, new SqlConnection(new DBConnString(GetAccConnStr()).GetPrivateCnnStrBySampleID(intSampleId)));
            Command.Parameters.AddWithValue("@SelfFirmCode", strSelfFirmCode ?? string.Empty);
            Command.Parameters.AddWithValue("@OtherFirmCode", strOtherFirmCode ?? string.Empty);
            da = new SqlDataAdapter(Command);
            try
            {
                da.Fill(investData, "Invest");
            }
            catch (Exception e)
            {
                ApplicationLog.WriteTrace(e.ToString());
                // The full exception is logged before the rethrow.
                throw e;
            }
            finally
            {
                // Closes the connection only if it was left open.
                if (ConnectionState.Closed != da.SelectCommand.Connection.State)
                {
                    da.SelectCommand.Connection.Close();
                }
            }

            return investData;
        }

        #endregion

        #region 投资数据修改方法
        /// <summary>
        /// 保存投资数据
        /// </summary>
        /// <param name="intSampleID">样本库ID</param>
        /// <param name="investData">投资数据</param>
		/// <returns></returns>
        public bool SaveInvestManageData(int intSampleID,InvestData investData)
        {
            //获得所有数据
            DataTable dtTable = investData.Tables["Invest"];

            //定义SQL业务逻辑串
            string sqlSave = string.Empty;
            // Each row adds one UPDATE with index-suffixed parameter names, for example
            // @AccountingMethod0 for row 0, and all of them run as a single batch. With no rows
            // the command text stays empty, and ExecuteNonQuery throws.
            List<SqlParameter> parameters = new List<SqlParameter>();

            //循环遍历得到SQL串
            for (int i = 0; i < dtTable.Rows.Count; i++)
            {
                sqlSave = sqlSave + "Update Invest_" + intSampleID +
                    " SET AccountingMethod=@AccountingMethod" + i +
                    " WHERE SelfFirmCode=@SelfFirmCode" + i +
                    " AND OtherFirmCode=@OtherFirmCode" + i +
                    " AND SurfaceID=@SurfaceID" + i + "\r\n";
                // Every row must have AccountingMethod, SelfFirmCode, OtherFirmCode and SurfaceID
                // columns, or the lookup throws.
                parameters.Add(new SqlParameter("@AccountingMethod" + i, dtTable.Rows[i]["AccountingMethod"]));
                parameters.Add(new SqlParameter("@SelfFirmCode" + i, dtTable.Rows[i]["SelfFirmCode"]));
                parameters.Add(new SqlParameter("@OtherFirmCode" + i, dtTable.Rows[i]["OtherFirmCode"]));
                parameters.Add(new SqlParameter("@SurfaceID" + i, dtTable.Rows[i]["SurfaceID"]));
            }

            //执行SQL语句串
            SqlCommand Command = new SqlCommand(sqlSave, new SqlConnection(new DBConnString(GetAccConnStr()).GetPrivateCnnStrBySampleID(intSampleID)));
            Command.Parameters.AddRange(parameters.ToArray());
            try
            {
                Command.Connection.Open();
                // Rows are updated only where all three key values match, so a row with no match
                // changes nothing and raises no error.
                Command.ExecuteNonQuery();
                Command.Connection.Close();
                // The method never returns false; any failure is logged and rethrown instead.
                return true;
            }
            catch (Exception e)
            {
                ApplicationLog.WriteTrace(e.ToString());
                throw e;
            }
            finally
            {
                if (ConnectionState.Closed != Command.Connection.State)
                {
                    Command.Connection.Close();
                }
            }
        }

        #endregion
    }
}
