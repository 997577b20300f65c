/*
 * Lists report-state rows for one sample and changes a row's state. The data lives in that
 * sample's own tables, Surface_<sampleID> joined to Process_<sampleID>, and the lists can be
 * filtered by period, state, firm code and version. Every query and the update get an unopened
 * connection from GetPrivateConn, which turns the numeric sample ID into that sample's private
 * connection string. The list methods build a new adapter on each call and fill a ReportStateData
 * or ReportFirmListData. setState keeps reusing one cached stored-procedure command for as long as
 * the sample ID stays the same.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 报送状态列表数据访问类。
	/// </summary>
	public class ReportStateAccess : AccessBase
	{
		#region 参数名称参数定义
		/// <summary>
		/// Parameter names shared by the SQL text and the update procedure: PERIOD binds the
		/// TypeValue column, STATUS binds the State column, and ROWCOUNT is the output parameter of
		/// the paged queries.
		/// </summary>
		public const string REPORT_STATE_TABLE = "@ReportState";
		public const string PERIOD = "@TypeValue";
		public const string OPERATOR_ID = "@OperatorID";
		public const string REPORT_FIRM_CODE = "@ReportFirmCode";
		public const string SAMPLE_ID = "@SampleID";
		public const string SURFACE_ID = "@SurfaceID";
		public const string STATUS = "@State";
		public const string STAMP = "@STimeStamp";
		public const string ROWCOUNT = "@RowCount";
		#endregion

		#region 错误代码定义
		/// <summary>
		/// Error numbers handed to CommonException: SETSTATEERROR when the state update affects no
		/// rows, ConnectionPrivateDbError when the sample's connection string cannot be resolved.
		/// </summary>
		private const long  SETSTATEERROR = 3002;
		private const long ConnectionPrivateDbError = 2052;
		#endregion

		#region Data Member
		/// <summary>
		/// updateCommand is built and cached by GetUpdateCommand. adapter is the only adapter
		/// released by Dispose. firmListAdapter is replaced by a new adapter on each firm-list
		/// call.
		/// </summary>
		private SqlCommand updateCommand;
		private SqlDataAdapter adapter;
		private SqlDataAdapter firmListAdapter;
        private SqlCommand loadCommand;
		#endregion

		/// <summary>
		/// 构造报送状态列表数据访问对象
		/// </summary>
		public ReportStateAccess(string AccConnStr) : base(AccConnStr)
		{
			// The mapping renames the adapter's default result table "Table" to "ReportState".
			adapter = new SqlDataAdapter();

			//添加映射关系
			adapter.TableMappings.Add("Table", "ReportState");
		}

		#region 释放资源
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// With disposing false it does nothing. Otherwise it disposes the adapter's select
		/// connection, the select command and the adapter, then sets adapter to null so a second
		/// call skips all of it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!disposing)
				return;
			if (adapter != null)
			{
				// Release the SelectCommand.
				if (adapter.SelectCommand != null)
				{
					// Close the connection, if necessary.
					if (adapter.SelectCommand.Connection != null)
					{
						// Dispose of the connection.
						adapter.SelectCommand.Connection.Dispose();
					}

					// Dispose of the SelectCommand.
					adapter.SelectCommand.Dispose();
				}
				adapter.Dispose();
				adapter = null;
			}
		}
		#endregion

		#region GetDataList
		/// <summary> 
		/// 查询指定期次、指定报送状态的报送状态列表
		/// </summary>
		/// <param name = "sampleID"> 当前样本</param>
		///<param name = "period"> 当前期次</param>
		/// <param name = "status"> 报送状态</param>
		/// <returns>ReportStateData</returns>
		public ReportStateData GetFirmReportStateList(string sampleID, string period, string status, int version)
		{
			ReportStateData _state = new ReportStateData();
			// sampleID is pasted into every table name, so "12" reads Surface_12 and Process_12.
			// Period and state are bound as parameters, but version is inlined as a quoted
			// literal, so 3 becomes Version = '3'. ProcessStamp is converted to datetime,
			// formatted with style 121 (yyyy-mm-dd hh:mi:ss.mmm), trimmed, and returned as
			// STimeStamp.
			string sql = "	SELECT Process_"+sampleID+".State,Surface_"+sampleID+".SurfaceID, Surface_"+sampleID+".ReportFirmCode,Surface_"+sampleID+".TypeValue, "
				+"Surface_"+sampleID+".ReportFirmName, RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+sampleID+".ProcessStamp),121)) as STimeStamp FROM "
				+"Surface_"+sampleID+" INNER JOIN "+"  Process_"+sampleID+" ON Surface_"+sampleID+".SurfaceID = Process_"+sampleID+".SurfaceID  WHERE (Surface_"+sampleID+".TypeValue = "
				+ ReportStateAccess.PERIOD + ")  AND (Surface_"+sampleID+".Version = '"+version+"') AND (Process_"+sampleID+".State = "+ReportStateAccess.STATUS+")";
			SqlDataAdapter myCommand = null;
			// int.Parse runs before the try, so a non-numeric sampleID throws FormatException
			// before any adapter exists.
			SqlConnection myconn = GetPrivateConn(int.Parse(sampleID));
			try
			{
				myCommand = new SqlDataAdapter(sql, myconn);
				// A null period is sent as an empty string, because a parameter whose Value is
				// null counts as not supplied and the query would fail.
				myCommand.SelectCommand.Parameters.AddWithValue(ReportStateAccess.PERIOD, (object)period ?? String.Empty);
				myCommand.SelectCommand.Parameters.AddWithValue(ReportStateAccess.STATUS, (object)status ?? String.Empty);
				// Fill opens and closes the connection itself and puts the rows into the
				// ReportState table of _state.
				myCommand.Fill(_state,"ReportState");
			}
			catch(Exception Ex)
			{
				throw Ex; 
			}
			finally
			{
				// The connection, command and adapter are disposed whether the fill succeeded or
				// threw.
				if (myCommand != null)
				{
					// Release the SelectCommand.
					if (myCommand.SelectCommand != null)
					{
						// Close the connection, if necessary.
						if (myCommand.SelectCommand.Connection != null)
						{
							// Dispose of the connection.
							myCommand.SelectCommand.Connection.Dispose();
						}

						// Dispose of the SelectCommand.
						myCommand.SelectCommand.Dispose();
					}
					myCommand.Dispose();
					myCommand = null;
				}
			}	

			return _state;
		}

		/// <summary>
		/// Same query as the overload above without the State condition, so it returns rows in
		/// every state for the period and version.
		/// </summary>
		public ReportStateData GetFirmReportStateList(string sampleID, string period,int version)
		{
			ReportStateData _state = new ReportStateData();
			string sql = "	SELECT Process_"+sampleID+".State,Surface_"+sampleID+".SurfaceID, Surface_"+sampleID+".ReportFirmCode,Surface_"+sampleID+".TypeValue, "
				+"Surface_"+sampleID+".ReportFirmName, RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+sampleID+".ProcessStamp),121)) as STimeStamp FROM "
				+"Surface_"+sampleID+" INNER JOIN "+"  Process_"+sampleID+" ON Surface_"+sampleID+".SurfaceID = Process_"+sampleID+".SurfaceID  WHERE (Surface_"+sampleID+".TypeValue = "
				+ ReportStateAccess.PERIOD + ")  AND (Surface_"+sampleID+".Version = '"+version+"')";
			SqlDataAdapter myCommand = null;
			SqlConnection myconn = GetPrivateConn(int.Parse(sampleID));
			try
			{
				myCommand = new SqlDataAdapter(sql, myconn);
				myCommand.SelectCommand.Parameters.AddWithValue(ReportStateAccess.PERIOD, (object)period ?? String.Empty);
				myCommand.Fill(_state,"ReportState");
			}
			catch(Exception Ex)
			{
				throw Ex; 
			}
			finally
			{
				if (myCommand != null)
				{
					// Release the SelectCommand.
					if (myCommand.SelectCommand != null)
					{
						// Close the connection, if necessary.
						if (myCommand.SelectCommand.Connection != null)
						{
							// Dispose of the connection.
							myCommand.SelectCommand.Connection.Dispose();
						}

						// Dispose of the SelectCommand.
						myCommand.SelectCommand.Dispose();
					}
					myCommand.Dispose();
					myCommand = null;
				}
			}	

			return _state;
		}

		/// <summary>
		/// "分页返回报送状态列表"
		/// </summary>
		/// <param name="firmCode"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public ReportStateData GetPeriodReportStateList(string firmCode, string sampleID, int version, int firstNumber, int large, ref int RowCount)
		{
			ReportStateData _state = new ReportStateData();
			// Filters on ReportFirmCode, orders by TypeValue descending, then runs SELECT
			// @RowCount=@@RowCount, which stores how many rows the first SELECT matched.
			string sql = "	SELECT Process_"+sampleID+".State,Surface_"+sampleID+".SurfaceID, Surface_"+sampleID+".ReportFirmCode,Surface_"+sampleID+".TypeValue, "
				+"Surface_"+sampleID+".ReportFirmName, RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+sampleID+".ProcessStamp),121)) as STimeStamp FROM "
				+"Surface_"+sampleID+" INNER JOIN "+"  Process_"+sampleID+" ON Surface_"+sampleID+".SurfaceID = Process_"+sampleID+".SurfaceID  WHERE (Surface_"+sampleID+".ReportFirmCode="
				+ReportStateAccess.REPORT_FIRM_CODE+")  AND (Surface_"+sampleID+".Version = '"+version+"') ORDER BY Surface_"+sampleID+".TypeValue DESC SELECT @RowCount=@@RowCount";
			SqlDataAdapter myCommand = null;
			SqlConnection myconn = GetPrivateConn(int.Parse(sampleID));
			try
			{
				myCommand = new SqlDataAdapter(sql, myconn);
				myCommand.SelectCommand.Parameters.AddWithValue(ReportStateAccess.REPORT_FIRM_CODE, (object)firmCode ?? String.Empty);
				myCommand.SelectCommand.Parameters.Add(new SqlParameter(ReportStateAccess.ROWCOUNT, SqlDbType.Int));
				myCommand.SelectCommand.Parameters[ReportStateAccess.ROWCOUNT].Direction = ParameterDirection.Output;
				// Paging happens on the client. Fill skips firstNumber rows and keeps at most
				// large, so firstNumber 20 and large 10 keep rows 21–30 in the sorted order.
				myCommand.Fill(_state, firstNumber, large, "ReportState");
				// The output value is read after Fill has closed the reader. It holds the full
				// match count, for example 57, and not just the size of the page.
				RowCount = (int)myCommand.SelectCommand.Parameters[ReportStateAccess.ROWCOUNT].Value;
				return _state;
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
		}

		/// <summary>
		/// "分页返回报送状态列表"
		/// </summary>
		/// <param name="firmCode"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public ReportStateData GetPeriodReportStateList(string firmCode, string sampleID,bool isAnalyseFirm, int version, int firstNumber, int large, ref int RowCount)
		{
			ReportStateData _state = new ReportStateData();
			// Same paged query, but it filters on SDealFirmCode through @SDealFirmCode, and
			// version is inlined without quotes.
			string sql = "	SELECT Process_"+sampleID+".State,Surface_"+sampleID+".SurfaceID, Surface_"+sampleID+".ReportFirmCode,Surface_"+sampleID+".TypeValue, "
				+"Surface_"+sampleID+".ReportFirmName, RTRIM(CONVERT(nchar,CONVERT(datetime,Process_"+sampleID+".ProcessStamp),121)) as STimeStamp FROM "
				+"Surface_"+sampleID+" INNER JOIN "+"  Process_"+sampleID+" ON Surface_"+sampleID+".SurfaceID = Process_"+sampleID+".SurfaceID  WHERE (Surface_"+sampleID+".SDealFirmCode="
				+"@SDealFirmCode)  AND (Surface_"+sampleID+".Version = "+version+") ORDER BY Surface_"+sampleID+".TypeValue DESC SELECT @RowCount=@@RowCount";
			SqlDataAdapter myCommand = null;
			SqlConnection myconn = GetPrivateConn(int.Parse(sampleID));
			try
			{
				myCommand = new SqlDataAdapter(sql, myconn);
				myCommand.SelectCommand.Parameters.AddWithValue("@SDealFirmCode", (object)firmCode ?? String.Empty);
				myCommand.SelectCommand.Parameters.Add(new SqlParameter(ReportStateAccess.ROWCOUNT, SqlDbType.Int));
				myCommand.SelectCommand.Parameters[ReportStateAccess.ROWCOUNT].Direction = ParameterDirection.Output;
				myCommand.Fill(_state, firstNumber, large, "ReportState");
				RowCount = (int)myCommand.SelectCommand.Parameters[ReportStateAccess.ROWCOUNT].Value;
				return _state;
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
		}

		/// <summary>
		/// 返回已报送厂商名称列表
		/// </summary>
		/// <param name="sampleId">样本编号</param>
		/// <param name="period">期次</param>
		/// <param name="version">版本号</param>
		/// <returns>返回已报送厂商名称列表</returns>
		public ReportFirmListData GetReportFirmList(string sampleID,string period,int version)
		{
			// Each call builds a new adapter whose "Table" result is mapped to ReportFirmList.
			firmListAdapter = new SqlDataAdapter();
			firmListAdapter.TableMappings.Add("Table", "ReportFirmList");
			if(firmListAdapter == null)
			{
			    CommonException ex = new CommonException();
				ex.ErrorCause = new ObjectDisposedException(GetType().FullName).Message;
				throw ex;
			}

			ReportFirmListData results = new ReportFirmListData();
			// Returns code, name and formatted ProcessStamp for the period and version, limited to
			// Process rows whose State is '3', '5', '6' or '7'.
			string sql = "SELECT Surface_"+sampleID+".ReportFirmCode, Surface_"+sampleID+".ReportFirmName," 
						+" RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) as ProcessStamp" +
						" FROM Surface_"+sampleID +" INNER JOIN Process_" + sampleID + 
						" ON Surface_"+sampleID+".SurfaceID = Process_" + sampleID + 
						".SurfaceID WHERE Surface_" +sampleID + ".Version='" +version+
						"' AND (Surface_" +sampleID + ".TypeValue =" + ReportStateAccess.PERIOD + 
						") AND (Process_"+sampleID +".State in('3', '5','6', '7'))";
			
			firmListAdapter.SelectCommand = new SqlCommand(sql, GetPrivateConn(int.Parse(sampleID)));
			firmListAdapter.SelectCommand.Parameters.AddWithValue(ReportStateAccess.PERIOD, (object)period ?? String.Empty);
			try
			{
				// Any failure is rethrown as a CommonException that carries only the original
				// message.
				firmListAdapter.Fill(results);
				return results;
			}
			catch(Exception ex)
			{
                CommonException cex = new CommonException();
				cex.ErrorCause = ex.Message;
				throw cex;
			}
		}

		/// <summary>
		/// 返回已报送厂商名称列表for regulate and peppecheckresult
		/// </summary>
		/// <param name="sampleId">样本编号</param>
		/// <param name="period">期次</param>
		/// <param name="version">版本号</param>
		/// <returns>返回已报送厂商名称列表</returns>
		public ReportFirmListData GetReportFirmListForRegulate(string sampleID,string period,int version)
		{
			firmListAdapter = new SqlDataAdapter();
			firmListAdapter.TableMappings.Add("Table", "ReportFirmList");
			if(firmListAdapter == null)
			{
			    CommonException ex = new CommonException();
				ex.ErrorCause = new ObjectDisposedException(GetType().FullName).Message;
				throw ex;
			}

			ReportFirmListData results = new ReportFirmListData();
			// Same firm list as GetReportFirmList, but with no State filter, so firms in any state
			// are returned.
			string sql = "SELECT Surface_"+sampleID+".ReportFirmCode, Surface_"+sampleID+".ReportFirmName," 
				+" RTRIM(CONVERT(nchar,CONVERT(datetime,ProcessStamp),121)) as ProcessStamp" +
				" FROM Surface_"+sampleID +" INNER JOIN Process_" + sampleID + 
				" ON Surface_"+sampleID+".SurfaceID = Process_" + sampleID + 
				".SurfaceID WHERE Surface_" +sampleID + ".Version='" +version+
				"' AND (Surface_" +sampleID + ".TypeValue =" + ReportStateAccess.PERIOD + ")";
			
			firmListAdapter.SelectCommand = new SqlCommand(sql, GetPrivateConn(int.Parse(sampleID)));
			firmListAdapter.SelectCommand.Parameters.AddWithValue(ReportStateAccess.PERIOD, (object)period ?? String.Empty);
			try
			{
				firmListAdapter.Fill(results);
				return results;
			}
			catch(Exception ex)
			{
				CommonException cex = new CommonException();
				cex.ErrorCause = ex.Message;
				throw cex;
			}
		}
		#endregion

		/// <summary>
		/// "状态更新"命令
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <param name="status"></param>
		/// <param name="stamp"></param>
		/// <returns></returns>
		private SqlCommand GetUpdateCommand(string sampleID, string surfaceID, string status, string stamp)
		{
			// Built once and reused while sampleID stays the same; a different sampleID rebuilds
			// the command with that sample's procedure name and connection.
			if(updateCommand == null || updateCommand.CommandText != "HB_RP_Set" + sampleID + "Data")
			{
				// Before a command for a different sample is built, the old command and its
				// connection are disposed.
				if(updateCommand != null)
				{
					if(updateCommand.Connection != null) updateCommand.Connection.Dispose();
					updateCommand.Dispose();
				}
				// The procedure name comes from the sample, so sampleID "7" calls HB_RP_Set7Data
				// on sample 7's own connection.
				updateCommand = CreateSqlCommand("HB_RP_Set" + sampleID + "Data", GetPrivateConn(int.Parse(sampleID)));
				updateCommand.CommandType = CommandType.StoredProcedure;

				SqlParameterCollection parameters = updateCommand.Parameters;
				parameters.Add(new SqlParameter(ReportStateAccess.SURFACE_ID, SqlDbType.Int));
				parameters.Add(new SqlParameter(ReportStateAccess.STATUS, SqlDbType.NChar));
				parameters.Add(new SqlParameter(ReportStateAccess.STAMP, SqlDbType.NVarChar, 40));
			}

            // surfaceID and status arrive as strings. They are converted to the Int and NChar
            // parameter types only when the command runs, so bad values fail inside
            // ExecuteNonQuery.
            updateCommand.Parameters[ReportStateAccess.SURFACE_ID].Value = surfaceID;
            updateCommand.Parameters[ReportStateAccess.STATUS].Value = status;
            updateCommand.Parameters[ReportStateAccess.STAMP].Value = stamp;
			return updateCommand;
		}

		/// <summary>
		/// Opens the connection if needed, runs the procedure, and closes the connection in
		/// finally. It returns true when at least one row is affected; otherwise it throws
		/// CommonException with SETSTATEERROR, so it never returns false.
		/// </summary>
		public bool setState(string sampleID, string surfaceID, string status, string stamp)
		{
			updateCommand = GetUpdateCommand(sampleID, surfaceID, status, stamp);
			int k = 0;
			try
			{
				if(updateCommand.Connection.State != ConnectionState.Open) updateCommand.Connection.Open();
				k = updateCommand.ExecuteNonQuery();
			}
			catch(Exception Ex)
			{
                CommonException cex = new CommonException();
				cex.ErrorCause = Ex.Message;
				throw cex;
			}
			finally
			{
				updateCommand.Connection.Close();
			}

			if(k > 0)
			{
				return true;
			}
			else
			{
                CommonException ex = new CommonException();
                ex.FindErrorByNumber(SETSTATEERROR);
                throw ex;
			}
		}

		/// <summary>
		/// Builds the connection string from the base connection string by sample ID, and the using
		/// block disposes the lookup object. Any failure is replaced by
		/// CommonException(ConnectionPrivateDbError) and the original exception is dropped. The
		/// connection comes back unopened and the caller owns it.
		/// </summary>
		private SqlConnection GetPrivateConn(int sampleID)
		{
			string strConnString;
			SqlConnection privateSqlConn;
			try
			{
                using (DBConnString dbConnString = new DBConnString(GetAccConnStr()))
                {
                    strConnString = dbConnString.GetPrivateCnnStrBySampleID(sampleID);
                }
				privateSqlConn = new SqlConnection(strConnString);
			}
			catch(Exception )
			{
                CommonException cex = new CommonException(ConnectionPrivateDbError);
				throw cex;
			}
			return privateSqlConn;
		}
	}
}
