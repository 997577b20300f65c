/*
 * Holds the audit logic that the credit and order voucher plugins share. Each public action stores
 * the login, opens a new SqlConnection and sets the header row's iFlowState through
 * ServiceFunc.UpdateFlowField. That update also checks the caller's timestamp, so an action on a
 * row that was changed or deleted fails. The agree action and its undo then load the voucher
 * through QueryBO and hand it to AuditBO. After success, the row's new timestamp is read back into
 * Ufts. Subclasses supply ObjectId and the table names, and the base getters for these throw until
 * overridden.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Diagnostics;
using UFIDA.U8.Audit.Interface;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.WorkFlowPlugins.Common;

namespace SelsaRo.U8.IM.WorkFlowPlugins
{
	internal class AuditPluginBase
	{
		LoginService login;
        /// <summary>
        /// Reading Login before SetLogin has run throws. QueryBO, AuditBO and the verifier updates
        /// therefore rely on each public action calling SetLogin first.
        /// </summary>
        protected LoginService Login
        {
            get
            {
                if(login == null )
                    throw new Exception("清初始化Login");
                return login;
            }
            set
            {
                login = value;
            }
        }

        protected void SetLogin(LoginService login)
        {
            this.Login = login;
        }

		/// <summary>
		/// Created on first use from the current Login and ObjectId, then reused. A later SetLogin
		/// with another login does not rebuild it, and the same holds for the audit object below.
		/// </summary>
		IQueryBO querybo;
		protected IQueryBO QueryBO
		{
			get
			{
				if(querybo == null )
					querybo = FlowFactory.CreateQueryBO(Login,this.ObjectId);
				return querybo;
			}
		}

		IAuditBO auditbo;
		protected IAuditBO AuditBO
		{
			get
			{
				if(auditbo == null )
					auditbo = FlowFactory.CreateAuditBO(Login,this.ObjectId);
				return auditbo;
			}
		}

		/// <summary>
		/// Subclasses must override ObjectId, HeaderTableName and DetailTableName; any read of the
		/// base versions throws.
		/// </summary>
		protected virtual string ObjectId
		{
			get
			{
				throw new Exception("请重写ObjectId的方法" );
			}
		}

		protected virtual string HeaderTableName
		{
			get
			{
				throw new Exception("请重写HeaderTableName的方法" );
			}
		}

		protected virtual string DetailTableName
		{
			get
			{
				throw new Exception("请重写DetailTableName的方法" );
			}
		}

		/// <summary>
		/// Sets the flow state to agree (2) and leaves iReturnCount alone through Value_Ignore,
		/// then runs the business audit on the voucher as it is now loaded. Any failure, including
		/// a timestamp mismatch, sets errstr and returns false.
		/// </summary>
		public bool DoAudition_Agree(LoginService login,int id,ref string Ufts,ref string errstr)
		{
			Logger.Log("DoAudition_Agree Begin");
			try
			{
				SetLogin(login);
				// A new connection is opened for each call and is disposed when this method ends.
				using (SqlConnection conn = ServiceFunc.GetNewConnection( login))
				{
				conn.Open();
				// A non-empty Ufts makes this update match only while the row's timestamp is
				// unchanged. A false result is rethrown so that the single catch below reports it.
				if(!ServiceFunc.UpdateFlowField( conn, HeaderTableName, id, 
					FlowConstResource.Value_FlowState_Agree, FlowConstResource.Value_Ignore, 
					ref errstr, Ufts)) 
					throw new Exception(errstr);
				Logger.Log("DoAudition_Agree Before QueryBO.GetData(id)");
				// The query and audit objects are built from the login just stored; they are not
				// given conn.
				DataSet primData = QueryBO.GetData(id);
				Logger.Log("DoAudition_Agree After QueryBO.GetData(id)");
				Logger.Log("DoAudition_Agree Before QueryBO.Audit(id)");
				AuditBO.Audit(primData);				
				Logger.Log("DoAudition_Agree After QueryBO.Audit(id)");
				// Read after the update and the business audit, so the caller gets the row's
				// current timestamp for the next step.
				Ufts = ServiceFunc.GetUftsField(conn, HeaderTableName, id);
				Logger.Log("DoAudition_Agree End in Success");
				return true;
				}
			}
			catch(Exception e)
			{
				Logger.Log("DoAudition_Agree End in Failure.e.Message="+e.Message);
				errstr = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Returns the voucher to in-audit (1) and reverses the business audit, with the same
		/// timestamp check and read-back as DoAudition_Agree.
		/// </summary>
		public bool UndoAudition_Agree(LoginService login,int id,ref string Ufts,ref string errstr)
		{	
			try
			{
				Logger.Log("UndoAudition_Agree Begin");
                SetLogin(login);
				using (SqlConnection conn = ServiceFunc.GetNewConnection(login))
				{
				conn.Open();
				if(!ServiceFunc.UpdateFlowField(conn, HeaderTableName, id, 
					FlowConstResource.Value_FlowState_InAudit, FlowConstResource.Value_Ignore, 
					ref errstr,Ufts)) 
					throw new Exception(errstr);
                DataSet primData = QueryBO.GetData(id);
				AuditBO.UnAudit(primData);
				Ufts = ServiceFunc.GetUftsField(conn, HeaderTableName, id);
				Logger.Log("UndoAudition_Agree Begin End in Success");
				return true;
				}
			}
			catch(Exception e)
			{
				Logger.Log("UndoAudition_Agree End in Failure.e.Message="+e.Message);
				errstr = e.Message;
				return false;
			}
		}
		
		/// <summary>
		/// Sets the flow state to disagree (-1) and touches no business object.
		/// </summary>
		public bool DoAudition_DisAgree(LoginService login,int id,ref string Ufts,ref string errstr)
		{
			try
			{	
                Logger.Log("DoAudition_DisAgree Begin");
				SetLogin(login);
				using (SqlConnection conn = ServiceFunc.GetNewConnection(login))
				{
				conn.Open();
				if(!ServiceFunc.UpdateFlowField(conn, HeaderTableName, id,
					FlowConstResource.Value_FlowState_DisAgree, FlowConstResource.Value_Ignore, 
					ref errstr, Ufts)) 
					throw new Exception(errstr);
				Ufts = ServiceFunc.GetUftsField(conn, HeaderTableName, id);
				Logger.Log("DoAudition_DisAgree  End in Success");
				return true;
				}
			}
			catch(Exception e)
			{
				Logger.Log("DoAudition_DisAgree End in Failure.e.Message="+e.Message);
				errstr = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Undoing a disagreement puts the flow state back to in-audit (1).
		/// </summary>
		public bool UndoAudition_DisAgree(LoginService login,int id,ref string Ufts,ref string errstr)
		{
			try
			{	
				Logger.Log("UndoAudition_DisAgree Begin");
                SetLogin(login);
                using (SqlConnection conn = ServiceFunc.GetNewConnection(login))
				{
				conn.Open();
				if(!ServiceFunc.UpdateFlowField(conn, HeaderTableName, id, 
					FlowConstResource.Value_FlowState_InAudit, FlowConstResource.Value_Ignore, 
					ref errstr, Ufts)) 
					throw new Exception(errstr);
				Ufts = ServiceFunc.GetUftsField(conn, HeaderTableName, id);
                Logger.Log("UndoAudition_DisAgree  End in Success");
				return true;
				}
			}
			catch(Exception e)
			{
				Logger.Log("UndoAudition_DisAgree End in Failure.e.Message="+e.Message);
				errstr = e.Message;
				return false;
			}
		}
		
		/// <summary>
		/// Rejection resets the flow state to default (0); the voucher is not audited.
		/// </summary>
		public bool DoAudition_Reject(LoginService login,int id,ref string Ufts,ref string errstr)
		{
			try
			{	
                Logger.Log("DoAudition_Reject Begin");
				SetLogin(login);
                using (SqlConnection conn = ServiceFunc.GetNewConnection(login))
				{
				conn.Open();
				if(!ServiceFunc.UpdateFlowField(conn, HeaderTableName, id, 
					FlowConstResource.Value_FlowState_Default, FlowConstResource.Value_Ignore, 
					ref errstr, Ufts)) 
					throw new Exception(errstr);
				Ufts = ServiceFunc.GetUftsField(conn, HeaderTableName, id);
                Logger.Log("DoAudition_Reject  End in Success");
				return true;
				}
			}
			catch(Exception e)
			{
				Logger.Log("DoAudition_Reject End in Failure.e.Message="+e.Message);
				errstr = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Undoing a rejection puts the flow state back to in-audit (1), the same target as every
		/// undo.
		/// </summary>
		public bool UndoAudition_Reject(LoginService login,int id,ref string Ufts,ref string errstr)
		{
			try
			{	
                Logger.Log("UndoAudition_Reject Begin");
                SetLogin(login);
                using (SqlConnection conn = ServiceFunc.GetNewConnection(login))
				{
				conn.Open();
				if(!ServiceFunc.UpdateFlowField(conn, HeaderTableName, id, 
					FlowConstResource.Value_FlowState_InAudit, FlowConstResource.Value_Ignore, 
					ref errstr, Ufts)) 
					throw new Exception(errstr);
				Ufts = ServiceFunc.GetUftsField(conn, HeaderTableName, id);
                Logger.Log("UndoAudition_Reject  End in Success");
				return true;
				}
			}
			catch(Exception e)
			{
				Logger.Log("UndoAudition_Reject End in Failure.e.Message="+e.Message);
				errstr = e.Message;
				return false;
			}

		}

		/// <summary>
		/// Stamps the header row as verified with the user name, iverifystate 2 and the operation
		/// date. A null name is sent as an empty string and a null date as SQL NULL. The one-row
		/// check runs only in debug builds.
		/// </summary>
		protected virtual bool DoAuditVoucherByConn(SqlConnection conn, int id, ref string errstr)
		{
			try
			{
				SqlCommand cmd = new SqlCommand();
				StringBuilder sb = new StringBuilder();
				cmd.Connection  = conn;
				cmd.CommandType = CommandType.Text;
				sb.Append("update "+this.HeaderTableName+" set ");
				sb.Append("cverifier =@cverifier,");
				sb.Append("iverifystate = 2,");
				sb.Append("dverifierdate =@verifydate ");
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
		/// Clears the verified stamp: empty verifier, iverifystate 0 and a null date.
		/// </summary>
		protected virtual bool UndoAuditVoucherByConn(SqlConnection conn, int id, ref string errstr)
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
				sb.Append("dverifierdate =null ");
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

        //主要处理函数，子类重写特定单据的HandleBizExceptionVoucher函数。
        //如果有错误或警告消息，首先弹出，提示用户。
        public bool HandleBizException(string primBizData,string auditAction,ref string handleResult,ref string bizdata,
            object calledCtx,ref string errMsg)
        {
            try
            {
                Logger.Log("CreditAuditPlugin.HandleBizException");
                Logger.Log("primBizData =" +primBizData);
                Logger.Log("auditAction =" +auditAction);
                Logger.Log("handleResult =" +handleResult);
                Logger.Log("bizdata =" +bizdata);
                Logger.Log("calledCtx =" +calledCtx.ToString());
                Logger.Log("errMsg =" +errMsg);
                // Set before any branch, so every path past this point reports UnHandle unless
                // HandleBizExceptionVoucher changes it.
                handleResult = FlowConstResource.Exception_UnHandle;
                // A null errMsg makes Trim throw, and the catch then shows that exception's
                // message instead.
                if (errMsg.Trim() != "")    //普通的异常，直接提示
                {
                    ServiceFunc.ShowMessageBox(errMsg, true);
                    return true;
                }
                else if (ServiceFunc.GetFlowXmlInfo(primBizData, FlowConstResource.Exception_dommsg) != "")  //警告错误异常，可以用dommsg取得异常的全部消息
                {
                    return HandleBizExceptionVoucher(primBizData, auditAction, ref handleResult, ref bizdata, calledCtx, ref errMsg);
                }
                return true;
            }
            catch (Exception e)
            {
                // The message is shown here as well as returned in errMsg, so the user sees it
                // even when the caller discards the result.
                ServiceFunc.ShowMessageBox(e.Message, true);
                errMsg = e.Message;
                return false;
            }
        }
        /// <summary>
        /// The base version throws, which HandleBizException reports through its catch. Both shown
        /// subclasses override it to return true.
        /// </summary>
        protected virtual bool HandleBizExceptionVoucher(string primBizData, string auditAction, ref string handleResult, ref string bizdata,
            object calledCtx,ref string errMsg)
        {
            throw new Exception("请重写HandleBizExceptionVoucher的方法");
        }

	}
}
