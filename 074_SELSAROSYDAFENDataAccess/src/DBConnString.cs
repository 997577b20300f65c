/*
 * Builds SQL Server connection strings and checks them by connecting or by inspecting the schema.
 * The instance methods look up one row through a stored procedure on the system connection string
 * given to the constructor. They assemble a connection string from that row's columns and open a
 * test connection before returning it. The static methods build the same string format from
 * explicit parts and then either test the connection or check that ConsolidateSort carries
 * FirmSortID values. Connection or query failures inside these tests are rethrown as
 * DbConnectionException with a resource message.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
	public class DBConnString : AccessBase
	{	

		/// <summary>
		/// The string is passed to AccessBase and also kept in strSysCnn, which both lookup methods
		/// use to reach the stored procedures.
		/// </summary>
		public DBConnString(string accConnStr):base(accConnStr)
		{
			strSysCnn = accConnStr;
		}

		/// <summary>
		/// 释放对象所申请的资源
		/// </summary>
		public void Dispose()
		{
			
			Dispose(true);
			GC.SuppressFinalize(true);
		}
		
		
		/// <summary>
		/// 设置Dispose对象时的动作
		/// </summary>
		/// <param name="disposing">是否自动清除</param>
		protected virtual void Dispose(bool disposing)
		{
            // Nothing is released here yet; subclasses can override to free their own resources
            // when disposing is true.
            if (disposing)
            {
            }
		}


		/// <summary>
		/// Only the first row is read. A null reader or an empty result yields an empty string.
		/// Example: Computer "SRV" and Instance "SQL1" give "server=SRV\SQL1; User ID=…;
		/// Password=…; database=…;Connection Reset=FALSE".
		/// </summary>
		private static string SpellCnnString(SqlDataReader objDataReader)
		{
			string strCnn = string.Empty;  

			if(objDataReader!=null && objDataReader.Read())
			{
				strCnn = "server="+objDataReader["Computer"].ToString();
				// An empty Instance leaves out the backslash part, so the server's default
				// instance is addressed.
				if(objDataReader["Instance"].ToString().Length>0)
					strCnn = strCnn + "\\" + objDataReader["Instance"].ToString();
				strCnn = strCnn + "; User ID="+objDataReader["DbUser"].ToString();
				// The stored Pwd value goes through DecryptString before it is placed in the
				// string.
				strCnn = strCnn + "; Password="+new EnDecryptStrings().DecryptString(objDataReader["Pwd"].ToString());
				strCnn = strCnn + "; database="+objDataReader["DbName"].ToString();
				strCnn += ";Connection Reset=FALSE";
			}
			return strCnn;
		}

		/// <summary>
		/// Uses the same format as SpellCnnString; encrypted chooses whether pwd is decrypted
		/// first. instName must not be null because its Length is read.
		/// </summary>
		public static bool TestConnString(string svrName, string instName, string dbName, string user, string pwd,bool encrypted)
		{
			string cnnString = "server="+svrName;
			if(instName.Length>0)
				cnnString = cnnString + "\\" + instName;
			cnnString = cnnString + "; User ID="+user;
			if(encrypted)
				cnnString = cnnString + "; Password="+new EnDecryptStrings().DecryptString(pwd);
			else
				cnnString = cnnString + "; Password="+pwd;
			cnnString = cnnString + "; database="+dbName;
			cnnString += ";Connection Reset=FALSE";
	
			return TestConnString(cnnString);
		}

        /// <summary>
        /// Assembles the string exactly as TestConnString does, then runs the schema check on it.
        /// </summary>
        public static bool TestDBVersion(string svrName, string instName, string dbName, string user, string pwd, bool encrypted)
        {
            string cnnString = "server=" + svrName;
            if (instName.Length > 0)
                cnnString = cnnString + "\\" + instName;
            cnnString = cnnString + "; User ID=" + user;
            if (encrypted)
                cnnString = cnnString + "; Password=" + new EnDecryptStrings().DecryptString(pwd);
            else
                cnnString = cnnString + "; Password=" + pwd;
            cnnString = cnnString + "; database=" + dbName;
            cnnString += ";Connection Reset=FALSE";

            return TestDBVersion(cnnString);
        }
		/// <summary>
		/// Opens and closes one connection and returns true on success. Any failure while opening
		/// becomes DbConnectionException, so the shown code never returns false.
		/// </summary>
		public static bool TestConnString(string cnnString)
		{
            SqlConnection conn = new SqlConnection(cnnString);
			
			try
			{
				if(conn!=null && conn.State==System.Data.ConnectionState.Closed)
					conn.Open();
				if(conn!=null && conn.State==System.Data.ConnectionState.Open)
				{
					conn.Close();
					conn = null;
				}

				return true;
				
			}
            catch (Exception)
            {
                throw new DbConnectionException(resMgr.GetString("Error.DbConnectionException"));
			}
			finally
			{
				// Closes a connection that an exception left open.
				if(conn!=null && conn.State==System.Data.ConnectionState.Open)
					conn.Close();
			}
		}

        /// <summary>
        /// First counts a FirmSortID column on the user table ConsolidateSort; a count of 0 returns
        /// false. Otherwise it counts ConsolidateSort rows joined to ConsolidateInstance whose
        /// FirmSortID is null or 0. It returns true only when none exist, so an existing column
        /// with 3 such rows gives false.
        /// </summary>
        public static bool TestDBVersion(string cnnString)
        {
            string strSQLBase = @"select Count(*) from dbo.sysobjects inner join dbo.syscolumns 
 on dbo.syscolumns.id = dbo.sysobjects.id 
 and dbo.syscolumns.name='FirmSortID' 
 where dbo.sysobjects.id = object_id(N'[dbo].[ConsolidateSort]') 
 and OBJECTPROPERTY( dbo.sysobjects.id, N'IsUserTable') = 1";
            string strSQLFirmSortID = "SELECT Count(*) FROM ConsolidateSort "
                + " Inner Join ConsolidateInstance on ConsolidateInstance.SortID=ConsolidateSort.ID "
                + " WHERE IsNull(ConsolidateSort.FirmSortID,0)=0";
            SqlConnection conn = new SqlConnection(cnnString);
            SqlCommand cmd = null;

            try
            {
                if (conn != null && conn.State == System.Data.ConnectionState.Closed)
                     conn.Open();

                cmd = new SqlCommand(strSQLBase, conn);
                // The scalar is parsed through its string form, so a Count(*) result reads as a
                // plain int.
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    cmd = new SqlCommand(strSQLFirmSortID, conn);
                    return int.Parse(cmd.ExecuteScalar().ToString()) == 0;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                throw new DbConnectionException(resMgr.GetString("Error.DbConnectionException"));
            }
            finally
            {
                if (conn != null && conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
            }
        }

		/// <summary>
		/// Calls HB_RE_GetPrivateDBByFirmCode with firmCode as NVarChar(20) and builds the string
		/// from the first row. The reader and DAL connection are closed before the test connection
		/// opens. If no row is found, the empty string fails to open and surfaces as
		/// DbConnectionException.
		/// </summary>
		public string GetPrivateCnnStrByFirmCode(string firmCode)
		{
			string strCnn = string.Empty;
			SqlDataReader objDataReader = null;

			try
			{
				GenericDAL objDAL = new GenericDAL(new SqlStrategy(strSysCnn));
				//执行
				string cmdText="HB_RE_GetPrivateDBByFirmCode";
				SqlParameter objPara1 = new SqlParameter("@FirmCode",System.Data.SqlDbType.NVarChar,20);
                objPara1.Direction = System.Data.ParameterDirection.Input;
                objPara1.Value = firmCode;
				
                SqlParameter[] objParas = new SqlParameter[]{objPara1};

				objDataReader=(SqlDataReader)objDAL.ExecuteDataReader( cmdText,
					System.Data.CommandType.StoredProcedure,objParas);

				strCnn = SpellCnnString(objDataReader);
				objDataReader.Close();
				objDataReader = null;
				objDAL.CloseConnection();
				if(TestConnString(strCnn))
					return strCnn;	
				else
					throw new Exception("获得私有数据库链接串错误！");
			}
			catch(Exception err)
			{
				// The reader is set to null after a normal close, so this branch only closes one
				// that is still open.
				if(objDataReader != null)
				{
					objDataReader.Close();
					objDataReader = null;
				}
				throw err;
			}
		}

        /// <summary>
        /// Follows the same flow as GetPrivateCnnStrByFirmCode, but calls
        /// HB_RE_GetPrivateDBBySampleID with an Int SampleID parameter.
        /// </summary>
        public string GetPrivateCnnStrBySampleID(int SampleID)
		{
			string strCnn = string.Empty;
			SqlDataReader objDataReader = null;

			try
			{
				GenericDAL objDAL = new GenericDAL(new SqlStrategy(strSysCnn));
				//执行
				string cmdText="HB_RE_GetPrivateDBBySampleID";
				SqlParameter objPara1 = new SqlParameter("@SampleID",System.Data.SqlDbType.Int);
                objPara1.Direction = System.Data.ParameterDirection.Input;
                objPara1.Value = SampleID;
				
                SqlParameter[] objParas = new SqlParameter[]{objPara1};

				objDataReader=(SqlDataReader)objDAL.ExecuteDataReader( cmdText,
					System.Data.CommandType.StoredProcedure,objParas);

				strCnn = SpellCnnString(objDataReader);
				objDataReader.Close();
				objDataReader = null;
				objDAL.CloseConnection();
				if(TestConnString(strCnn))
					return strCnn;	
				else
					throw new Exception("获得私有数据库链接串错误！");
			}
			catch(Exception err)
			{
				if(objDataReader != null)
				{
					objDataReader.Close();
					objDataReader = null;
				}
				throw err;
			}
		}
		
		/// <summary>
		/// 系统数据库连接字符串
		/// </summary>
		private string strSysCnn = string.Empty;

        /// <summary>
        /// Shared by the static tests to look up the "Error.DbConnectionException" message text.
        /// </summary>
        private static ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
	}
}
