/*
 * Reads and saves the system switch settings (SystemAnnex) and keeps the online-user records, all
 * through stored procedures on the constructor's connection string. One adapter, dsCommand, maps
 * "Table" to "SystemAnnex" and holds whichever select, insert, update or delete command the latest
 * call assigned. Dispose releases it and sets it to null, after which most methods throw
 * ObjectDisposedException. The load and update commands for the settings are built once and
 * cached. Each online-info method builds a new command and connection, opens it, executes, and
 * closes it in finally. GetFirmCount goes through GenericDAL instead.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Data.SqlClient;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// Summary description for SysAnnexAccess.
	/// </summary>
	public class SysAnnexAccess:AccessBase
	{
		/// <summary>
		/// Copy of the constructor's connection string, used for every new SqlConnection here.
		/// </summary>
		string cnnString = String.Empty;
		private SqlDataAdapter dsCommand;
		/// <summary>
		/// Supplies the localized message for the duplicate-login exception in InsertOnlineInfo.
		/// </summary>
		System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public SysAnnexAccess(string accConnStr):base(accConnStr)
		{
			cnnString = accConnStr;
			dsCommand = new SqlDataAdapter();
			//添加映射关系
			dsCommand.TableMappings.Add("Table", "SystemAnnex");
		}

		#region 释放资源
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// With disposing true, it disposes the connections and commands in the select, insert and
		/// update slots, then the adapter, and sets dsCommand to null so the null checks in later
		/// calls throw.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!disposing)
				return;
			if (dsCommand != null)
			{
				// Release the SelectCommand.
				if (dsCommand.SelectCommand != null)
				{
					// Close the connection, if necessary.
					if (dsCommand.SelectCommand.Connection != null)
					{
						// Dispose of the connection.
						dsCommand.SelectCommand.Connection.Dispose();
					}

					// Dispose of the SelectCommand.
					dsCommand.SelectCommand.Dispose();
				}

				// Release the InsertCommand.
				if (dsCommand.InsertCommand!=null)
				{
					//Dispose of the Connection.
					if(dsCommand.InsertCommand.Connection!=null)
					{
						dsCommand.InsertCommand.Connection.Dispose();
					}
					dsCommand.InsertCommand.Dispose();
				}
				//Release the UpdateCommand.
				if (dsCommand.UpdateCommand!=null)
				{
					//Dispose of the Connection.
					if(dsCommand.UpdateCommand.Connection!=null)
					{
						dsCommand.UpdateCommand.Connection.Dispose();
					}
					dsCommand.UpdateCommand.Dispose();
				}
				dsCommand.Dispose();
				dsCommand = null;
			}
		}
		#endregion

		private SqlCommand loadCommand;
		/// <summary>
		/// 创建"查询系统开关"命令
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadCommand()
		{
			// Created on the first call, after which the same command and connection serve every
			// later GetSysAnnex.
			if (loadCommand == null)
			{
				loadCommand = CreateSqlCommand("HB_RE_GetSysAnnex", new SqlConnection (cnnString));
				loadCommand.CommandType = CommandType.StoredProcedure;
			}
			return loadCommand;
		}

		/// <summary>
		/// 创建"修改系统开关"命令
		/// </summary>
		/// <returns>UpdateCommand</returns>
		private SqlCommand updateCommand;
		private SqlCommand GetUpdateCommand()
		{
			try
			{
				if (updateCommand == null)
				{
                    // Created once. The SourceColumn settings make the adapter fill @ID,
                    // @CharValue and @NumValue from the ID, CharValue and NumValue columns of each
                    // changed row.
                    updateCommand = CreateSqlCommand("HB_RE_UpdateSystemAnnex", new SqlConnection(cnnString));

					updateCommand.CommandType = CommandType.StoredProcedure;

					//添加输入参数
					SqlParameterCollection parameters=updateCommand.Parameters;
					parameters.Add(new SqlParameter("@ID", SqlDbType.NVarChar, 20)); 
					parameters.Add(new SqlParameter("@CharValue", SqlDbType.NVarChar, 128));
					parameters.Add(new SqlParameter("@NumValue", SqlDbType.Float));

					//参数与数据列映射
					parameters["@ID"].SourceColumn = "ID";
					parameters["@CharValue"].SourceColumn = "CharValue";
					parameters["@NumValue"].SourceColumn = "NumValue";
				}
				return updateCommand;
			}
            catch (Exception e)
            {
                throw e;
            }
		}

		/// <summary>
		/// 查询入网系统开关信息并返回。
		/// </summary>
		/// <returns>SystemAnnexData</returns>
		public SystemAnnexData GetSysAnnex()
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			SystemAnnexData sysAnnexData = new SystemAnnexData();
			DataSet ds = new DataSet();

			dsCommand.SelectCommand = GetLoadCommand();
			try
			{
				// Rows land in the SystemAnnex table through the adapter's mapping; Fill opens and
				// closes the cached connection.
				dsCommand.Fill(sysAnnexData);
			}
			catch(Exception ex)
			{
				//抛出异常
				throw ex;
			}

			return sysAnnexData;
		}

		/// <summary>
		/// 修改报送设置。
		/// </summary>
		/// <returns>bool</returns>
		public bool Update(SystemAnnexData sysAnnex)
		{
			try
			{
				if (dsCommand == null)
				{
					throw new ObjectDisposedException(this.GetType().FullName);
				}

				dsCommand.UpdateCommand = GetUpdateCommand();

				// Runs the update procedure once for each modified row of the SystemAnnex table.
				dsCommand.Update(sysAnnex, "SystemAnnex");

				// If any row carries an error, the errors of the first such row in SystemAnnex are
				// cleared and false is returned without AcceptChanges, so the pending changes
				// stay. Otherwise AcceptChanges marks every row unchanged.
				if (sysAnnex.HasErrors)
				{
					sysAnnex.Tables["SystemAnnex"].GetErrors()[0].ClearErrors();
					return false;
				}
				sysAnnex.AcceptChanges();
				return true;
			}
			catch(Exception ex)
			{
				//抛出异常
				throw ex;
			}
		}


		/// <summary>
		/// 获取用户登陆日志信息。
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet GetOnlineInfos()
		{
			try
			{
				if (dsCommand == null)
				{
					throw new ObjectDisposedException(this.GetType().FullName);
				}

				// A new command and connection are set up per call. Because Fill is given the
				// source name "OnlineInfos", the "Table" mapping does not apply and the result
				// table is named OnlineInfos.
				dsCommand.SelectCommand = CreateSqlCommand();
                dsCommand.SelectCommand.Connection  = new SqlConnection(cnnString);
				DataSet ds = new DataSet();

				SqlCommand commLocal = dsCommand.SelectCommand;
				commLocal.CommandText = "HB_RE_GetOnlineInfos";
				commLocal.CommandType = CommandType.StoredProcedure;

				dsCommand.Fill(ds, "OnlineInfos");

				return ds;
			}
			catch(Exception ex)
			{
				//抛出异常
				throw ex;
			}
		}

		/// <summary>
		/// 用户登陆时新登陆信息到UserOnline表。
		/// </summary>
		/// <returns>bool</returns>
		public bool InsertOnlineInfo(string sessionID, string userCode, string userName, string firmCode, string firmName,
			string logonTime, string logoutTime,string IPAddress,string userBrowser, string currentPage, byte offline
			)
		{
			// Null firmCode and firmName are sent as empty strings. The method returns true only
			// when exactly one row is inserted.
			try
			{
				SqlCommand commLocal;
				int intValue;
				
				if (dsCommand == null)
				{
					throw new ObjectDisposedException(this.GetType().FullName);
				}
				try
				{
					dsCommand.InsertCommand = CreateSqlCommand();
                    dsCommand.InsertCommand.Connection  = new SqlConnection (cnnString); 
					commLocal = dsCommand.InsertCommand;
					commLocal.CommandText = "HB_RE_InsertOnlineInfo";
					commLocal.CommandType = CommandType.StoredProcedure;

					commLocal.Parameters.Add(new SqlParameter("@SessionID", sessionID));
					commLocal.Parameters.Add(new SqlParameter("@UserCode", userCode));
					commLocal.Parameters.Add(new SqlParameter("@UserName", userName));
					if(firmCode != null)
						commLocal.Parameters.Add(new SqlParameter("@FirmCode", firmCode));
					else
						commLocal.Parameters.Add(new SqlParameter("@FirmCode", ""));
					if(firmName != null)
						commLocal.Parameters.Add(new SqlParameter("@FirmName", firmName));
					else
						commLocal.Parameters.Add(new SqlParameter("@FirmName", ""));
					commLocal.Parameters.Add(new SqlParameter("@LogonTime", logonTime));
					commLocal.Parameters.Add(new SqlParameter("@LogoutTime", logoutTime));
					commLocal.Parameters.Add(new SqlParameter("@IPAddress", IPAddress));
					commLocal.Parameters.Add(new SqlParameter("@UserBrowser", userBrowser));
					commLocal.Parameters.Add(new SqlParameter("@CurrentPage", currentPage));
					commLocal.Parameters.Add(new SqlParameter("@Offline", offline));

					// The connection is opened only if it is closed, and the inner finally closes
					// it even when the insert throws.
					if (commLocal.Connection.State == ConnectionState.Closed) commLocal.Connection.Open();
					try
					{
						intValue = commLocal.ExecuteNonQuery();
					}
					finally
					{
						commLocal.Connection.Close();
					}
					if (intValue == 1) return true;
						return false;
				}
				catch (SqlException ex)
				{
					// SQL Server error 2627 is a primary-key or unique-constraint violation. Here
					// it becomes UserAlreadyOnlineException, while any other SqlException is
					// swallowed and the method returns false.
					if(ex.Number == 2627 )
						throw new SELSARO.SYDAFEN.SystemFramework.UserException.UserAlreadyOnlineException(resMgr.GetString("Error.UserAlreadyOnline"));
				}
				return false;
			}
			catch(Exception ex)
			{
				//抛出异常
				throw ex;
			}
		}

		/// <summary>
		/// 修改用户登陆信息。
		/// </summary>
		/// <returns>bool</returns>
		public bool UpdateOnlineInfo(string sessionID, string userCode, string userName, string firmCode, string firmName, 
			string logonTime, string logoutTime, string IPAddress,string userBrowser, string currentPage, byte offline)
		{
			// Takes the same parameters as InsertOnlineInfo and returns true only for exactly one
			// updated row. Unlike the insert, every SqlException propagates.
			try
			{
				if (dsCommand == null)
				{
					throw new ObjectDisposedException(this.GetType().FullName);
				}

				dsCommand.UpdateCommand = CreateSqlCommand();
                dsCommand.UpdateCommand.Connection  = new SqlConnection (cnnString);
				SqlCommand commLocal = dsCommand.UpdateCommand;
				commLocal.CommandText = "HB_RE_UpdateOnlineInfo";
				commLocal.CommandType = CommandType.StoredProcedure;

				commLocal.Parameters.Add(new SqlParameter("@SessionID", sessionID));
				commLocal.Parameters.Add(new SqlParameter("@UserCode", userCode));
				commLocal.Parameters.Add(new SqlParameter("@UserName", userName));
				if(firmCode != null)
					commLocal.Parameters.Add(new SqlParameter("@FirmCode", firmCode));
				else
					commLocal.Parameters.Add(new SqlParameter("@FirmCode", ""));
				if(firmName != null)
					commLocal.Parameters.Add(new SqlParameter("@FirmName", firmName));
				else
					commLocal.Parameters.Add(new SqlParameter("@FirmName", ""));
				commLocal.Parameters.Add(new SqlParameter("@LogonTime", logonTime));
				commLocal.Parameters.Add(new SqlParameter("@LogoutTime", logoutTime));
				commLocal.Parameters.Add(new SqlParameter("@IPAddress", IPAddress));
				commLocal.Parameters.Add(new SqlParameter("@UserBrowser", userBrowser));
				commLocal.Parameters.Add(new SqlParameter("@CurrentPage", currentPage));
				commLocal.Parameters.Add(new SqlParameter("@Offline", offline));

				if (commLocal.Connection.State == ConnectionState.Closed) commLocal.Connection.Open();
				int intValue;
				try
				{
					intValue = commLocal.ExecuteNonQuery();
				}
				finally
				{
					commLocal.Connection.Close();
				}
				if (intValue == 1) return true;
					return false;
			}
			catch(Exception ex)
			{
				//抛出异常
				throw ex;
			}
		}

		/// <summary>
		/// 用户登出时从UserOnline表删除用户信息。
		/// </summary>
		/// <returns>bool</returns>
		public bool DeleteOnlineInfo(string sessionID)
		{
			try
			{
				if (dsCommand == null)
				{
					throw new ObjectDisposedException(this.GetType().FullName);
				}

				dsCommand.DeleteCommand = CreateSqlCommand();
                dsCommand.DeleteCommand.Connection  = new SqlConnection (cnnString);
				SqlCommand commLocal = dsCommand.DeleteCommand;
				commLocal.CommandText = "HB_RE_DeleteOnlineInfo";
				commLocal.CommandType = CommandType.StoredProcedure;

				commLocal.Parameters.Add(new SqlParameter("@SessionID", sessionID));

				if (commLocal.Connection.State == ConnectionState.Closed) commLocal.Connection.Open();
				int intValue;
				try
				{
					intValue = commLocal.ExecuteNonQuery();
				}
				finally
				{
					commLocal.Connection.Close();
				}
				// True when at least one row was deleted for the session, false when there was
				// none.
				return (intValue >= 1);
			}
			catch(Exception ex)
			{
				//抛出异常
				throw ex;
			}
		}

		/// <summary>
		/// 返回分析厂家的数量
		/// </summary>
		/// <returns>int</returns>
		public int GetFirmCount()
		{
			try
			{
				// Counts the rows of AnalyseFirm through GenericDAL. This path does not check
				// whether the object has been disposed.
				GenericDAL genericDAL=new GenericDAL(new SqlStrategy(cnnString));

				string cmdText = "SELECT COUNT(*) FROM AnalyseFirm";
				return Convert.ToInt32(genericDAL.ExecuteScalar(cmdText));
			}
			catch(Exception ex)
			{
				//抛出异常
				throw ex;
			}
		}
		
		/// <summary>
		/// 根据用户编码判断该用户是否在本机登陆过
		/// </summary>
		/// <returns></returns>
		public bool IsUserOnline(string userCode)
		{
			try
			{
				if (dsCommand == null)
				{
					throw new ObjectDisposedException(this.GetType().FullName);
				}

				// Runs a lookup through the DeleteCommand slot. The first column of the first row
				// is read as an int count, and 1 or more means the user code is online.
				dsCommand.DeleteCommand = CreateSqlCommand();
                dsCommand.DeleteCommand.Connection  = new SqlConnection (cnnString);
				SqlCommand commLocal = dsCommand.DeleteCommand;
				commLocal.CommandText = "HB_RE_GetOnlineUserByCode";
				commLocal.CommandType = CommandType.StoredProcedure;

				commLocal.Parameters.Add(new SqlParameter("@UserCode", userCode));

				if (commLocal.Connection.State == ConnectionState.Closed) commLocal.Connection.Open();
				int result;
				try
				{
					result = (int)commLocal.ExecuteScalar();
				}
				finally
				{
					commLocal.Connection.Close();
				}
				return (result >= 1);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// 根据会话编号判断是否重新登录
        /// </summary>
        /// <returns></returns>
        public bool IsReLogin(string sessionID)
        {
            try
            {
                if (dsCommand == null)
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                // Same lookup keyed by session ID; true when the procedure's count for that
                // session is 1 or more.
                dsCommand.DeleteCommand = CreateSqlCommand();
                dsCommand.DeleteCommand.Connection = new SqlConnection(cnnString);
                SqlCommand commLocal = dsCommand.DeleteCommand;
                commLocal.CommandText = "HB_RE_GetOnlineUserBySessionID";
                commLocal.CommandType = CommandType.StoredProcedure;

                commLocal.Parameters.Add(new SqlParameter("@SessionID", sessionID));

                if (commLocal.Connection.State == ConnectionState.Closed) commLocal.Connection.Open();
                int result;
                try
                {
                    result = (int)commLocal.ExecuteScalar();
                }
                finally
                {
                    commLocal.Connection.Close();
                }
                return (result >= 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
	}
}
