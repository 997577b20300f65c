/*
 * Order voucher version of the shared audit logic. It binds the base actions to ObjectId "im23"
 * and the order header and detail tables. Its verifier stamp overrides differ from the base
 * versions only in the date column, dverifydate instead of dverifierdate. It answers the
 * warning-type business exception with true and no other action.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Diagnostics;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.WorkFlowPlugins.Common;

namespace SelsaRo.U8.IM.WorkFlowPlugins
{
	internal class OrderAuditPlugin : AuditPluginBase
	{
		protected override string ObjectId
		{
			get
			{
				return "im23" ;
			}
		}

		protected override string HeaderTableName
		{
			get
			{
				return FlowConstResource.DBTable_OrderHeader;
			}
		}

		protected override string DetailTableName
		{
			get
			{
				return FlowConstResource.DBTable_OrderDetail;
			}
		}

		/// <summary>
		/// Same stamp as the base: verifier name, iverifystate 2 and the operation date, written
		/// here to dverifydate. A null name is sent as an empty string and a null date as SQL NULL.
		/// </summary>
		protected override bool DoAuditVoucherByConn(SqlConnection conn, int id, ref string errstr)
		{
			try
			{
				SqlCommand cmd = new SqlCommand();
				StringBuilder sb = new StringBuilder();
				cmd.Connection  = conn;
				cmd.CommandType = CommandType.Text;
				sb.Append("update "+this.HeaderTableName+" set ");		//usc库的字段不相同
				sb.Append("cverifier =@cverifier,");
				sb.Append("iverifystate = 2,");
                sb.Append("dverifydate =@verifydate ");
				sb.Append(" where id="+id);
				cmd.Parameters.AddWithValue("@cverifier", (object)this.Login.UserInfo.UserName ?? "");
				cmd.Parameters.AddWithValue("@verifydate", (object)this.Login.UserInfo.operDate ?? DBNull.Value);
				cmd.CommandText = sb.ToString();
				int res = cmd.ExecuteNonQuery();
				Debug.Assert(res == 1);
				return true;
			}
			catch(Exception e)
			{
				errstr = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Clears the stamp: empty verifier, iverifystate 0 and a null dverifydate. The one-row
		/// check runs only in debug builds.
		/// </summary>
		protected override bool UndoAuditVoucherByConn(SqlConnection conn, int id, ref string errstr)
		{
			try
			{
				SqlCommand cmd = new SqlCommand();
				StringBuilder sb = new StringBuilder();
				cmd.Connection  = conn;
				cmd.CommandType = CommandType.Text;
				sb.Append("update "+HeaderTableName+" set ");
				sb.Append("cverifier ='',");
				sb.Append("iverifystate = 0,");
				sb.Append("dverifydate =null ");
				sb.Append(" where id="+id);
				cmd.CommandText = sb.ToString();
				int res = cmd.ExecuteNonQuery();
				Debug.Assert(res == 1);
				return true;
			}
			catch(Exception e)
			{
				errstr = e.Message;
				return false;
			}
		}

        /// <summary>
        /// Returning true leaves handleResult as UnHandle, which the base HandleBizException set
        /// before calling here.
        /// </summary>
        protected override bool HandleBizExceptionVoucher(string primBizData, string auditAction, ref string handleResult, ref string bizdata,
            object calledCtx, ref string errMsg)
        {
            return true;
        }
	}
}
