/*
 * Supplies two standalone MPS processing commands: one adds a quantity to CrdQty in mps_netdemand
 * by PlanCode, the other runs Usp_MP_GetPlanCode with an output parameter. Neither has a
 * connection or preset parameter values.
 */
#region

using SelsaRo.U8.WELNOREN.DAC;
using System;
using System.Data;
using System.Data.SqlClient;

#endregion

#region

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>
    /// MPS 处理 SQL 命令集合
    /// </summary>
    public class SQLCMpsProcess : SqlCmdCollection
    {
        #region 增加手工变更额
        /// <summary>
        /// 增加手工变更额，考虑各种主键组合的情况
        /// </summary>
        protected SqlCommand _newUpdCrdQty()
        {
            SqlCommand c = null;
            // Ufts is compared as text, after converting the timestamp to MONEY and then to CHAR
            // with style 2, so the caller must pass it in that format. ModifyFlag is set to 1 on
            // each updated row.
            c = new SqlCommand("update mps_netdemand\tset CrdQty = CrdQty + @Qty,ModifyFlag=1 where PlanCode = @PlanCode and (CONVERT(CHAR,Convert(MONEY,Ufts),2) = @Ufts or @Ufts = '')");
            c.Parameters.Add(new SqlParameter("@PlanCode", SqlDbType.NVarChar, 20));
            c.Parameters.Add(new SqlParameter("@Qty", SqlDbType.Decimal, 34));
            c.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.NVarChar, 30));
            return c;
        }

        #endregion

        #region 取计划编号
        /// <summary>
        /// 取计划编号
        /// </summary>
        protected SqlCommand _newGetPlanCode( )
        {
            SqlCommand c = new SqlCommand("Exec Usp_MP_GetPlanCode ");
            SqlParameter  out1 = c.Parameters.Add("@v_CurrentNbr", SqlDbType.NVarChar,20 );
            out1.Direction =ParameterDirection.Output;
            return c;
        }

        #endregion

    }
}
#endregion
