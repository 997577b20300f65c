/*
 * Reads and writes the data of one report template. The template's tables carry the template id in
 * their names (Surface_{id}, Content_{id}_{sheet}, Process_{id}, Invest_{id}, Trade_{id},
 * Sell_{id}, ReadyRate_{id}) and are reached through the connection GetPrivateConn builds for that
 * id. A Surface row holds the period (TypeValue), the reporting firm, the version and a SurfaceID,
 * and that SurfaceID links it to one row per sheet Content table and to the investment, trade,
 * sales and rate side tables. Dataset saves go through stored procedures whose names embed the
 * template id, with parameters bound to row columns. Most reads assemble SQL text that joins
 * Surface to each sheet's Content table, with literals passed through SqlText and SqlTextList.
 * Several loaders share the adapter field and the cached command fields, so each call resets table
 * mappings and clears the cache right after taking a command; summing helpers then fold fetched
 * rows into one row or into a dictionary of column totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Collections.Specialized;
using System.Xml;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// Builds on AccessBase, whose CreateSqlCommand and GetAccConnStr it calls. An instance holds
	/// one shared adapter and four cached command fields that many methods overwrite. Concurrent
	/// calls on the same instance would replace each other's table mappings and commands, so one
	/// instance serves one caller at a time.
	/// </summary>
	public class ReportAccess:AccessBase 
	{
		/// <summary>
		/// 获取私有库失败异常
		/// </summary>
		private const long ConnectionPrivateDbError = 2052;

		/// <summary>
		/// Shared by the single-table loaders and savers such as GetSurfaceData, UpdateSurfaceData,
		/// GetTradeData and GetCoorAliasList. Each of them clears TableMappings and maps the
		/// default "Table" result to its own table name before use, so a mapping left by the
		/// previous call never carries over to the next. Several methods declare a local adapter
		/// with the same name, and inside those methods the local one hides this field.
		/// </summary>
		private SqlDataAdapter adapter;
		
		/// <summary>
		/// 载入信息操作
		/// </summary>
		private SqlCommand loadCommand;
		/// <summary>
		/// 插入信息操作
		/// </summary>
		private SqlCommand insertCommand;
		/// <summary>
		/// 修改报表信息操作
		/// </summary>
		private SqlCommand updateCommand;
		/// <summary>
		/// 删除信息操作
		/// </summary>
		private SqlCommand deleteCommand;
		
		
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="AccConnStr">连接字符串</param>
		public ReportAccess(string AccConnStr) : base(AccConnStr)
		{
			// The adapter starts with no commands. Each method assigns the Select, Insert or
			// Update command it needs just before it calls Fill or Update.
			adapter = new SqlDataAdapter();
		}
		
		#region GetAllUserFuncs
		/// <summary>
		/// Ignores its argument and returns null.
		/// </summary>
		public DataSet GetAllUserFuncs(string SampleID)
		{
			return null;
		}
		#endregion

		#region Dispose
		public void Dispose()
		{
			// Releases the shared adapter and the connection of its current select command.
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		protected virtual void Dispose(bool disposing) 
		{
			// Managed objects are released only on the explicit path; with disposing false the
			// method does nothing.
			if(disposing) 
			{
				if(adapter != null) 
				{
					if(adapter.SelectCommand != null) 
					{
						if(adapter.SelectCommand.Connection != null) 
						{
							// The connection released here is the one on the adapter's current
							// SelectCommand. Each loader replaces that command, so this is the
							// connection of the most recent load made through the shared adapter.
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					// With the field set to null, a second Dispose call skips this whole block.
					adapter = null;
				}
			}
		}
		#endregion

		#region InsertSampleData
		/// <summary>
		/// 取得插入操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetInsertCommand(DataSet ds,string sampleID,int j)
		{
			// The cached command is reused only while it is not null. InsertSampleData resets the
			// field to null after each table, so each table in its loop gets a command built for
			// that table's own name and columns.
			if (insertCommand==null)
			{
				// The procedure name comes from the table name, not from sampleID: a table named X
				// uses HB_RP_INSERTXData. The connection still comes from the database of
				// sampleID, which must parse as an Int32, or Int32.Parse throws FormatException.
				insertCommand = CreateSqlCommand("HB_RP_INSERT" + ds.Tables[j].TableName + "Data",GetPrivateConn(Int32.Parse(sampleID)));
				insertCommand.CommandType = CommandType.StoredProcedure;
				SqlParameterCollection insertParms = insertCommand.Parameters;

				for(int i=0;i<ds.Tables[j].Columns.Count;i++)
				{
					// Each column becomes an NVarChar parameter named @ColumnName with no size
					// given, so the procedure must accept every value as text. SourceColumn binds
					// the parameter to the column of the same name, and Update then reads the
					// values row by row.
					insertParms.Add(new SqlParameter("@"+ds.Tables[j].Columns[i].ColumnName, SqlDbType.NVarChar));
					insertParms["@"+ds.Tables[j].Columns[i].ColumnName].SourceColumn = ds.Tables[j].Columns[i].ColumnName;
				}				
			}					
			return insertCommand;
		}
		
		/// <summary>
		/// 插入GS私有库印记数据
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public bool InsertSampleData(DataSet ds,string sampleID)
		{
			// Tables are saved one after another, each through its own adapter. A failure in one
			// table stops the loop, so later tables are not saved, while the rows of earlier
			// tables already sent stay in the database.
			for(int j=0;j<ds.Tables.Count;j++)
			{
				// This local adapter hides the shared field, so the mapping and insert command set
				// here leave the shared adapter untouched.
				SqlDataAdapter adapter = new SqlDataAdapter();

				// Mapping "Table" to the table's own name lets Update find the source DataTable by
				// that name in the dataset.
				adapter.TableMappings.Add("Table", ds.Tables[j].TableName);
				
				adapter.InsertCommand	= GetInsertCommand(ds,sampleID,j);
				try 
				{
					// Update runs the insert command only for rows in the Added state. Rows that
					// are Unchanged are skipped, so a dataset that was already accepted sends
					// nothing.
					adapter.Update(ds,ds.Tables[j].TableName);
				} 
				catch (Exception exp) 
				{
					SqlException sqlExp = exp as SqlException;
					// An exception that is a SqlException with error number 8115 is rethrown as
					// CommonException(1303). Any other exception is rethrown as it is.
					if(sqlExp != null && sqlExp.Number== 8115)
						throw new CommonException(1303);   
					else
						throw exp;
				}
				finally 
				{
					if(adapter!=null) 
					{
						if(adapter.InsertCommand != null) 
						{
							if(adapter.InsertCommand.Connection != null) 
							{
								// After each table, its connection and command are disposed and
								// insertCommand is cleared, so the next table builds a new command
								// for its own procedure.
								adapter.InsertCommand.Connection.Dispose();
							}
							adapter.InsertCommand.Dispose();
							insertCommand = null;
						}
						adapter.Dispose();
						adapter = null;
					}
				}	
			}
			// HasErrors is checked once, after all tables have been sent. If any row carries an
			// error, the changes stay pending so the caller can inspect the rows, and the method
			// returns false.
			if(ds.HasErrors == true) 
			{	
				return false;
			}			
			// AcceptChanges marks every row Unchanged, so calling again with the same dataset
			// inserts nothing.
			ds.AcceptChanges();
			return true;
			
		}
		#endregion

		#region UpdateSurfaceData
		/// <summary>
		/// 保存报表单元值
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public bool UpdateSurfaceData(SurfaceData ds,string sampleID)
		{
			// The shared adapter's mappings are reset before reuse, because the loaders leave
			// their own mapping behind.
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", ds.Tables["Surface"].TableName);
				
			// Only an UpdateCommand is set. If the Surface table also holds Added or Deleted rows,
			// Update throws InvalidOperationException, because no insert or delete command is
			// assigned.
			adapter.UpdateCommand			= GetUpdateCommand(ds,sampleID);

			try 
			{
				// For each Modified row the procedure receives ReportNote, SurfaceID, STimeStamp
				// and ReportFirmName. The STimeStamp value the procedure returns is written back
				// into the row through the InputOutput parameter.
				adapter.Update(ds,ds.Tables["Surface"].TableName);
			} 
			catch (DBConcurrencyException) 
			{
				// DataAdapter.Update throws DBConcurrencyException when the command reports zero
				// affected rows for a row. That case returns false instead of an exception, and
				// any other exception is rethrown.
				return false;
			}
			catch(System.Exception exp)
			{
				throw exp;
			}

			if(ds.HasErrors == true) 
			{
				// Only the first row in error has its errors cleared before false is returned. The
				// pending changes are not accepted.
				ds.Tables[ds.Tables["Surface"].TableName].GetErrors()[0].ClearErrors();
				return false;
			}
			
			ds.AcceptChanges();
			return true;
		}	

		/// <summary>
		/// 修改报表信息操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetUpdateCommand(SurfaceData ds,string sampleID)
		{
			// The command is rebuilt whenever the cached one was made for another template,
			// because the procedure name embeds sampleID: sampleID "12" gives
			// HB_RP_Update12SurfaceData, so a CommandText mismatch means the template changed.
			// Repeated calls for the same template reuse the command and its connection.
			if (updateCommand==null || updateCommand.CommandText != "HB_RP_Update"+sampleID+"SurfaceData")
			{
				updateCommand = CreateSqlCommand("HB_RP_Update"+sampleID+"SurfaceData",GetPrivateConn(Int32.Parse(sampleID)));
				updateCommand.CommandType = CommandType.StoredProcedure;
				SqlParameterCollection updateParms = updateCommand.Parameters;
				// The sizes cap the text that is sent: ReportNote takes up to 511 characters, and
				// the time stamp and the firm name take up to 40 each.
				updateParms.Add(new SqlParameter("@ReportNote", SqlDbType.NVarChar, 511));
				updateParms.Add(new SqlParameter("@SurfaceID", SqlDbType.Int));
				updateParms.Add(new SqlParameter("@STimeStamp", SqlDbType.NVarChar, 40));
				updateParms.Add(new SqlParameter("@ReportFirmName", SqlDbType.NVarChar,40));

				updateParms["@STimeStamp"].SourceColumn = "STimeStamp";
				// InputOutput sends the row's current STimeStamp and takes back the value the
				// procedure sets. Update then copies that value into the row's STimeStamp column.
				updateParms["@STimeStamp"].Direction = ParameterDirection.InputOutput;

				updateParms["@ReportNote"].SourceColumn    = "ReportNote";
				updateParms["@SurfaceID"].SourceColumn     = "SurfaceID";
				updateParms["@ReportFirmName"].SourceColumn  ="ReportFirmName";
				
			}
			return updateCommand;
		}		
		#endregion

		#region DeleteSampleData
		/// <summary>
		/// 取得删除底稿操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetDeleteCommand(string sampleID,string surfaceID,string stamp)
		{
			// The command is rebuilt only when the cached command text differs from this
			// template's procedure name; otherwise the cached command and its connection are
			// reused.
			if (deleteCommand==null || deleteCommand.CommandText != "HB_RP_Delete"+sampleID+"Data")
			{
				deleteCommand = CreateSqlCommand("HB_RP_Delete"+sampleID+"Data",GetPrivateConn(Int32.Parse(sampleID)));
				deleteCommand.CommandType = CommandType.StoredProcedure;
				SqlParameterCollection deleteParms = deleteCommand.Parameters;
				deleteParms.Add(new SqlParameter("@SurfaceID", SqlDbType.Int));
				deleteParms.Add(new SqlParameter("@stamp", SqlDbType.NVarChar,40));
			}
			// The values are set on every call, even when the command is reused, so each execution
			// targets the given surface and stamp.
			deleteCommand.Parameters["@SurfaceID"].Value     = surfaceID;
			deleteCommand.Parameters["@stamp"].Value    = stamp;
			return deleteCommand;
		}
		/// <summary>
		/// 删除GS私有库印记数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <returns></returns>
		public bool DeleteSampleData(string sampleID,string surfaceID,string stamp)
		{
			try 
			{
				deleteCommand = GetDeleteCommand(sampleID,surfaceID,stamp);
				// The connection is opened only when it is not already open. The finally block
				// closes it but keeps the command cached in the field.
				if(deleteCommand.Connection.State != System.Data.ConnectionState.Open)
					deleteCommand.Connection.Open();
				
				// The result is true only when the procedure reports at least one affected row. A
				// count of 0, or -1 when the procedure reports no counts, gives false.
				int j = deleteCommand.ExecuteNonQuery();
				if(j>0)
					return true;
				else
					return false;
			} 
			catch (Exception err) 
			{
				throw err;
			}
			finally 
			{
				deleteCommand.Connection.Close();
			}
		}		
		#endregion		

		#region DeleteConsData
		/// <summary>
		/// 删除合并抵消数据表
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="versionList"></param>
		/// <returns>成功,返回true;失败,返回false</returns>
		public bool DeleteConsData(string dealFirmCode , string sampleID, string period,string versionList)
		{
			// Turns a comma list of versions into quoted SQL literals: "1,2" becomes '1','2'.
			// SqlText doubles any single quote inside a value first, and only then are the commas
			// expanded.
			versionList = "'"+SqlText(versionList).Replace(",","','" )+"'";

			string[]    version = versionList.Split(Convert.ToChar(","));
			string[] sheetIDArray;     

			// The sheet ids come from the template's SheetAttrib rows. GetSheetIDArray throws when
			// the template has none, because it trims a comma from an empty string.
			GetSheetIDArray(sampleID,out sheetIDArray);
			string sql = "";

			// One DELETE per sheet removes the Content rows whose surface matches the versions and
			// the period. The Content deletes come first because they find their surfaces through
			// the Surface rows that the last statement removes.
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				sql = sql +" DELETE FROM Content_"+sampleID+"_"+sheetIDArray[i]
					+"\t\tWHERE Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID in " 
					+"\t\t(Select Surface_"+sampleID+".SurfaceID from Surface_"+sampleID+"\t\t\tWHERE (Surface_"+sampleID+".Version in ("+versionList+")) " 
					+"\t\t\tAND (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"'))";
			}   
			
			// The Surface rows are deleted last, in the same batch, and the whole text is sent as
			// one command.
			sql = sql +" DELETE FROM Surface_"+sampleID 
				+"\t\tWHERE SurfaceID in " 
				+"\t\t(Select Surface_"+sampleID+".SurfaceID from Surface_"+sampleID+"\t\t\tWHERE (Surface_"+sampleID+".Version in ("+versionList+")) " 
				+"\t\t\tAND (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"'))";

			// The connection is created closed. The command opens it, and the finally block closes
			// it and disposes the command on both success and failure.
			SqlConnection myConn = GetPrivateConn(Int32.Parse(sampleID));
			SqlCommand myCom = null;

			try 
			{
				myCom = CreateSqlCommand(sql , myConn);
                myCom.Connection.Open();
                int i = myCom.ExecuteNonQuery();
                myCom.Connection.Close();
				// The method returns true whenever the batch runs, however many rows it deleted,
				// including none.
				return true;
			}
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(myCom != null) 
				{
					if(System.Data.ConnectionState.Closed != myCom.Connection.State)
					{
						myCom.Connection.Close();
					}
					myCom.Dispose();
					myCom = null;
				}
			}
		}
		#endregion		

		#region DeleteContentData
		/// <summary>
		/// 取得删除底稿内容操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetDeleteContentCommand(string sampleID,string surfaceID)
		{
			// The command, its procedure name and the @SurfaceID value are all set only when no
			// delete command is cached.
			if (deleteCommand==null)
			{
				deleteCommand = CreateSqlCommand("HB_RP_Delete"+sampleID+"ContentData",GetPrivateConn(Int32.Parse(sampleID)));
				deleteCommand.CommandType = CommandType.StoredProcedure;
				SqlParameterCollection deleteParms = deleteCommand.Parameters;
				deleteParms.Add(new SqlParameter("@SurfaceID", SqlDbType.NVarChar));
				deleteParms["@SurfaceID"].Value     = surfaceID;
			}
			return deleteCommand;
		}
		/// <summary>
		/// 删除底稿内容数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param> 
		/// <returns></returns>
		public bool DeleteContentData(string sampleID,string surfaceID)
		{		
			try 
			{
				deleteCommand = GetDeleteContentCommand(sampleID,surfaceID);
				if(deleteCommand.Connection.State != System.Data.ConnectionState.Open)
					deleteCommand.Connection.Open();
				
				// The result is true only for a positive affected-row count. The finally block
				// closes the connection and leaves the command in the field.
				int j = deleteCommand.ExecuteNonQuery();
				if(j>0)
					return true;
				else
					return false;
			} 
			catch (Exception err) 
			{
				throw err;
			}
			finally 
			{
				deleteCommand.Connection.Close();
			}
		}		

		#endregion

		#region GetSheetSurfaceData
		/// <summary>
		/// 取得载入查询底稿操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadSurfaceDataCommand(string sampleID)
		{
			// Every caller shown sets loadCommand to null right after this returns, so each load
			// normally builds a new command with a new private connection.
			if (loadCommand==null)
			{
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"SurfaceData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;
				
				// @SurfaceID is sent as NVarChar of up to 40 characters, and the caller's string
				// is passed as it is.
				loadCommand.Parameters.Add(new SqlParameter("@SurfaceID",     SqlDbType.NVarChar, 40));
				
			}
			return loadCommand;
		}

		/// <summary>
		/// 载入集团表头表格数据
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public SurfaceData GetSurfaceData(string sampleID,string SurfaceID)
		{
			// The mapping directs the procedure's first result set into the Surface table of the
			// new dataset, whatever name the procedure gives it.
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Surface"); 
			SurfaceData ds = new SurfaceData(); 

			adapter.SelectCommand = this.GetLoadSurfaceDataCommand(sampleID); 
			// Clearing the cache makes the next loader build its own command. The adapter keeps
			// this command until a later load replaces it or Dispose releases it.
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@SurfaceID"].Value = SurfaceID;

				// Fill opens a closed connection and closes it again when it is done. Rows go into
				// the Surface table of a fresh dataset, so the result holds only this call's rows.
				adapter.Fill(ds.Tables["Surface"]);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
		}
		#endregion		
		
		#region GetProcessStampCommand
		private SqlCommand GetLoadProcessStampCommand(string sampleID)
		{
		
			if (loadCommand==null)
			{
				// The procedure name embeds the template id, just like the surface loader, and
				// takes the same @SurfaceID text parameter.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"ProcessStamp",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@SurfaceID",     SqlDbType.NVarChar, 40));
				
			}
			return loadCommand;
		}

		/// <summary>
		/// 载入报表底稿流程印记
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public string GetProcessStamp(string sampleID,string SurfaceID)
		{
			DataSet dsProcessStamp = new DataSet();

			// The process-stamp command goes onto the shared adapter with no table mapping reset.
			// The result is read by position from a plain DataSet, so the mapping name makes no
			// difference here.
			adapter.SelectCommand = this.GetLoadProcessStampCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@SurfaceID"].Value = SurfaceID;
				adapter.Fill(dsProcessStamp);

				// The stamp is the first column of the first returned row, converted through
				// SYDAFENString.ToString. When no row is returned, the method gives an empty
				// string.
				if(dsProcessStamp.Tables[0].Rows.Count!=0)
				{
					return SYDAFENString.ToString(dsProcessStamp.Tables[0].Rows[0][0]);
				}
				return "";
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
		}
		#endregion

		#region GetSurfaceDataByPeriod
		/// <summary>
		/// 取得载入查询底稿操作(按期间载入)
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadSurfaceDataByPeriodCommand(string sampleID)
		{

			if (loadCommand==null)
			{
				// Three filters are sent: reporting firm code (up to 20 characters), period (up to
				// 40) and version. Version goes into an Int parameter, so the string the caller
				// passes is converted when the command runs.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"SurfaceDataByPeriod",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@ReportFirmCode",     SqlDbType.NVarChar, 20));
				loadCommand.Parameters.Add(new SqlParameter("@TypeValue",     SqlDbType.NVarChar, 40));
				loadCommand.Parameters.Add(new SqlParameter("@Version",SqlDbType.Int ));
				
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团表头表格数据(按期间载入)
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public SurfaceData GetSurfaceData(string sampleID,string firmCode,string period, string version)
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Surface"); 
			SurfaceData ds = new SurfaceData(); 

			adapter.SelectCommand = this.GetLoadSurfaceDataByPeriodCommand(sampleID); 
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@ReportFirmCode"].Value = firmCode;
				adapter.SelectCommand.Parameters["@TypeValue"].Value = period;
				adapter.SelectCommand.Parameters["@Version"].Value = version;

				adapter.Fill(ds.Tables["Surface"]);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
		}
		#endregion

		#region IsExist
		private SqlCommand GetLoadIsExistDataCommand(string sampleID)
		{
			if (loadCommand==null)
			{
				// Same pattern of one procedure per template id. This procedure is asked for
				// surfaces of a period and a reporting firm.
				loadCommand = CreateSqlCommand("HB_RP_ISEXIST"+sampleID+"Data",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;
				
				loadCommand.Parameters.Add(new SqlParameter("@TypeValue",     SqlDbType.NVarChar, 40));
				loadCommand.Parameters.Add(new SqlParameter("@ReportFirmCode",     SqlDbType.NVarChar, 40));
			}
			return loadCommand;
		}
		
		
		/// <summary>
		/// 查询底稿ID是否存在
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public bool IsExist(string sampleID,string period, string reportFirmCode)
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Surface"); 
			SurfaceData ds = new SurfaceData(); 

			adapter.SelectCommand = this.GetLoadIsExistDataCommand(sampleID); 
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@TypeValue"].Value = period;
				adapter.SelectCommand.Parameters["@ReportFirmCode"].Value = reportFirmCode;
				adapter.Fill(ds.Tables["Surface"]);
				// Existence means the procedure returned at least one row into the Surface table.
				// What the row contains is not checked.
				if(ds.Tables["Surface"].Rows.Count>0)
				{
					return true;
				}			
				return false;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
		}
	
		#endregion

		#region SaveSurfaceData
		/// <summary>
		/// 取得插入保存报表底稿操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetInsertSurfaceDataCommand(string sampleID)
		{
		    
			// Create the insert command.
			
			if (insertCommand==null)
			{
				// The insert procedure returns the new SurfaceID and STimeStamp through output
				// parameters. Both are bound to row columns, so Update writes them back into each
				// inserted row, and after a true result the caller can read the new id from the
				// dataset.
				insertCommand = CreateSqlCommand("HB_RP_Insert"+sampleID+"SurfaceData",GetPrivateConn(Int32.Parse(sampleID)));
				insertCommand.CommandType = CommandType.StoredProcedure;
				// Add the insert parameters. 
				SqlParameterCollection insertParms = insertCommand.Parameters;
				insertParms.Add(new SqlParameter("@SurfaceID", SqlDbType.Int));
				// sType is a single fixed-width NChar character. The other text fields are
				// variable NVarChar values with the sizes shown.
				insertParms.Add(new SqlParameter("@sType",SqlDbType.NChar,1));
				insertParms.Add(new SqlParameter("@TypeValue", SqlDbType.NVarChar,40));
				insertParms.Add(new SqlParameter("@OperatorID", SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@SDealFirmCode", SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@ReportFirmCode", SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@ReportFirmName", SqlDbType.NVarChar, 40));
				insertParms.Add(new SqlParameter("@ReportNote", SqlDbType.NVarChar, 511));
				insertParms.Add(new SqlParameter("@Version", SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@STimeStamp", SqlDbType.NVarChar, 40));

				insertParms["@SurfaceID"].SourceColumn     = "SurfaceID";
				// Output direction means the row's own SurfaceID is not sent; the database assigns
				// the id and returns it.
				insertParms["@SurfaceID"].Direction        = ParameterDirection.Output;
				insertParms["@STimeStamp"].SourceColumn		= "STimeStamp";
				insertParms["@STimeStamp"].Direction		= ParameterDirection.Output;
				insertParms["@sType"].SourceColumn         = "sType";
				insertParms["@TypeValue"].SourceColumn         = "TypeValue";
				insertParms["@OperatorID"].SourceColumn = "OperatorID";
				insertParms["@SDealFirmCode"].SourceColumn    = "SDealFirmCode";
				insertParms["@ReportFirmCode"].SourceColumn    = "ReportFirmCode";
				insertParms["@ReportFirmName"].SourceColumn     = "ReportFirmName";
				insertParms["@ReportNote"].SourceColumn     = "ReportNote";
				insertParms["@Version"].SourceColumn     = "Version";
				insertParms["@STimeStamp"].SourceColumn     = "STimeStamp";
				
			}					
			return insertCommand;
		}
		/// <summary>
		/// 保存报表底稿
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public bool InsertSurfaceData(SurfaceData ds,string sampleID)
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Surface");
				
			adapter.InsertCommand			= GetInsertSurfaceDataCommand(sampleID);
			// insertCommand is cleared right after it is taken, so the other insert methods, which
			// also check this field, build their own commands.
			insertCommand = null;
			try 
			{ 
				// Only Added rows of the Surface table are inserted; Unchanged rows are skipped.
				adapter.Update(ds,"Surface");
			} 
			catch (Exception exp) 
			{
				throw exp;
			}

			if(ds.HasErrors == true) 
			{
				ds.Tables["SampleOperate"].GetErrors()[0].ClearErrors();
				return false;
			}
			
			ds.AcceptChanges();
			return true;
		}	
		#endregion

		#region GetAllHaveDataForPeriodFirmData
		/// <summary>
		/// 取得某期间有报表数据的全部企业
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public FirmData GetAllHaveDataForPeriodFirmData(string sampleID, string period)
		{
			FirmData ds = new FirmData();
			// Selects each distinct reporting firm that has a version 0 Surface row in the period.
			// The rows go into the dataset's Company table as cComCode and cComAbbName.
			string commandText = "SELECT Distinct Surface_" + sampleID + ".ReportFirmCode as cComCode,  Surface_" + sampleID
				+ ".ReportFirmName as cComAbbName  FROM Surface_" + sampleID
				+ " WHERE (Surface_" + sampleID + ".TypeValue = '" + SqlText(period) + "' and version=0)";

			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				// A local adapter with its own connection is used. The finally block disposes that
				// connection, the command and the adapter whether or not Fill succeeds.
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(ds, "Company");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
			return ds;
		}
		#endregion
		
		#region GetCorrAliasData
		/// <summary>
		/// 取得载入查询别名操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadCoorAliasListCommand()
		{
			// Create the Add command. 
			if (loadCommand==null)
			{
				// Alias settings are read from the main database given by GetAccConnStr, not from
				// the template's private database. The procedure takes the template id as an Int.
				loadCommand = CreateSqlCommand("HB_RP_GetCoorAliasList",new SqlConnection(GetAccConnStr()));
				loadCommand.CommandType = CommandType.StoredProcedure;
				loadCommand.Parameters.Add(new SqlParameter("@SampleID",SqlDbType.Int));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 取得别名配置信息
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public string GetCoorAliasList(string sampleID) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "CoorAlias");

			DataSet ds = new DataSet();

			try 
			{
				adapter.SelectCommand = GetLoadCoorAliasListCommand();
				loadCommand = null;
				// The string sampleID is assigned to an Int parameter and converted when the
				// command runs.
				adapter.SelectCommand.Parameters["@SampleID"].Value = sampleID;
				adapter.Fill(ds);
				// The alias rows are turned into an XML string by TransferTable before they are
				// returned.
				return TransferTable(ds);
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
		}

		/// <summary>
		/// 将别名表转化为XML
		/// </summary>
		/// <param name="ds"></param>
		private string TransferTable(DataSet ds)
		{
			// The document starts as an empty NewDataSet root, and one child element is appended
			// for each alias row.
			XmlDocument xd = new XmlDocument();
			xd.LoadXml("<NewDataSet></NewDataSet>");
			XmlElement root = xd.DocumentElement;

			// An empty first table leaves the root with no children.
			int rPos = ds.Tables[0].Rows.Count;
			for(int i=0;i<rPos;i++)
			{
				// Values are read by position from columns 0, 1 and 2, so the procedure's column
				// order matters. A row ("A", "S1!B2", "1") yields <AliasCoor SName="A"
				// CellCoor="S1!B2" SType="1" />.
				string sName  = ds.Tables[0].Rows[i][0].ToString();
				string cellCoor = ds.Tables[0].Rows[i][1].ToString();
				string sType = ds.Tables[0].Rows[i][2].ToString();

				XmlElement element = xd.CreateElement("AliasCoor");
				element.SetAttribute("SName", sName);
				element.SetAttribute("CellCoor", cellCoor);
				element.SetAttribute("SType", sType);
				root.AppendChild(element);
			}
			return xd.InnerXml;
		}
		#endregion		

		#region InsertTradeData
		/// <summary>
		/// 取得插入集团往来表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetInsertTradeCommand(string sampleID)
		{
		    
			// Create the insert command. 
			if (insertCommand==null)
			{				
				// Seven columns of each Added Trade row are passed to the template's trade
				// procedure. TradeValue is sent as Decimal, and the other fields are sent as Int
				// or sized NVarChar.
				insertCommand = CreateSqlCommand("HB_RP_INSERT"+sampleID+"TradeData",GetPrivateConn(Int32.Parse(sampleID)));
				insertCommand.CommandType = CommandType.StoredProcedure;
				
				SqlParameterCollection insertParms = insertCommand.Parameters;

				insertParms.Add(new SqlParameter("@SurfaceID",       SqlDbType.Int));
				insertParms.Add(new SqlParameter("@SelfFirmCode",    SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@SelfFirmName",    SqlDbType.NVarChar, 40));
				insertParms.Add(new SqlParameter("@OtherFirmCode",   SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@OtherFirmName",   SqlDbType.NVarChar, 40));
				insertParms.Add(new SqlParameter("@ItemCode",        SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@TradeValue",      SqlDbType.Decimal));

				insertParms["@SurfaceID"].SourceColumn        = "SurfaceID";
				insertParms["@SelfFirmCode"].SourceColumn     = "SelfFirmCode";
				insertParms["@SelfFirmName"].SourceColumn     = "SelfFirmName";
				insertParms["@OtherFirmCode"].SourceColumn    = "OtherFirmCode";
				insertParms["@OtherFirmName"].SourceColumn    = "OtherFirmName";
				insertParms["@ItemCode"].SourceColumn         = "ItemCode";
				insertParms["@TradeValue"].SourceColumn       = "TradeValue";
			}					
			return insertCommand;
		}
		
		/// <summary>
		/// 插入集团往来表
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="tradeData"></param>
		/// <returns></returns>
		public bool InsertTradeData(string sampleID,TradeData tradeData)
		{
			SqlDataAdapter adapter = new SqlDataAdapter();

			adapter.TableMappings.Add("Table", "Trade");
				
			// The local adapter gets a fresh insert command, and the field is cleared on the next
			// line so that later inserts build their own.
			adapter.InsertCommand        = GetInsertTradeCommand(sampleID);
			insertCommand = null;

			try 
			{
				// Only Added rows of the Trade table are inserted. Modified or Deleted rows make
				// Update throw InvalidOperationException, because no commands are set for them.
				adapter.Update(tradeData,"Trade");
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(ConnectionState.Closed != adapter.InsertCommand.Connection.State) 
				{
					this.adapter.InsertCommand.Connection.Close();
				}
			}

			if(tradeData.HasErrors == true) 
			{
				tradeData.Tables["Trade"].GetErrors()[0].ClearErrors();
				return false;
			}
			
			tradeData.AcceptChanges();
			return true;
		}	
		#endregion
		
		#region InsertSellData
		/// <summary>
		/// 取得插入集团销售表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetInsertSellCommand(string sampleID)
		{
		    
			// Create the insert command. 
			if (insertCommand==null)
			{				
				// The sales insert follows the same pattern: eight Sell columns are bound by name,
				// and the three amounts are sent as Decimal.
				insertCommand = CreateSqlCommand("HB_RP_INSERT"+sampleID+"SellData",GetPrivateConn(Int32.Parse(sampleID)));
				insertCommand.CommandType = CommandType.StoredProcedure;
				
				SqlParameterCollection insertParms = insertCommand.Parameters;


				insertParms.Add(new SqlParameter("@SurfaceID",          SqlDbType.Int));
				insertParms.Add(new SqlParameter("@SelfFirmCode",    SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@OtherFirmCode",   SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@SelfFirmName",    SqlDbType.NVarChar, 40));
				insertParms.Add(new SqlParameter("@OtherFirmName",   SqlDbType.NVarChar, 40));
				insertParms.Add(new SqlParameter("@SellGrossProfitsRate",  SqlDbType.Decimal));
				insertParms.Add(new SqlParameter("@SellIncome",     SqlDbType.Decimal));
				insertParms.Add(new SqlParameter("@SellInnerStock",      SqlDbType.Decimal));

				insertParms["@SurfaceID"].SourceColumn        = "SurfaceID";
				insertParms["@SelfFirmCode"].SourceColumn     = "SelfFirmCode";
				insertParms["@OtherFirmCode"].SourceColumn    = "OtherFirmCode";
				insertParms["@SelfFirmName"].SourceColumn     = "SelfFirmName";
				insertParms["@OtherFirmName"].SourceColumn    = "OtherFirmName";
				insertParms["@SellGrossProfitsRate"].SourceColumn   = "SellGrossProfitsRate";
				insertParms["@SellIncome"].SourceColumn       = "SellIncome";
				insertParms["@SellInnerStock"].SourceColumn         = "SellInnerStock";
			}					
			return insertCommand;
		}
		
		/// <summary>
		/// 插入集团销售表
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="sellData"></param>
		/// <returns></returns>
		public bool InsertSellData(string sampleID,SellData sellData)
		{
			SqlDataAdapter adapter = new SqlDataAdapter();

			adapter.TableMappings.Add("Table", "Sell");
				
			adapter.InsertCommand        = GetInsertSellCommand(sampleID);
			insertCommand = null;

			try 
			{
				// Only Added rows of the Sell table are sent through the procedure.
				adapter.Update(sellData,"Sell");
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(ConnectionState.Closed != adapter.InsertCommand.Connection.State) 
				{
					this.adapter.InsertCommand.Connection.Close();
				}
			}

			if(sellData.HasErrors == true) 
			{
				sellData.Tables["Sell"].GetErrors()[0].ClearErrors();
				return false;
			}
			
			sellData.AcceptChanges();
			return true;
		}
		#endregion


		#region InsertInvestData
		
		/// <summary>
		/// 取得插入集团投资表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetInsertInvestCommand(string sampleID)
		{
		    
			// Create the insert command. 
			if (insertCommand==null)
			{				
				// Investment rows are inserted with a parameterized INSERT ... SELECT text instead
				// of a procedure. The table name carries the template id, as in Invest_12.
				string strInvestCommand ="INSERT Invest_"+ sampleID + "(SurfaceID,SelfFirmCode,OtherFirmCode,SelfFirmName,OtherFirmName"
					+ ",InvestShare,InvestValue,InvestDevalueArranged,InvestmentIncome)"
					+ "SELECT @SurfaceID,@SelfFirmCode,@OtherFirmCode,@SelfFirmName"
					+ ",@OtherFirmName,@InvestShare,@InvestValue,@InvestDevalueArranged"
					+ ",@InvestmentIncome";
				insertCommand = CreateSqlCommand(strInvestCommand,GetPrivateConn(Int32.Parse(sampleID)));
				// Text command type: the parameters below fill the @ placeholders in the
				// statement, and SourceColumn names the row column each one takes.
				insertCommand.CommandType = CommandType.Text;
				
				SqlParameterCollection insertParms = insertCommand.Parameters;
				

				insertParms.Add(new SqlParameter("@SurfaceID",          SqlDbType.Int));
				insertParms.Add(new SqlParameter("@SelfFirmCode",    SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@OtherFirmCode",   SqlDbType.NVarChar, 20));
				insertParms.Add(new SqlParameter("@SelfFirmName",    SqlDbType.NVarChar, 40));
				insertParms.Add(new SqlParameter("@OtherFirmName",   SqlDbType.NVarChar, 40));
				insertParms.Add(new SqlParameter("@InvestDevalueArranged",  SqlDbType.Decimal));
				insertParms.Add(new SqlParameter("@InvestShare",   SqlDbType.Decimal));
				insertParms.Add(new SqlParameter("@InvestValue",      SqlDbType.Decimal));
				insertParms.Add(new SqlParameter("@InvestmentIncome",    SqlDbType.Decimal));

				insertParms["@SurfaceID"].SourceColumn        = "SurfaceID";
				insertParms["@SelfFirmCode"].SourceColumn     = "SelfFirmCode";
				insertParms["@OtherFirmCode"].SourceColumn    = "OtherFirmCode";
				insertParms["@SelfFirmName"].SourceColumn     = "SelfFirmName";
				insertParms["@OtherFirmName"].SourceColumn    = "OtherFirmName";
				insertParms["@InvestDevalueArranged"].SourceColumn   = "InvestDevalueArranged";
				insertParms["@InvestShare"].SourceColumn    = "InvestShare";
				insertParms["@InvestValue"].SourceColumn        = "InvestValue";
				insertParms["@InvestmentIncome"].SourceColumn      = "InvestmentIncome";
			}					
			return insertCommand;
		}
		
		/// <summary>
		/// 插入集团投资表信息
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="investData"></param>
		/// <returns></returns>
		public bool InsertInvestData(string sampleID,InvestData investData)
		{
			SqlDataAdapter adapter = new SqlDataAdapter();

			adapter.TableMappings.Add("Table", "Invest");
				
			adapter.InsertCommand        = GetInsertInvestCommand(sampleID);
			insertCommand = null;

			try 
			{
				adapter.Update(investData,"Invest");
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(ConnectionState.Closed != adapter.InsertCommand.Connection.State) 
				{
					this.adapter.InsertCommand.Connection.Close();
				}
			}

			if(investData.HasErrors == true) 
			{
				investData.Tables["Invest"].GetErrors()[0].ClearErrors();
				return false;
			}

			investData.AcceptChanges();
			return true;
		}
		#endregion	
		
		#region InsertReadyRateData
		
		/// <summary>
		/// 取得插入集团实际税率表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetInsertReadyRateCommand(string sampleID)
		{
		    
			// Create the insert command. 
			if (insertCommand==null)
			{				
				// The rate insert binds only three columns: SurfaceID, ItemCode and the Decimal
				// ReadyRateValue.
				insertCommand = CreateSqlCommand("HB_RP_INSERT"+sampleID+"ReadyRateData",GetPrivateConn(Int32.Parse(sampleID)));
				insertCommand.CommandType = CommandType.StoredProcedure;
				
				SqlParameterCollection insertParms = insertCommand.Parameters;

				insertParms.Add(new SqlParameter("@SurfaceID",          SqlDbType.Int));
				insertParms.Add(new SqlParameter("@ReadyRateValue",    SqlDbType.Decimal));
				insertParms.Add(new SqlParameter("@ItemCode",   SqlDbType.NVarChar, 20));

				insertParms["@SurfaceID"].SourceColumn        = "SurfaceID";
				insertParms["@ReadyRateValue"].SourceColumn     = "ReadyRateValue";
				insertParms["@ItemCode"].SourceColumn    = "ItemCode";
			
			}					
			return insertCommand;
		}
		
		/// <summary>
		/// 插入集团应交税费实际税率表信息
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		public bool InsertReadyRateData(string sampleID,ReadyRateData ds)
		{
			SqlDataAdapter adapter = new SqlDataAdapter();

			adapter.TableMappings.Add("Table", "ReadyRate");
				
			adapter.InsertCommand        = GetInsertReadyRateCommand(sampleID);
			insertCommand = null;

			try 
			{
				// Only Added rows of the ReadyRate table are inserted.
				adapter.Update(ds,"ReadyRate");
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(ConnectionState.Closed != adapter.InsertCommand.Connection.State) 
				{
					this.adapter.InsertCommand.Connection.Close();
				}
			}

			if(ds.HasErrors == true) 
			{
				ds.Tables["ReadyRate"].GetErrors()[0].ClearErrors();
				return false;
			}

			ds.AcceptChanges();
			return true;
		}
		#endregion
		
		#region GetTradeData
		/// <summary>
		/// 取得载入查询往来操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadTradeDataCommand(string sampleID)
		{
			if (loadCommand==null)
			{
				// Trade rows for one surface come from the template's HB_RP_Get procedure, which
				// takes @SurfaceID as an Int.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"TradeData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;
				loadCommand.Parameters.Add(new SqlParameter("@SurfaceID",SqlDbType.Int));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团往来表
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public TradeData GetTradeData(string sampleID,string surfaceID) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Trade"); 
			TradeData ds = new TradeData(); 

			adapter.SelectCommand = GetLoadTradeDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				// The SurfaceID string goes into an Int parameter, so a non-numeric value fails
				// when the command runs.
				adapter.SelectCommand.Parameters["@SurfaceID"].Value  = surfaceID;
				// Fill(ds) relies on the "Table" to "Trade" mapping set above, so the rows land in
				// the typed dataset's Trade table.
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				// Fill already closes a connection it opened itself. This check closes the
				// connection if it was left open after an exception.
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion		
		
		#region GetSellData
		/// <summary>
		/// 取得载入查询销售表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadSellDataCommand(string sampleID)
		{
			if (loadCommand==null)
			{
				// The sales loader matches the trade loader except for the procedure name.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"SellData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@SurfaceID",SqlDbType.Int));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团销售表
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public SellData GetSellData(string sampleID,string surfaceID) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Sell"); 
			SellData ds = new SellData(); 

			adapter.SelectCommand = GetLoadSellDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@SurfaceID"].Value  = surfaceID;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion		
				
		#region GetInvestData
		/// <summary>
		/// 取得载入查询投资表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadInvestDataCommand(string sampleID)
		{
			if (loadCommand==null)
			{
				// The investment loader matches the trade loader except for the procedure name.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"InvestData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@SurfaceID",SqlDbType.Int));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团投资表
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public InvestData GetInvestData(string sampleID,string surfaceID) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Invest"); 
			InvestData ds = new InvestData(); 

			adapter.SelectCommand = GetLoadInvestDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@SurfaceID"].Value  = surfaceID;
				
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion				
		
		#region GetReadyRateData
		/// <summary>
		/// 取得载入查询实际税率表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadReadyRateDataCommand(string sampleID)
		{
			if (loadCommand==null)
			{
				// The rate loader matches the trade loader except for the procedure name.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"ReadyRateData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;
				
				loadCommand.Parameters.Add(new SqlParameter("@SurfaceID",SqlDbType.Int));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团实际税率表
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public ReadyRateData GetReadyRateData(string sampleID,string surfaceID) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "ReadyRate"); 
			ReadyRateData ds = new ReadyRateData(); 

			adapter.SelectCommand = GetLoadReadyRateDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@SurfaceID"].Value  = surfaceID;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion		

		#region GetReportFirmListForPeriod
		/// <summary>
		/// 取得载入报表企业列表操作
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadReportFirmListForPeriodCommand(string sampleID)
		{
			if (loadCommand==null)
			{
				// The firm list procedure is also keyed by a single Int @SurfaceID.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"ReportFirmListForPeriodData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;
				loadCommand.Parameters.Add(new SqlParameter("@SurfaceID",SqlDbType.Int));
			}
			return loadCommand;
		}

		/// <summary>
		/// 载入报表企业列表
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public ReportFirmListData GetReportFirmListForPeriod(string surfaceID, string sampleID) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "ReportFirmList"); 
			ReportFirmListData ds = new ReportFirmListData();
			
			adapter.SelectCommand = GetLoadReportFirmListForPeriodCommand(sampleID);
			loadCommand = null;

			try 
			{
				// This method takes surfaceID first and sampleID second, the reverse of most other
				// methods in this class.
				adapter.SelectCommand.Parameters["@SurfaceID"].Value  = surfaceID;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion		

		#region GetConsolidateItemForPeriod
		/// <summary>
		/// 取得一个表格报表格式单的合并项目
		/// </summary>
		/// <param name="surfaceID"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public ConsolidateItemData GetConsolidateItemForPeriod(string surfaceID, string sampleID) 
		{
			ConsolidateItemData ds = new ConsolidateItemData();

			// Joins the template's Trade rows for one surface to the shared ConsolidateItem table
			// on item code, returning each item once. The item code comes from the Trade row, and
			// the rest comes from the ConsolidateItem row.
			string strSelectCommand = "SELECT DISTINCT ci.ConsolidateItemID, tr.ItemCode as ConsolidateItemCode" 
				+ ",  ci.ConsolidateItemName, ci.SystemName, ci.ConsolidateItemType, ci.TypeName" 
				+ ", ci.IsInclude, RateName FROM Trade_" + sampleID + " tr " 
				+ " INNER JOIN ConsolidateItem ci ON tr.ItemCode = ci.ConsolidateItemCode" 
				+ " WHERE (tr.SurfaceID = @SurfaceID)";

			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(strSelectCommand, myConn);
				// AddWithValue sends the surface id as NVarChar, and SQL Server converts it for
				// the comparison with the numeric column.
				adapter.SelectCommand.Parameters.AddWithValue("@SurfaceID", surfaceID);
				adapter.Fill(ds, "ConsolidateItem");
				return ds;
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
		
		}
		#endregion
		
		#region GetConsolidateData
		/// <summary>
		/// 取得合并抵消数据
		/// </summary>
		/// <param name="dealFirmCode">底稿所属企业</param>
		/// <param name="period">期间</param>
		/// <param name="sampleID">sampleID</param>
		/// <param name="sheetID">sheetID</param>
		/// <returns>DataSet</returns>
		public DataSet GetConsolidateData(string dealFirmCode , string period, string sampleID , string[] sheetID ,string[] alias,string version)
		{
			DataSet ds = new DataSet();
			string commandText = "";
			// One SELECT is appended per sheet id, so Fill creates one table per sheet, named
			// SampleData, SampleData1, SampleData2 and so on in sheetID order.
			for(int j =0;j<sheetID.Length;j++)
			{
				string temp = "SELECT \n";
				temp = temp + "Content_"+sampleID+"_"+sheetID[j] +".*\n";
				temp = temp+"\n FROM Surface_"+sampleID.Trim()+"\n";

				temp = temp+" LEFT JOIN Content_"+sampleID.Trim()+"_"+sheetID[j].Trim()+" ON Surface_"+sampleID.Trim()+".SurfaceID = Content_"+sampleID.Trim()+"_"+sheetID[j].Trim()+".SurfaceID\n";
				// An empty period drops the period filter and selects every period of the version.
				// Otherwise both the period and the version must match.
				if(period.Equals(""))
					temp += " WHERE (Surface_"+sampleID.Trim()+".Version = '"+SqlText(version)+"')";
				else
					temp +=" WHERE (Surface_"+sampleID.Trim()+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID.Trim()+".Version = '"+SqlText(version)+"')";

				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			try 
			{ 
				SqlConnection myConn = GetPrivateConn(Int32.Parse(sampleID)); 
				adapter = new SqlDataAdapter(commandText,myConn);
				adapter.Fill(ds,"SampleData");

				return ds;
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
		}
		#endregion
	
		#region GetTotalData
		/// <summary>
		/// 获得直属子公司汇总值
		/// </summary>
		/// <param name="period"></param>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeList"></param>
		/// <returns></returns>
		public DataSet GetTotalData(string period, string sampleID, string[] firmCodeList)
		{
			DataSet ds = new DataSet();
			// Only version 0 rows of the listed firms are read, across all sheets, and then every
			// column is summed into a single row.
			ds = GetSimpleDataForTotal(period,sampleID,firmCodeList);
			return  SumDataSet(ds);
		}		
		#endregion		

		#region GetTotalData 自动抓取参与合并方
		/// <summary>
		/// 获得参与合并方汇总值
		/// </summary>
		/// <param name="period">起始期间</param>
		/// <param name="sampleID">模板ID</param>
		/// <param name="joinFirmInfo">参与合并方信息</param>
		/// <returns></returns>
		public DataSet GetTotalData(string period, string sampleID, Hashtable joinFirmInfo)
		{
			// Up to three firm groups are read and merged, each only when its Hashtable entry is
			// present. Direct firms use version 0, merged-item firms use the versions stored under
			// their own key, and indirect firms use version 1.
			DataSet ds = new DataSet();
			//直属企业
			if(joinFirmInfo[ReportInfoEnum.Hashtable_ZS_VERSIONArray] != null)
				ds = GetSimpleDataForTotal(period,sampleID,(string[])joinFirmInfo[ReportInfoEnum.Hashtable_ZS_VERSIONArray],new string[]{"0"});

			//合并项目
			if(joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_Version] != null)
			{
				DataSet dsMergeItem = new DataSet();
				dsMergeItem = GetSimpleDataForTotal(period,sampleID,(string[])joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_VersionArray],(string[])joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_Version]);
				// Merge appends rows into tables of the same name, so the SampleData rows of every
				// group are summed together by SumDataSet.
				ds.Merge(dsMergeItem);
			}

			//非直属权益
			if(joinFirmInfo[ReportInfoEnum.Hashtable_Code_VersionArray] != null)
			{
				DataSet dsFZS = new DataSet();
				dsFZS = GetSimpleDataForTotal(period,sampleID,(string[])joinFirmInfo[ReportInfoEnum.Hashtable_Code_VersionArray],new string[]{"1"});
				ds.Merge(dsFZS);
			}

			return  SumDataSet(ds);
		}

		#endregion

		#region GetTotalDataHashtable

		/// <summary>
		/// 获得直属子公司汇总值
		/// </summary>
		/// <param name="period"></param>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeList"></param>
		/// <returns></returns>
		public StringDictionary GetTotalDataHash(string period, string sampleID, string[] firmCodeList, string version)
		{
			DataSet ds = new DataSet();
			// The version argument is not part of this read; only version 0 rows are summed, and
			// the totals come back as text keyed by column name.
			ds = GetSimpleDataForTotal(period,sampleID,firmCodeList);
			return  SumDataSetHash(ds);
		}

		#endregion		


		#region GetDraftData 抓取工作底稿数据(不保存)
		/// <summary>
		/// Returns null when no Surface row exists for the period with the first requested version,
		/// so version must hold at least one element. Otherwise the statistics for all requested
		/// versions come first, and the direct-firm, indirect-firm and item-version data are merged
		/// in after them.
		/// </summary>
		public DataSet GetDraftData(string dealFirmCode , string period , string sampleID , string[] version,Hashtable joinFirmInfo)
		{
			//检查是否该工作底稿是否已做调整数据
			if(!HasGetConsolidateData(dealFirmCode , period , sampleID, version[0]))
				return null;

			//抓取内容数据
			DataSet ds = new DataSet();
			ds = GetStatData(dealFirmCode , period, sampleID,version);

			//权益
			if(joinFirmInfo[ReportInfoEnum.Hashtable_ZS_VERSIONArray] != null)
			{
				DataSet dsQY = new DataSet();
				dsQY = GetSimpleData(period,sampleID,(string[])joinFirmInfo[ReportInfoEnum.Hashtable_ZS_VERSIONArray],0);
				ds.Merge(dsQY);
			}

			//非直属权益
			if(joinFirmInfo[ReportInfoEnum.Hashtable_Code_VersionArray] != null)
			{
				DataSet dsFZS = new DataSet();
				dsFZS = GetSimpleData(period,sampleID,(string[])joinFirmInfo[ReportInfoEnum.Hashtable_Code_VersionArray],1);
				ds.Merge(dsFZS);
			}

			//非直属功能点
			if(joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_Version] != null)
			{
				DataSet dsSmallAdd = new DataSet();
				dsSmallAdd = GetStatData(dealFirmCode , period, sampleID, (string[])joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_Version]);
				ds.Merge(dsSmallAdd);
			}

			return ds;
		}

		/// <summary>
		/// 检查某个工作底稿是否已经做抵消调整
		/// </summary>
		/// <param name="dealFirmCode">底稿所属企业</param>
		/// <param name="period">期间</param>
		/// <param name="sampleID">SampleID</param>
		/// <param name="version">版本号</param>
		/// <returns></returns>
		public bool HasGetConsolidateData(string dealFirmCode , string period ,string sampleID , string version)
		{
			DataSet ds = new DataSet();
			// Any Surface row for the period and version counts as a match; the dealing firm code
			// is not part of the filter.
			string commandText = "SELECT  ReportFirmCode AS FirmCode, Version FROM Surface_"+sampleID+"\n";
			commandText =commandText+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".Version = '"+SqlText(version)+"')\n";

			SqlDataAdapter adapter = null;
			try 
			{ 
				SqlConnection myConn = GetPrivateConn(Int32.Parse(sampleID)); 
				adapter = new SqlDataAdapter(commandText,myConn);
				adapter.Fill(ds,"SampleData");

				if(ds.Tables[0].Rows.Count>0)
					return true;
				else
					return false;
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
		}
		#endregion

		#region GetSimpleTableData
		/// <summary>
		/// 取得报表数据(简单表  底稿按期间、母公司代码、版本接收对应版本汇总数据)
		/// </summary>
		/// <param name="dealFirmCode">底稿所属企业</param>
		/// <param name="period">期间</param>
		/// <param name="sampleID">sampleID</param>
		/// <param name="version">版本号</param>
		/// <returns>DataSet</returns>
		public DataSet GetSimpleTableData(string dealFirmCode , string period, string sampleID, string[] version)
		{
			DataSet ds = new DataSet();
			// Hands straight off to GetStatData, which reads the listing table and one table per
			// consolidation sheet and then strips the helper columns.
			ds = GetStatData(dealFirmCode , period, sampleID,version);
			return ds;
		}
		#endregion

		#region GetRegulateTableData
		/// <summary>
		/// 取得报表数据(调整表  底稿按期间、权益单位企业代码、版本接收对应版本汇总数据)
		/// </summary>
		/// <param name="dealFirmCode">底稿所属企业</param>
		/// <param name="period">期间</param>
		/// <param name="sampleID">sampleID</param>
		/// <param name="version">版本号</param>
		/// <returns>DataSet</returns>
		public DataSet GetRegulateTableData(string dealFirmCode , string period, string sampleID, string[] version)
		{
			DataSet ds = new DataSet();
			// Hands off to GetRegulateStatData, which adds a filter on the surface's dealing firm.
			ds = GetRegulateStatData(dealFirmCode , period, sampleID,version);
			return ds;
		}
		#endregion

		#region DeleteRegulateData删除调整表数据
		/// <summary>
		/// 删除合并抵消数据表
		/// </summary>
		/// <param name="reportFirmcode">企业代码</param>
		/// <param name="sampleID">工作底稿ID</param>
		/// <param name="period">期间</param>
		/// <param name="versionList">版本号列表</param>
		/// <returns>成功,返回true;失败,返回false</returns>
		public bool DeleteRegulateData(string reportFirmcode, string sampleID, string period,string versionList)
		{
			// Same version quoting as DeleteConsData: "1,2" becomes '1','2'.
			versionList = "'"+SqlText(versionList).Replace(",","','" )+"'";

			string[]    version = versionList.Split(Convert.ToChar(","));
			string[] sheetIDArray;     

			GetSheetIDArray(sampleID,out sheetIDArray);
			string sql = "";

			for(int i=0;i<sheetIDArray.Length;i++)
			{
				// Each statement is limited to one reporting firm as well as to the versions and
				// the period, so other firms' surfaces in the same period stay.
				sql = sql +" DELETE FROM Content_"+sampleID+"_"+sheetIDArray[i]
					+"\t\tWHERE Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID in " 
					+"\t\t(Select Surface_"+sampleID+".SurfaceID from Surface_"+sampleID+"\t\t\tWHERE (Surface_"+sampleID+".Version in ("+versionList+")) " 
					+"\t\t\tAND (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"')" 
					+"\t\t\tAND (Surface_"+sampleID+".ReportFirmCode = '"+SqlText(reportFirmcode)+"'))";
			}   
			
			sql = sql +" DELETE FROM Surface_"+sampleID 
				+"\t\tWHERE SurfaceID in " 
				+"\t\t(Select Surface_"+sampleID+".SurfaceID from Surface_"+sampleID+"\t\t\tWHERE (Surface_"+sampleID+".Version in ("+versionList+")) " 
				+"\t\t\tAND (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"')" 
				+"\t\t\tAND (Surface_"+sampleID+".ReportFirmCode = '"+SqlText(reportFirmcode)+"'))";

			SqlConnection myConn = GetPrivateConn(Int32.Parse(sampleID));
			SqlCommand myCom = null;
			try 
			{
				myCom = CreateSqlCommand(sql , myConn);
                myCom.Connection.Open();
                int i = myCom.ExecuteNonQuery();
                myCom.Connection.Close();
				return true;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(myCom != null) 
				{
					if(System.Data.ConnectionState.Closed != myCom.Connection.State)
					{
						myCom.Connection.Close();
					}
					myCom.Dispose();
					myCom = null;
				}
			}
		}
		#endregion

		#region GetPeriodTradeData
		/// <summary>
		/// 取得载入往来操作(按期间载入)
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadPeriodTradeDataCommand(string sampleID)
		{
			
			if (loadCommand==null)
			{
				// Loads trade rows by period and process state. Here @TypeValue is capped at 20
				// characters, while the surface loaders allow 40.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"PeriodTradeData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@TypeValue",     SqlDbType.NVarChar, 20));
				loadCommand.Parameters.Add(new SqlParameter("@State",     SqlDbType.NChar, 1));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团往来表(按期间载入)
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public TradeData GetPeriodTradeData(string sampleID, string period, string state) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Trade"); 
			TradeData ds = new TradeData(); 

			adapter.SelectCommand = GetLoadPeriodTradeDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@TypeValue"].Value  = period;
				// State is a single NChar character, so only its first character is sent.
				adapter.SelectCommand.Parameters["@State"].Value      = state;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion

		#region GetPeriodSellData
		/// <summary>
		/// 取得载入销售表操作(按期间载入)
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadPeriodSellDataCommand(string sampleID)
		{

			if (loadCommand==null)
			{
				// The sales, investment and rate period loaders share this pattern of period plus
				// state parameters.
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"PeriodSellData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@TypeValue",     SqlDbType.NVarChar, 20));
				loadCommand.Parameters.Add(new SqlParameter("@State",     SqlDbType.NChar, 1));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团销售表(按期间载入)
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public SellData GetPeriodSellData(string sampleID, string period, string state) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Sell"); 
			SellData ds = new SellData(); 

			adapter.SelectCommand = GetLoadPeriodSellDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@TypeValue"].Value  = period;
				adapter.SelectCommand.Parameters["@State"].Value      = state;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion
		
		#region GetPeriodInvestData
		/// <summary>
		/// 取得载入投资表操作(按期间载入)
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadPeriodInvestDataCommand(string sampleID)
		{

			if (loadCommand==null)
			{
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"PeriodInvestData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@TypeValue",     SqlDbType.NVarChar, 20));
				loadCommand.Parameters.Add(new SqlParameter("@State",     SqlDbType.NChar, 1));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团投资表(按期间载入)
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public InvestData GetPeriodInvestData(string sampleID, string period, string state) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "Invest"); 
			InvestData ds = new InvestData(); 

			adapter.SelectCommand = GetLoadPeriodInvestDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@TypeValue"].Value  = period;
				adapter.SelectCommand.Parameters["@State"].Value      = state;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion		
		
		#region GetPeriodReadyRateData
		/// <summary>
		/// 取得载入实际税率表操作(按期间载入)
		/// </summary>
		/// <returns></returns>
		private SqlCommand GetLoadPeriodReadyRateDataCommand(string sampleID)
		{

			if (loadCommand==null)
			{
				loadCommand = CreateSqlCommand("HB_RP_Get"+sampleID+"PeriodReadyRateData",GetPrivateConn(Int32.Parse(sampleID)));
				loadCommand.CommandType = CommandType.StoredProcedure;

				loadCommand.Parameters.Add(new SqlParameter("@TypeValue",     SqlDbType.NVarChar, 20));
				loadCommand.Parameters.Add(new SqlParameter("@State",     SqlDbType.NChar, 1));
			}
			return loadCommand;
		}
		
		/// <summary>
		/// 载入集团实际税率表(按期间载入)
		/// </summary>
		/// <param name="sampleID"></param> 
		/// <returns></returns>
		public ReadyRateData GetPeriodReadyRateData(string sampleID, string period, string state) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "ReadyRate"); 
			ReadyRateData ds = new ReadyRateData(); 

			adapter.SelectCommand = GetLoadPeriodReadyRateDataCommand(sampleID);
			loadCommand = null;

			try 
			{
				adapter.SelectCommand.Parameters["@TypeValue"].Value  = period;
				adapter.SelectCommand.Parameters["@State"].Value      = state;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(System.Data.ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion

		#region GetPeriodBFInfo 采集所有报表数据
		/// <summary>
		/// 采集所有报表数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public DataSet GetPeriodSampleData(string sampleID, string period, string state,string[] cItem) 
		{	
			DataSet resultDs = new DataSet();
			DataSet sampleData = new DataSet();
			InvestFetchData investFetchData = new InvestFetchData();
			string[] sheetIDArray = null;
			InvestFetchAccess investFetchAccess = new InvestFetchAccess(GetAccConnStr());    //取模板
			try
			{
				// The investment fetch definitions are read from the main database. Their
				// AliasName values choose extra columns, and their ConsolidateItemCode values
				// choose the output rows.
				investFetchData = investFetchAccess.GetHasDefinedInvestFetchDataBySampleID(SYDAFENString.ToInt(sampleID));
			}
			finally
			{
				if(investFetchAccess != null)
					investFetchAccess.Dispose();
			}
			// A template with no definitions stops here with a CommonException that carries the
			// cause message.
			if(investFetchData.Tables[0].Rows.Count == 0)
			{
				SYDAFEN.SystemFramework.UserException.CommonException err = new CommonException();
				err.ErrorCause = "工作底稿未定义权益类取数关系！";
				throw err;
			}

			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());     //取折合为差异的sheetID
			try
			{
				// Only the consolidation sheets of the template are joined here, not every
				// SheetAttrib entry.
				sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}
			
			//构造调整表数据取数语句
			string commandText = "SELECT Surface_"+sampleID+".*" + GetAliasNameList(sampleID, investFetchData) + "\n";
			// The select returns all Surface columns plus one expression per defined alias, and
			// left-joins each sheet's Content table. A missing content row then gives nulls
			// instead of dropping the surface.
			commandText =commandText+"\n FROM Surface_"+sampleID+"\n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				commandText = commandText +" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
			}
			commandText+=" INNER JOIN Process_"+sampleID+" ON Surface_"+sampleID+".SurfaceID = Process_"+sampleID+".SurfaceID";
			// Only surfaces whose Process state is 3, 5, 6 or 7 and whose version is 0 are
			// gathered.
			commandText+=" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Process_"+sampleID+".State in('3', '5', '6', '7'))";
			commandText=commandText+" AND (Surface_"+sampleID+".Version = 0)";//目前流程选择审核，抓取时只抓取非版本数据。

			SqlDataAdapter adapter = null;
			//采集调整表数据
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText,myConn);
				adapter.Fill(sampleData, "SampleData");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 

			//处理数据库返回数据，转化为期初余额定义的格式
			resultDs = DealSampleDataToDraftDefine(sampleData,sampleID,investFetchData);
			// DealSampleDataToDraftDefine reshapes the raw rows into one row per firm and defined
			// item.
			return resultDs;
		}
		#endregion

		#region GetPeriodSampleDataForElimination 采集子公司报表数据
		/// <summary>
		/// 采集子公司报表数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <param name="state"></param>
		/// <param name="cItem">此参数可删除</param>
		/// <param name="joinFirmInfo"></param>
		/// <returns></returns>
		public DataSet GetPeriodSampleDataForElimination(string sampleID
			, string period
			, string state
			,string[] cItem
			, Hashtable joinFirmInfo) 
		{	
			InvestFetchData investFetchData = new InvestFetchData();
			InvestFetchAccess investFetchAccess = new InvestFetchAccess(GetAccConnStr());    //取模板
			try
			{
				investFetchData = investFetchAccess.GetHasDefinedInvestFetchDataBySampleID(SYDAFENString.ToInt(sampleID));
			}
			finally
			{
				if(investFetchAccess != null)
					investFetchAccess.Dispose();
			}
			if(investFetchData.Tables[0].Rows.Count == 0)//当工作底稿未定义权益类取数关系时，抛出提示信息
			{
				SYDAFEN.SystemFramework.UserException.CommonException err = new CommonException();
				err.ErrorCause = "工作底稿未定义权益类取数关系！";
				throw err;
			}

			// Starts empty, so when no group keys are present the reshaping below receives a
			// dataset without tables.
			DataSet resultDs = new DataSet();

			//直属企业
			if(joinFirmInfo[ReportInfoEnum.Hashtable_ZS_VERSIONArray] != null)
			{
				// Direct firms are read with version "0" only.
				resultDs = this.GetPeriodSampleDataForElimination(investFetchData , sampleID , period ,(string[])joinFirmInfo[ReportInfoEnum.Hashtable_ZS_VERSIONArray] ,new string[]{"0"});
				resultDs.Merge(resultDs);
			}
			
			//非直属权益
			if(joinFirmInfo[ReportInfoEnum.Hashtable_Code_VersionArray] != null)
			{
				DataSet dsFZS = new DataSet();
				// Indirect firms are read with version "1" and merged into the rows already
				// collected.
				dsFZS = this.GetPeriodSampleDataForElimination(investFetchData , sampleID , period , (string[])joinFirmInfo[ReportInfoEnum.Hashtable_Code_VersionArray] , new string[]{"1"});
				resultDs.Merge(dsFZS);
			}

			//非直属功能点
			if(joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_Version] != null)
			{
				DataSet dsSmallAdd = new DataSet();
				// Merged-item firms use the firm list and the version list stored under two
				// separate Hashtable keys.
				dsSmallAdd = GetPeriodSampleDataForElimination(investFetchData , sampleID , period , (string[])joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_VersionArray],(string[])joinFirmInfo[ReportInfoEnum.Hashtable_ItemCode_Version]);
				resultDs.Merge(dsSmallAdd);
			}
			//最后处理数据，组装成期初余额定义对象需要的数据格式
			resultDs = DealSampleDataToDraftDefine(resultDs,sampleID,investFetchData);
			return resultDs;
		}
		/// <summary>
		/// 根据取数关系和其他条件得到符合条件的工作底稿值
		/// </summary>
		/// <param name="investFetchData"></param>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <param name="firmCodeArray"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		private DataSet GetPeriodSampleDataForElimination(InvestFetchData investFetchData
			,string sampleID,string period , string[] firmCodeArray ,string[] version)
		{
			string versionList = string.Empty;
			string[] sheetIDArray = null;
			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());     //取折合为差异的sheetID
			try
			{
				 sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}

			//组装SQL语句取出各底稿指定值
			DataSet resultDs = new DataSet();
			// firmCodeArray must hold at least one code, since the first is read without a check.
			// The codes are joined as quoted literals: A and B give 'A','B'.
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}
			//如果指定版本为空，则不进行版本号比较
			if(version != null)
			{
				// A null version array leaves versionList empty, and an empty array also gives an
				// empty string from SqlTextList. Both cases fall back to Version=0 below.
				versionList = SqlTextList(version);
			}
			//构造语句
			string commandText = "SELECT Surface_"+sampleID+".*" + GetAliasNameList(sampleID, investFetchData) + "\n";
			commandText =commandText+"\n FROM Surface_"+sampleID+"\n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				commandText = commandText +" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
			}
			commandText+=" INNER JOIN Process_"+sampleID+" ON Surface_"+sampleID+".SurfaceID = Process_"+sampleID+".SurfaceID";
			commandText+=" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Process_"+sampleID+".State in('3', '5', '6', '7'))";
			// Every surface must belong to one of the listed firms and pass the same state filter
			// as the single-template gather.
			commandText=commandText+" AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+"))";
			if(versionList != string.Empty)
				commandText=commandText+" AND (Surface_"+sampleID+".Version IN ("+versionList+"))";
			else
				commandText=commandText+" AND (Surface_"+sampleID+".Version=0)";

			SqlDataAdapter adapter = null;
			
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText,myConn);
				adapter.Fill(resultDs, "SampleData");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
			return resultDs;
		}
		#endregion

		#region GetIndexReusltData 取指标结果
		/// <summary>
		/// 取指标结果
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="periodArray"></param>
		/// <param name="aliasArray"></param>
		/// <param name="firmCodeArray"></param>
		/// <param name="operationType">谁加权类型（1.谁加权、2.指标、3.期间）</param>
		/// <returns></returns>
		public DataSet GetIndexReusltData(string sampleID , string[] periodArray ,string[] sheetIDArray, string[] aliasArray, string[] firmCodeArray, string operationType)
		{
			// GetIndexSqlExpression returns one SQL expression per alias in the same order, and
			// each expression is selected under its alias name.
			string[] sqlExpressionArray = SELSARO.SYDAFEN.Common.Util.CommonFunction.GetIndexSqlExpression(aliasArray);
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}
			// Periods are quoted the same way as the firm codes, so the first element must exist.
			string periodList = "'" + SqlText(periodArray[0]) + "'";
			for(int i=1;i<periodArray.Length;i++)
			{
				periodList = periodList+ ",'" + SqlText(periodArray[i])+ "'";
			}

			DataSet resultDs = new DataSet();
			//构造语句
			string commandText = "SELECT DISTINCT \n ReportFirmCode AS FirmCode,\n ReportFirmName AS FirmName, TypeValue As Period ";
			for(int i=0;i<aliasArray.Length;i++)
			{
				commandText=commandText+ "," + sqlExpressionArray[i] + " AS '" + aliasArray[i]
					+ "'\n";
			}
			commandText =commandText+"\n FROM Surface_"+sampleID+"\n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				commandText =commandText+ "LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
			}
			commandText=commandText+" INNER JOIN Process_"+sampleID+" ON Process_"+sampleID+".SurfaceID = Surface_"+sampleID+".SurfaceID ";

			String end = "";
			// operationType picks the WHERE clause: 1 by firm, 2 by indicator, 3 by period. Any
			// other number returns null without a query, and non-numeric text throws
			// FormatException.
			switch(Convert.ToInt32(operationType))
			{
				case 1:end = GetSQLByFirmCode(sampleID , firmCodeList , periodList);break;
				case 2:end = GetSQLByIndex(sampleID , firmCodeList , periodList); break;
				case 3:end = GetSQLByPeriod(sampleID , firmCodeList , periodList);break;
				default :return null;
			}
			commandText+=end;
			//执行语句
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText,myConn);
				adapter.Fill(resultDs, "SampleData");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
			return resultDs;
		}
		/// <summary>
		/// 取合并的指标
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="periodArray"></param>
		/// <param name="aliasArray"></param>
		/// <param name="versionArray"></param>
		/// <returns></returns>
		public DataSet GetConsolidateIndexReusltData(string sampleID , string[] periodArray ,string[] versionArray ,string[] aliasArray,string firmCode
			, StringDictionary conSortAndVerDic)
		{
			DataSet resultDs = new DataSet();

			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());           //取折合为差异的sheetID
			string[] sheetIDArray;
			try
			{
				sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}
			// A template with no consolidation sheets returns a DataSet that has no tables, so
			// callers must not read Tables[0] from it.
			if(sheetIDArray.Length == 0)//说明底稿中不存在调整表
			{
				return resultDs;
			}
			
			string[] sqlExpressionArray = SELSARO.SYDAFEN.Common.Util.CommonFunction.GetIndexSqlExpression(aliasArray);
			// versionArray must hold at least one element; the versions become a quoted IN list.
			string versionList = "'" + SqlText(versionArray[0]) + "'";
			for(int i=1;i<versionArray.Length;i++)
			{
				versionList = versionList+ ",'" + SqlText(versionArray[i])+ "'";
			}

			//构造语句
			string commandText2 = "";
			for(int i=0;i<aliasArray.Length;i++)
			{
				commandText2=commandText2+ "," + sqlExpressionArray[i] + " As '" + aliasArray[i]
					+ "'";
			}
			string commandText = "SELECT DISTINCT \n TypeValue As Period, version " + commandText2 + "\n FROM Surface_" + sampleID + "\n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				commandText =commandText+ "LEFT JOIN Content_" + sampleID + "_" + sheetIDArray[i]
					+ " ON Surface_"+ sampleID + ".SurfaceID = Content_" + sampleID + "_" + sheetIDArray[i]
					+ ".SurfaceID\n";
			}

			//如果传入两个期间且期初小于期末，则指标从大到小显示;如果传入两个期间且期初大于期末,则指标顺序显示，没有传入两个期间则期初则直接显示期初
			if(periodArray.Length < 2 || periodArray[0].Equals(periodArray[1]))
			{
				// One period, or two equal periods, filter on that single period with no ordering.
				commandText=commandText+" WHERE (Surface_"+sampleID+".TypeValue = '"+ SqlText(periodArray[0]) + "') "
					+ "AND (Surface_"+sampleID+".Version in" 
					+ "(" + versionList+"))";
			}
			else
			{
				// If the first period is later than the second, the BETWEEN bounds are swapped and
				// rows are ordered descending; otherwise they are ordered ascending.
				// SYDAFENDate.GetDateTime parses each period after any quotes are removed.
				if(SYDAFENDate.GetDateTime(periodArray[0].Replace("'", "")) > SYDAFENDate.GetDateTime(periodArray[1].Replace("'", "")))
				{
					commandText=commandText+" WHERE (Surface_"+sampleID+".TypeValue between '" + SqlText(periodArray[1]) + "' and '" + SqlText(periodArray[0])+"') "
						+ "AND (Surface_" + sampleID + ".Version in" 
						+ "(" + versionList + ")) " 
						+ "Order by TypeValue desc";
				}
				else
				{
					commandText=commandText+" WHERE (Surface_"+sampleID+".TypeValue between '" + SqlText(periodArray[0]) + "' and '" + SqlText(periodArray[1])+"') "
						+ "AND (Surface_" + sampleID + ".Version in" 
						+ "(" + versionList + ")) " 
						+ "Order by TypeValue";
				}
			}

			//执行语句
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText,myConn);
				adapter.Fill(resultDs, "SampleData");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
			#region 添加汇总方式显示列
			// A ConSort column is added and filled for each row from conSortAndVerDic, looked up
			// with the row's version as text. The table exists whenever the query ran, because
			// Fill creates it even when no rows return.
			DataTable dt = resultDs.Tables[0];
			dt.Columns.Add("ConSort", typeof(string));
			for(int i = 0; i < dt.Rows.Count; i++)
			{
				dt.Rows[i]["ConSort"] = conSortAndVerDic[Convert.ToString(dt.Rows[i]["version"])];
			}
			#endregion
			return resultDs;
		}

		/// <summary>
		/// 权益单位汇总：只汇总合并报表账套中含直接或间接持股超过50的单位
		/// </summary>
		public DataSet GetIndexReusltDataBySum(string sampleID , string[] periodArray ,string[] sheetIDArray, string[] aliasArray, string[] firmCodeArray, string operationType)
		{
			DataSet resultDs = new DataSet();
			StringBuilder commandTextAppend = new StringBuilder();
			StringBuilder commandTextUnionAll = new StringBuilder();

			//构造语句
			string periodList = "'" + SqlText(periodArray[0]) + "'";
			for(int i=1;i<periodArray.Length;i++)
			{
				periodList = periodList+ ",'" + SqlText(periodArray[i])+ "'";
			}

			// This shared head sums each alias column by name, without the expression translation
			// GetIndexReusltData applies, and it is repeated once for each firm group.
			commandTextAppend.Append("SELECT \n ReportFirmCode AS FirmCode,\n ReportFirmName AS FirmName, TypeValue As Period ");
			for(int i=0;i<aliasArray.Length;i++)
			{
				commandTextAppend.Append(",sum(" + aliasArray[i] + ") AS '" + aliasArray[i] + "'\n");
			}
			commandTextAppend.Append("\n FROM Surface_" + sampleID + "\n");
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				commandTextAppend.Append("LEFT JOIN Content_" + sampleID + "_" + sheetIDArray[i]
					+ " ON Surface_" + sampleID + ".SurfaceID = Content_" + sampleID 
					+ "_" + sheetIDArray[i] + ".SurfaceID\n");
			}

			for(int i=0;i<firmCodeArray.Length;i++)
			{
				string[] firmCodeItemList;
				// Each entry of firmCodeArray is a group of codes joined by '+'. "A+B" becomes
				// 'A','B', and each group produces its own summed result.
				firmCodeItemList = firmCodeArray[i].Split(Convert.ToChar("+"));
				string firmCodeList = "'" + SqlText(firmCodeItemList[0]) + "'";

				for(int j=1;j<firmCodeItemList.Length;j++)
				{
					firmCodeList = firmCodeList + ",'" + SqlText(firmCodeItemList[j]) + "'";
				}

				string end = "";
				switch(Convert.ToInt32(operationType))
				{
					case 1:end = GetSQLByFirmCode(sampleID , firmCodeList , periodList);break;
					case 2:end = GetSQLByIndex(sampleID , firmCodeList , periodList); break;
					case 3:end = GetSQLByPeriod(sampleID , firmCodeList , periodList);break;
					default :return null;
				}

				// Each group's query is followed by " UNION ALL ", so all groups come back as one
				// result set.
				commandTextUnionAll.Append(commandTextAppend.ToString() + end + " UNION ALL ");
			}

			//执行语句
			string cmdTextAll = commandTextUnionAll.ToString();
			// Cutting 10 characters removes "UNION ALL " and keeps the space before it. An empty
			// firmCodeArray leaves an empty string, and Substring then throws
			// ArgumentOutOfRangeException.
			cmdTextAll = cmdTextAll.Substring(0, cmdTextAll.Length-10);
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(cmdTextAll,myConn);
				adapter.Fill(resultDs, "SampleData");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
			return resultDs;
		}
	
		/// <summary>
		/// 谁加权按企业
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeList"></param>
		/// <param name="periodList"></param>
		/// <returns></returns>
		private string GetSQLByFirmCode(string sampleID , string firmCodeList , string periodList)
		{
			string end = ""; 
			// Filters on the firms and the periods, version 0 and the accepted process states.
			end = " WHERE (Surface_"+sampleID + ".ReportFirmCode IN( "+firmCodeList+")) "
				+"AND (Surface_"+sampleID+".TypeValue IN ( " + periodList +")) "
				+"AND (Surface_"+sampleID+".Version = 0) "
				+"AND (Process_" + sampleID + ".State in('3','5','6','7'))";
			// periodList is already quoted, so splitting on commas gives items such as 'X', and
			// the quotes are removed before parsing. Only the first two periods decide the order,
			// and a single period adds no ORDER BY.
			string[] timeArray = periodList.Split(Convert.ToChar(","));
			//如果传入两个期间且期初小于期末，则指标从大到小显示;如果传入两个期间且期初大于期末,则指标顺序显示，否则，不排序
			if(timeArray.Length > 1)
			{
				if(SELSARO.SYDAFEN.Common.Util.SYDAFENDate.GetDateTime(timeArray[0].Replace("'","")) > SELSARO.SYDAFEN.Common.Util.SYDAFENDate.GetDateTime(timeArray[1].Replace("'","")))
					end += "Order by TypeValue desc";
				else
					end  += "Order by TypeValue";
			}
			return end;
		}
		/// <summary>
		/// 谁加权按指标
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeList"></param>
		/// <param name="periodList"></param>
		/// <returns></returns>
		private string GetSQLByIndex(string sampleID , string firmCodeList , string periodList)
		{
			string end = ""; 
			// Builds the same filter and ordering as GetSQLByFirmCode.
			end = " WHERE (Surface_"+sampleID + ".ReportFirmCode IN (" + firmCodeList + ")) "
				+"AND (Surface_" + sampleID + ".TypeValue IN ( " + periodList +")) "
				+"AND (Surface_" + sampleID + ".Version = 0) "
				+"AND (Process_" + sampleID + ".State in('3','5','6','7'))";
			//如果传入两个期间且期初小于期末，则指标从大到小显示;如果传入两个期间且期初大于期末,则指标顺序显示，否则，不排序
			string[] timeArray = periodList.Split(Convert.ToChar(","));
			if(timeArray.Length > 1)
			{
				if(SELSARO.SYDAFEN.Common.Util.SYDAFENDate.GetDateTime(timeArray[0].Replace("'","")) > SELSARO.SYDAFEN.Common.Util.SYDAFENDate.GetDateTime(timeArray[1].Replace("'","")))
					end += "Order by TypeValue desc";
				else
					end  += "Order by TypeValue";
			}
			return end;
		}
		/// <summary>
		/// 谁加权按期间
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeList"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		private string GetSQLByPeriod(string sampleID , string firmCodeList , string period)
		{
			string end = ""; 
			// The caller's quoted period text is placed after the equals sign as it is, and no
			// ordering is added.
			end = " WHERE (Surface_"+sampleID+".TypeValue = " + period + ") "
				+"AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) "
				+"AND (Surface_"+sampleID+".Version = 0) "
				+"AND (Process_" + sampleID + ".State in('3','5','6','7'))";
			
			return end;
		}
		#endregion
		#region GetHasReportDataPeriodArrayByFirmAndPeriod 采集指定范围内各企业某个口径下有抛转的数据的工作底稿期间
		
		/// <summary>
		/// 采集指定范围内各企业某个口径下有抛转的数据的工作底稿期间
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeArray"></param>
		/// <param name="startTime"></param>
		/// <param name="endTime"></param>
		/// <returns></returns>
		public string[] GetHasReportDataPeriodArrayByFirmAndPeriod(string sampleID , string[] firmCodeArray , string startTime , string endTime) 
		{	
			
			// firmCodeArray must not be empty; the codes become a quoted IN list.
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}

			DataSet result = new DataSet();
			string commandText = "SELECT \n"
				+ " Distinct TypeValue As Period"
				+ " \n FROM Surface_" + sampleID + "\n"
				+ "INNER JOIN Process_" + sampleID + " ON Surface_" + sampleID + ".SurfaceID = Process_" + sampleID + ".SurfaceID\n"
				+ "WHERE (Surface_" + sampleID + ".ReportFirmCode IN( "+ firmCodeList +")) AND\n"
				+ " (Surface_" + sampleID + ".Version = '0')\n AND (Process_" + sampleID + ".State in('3','5','6','7')) AND\n (Surface_" + sampleID + ".TypeValue between '";
			// If the start is later than the end, the bounds are swapped and periods come back
			// newest first. Otherwise no ORDER BY is added.
			if(SELSARO.SYDAFEN.Common.Util.SYDAFENDate.GetDateTime(startTime) > SELSARO.SYDAFEN.Common.Util.SYDAFENDate.GetDateTime(endTime))
			{
				commandText = commandText + SqlText(endTime) + "' and '" + SqlText(startTime) + "') Order by Period desc";
			}
			else
			{
				commandText = commandText + SqlText(startTime) + "' and '" + SqlText(endTime) + "')";
			}

			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(result, "SampleData");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
			// Each returned period becomes one string in row order. No rows gives an empty array.
			string[] elementPeriods = new string[result.Tables[0].Rows.Count];
			for(int i=0;i<result.Tables[0].Rows.Count;i++)
			{
				elementPeriods[i] = Convert.ToString(result.Tables[0].Rows[i]["Period"]);
			}

			return elementPeriods;
		}
		#endregion
		#region GetSheetIDArray 取sheetID数组
		/// <summary>
		/// 取得生成投资差额需要的sheetID数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		private void GetSheetIDArray(string sampleID
			,out string[] sheetIDArray)
		{
			SampleEditData sampleEditDs = new SampleEditData();
			string strTemp = "";
			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());           //取折合为差异的sheetID
			try
			{
				sampleEditDs = sampleEditAccess.GetSampleEditData(SYDAFENString.ToInt(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}
			
			// Each SheetAttrib row adds its SheetAttribID followed by a comma: ids 3 and 7 give
			// "3,7," before the trim.
			for(int i=0;i<sampleEditDs.Tables["SheetAttrib"].Rows.Count;i++)
			{
				strTemp = strTemp + SYDAFENString.ToString(sampleEditDs.Tables["SheetAttrib"].Rows[i]["SheetAttribID"]) + ",";
			}
			// Removing the last character drops the trailing comma. With no SheetAttrib rows the
			// string is empty and Remove throws ArgumentOutOfRangeException.
			strTemp =strTemp.Remove(strTemp.Length-1,1);
			// Split returns the ids as strings in row order, and callers append them to
			// Content_{id}_ to form table names.
			sheetIDArray = strTemp.Split(Convert.ToChar(","));

		}
		#endregion

		#region GetStatData
		private DataSet GetStatData(string dealFirmCode , string period, string sampleID,string[] version)
		{

			string[] sheetIDArray = null;
			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());           //取折合为差异的sheetID
			try
			{
				sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}

			DataSet resultDs = new DataSet();
			//版本号
			string versionList = SqlTextList(version);

			// The first statement lists firm and version for each matching surface in firm order.
			// Each sheet statement after it is also ordered by firm, so row k of each table refers
			// to the same surface as long as each surface has one content row per sheet.
			string commandText = "SELECT  ReportFirmCode AS FirmCode, Version FROM Surface_"+sampleID+"\n";
			commandText =commandText+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') "
				+ "AND (Surface_"+sampleID+".Version in( "+versionList+"))"
				+ " Order By FirmCode \n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT \n";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".Version in( "+versionList+"))";
				temp = temp +" order by Surface_"+sampleID+".ReportFirmCode \n";

				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				// ClearOtherData then strips the helper columns from every table before the
				// dataset is returned.
				return ClearOtherData(resultDs,sampleID);
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
		}
		#endregion		
		#region GetRegulateStatData
		/// <summary>
		/// 取得底稿中调整后的统计数据
		/// </summary>
		/// <param name="dealFirmCode"></param>
		/// <param name="period"></param>
		/// <param name="sampleID"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		private DataSet GetRegulateStatData(string dealFirmCode , string period, string sampleID, string[] version)
		{

			string[] sheetIDArray = null;
			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());           //取折合为差异的sheetID
			try
			{
				sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}

			DataSet resultDs = new DataSet();
			//版本号
			string versionList = SqlTextList(version);

			// Adds a filter on SDealFirmCode to the period and version filters, and no ordering is
			// applied.
			string commandText = "SELECT  ReportFirmCode AS FirmCode, Version FROM Surface_"+sampleID+"\n";
			commandText =commandText+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') "
				+ "AND (Surface_"+sampleID+".Version in( "+versionList+")) "
				+ "AND (Surface_"+sampleID+".SDealFirmCode = '"+SqlText(dealFirmCode)+"')\n";

			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT \n";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".Version in( "+versionList+")) "
					+ "AND (Surface_"+sampleID+".SDealFirmCode = '"+SqlText(dealFirmCode)+"')\n";
				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				return this.ClearOtherData(resultDs,sampleID);
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
		}
		#endregion		
		#region GetSimpleData
		/// <summary>
		/// 取得报表单户数据
		/// </summary>
		/// <param name="period"></param>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeArray"></param>
		/// <returns></returns>
		public DataSet GetSimpleData(string period, string sampleID, string[] firmCodeArray , int version)
		{
			string[] sheetIDArray = null;
			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());           //取折合为差异的sheetID
			try
			{
				sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}

			DataSet resultDs = new DataSet();
			//企业代码
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}

			string commandText = "SELECT  ReportFirmCode AS FirmCode, Version FROM Surface_"+sampleID+"\n";
			commandText =commandText+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+"))";
			// version is an int, so it is appended as a bare number, as in Version = 1.
			commandText =commandText+" AND (Surface_"+sampleID+".Version = "+version+") order by firmcode ";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT \n";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) AND (Surface_"+sampleID+".Version = "+version
					+") order by Surface_"+sampleID+".ReportFirmCode ";

				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
			//此段主要是用于抓取客户端指定的企业不存在的情况下，增加一个临时的空行为抓取到数据。
			bool blnExists = false;
			// Each requested firm missing from the first table gets a placeholder row with Version
			// "0", so that table lists every requested firm. The content tables get no matching
			// rows.
			for(int i=0;i<firmCodeArray.Length;i++)
			{
				blnExists = false;
				for(int j=0;j<resultDs.Tables[0].Rows.Count;j++)
				{
					if(firmCodeArray[i].Equals(SYDAFENString.ToString(resultDs.Tables[0].Rows[j]["FirmCode"])))
					{
						blnExists = true;
						break;
					}
				}
				if(!blnExists)
				{
					DataRow dr = resultDs.Tables[0].NewRow();
					dr["FirmCode"] = firmCodeArray[i];
					dr["Version"] = "0";
					resultDs.Tables[0].Rows.Add(dr);
					resultDs.AcceptChanges();
				}
			}
			// ClearOtherData removes FirmCode from the first table. That table has no Grade
			// column, so the removal chain stops there and Version stays.
			return this.ClearOtherData(resultDs,sampleID);

		}
		#endregion
		#region GetSimpleDataForTotal
		/// <summary>
		/// 取得报表数据(汇总)
		/// </summary>
		/// <param name="period"></param>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeArray"></param>
		/// <returns></returns>
		private DataSet GetSimpleDataForTotal(string period, string sampleID, string[] firmCodeArray)
		{
			// Uses every SheetAttrib id, not only the consolidation sheets, and reads version 0
			// rows only.
			string[] sheetIDArray = null;
			this.GetSheetIDArray(sampleID , out sheetIDArray);
			DataSet resultDs = new DataSet();
			//企业代码
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}
			string commandText = "";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT \n";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) AND (Surface_"+sampleID+".Version = 0)";
				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				return ClearOtherData(resultDs,sampleID);
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
		}
		#endregion
		#region GetSimpleDataForTotal
		/// <summary>
		/// 取得报表数据(汇总)
		/// </summary>
		/// <param name="period"></param>
		/// <param name="sampleID"></param>
		/// <param name="firmCodeArray"></param>
		/// <returns></returns>
		public DataSet GetSimpleDataForTotal(string period, string sampleID, string[] firmCodeArray, string[] version)
		{
			// Same as the private overload, except that the surfaces must match one of the given
			// versions.
			string[] sheetIDArray = null;
			this.GetSheetIDArray(sampleID , out sheetIDArray);
			DataSet resultDs = new DataSet();
			//企业代码
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}

			//版本号
			string versionList = SqlTextList(version);

			string commandText = "";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT \n";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) AND (Surface_"+sampleID+".Version IN ("+versionList+"))";
				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				return ClearOtherData(resultDs,sampleID);
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
		}
		#endregion


		#region SumDataSet
		/// <summary>
		/// 汇总DataSet中的所有数值项
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		private DataSet SumDataSet(DataSet ds)
		{
			DataSet result = new DataSet();
			result.Tables.Add("SampleData");
			DataRow dr = result.Tables[0].NewRow();
			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Columns.Count;j++)
				{
						// A fresh sum starts for each column of each table.
						Decimal sum = 0;
						for(int k=0;k<ds.Tables[i].Rows.Count;k++)
						{
							string strTemp = SYDAFENString.ToString(ds.Tables[i].Rows[k][j]);
							strTemp = strTemp != "" ? strTemp : "0" ;
							// Blank cells count as 0, and any other cell must parse as decimal, or
							// decimal.Parse throws FormatException: "1.5", "" and "2" give 3.5.
							sum = sum + decimal.Parse(strTemp);
						}
						// If an earlier table already added a column with the same name,
						// Columns.Add throws DuplicateNameException, so column names must differ
						// across tables.
						result.Tables[0].Columns.Add(ds.Tables[i].Columns[j].ColumnName,typeof(decimal));
						dr[ds.Tables[i].Columns[j].ColumnName] = sum;
				}
			}
			// The result always holds exactly one row. An input without tables gives one row with
			// no columns.
			result.Tables[0].Rows.Add(dr);
			result.AcceptChanges();
			return result;
		}

		/// <summary>
		/// 汇总DataSet中的所有数值项
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		private string SumDataSetXml(DataSet ds)
		{
			// Builds the same totals as SumDataSet, but writes them as XML text inside a
			// SampleData element.
			string result = "<NewDataSet>\r\n  <SampleData>\r\n  ";

			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Columns.Count;j++)
				{
					decimal sum = 0;
					for(int k=0;k<ds.Tables[i].Rows.Count;k++)
					{
						string strTemp = SYDAFENString.ToString(ds.Tables[i].Rows[k][j]);
						strTemp = strTemp != "" ? strTemp : "0" ;
						sum = sum + decimal.Parse(strTemp);
					}
					// Each total becomes an element named after its column, so a total of 3.5 in
					// column C gives <C>3.5</C>.
					result = result + "  <" + ds.Tables[i].Columns[j].ColumnName + ">";
					result += Convert.ToString(sum);
					result = result + "</" + ds.Tables[i].Columns[j].ColumnName + ">\r\n  ";
				}
			}
			result += "</SampleData>\r\n</NewDataSet>";
			return result;
		}
		private StringDictionary SumDataSetHash(DataSet ds)
		{
			// StringDictionary keys ignore case, so columns that differ only in case, or that
			// repeat across tables, make Add throw ArgumentException.
			StringDictionary result = new StringDictionary();

			for(int i=0;i<ds.Tables.Count;i++)
			{
				for(int j=0;j<ds.Tables[i].Columns.Count;j++)
				{
					Decimal sum = 0;
					for(int k=0;k<ds.Tables[i].Rows.Count;k++)
					{
						string strTemp = SYDAFENString.ToString(ds.Tables[i].Rows[k][j]);
						strTemp = strTemp != "" ? strTemp : "0" ;
						sum = sum + decimal.Parse(strTemp);
					}
					
					
					result.Add(ds.Tables[i].Columns[j].ColumnName, Convert.ToString(sum));
				}
			}
			return result;
		}
		#endregion

		#region 拼成别名字符串
		/// <summary>
		/// 拼成别名字符串
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="investFetchData"></param>
		/// <returns></returns>
		private string GetAliasNameList(string sampleID
			, InvestFetchData investFetchData)
		{
			// Builds extra select columns from the definitions that have an alias, each as its SQL
			// expression followed by the alias in quotes.
			string result = "";
			string aliasName = "";
			string aliasNameSqlExpression = "";
			for(int i=0;i<investFetchData.Tables[0].Rows.Count;i++)
			{
				aliasName = SYDAFENString.ToString(investFetchData.Tables[0].Rows[i]["AliasName"]);
				if(aliasName != "" && aliasName != string.Empty)
				{
					aliasNameSqlExpression = SELSARO.SYDAFEN.Common.Util.CommonFunction.GetAliasSqlExpression(aliasName);
					result = result + aliasNameSqlExpression + " as '" + aliasName + "',";
				}
			}
			// An empty result is returned as it is. Otherwise the trailing comma goes and a
			// leading comma is added, so the text can follow Surface_{id}.*: aliases A and B give
			// ",exprA as 'A',exprB as 'B'".
			if(result.Length > 1)
			{
				result = "," + result.Remove(result.Length-1,1);
			}
			return result;
		}
		#endregion
		#region DealSampleDataToDraftDefine 将采集的数据转化为期初余额定义格式
		/// <summary>
		///  将采集的数据转化为期初余额定义格式(调用前要先执行 GetBeforeFetchData取出当前工作底稿中的权益数据)
		/// </summary>
		/// <param name="sampleData"></param>
		/// <param name="sampleID"></param>
		/// <param name="investFetchData"></param>
		/// <returns></returns>
		private DataSet DealSampleDataToDraftDefine(DataSet sampleData , string sampleID , InvestFetchData investFetchData) 
		{
			DataSet result = new DataSet();
			// Clone copies the definition schema without its rows, and FirmCode and ItemValue are
			// then added as string columns.
			result = investFetchData.Clone();

			result.Tables[0].Columns.Add("FirmCode");
			result.Tables[0].Columns.Add("ItemValue");
			result.AcceptChanges();

			// The output has one row per source row and per definition with a non-empty
			// ConsolidateItemCode: 3 firms and 4 such items give 12 rows.
			for(int i=0;i<sampleData.Tables[0].Rows.Count;i++)
			{
				for(int j=0;j<investFetchData.Tables[0].Rows.Count;j++)
				{
					string consolidateItemCode = SYDAFENString.ToString(investFetchData.Tables[0].Rows[j]["ConsolidateItemCode"]);
					if(consolidateItemCode !=null && !consolidateItemCode.Equals(""))
					{						
						DataRow aDataRow = result.Tables[0].NewRow();
						string aliasName = SYDAFENString.ToString(investFetchData.Tables[0].Rows[j]["AliasName"]);

						aDataRow["ConsolidateItemCode"] = consolidateItemCode;
						aDataRow["ConsolidateItemName"] = SYDAFENString.ToString(investFetchData.Tables[0].Rows[j]["ConsolidateItemName"]);
						// Reading a column the query did not return throws ArgumentException,
						// which is swallowed, so that item is kept with no value. A
						// FormatException from decimal.Parse is not caught.
						try
						{
							if(!SYDAFENString.ToString(sampleData.Tables[0].Rows[i][aliasName]).Equals(""))//列值为空时不转换
							{
								aDataRow["ItemValue"] = decimal.Parse(SYDAFENString.ToString(sampleData.Tables[0].Rows[i][aliasName]));
							}
						}
						catch(ArgumentException)
						{
							//解决采集权益时失败的问题
						}
						// ReportFirmCode comes from the Surface_{id}.* columns the callers select.
						aDataRow["FirmCode"] = SYDAFENString.ToString(sampleData.Tables[0].Rows[i]["ReportFirmCode"]);
						result.Tables[0].Rows.Add(aDataRow);
						result.AcceptChanges();
					}
				}
			}
			return result;
		}
		#endregion

		#region GetPrivateConn 连接私有库
		/// <summary>
		/// 获取底稿所在物理库连接
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		private SqlConnection GetPrivateConn(int sampleID)
		{
			string connStr;
			SqlConnection privateConn;
			try
			{
				// DBConnString is disposed as soon as it has given the connection string for the
				// template id.
				using(DBConnString dbConnString = new DBConnString(GetAccConnStr()))
				{
					connStr = dbConnString.GetPrivateCnnStrBySampleID(sampleID);//获得子类化的DBConnString
				}
				// The connection is returned unopened. Fill or the caller opens it, and the caller
				// closes or disposes it.
				privateConn = new SqlConnection(connStr);
			}
			catch(Exception)
			{
				// Any failure while getting the string or building the connection becomes
				// CommonException with code 2052, so the original message does not reach the
				// caller.
				CommonException err = new CommonException(ConnectionPrivateDbError);
				throw err;
			}
			return privateConn;
		}

		/// <summary>
		/// 转义SQL字符串常量中的单引号
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string SqlText(string value)
		{
			// A null value stays null, and string concatenation then inserts nothing between the
			// quotes.
			if(value == null)
				return null;
			// Doubling single quotes keeps a value inside its SQL literal: O'Neil becomes O''Neil.
			return value.Replace("'", "''");
		}

		/// <summary>
		/// 将字符串数组转为以逗号分隔的SQL字符串常量列表
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		private static string SqlTextList(string[] values)
		{
			// Each value is escaped and quoted, then joined with commas: ["0", "1"] gives '0','1'.
			// An empty array gives an empty string, and a null array throws
			// NullReferenceException.
			string[] quoted = new string[values.Length];
			for(int i=0;i<values.Length;i++)
			{
				quoted[i] = "'" + SqlText(values[i]) + "'";
			}
			return string.Join(",", quoted);
		}
		#endregion


		#region ClearOtherData
		/// <summary>
		/// 去掉报表不需要的列
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		private DataSet ClearOtherData(DataSet ds , string sampleID)
		{
			string[] sheetIDArray = null;
			GetSheetIDArray(sampleID,out sheetIDArray);
			for(int i=0;i<ds.Tables.Count;i++)
			{
				// FirmCode is removed on its own first, so the firm listing table loses it even
				// though it lacks the other columns.
				if(ds.Tables[i].Columns.Contains("FirmCode"))
				{
					ds.Tables[i].Columns.Remove("FirmCode");
				}
				try
				{
					// Columns are removed in order. The first missing one throws, and the empty
					// catch ends the removals for that table only. When all four exist, the column
					// that is then at position 0 is removed too.
					ds.Tables[i].Columns.Remove("Grade");
					ds.Tables[i].Columns.Remove("ModeType");
					ds.Tables[i].Columns.Remove("ModeID");
					ds.Tables[i].Columns.Remove("SurfaceID");
					ds.Tables[i].Columns.Remove(ds.Tables[i].Columns[0].ColumnName);

				}
				catch(Exception)
				{
				}
			}
			ds.AcceptChanges();
			return ds;
		}
		#endregion

		#region DelNewDataSet
		private DataSet DelNewDataSet(DataSet ds)
		{
			// Strips the dataset and table wrapper tags from the dataset's XML.
			StringBuilder sb  = new StringBuilder(ds.GetXml());
			sb.Replace("<NewDataSet>","");
			sb.Replace("</NewDataSet>","");

			sb.Replace("<SampleData>","");
			sb.Replace("</SampleData>","");

			// Starts at 1 because the tag of the first table has no number, while later tables
			// from a multi-statement fill are named SampleData1, SampleData2 and so on.
			for(int i=1;i<ds.Tables.Count;i++)
			{
				sb.Replace("<SampleData"+i+">","");
				sb.Replace("</SampleData"+i+">","");
			}
			string xmlText = "";
			if(ds.Tables[0].Rows.Count > 0)
				xmlText = "<NewDataSet><SampleData>"+sb.ToString()+"</SampleData></NewDataSet>";
			else
				xmlText = sb.ToString();
			DataSet newDs = new DataSet();
			StringReader sr = new StringReader(xmlText);
			newDs.ReadXml("d:\\Edit1.xml"); 
			sr.Close();
			return ds;
		}
		#endregion

		#region GetSimpleTotalDate
		/// <summary>
		/// 获取集团底稿的全部企业数据
		/// </summary>
		/// <param name="period">期间</param>
		/// <param name="sampleID">sampleID</param>
		/// <param name="firmCodeArray">直属企业</param>
		/// <param name="sheetIDArray">sheet数组</param>
		/// <param name="aliasArray">别名数组</param>
		/// <returns>DataSet</returns>
		public DataSet GetSimpleTotalDate(string sampleID , string[] firmCodeArray , string[] sheetIDArray , string[] aliasArray , string period )
		{
			// firmCodeArray must hold at least one code, and each alias must name a column of one
			// of the joined tables.
			DataSet ds = new DataSet();
			//企业代码
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}
			//sql
			string commandText = "SELECT \n ReportFirmCode AS FirmCode,\n ReportFirmName AS FirmName,\n";
			for(int i=0;i<aliasArray.Length;i++)
			{
				commandText=commandText+aliasArray[i]+",\n";
			}
			// Removing two characters drops the final ",\n". With no aliases this leaves
			// "ReportFirmName AS FirmName", so the statement stays valid.
			commandText=commandText.Remove(commandText.Length-2,2);
			commandText =commandText+"\n FROM Surface_"+sampleID+"\n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				commandText=commandText+"LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
			}
			commandText=commandText+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) AND (Surface_"+sampleID+".Version = 0)";

			//执行语句
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(ds, "SampleData");
			} 
			catch(Exception) 
			{ 
				// Any failure while filling is reported as ObjectDisposedException naming this
				// type, and the original exception is not kept.
				throw new ObjectDisposedException(this.GetType().FullName); 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
			return ds;
		}
		#endregion
		#region GetTwoSpecialValueFromParent
		/// <summary>
		/// 获取投资单位的投资金额和权益
		/// </summary>
		/// <param name="sampleID">sampleID</param>
		/// <param name="parentFirmCode">parentFirmCode</param>
		/// <returns>DataSet</returns>
		public DataSet GetTwoSpecialValueFromParent(string sampleID,string parentFirmCode,string period)
		{
			DataSet ds = new DataSet();
			// Returns the investment rows where the given firm is the investor, for surfaces of
			// the period, with the invested firm's code, value and share.
			string commandText = "SELECT InvestValue, InvestShare, OtherFirmCode\nfrom Invest_"+sampleID;
			commandText = commandText + " INNER JOIN Surface_" + sampleID + " ON Surface_" + sampleID + ".SurfaceID = Invest_" + sampleID + ".SurfaceID\n";
			commandText = commandText + " where selfFirmCode = '" + SqlText(parentFirmCode) + "' and TypeValue = '" + SqlText(period) + "'";

			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(ds, "SampleData");
			} 
			catch(Exception) 
			{ 
				throw new ObjectDisposedException(this.GetType().FullName); 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
			return ds;
		}
		#endregion
		#region GetSimpleDate
		/// <summary>
		/// 获取集团底稿的全部企业指标数据
		/// </summary>
		/// <param name="sampleID">sampleID</param>
		/// <param name="firmCodeArray">firmCodeArray</param>
		/// <param name="aliasArray">aliasArray</param>
		/// <param name="period">期间</param>
		/// <param name="version">版本</param>
		/// <returns>DataSet</returns>
		public DataSet GetSimpleDate(string sampleID , string[] firmCodeArray  , string[] aliasArray , string period , string[] version)
		{
			DataSet ds = new DataSet();
			string[] sheetIDArray;
			this.GetSheetIDArray(sampleID , out sheetIDArray);
			//企业代码
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}

			//版本号
			string versionList = SqlTextList(version);

			//sql
			string commandText = "SELECT \n ReportFirmCode AS FirmCode,\n ReportFirmName AS FirmName\n";
			for(int i=0;i<aliasArray.Length;i++)
			{
				// Blank aliases are skipped. Each other alias must be a column of one joined table
				// and is returned under its own name.
				if(!aliasArray[i].Trim().Equals(""))
					commandText=commandText+","+aliasArray[i]+" as '"+aliasArray[i]+"'\n";
			}
			commandText =commandText+"\n FROM Surface_"+sampleID+"\n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				commandText=commandText+"LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
			}
			commandText=commandText+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) AND (Surface_"+sampleID+".Version In ("+versionList+"))";

			//执行语句
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(ds, "SampleData");
			} 
			catch(Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
			return ds;

		}
		#endregion

        #region 查询工作底稿XML数据(含有左右角标识)
		/// <summary>
		/// 查询工作底稿XML数据(含有左右角标识)
		/// </summary>
		/// <param name="surfaceID">底稿ID</param>
		/// <param name="sampleID">模板ID</param>
		/// <returns>xml:报表数据</returns>
		public string GetSampleData(string surfaceID , string sampleID)
		{
			// The multi-sheet dataset is turned into an XML string by
			// CommonFunction.DataSetToAttrXml.
			return CommonFunction.DataSetToAttrXml(GetSampleDataToMultiSheet(surfaceID , sampleID));
		}

		/// <summary>
		/// 查询工作底稿DataSet(可能包含有多个sheet)
		/// </summary>
		/// <param name="surfaceID">底稿ID</param>
		/// <param name="sampleID">模板ID</param>
		/// <returns>DataSet:报表数据</returns>
		public DataSet GetSampleDataToMultiSheet(string surfaceID , string sampleID)
		{
			string[] sheetIDArray = null;
			this.GetSheetIDArray(sampleID,out sheetIDArray);
			DataSet resultDs = new DataSet();
			string commandText = "";
			for(int i=0; i<sheetIDArray.Length; i++)
			{
				string temp = "SELECT \n";

				temp = temp + "Content_" + sampleID + "_" + sheetIDArray[i] + ".*\n";

				temp = temp + "\n FROM Surface_" + sampleID + "\n";
				temp = temp + " LEFT JOIN Content_" + sampleID + "_" + sheetIDArray[i] + " ON Surface_" + sampleID + ".SurfaceID = Content_" + sampleID + "_" + sheetIDArray[i] + ".SurfaceID\n";
				// The surface id is compared as a quoted literal, so any string is accepted and
				// SQL Server converts it for the comparison.
				temp = temp + " WHERE (Surface_" + sampleID + ".SurfaceID = '" + SqlText(surfaceID) + "')";

				commandText = commandText + temp + "\n";
			}

			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID));
			try
			{
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				return ClearOtherData(resultDs, sampleID);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
				if(adapter != null)
				{
					if(adapter.SelectCommand != null)
					{
						if(adapter.SelectCommand.Connection != null)
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
				}
			}
		}
		#endregion

        #region 查询工作底稿XML数据(含有左右角标识),权益单位抛转根据期间权益单位
		/// <summary>
		/// 查询工作底稿XML数据(含有左右角标识)
		/// 解决截面树状结构中汇总单位抛转时，相同期间的权益单位只取最新版本的问题
		/// </summary>
		/// <param name="sampleID">模板ID</param>
		/// <param name="retrievableFirmCode">可抓取的权益单位代码</param>
		///  <param name="period">期间</param>
		/// <param name="version">版本号</param>
		/// <returns>xml:报表数据</returns>
		public string GetSampleDataByPeriodAndFirmCode(string sampleID , string retrievableFirmCode, string period, string version)
		{
			string[] sheetIDArray = null;
			this.GetSheetIDArray(sampleID,out sheetIDArray);
			DataSet resultDs = new DataSet();
			string commandText = "";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT \n";

				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";

				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".Version = 0) AND (Surface_"+sampleID+".ReportFirmCode = '"+SqlText(retrievableFirmCode)+"')";//目前流程选择审核，抓取时只抓取非版本数据。

				commandText =commandText+temp+"\n";
			}

			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				// The cleaned dataset is returned as XML, one table per sheet, for version 0
				// surfaces of one firm and period.
				return CommonFunction.DataSetToAttrXml(ClearOtherData(resultDs,sampleID));
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
		}
		#endregion

        #region 单据对照，查询底稿数据XML格式
		/// <summary>
		/// 单据对照，查询底稿数据XML格式
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public DataSet GetCorrAliasData(string sampleID) 
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "CoorAlias");

			DataSet ds = new DataSet();

			try 
			{
				// The same procedure as GetCoorAliasList, but the rows are returned as a DataSet
				// instead of XML.
				adapter.SelectCommand = GetLoadCoorAliasListCommand();
				loadCommand = null;
				adapter.SelectCommand.Parameters["@SampleID"].Value = sampleID;
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
		}
		#endregion

        #region 合并底稿单据对照，查询底稿数据XML格式
		/// <summary>
		/// 合并底稿单据对照，查询底稿数据XML格式
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public DataSet GetConsolidateCorrAliasData(string sampleID)
		{
			adapter.TableMappings.Clear();
			adapter.TableMappings.Add("Table", "CoorAlias");

			DataSet ds = new DataSet();

			try 
			{
				// Selects aliases whose CellCoor text before the first '!' names a sheet marked
				// 'H' for the template: a CellCoor of S1!B2 is matched on S1. The query runs
				// against the main database.
				adapter.SelectCommand = new SqlCommand("select SName, CellCoor, SType " +
					"from SampleAlias where Left(CellCoor,CharIndex('!',CellCoor)-1) in (select sName " +
					"from sheetattrib where Symbol = 'H' and SampleAttribID = @SampleID)" , 
					new SqlConnection(GetAccConnStr()));
				adapter.SelectCommand.Parameters.AddWithValue("@SampleID", sampleID);
				adapter.Fill(ds);
				return ds;
			} 
			catch (Exception exp) 
			{
				throw exp;
			}
		}
		#endregion

        #region DeleteConsData(不管是否是读版本，按报表期间并且修改版本号)

		/// <summary>
		/// 删除合并抵消数据表
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="versionList"></param>
		/// <returns>成功,返回true;失败,返回false</returns>
		public bool DeleteConsData(string sampleID , string versionList)
		{
			versionList = "'"+SqlText(versionList).Replace(",","','" )+"'";
			string[] sheetIDArray;     
			this.GetSheetIDArray(sampleID,out sheetIDArray);
			string sql = "";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				// With no period or firm filter, each surface with a listed version is removed
				// across all periods and firms, together with its content rows in every sheet.
				sql += "DELETE FROM Content_"+sampleID+"_"+sheetIDArray[i]
					+ "   WHERE Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID in        (Select Surface_"+sampleID+".SurfaceID from Surface_"+sampleID
					+ "           WHERE (Surface_"+sampleID+".Version in ("+versionList+"))) ";
			}
			sql +="DELETE FROM Surface_"+sampleID 
				+ " WHERE Surface_"+sampleID+".SurfaceID in     (Select Surface_"+sampleID+".SurfaceID from Surface_"+sampleID
				+ "        WHERE (Surface_"+sampleID+".Version in ("+versionList+")))";

			SqlConnection myConn = GetPrivateConn(Int32.Parse(sampleID));
			SqlCommand myCom = null;
			try 
			{
				myCom = CreateSqlCommand(sql , myConn);
                myCom.Connection.Open();
                int i = myCom.ExecuteNonQuery();
                myCom.Connection.Close();
				return true;
			}
			catch (Exception exp) 
			{
				throw exp;
			}
			finally 
			{
				if(myCom != null) 
				{
					if(System.Data.ConnectionState.Closed != myCom.Connection.State)
					{
						myCom.Connection.Close();
					}
					myCom.Dispose();
					myCom = null;
				}
			}
		}
		#endregion

        #region GetPeriodByVersion
		public string GetPeriodByVersion(string dealFirmCode , string sampleID , string version)
		{
			DataSet resultDs = new DataSet();

			string commandText = "SELECT TypeValue As Period ";
			// ExecuteScalar returns the first column of the first row. With several surfaces of
			// that version, the period returned is whichever row comes first, and null comes back
			// when none exists.
			commandText += " FROM Surface_"+ sampleID + " WHERE Version = '" + SqlText(version) + "'";

			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
				SqlCommand myCom = null;
				try 
				{
					myCom = CreateSqlCommand(commandText , myConn);
					myCom.Connection.Open();
					string i = (string)myCom.ExecuteScalar();
					myCom.Connection.Close();
					return i;
				} 
				catch (Exception exp) 
				{ 
					throw exp; 
				} 
				finally 
				{ 
					if(myCom != null) 
					{ 
						if(System.Data.ConnectionState.Closed != myCom.Connection.State)
						{
							myCom.Connection.Close();
						}
						myCom.Dispose(); 
						myCom = null; 
					}
				} 
		}
		#endregion

        #region GetSimpleFirmData 多个底稿的采集
		/// <summary>
		/// 获取(所有)企业报表数据
		/// </summary>
		/// <param name="period">期间</param>
		/// <param name="sampleID">sampleID</param>
		/// <param name="firmCodeArray">直属企业</param>
		/// <returns>DataSet</returns>
		public DataSet GetSimpleFirmData(string period, string sampleID, string[] firmCodeArray)
		{
			string[] sheetIDArray = null;
			this.GetSheetIDArray(sampleID , out sheetIDArray);
			DataSet resultDs = new DataSet();
			//企业代码
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}
			string commandText = "";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				// Each sheet query also returns ReportFirmCode, and the result skips
				// ClearOtherData, so callers can tell which firm each row belongs to.
				string temp = "SELECT Surface_" + sampleID + ".ReportFirmCode, ";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue = '"+SqlText(period)+"') AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) AND (Surface_"+sampleID+".Version = 0)";
				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				return resultDs;
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
		}
		#endregion

        #region GetSimpleFirmData
		/// <summary>
		/// 获取(所有)企业报表数据
		/// </summary>
		/// <param name="periodAry">期间</param>
		/// <param name="sampleID">sampleID</param>
		/// <param name="firmCodeArray">直属企业</param>
		/// <returns>DataSet</returns>
		public DataSet GetSimpleFirmData(string[] periodAry, string sampleID, string[] firmCodeArray)
		{
			// Empty firm or period arrays return null rather than an empty dataset, and the sheet
			// ids are read before those checks run.
			string[] sheetIDArray = null;
			this.GetSheetIDArray(sampleID , out sheetIDArray);
			DataSet resultDs = new DataSet();
			//企业代码
			if(firmCodeArray.Length == 0)
				return null;
			string firmCodeList = "'" + SqlText(firmCodeArray[0]) + "'";
			for(int i=1;i<firmCodeArray.Length;i++)
			{
				firmCodeList = firmCodeList+ ",'" + SqlText(firmCodeArray[i])+ "'";
			}

			if(periodAry.Length == 0)
				return null;
			string periodList = "'" + SqlText(periodAry[0]) + "'";
			for(int i=1;i<periodAry.Length;i++)
			{
				periodList = periodList+ ",'" + SqlText(periodAry[i])+ "'";
			}

			string commandText = "";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT Surface_" + sampleID + ".ReportFirmCode, ";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue in("+periodList+")) AND (Surface_"+sampleID+".ReportFirmCode in( "+firmCodeList+")) AND (Surface_"+sampleID+".Version = 0)";
				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				return resultDs;
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
		}
		#endregion

		#region GetStatData 按多个期间汇总
		/// <summary>
		/// 取得多个期间、多个版本的底稿汇总数据
		/// </summary>
		/// <param name="period">期间数组</param>
		/// <param name="sampleID">sampleID</param>
		/// <param name="version">版本号数组</param>
		/// <returns>DataSet</returns>
		public DataSet GetStatData(string[] period, string sampleID, string[] version)
		{
			string[] sheetIDArray = null;
			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());           //取折合为差异的sheetID
			try
			{
				sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}

			DataSet resultDs = new DataSet();
			//版本号
			string versionList = SqlTextList(version);
			//期间
			string periodList = "'" + SqlText(period[0]) + "'";
			for(int i=1;i<period.Length;i++)
			{
				periodList = periodList+ ",'" + SqlText(period[i])+ "'";
			}

			string commandText = "SELECT  ReportFirmCode AS FirmCode, Version FROM Surface_"+sampleID+"\n";
			commandText =commandText+" WHERE (Surface_"+sampleID+".TypeValue in("+periodList+")) "
				+ "AND (Surface_"+sampleID+".Version in( "+versionList+"))"
				+ " Order by FirmCode\n";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				string temp = "SELECT \n";
				temp = temp + "Content_"+sampleID+"_"+sheetIDArray[i]+".*\n";
				temp=temp+"\n FROM Surface_"+sampleID+"\n";
				temp = temp+" LEFT JOIN Content_"+sampleID+"_"+sheetIDArray[i]+" ON Surface_"+sampleID+".SurfaceID = Content_"+sampleID+"_"+sheetIDArray[i]+".SurfaceID\n";
				temp =temp+" WHERE (Surface_"+sampleID+".TypeValue in ("+periodList+")) AND (Surface_"+sampleID+".Version in( "+versionList+"))";
				temp = temp +" order by Surface_"+sampleID+".ReportFirmCode ";

				commandText =commandText+temp+"\n";
			}
			SqlDataAdapter adapter = null;
			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID)); 
			try 
			{ 
				adapter = new SqlDataAdapter(commandText, myConn);
				adapter.Fill(resultDs, "SampleData");
				// When every returned table is empty, GetXml gives only the empty root element and
				// the unsummed dataset is returned. Otherwise the tables are cleaned and summed
				// into one row.
				if(resultDs.GetXml().Equals("<NewDataSet />"))
					return resultDs;
				return SumDataSet(ClearOtherData(resultDs,sampleID));
			} 
			catch (Exception exp) 
			{ 
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			} 
		}
		#endregion

		#region GetSampleDataForGenerateRegulateVoucher
		/// <summary>
		/// 取得生成调整凭证所需的长期投资及未分配利润数据
		/// </summary>
		/// <param name="sampleID">模板ID</param>
		/// <param name="selfFirmCode">投资企业代码</param>
		/// <param name="typeValue">期间</param>
		/// <param name="itemCodeJLR">净利润项目代码</param>
		/// <returns>DataSet</returns>
		public DataSet GetSampleDataForGenerateRegulateVoucher(int sampleID, string selfFirmCode, string typeValue, string itemCodeJLR)
		{
			string aliasName = "";
			DataSet ds = new DataSet();
			DefineDraftAccess defineDraftAccess = new DefineDraftAccess(GetAccConnStr());
			// The draft definition for the net profit item code supplies AliasName, the content
			// column that is multiplied by InvestShare below, and only its first row is used.
			DefineDraftData defineDraftData = defineDraftAccess.GetQYConsolidateCodeDraftDataBySampleID(sampleID, new string[]{itemCodeJLR});
			DataTable draftTable = defineDraftData.Tables["DraftDefine"];
			if(draftTable.Rows.Count > 0)
			{
				aliasName = draftTable.Rows[0]["AliasName"].ToString();
			}
			else
			{
				throw new CommonException("没有定义工作底稿或者工作底稿中没有启用“长期投资”、“净利润”、“年初未分配利润”等科目！");
			}

			string[] sheetIDArray = null;
			SampleEditAccess sampleEditAccess = new SampleEditAccess(GetAccConnStr());           //取折合为差异的sheetID
			try
			{
				sheetIDArray = sampleEditAccess.GetConsolidationSampleSheetArrayData(Convert.ToInt32(sampleID));
			}
			finally
			{
				if(sampleEditAccess != null)
					sampleEditAccess.Dispose();
			}

			//底稿内容表关联
			string contentJoin = "";
			for(int i=0;i<sheetIDArray.Length;i++)
			{
				// Inner joins keep only surfaces that have a row in every consolidation sheet,
				// unlike the left joins used elsewhere.
				contentJoin = contentJoin + " inner join Content_" + sampleID + "_" + sheetIDArray[i]
					+ " on Content_" + sampleID + "_" + sheetIDArray[i] + ".SurfaceID=Surface_" + sampleID + ".SurfaceID";
			}

			string firmColumns = "Invest_" + sampleID + ".SelfFirmCode,Invest_" + sampleID + ".OtherFirmCode,Invest_"
				+ sampleID + ".SelfFirmName,Invest_" + sampleID + ".OtherFirmName";

			//投资表关联及权益法起始期间
			string investJoin = " Inner Join Invest_" + sampleID + " On surface_" + sampleID + ".ReportFirmCode= Invest_" + sampleID
				+ ".OtherFirmCode And Invest_" + sampleID + ".SelfFirmCode='" + SqlText(selfFirmCode) + "' and  Surface_" + sampleID
				+ ".Version=0 inner join (Select TypeValue,OtherFirmCode,Invest_" + sampleID + ".SurfaceID from Invest_" + sampleID
				+ " Inner Join Surface_" + sampleID + " On Invest_" + sampleID + ".SurfaceID = Surface_" + sampleID
				+ ".SurfaceID )  tableC on tableC.TypeValue = Surface_" + sampleID + ".TypeValue  and tableC.OtherFirmCode = Surface_" + sampleID
				+ ".ReportFirmCode and tableC.SurfaceID = Invest_" + sampleID
				+ ".SurfaceID  Inner join (Select Min(TypeValue) as TypeValue,Otherfirmcode from Invest_" + sampleID
				+ " Inner Join Surface_" + sampleID + " On Invest_" + sampleID + ".OtherFirmCode = Surface_" + sampleID
				+ ".Reportfirmcode  Where AccountingMethod=1 Group BY Invest_" + sampleID
				+ ".Otherfirmcode) tableD on tableC.otherfirmcode = tableD.Otherfirmcode And tableC.TypeValue>=tableD.TypeValue And tableC.TypeValue";
			// investJoin ends with tableC.TypeValue; each use appends a comparison and the period,
			// and groupBy begins with the quote that closes that period literal. tableD holds, for
			// each invested firm, the earliest period with AccountingMethod 1, and tableC keeps
			// only periods from that one on.
			string groupBy = "' AND AccountingMethod=1  Group By " + firmColumns + ") ";

			//本期长期投资借贷方
			string commandText = "Select '" + SqlText(typeValue) + "',IsNUll(CQTZ_Debtor,0) AS CQTZ_Debtor,IsNUll(CQTZ_Lender,0) AS CQTZ_Lender, ISNUll(NMWFPLR,0) AS NMWFPLR,tableA.SelfFirmcode,tableA.OtherFirmCode,tableA.SelfFirmName,tableA.OtherFirmName from ";
			// The first selected column is the requested period as a literal, and ISNULL turns
			// missing sums into 0.
			commandText = commandText + "(Select sum(" + aliasName + " * InvestShare) AS CQTZ_Debtor,Sum(InvestmentIncome) AS CQTZ_Lender,"
				+ firmColumns + " FROM Surface_" + sampleID;
			// tableA sums the periods up to and including typeValue: InvestShare times the profit
			// alias as CQTZ_Debtor, and InvestmentIncome as CQTZ_Lender.
			commandText = commandText + contentJoin + investJoin + "<='" + SqlText(typeValue) + groupBy + "tableA";
			//年初未分配利润
			commandText += " Left Join ";
			commandText = commandText + " (Select Sum(IsNull((" + aliasName + " * InvestShare),0)-IsNUll(InvestmentIncome,0)) AS NMWFPLR,"
				+ firmColumns + " FROM Surface_" + sampleID;
			// tableB covers only the earlier periods (strictly less than). The left join keeps
			// firms that have no earlier period, and their NMWFPLR then becomes 0.
			commandText = commandText + contentJoin + investJoin + "<'" + SqlText(typeValue) + groupBy + "tableB";
			commandText += " On tableA.OtherFirmCode = tableB.OtherFirmCode";

			// The int sampleID is passed directly to GetPrivateConn, with no parsing step.
			SqlConnection myConn = GetPrivateConn(sampleID); 
			SqlDataAdapter adapter = new SqlDataAdapter(commandText, myConn);
			try 
			{ 
				adapter.Fill(ds, "InvestData");
				return ds;
			} 
			catch (Exception exp) 
			{ 
				// The message is written to the trace log before the exception is rethrown.
				ApplicationLog.WriteTrace(exp.Message);
				throw exp; 
			} 
			finally 
			{ 
				if(adapter != null) 
				{ 
					if(adapter.SelectCommand != null) 
					{ 
						if(adapter.SelectCommand.Connection != null) 
						{ 
							adapter.SelectCommand.Connection.Dispose(); 
						} 
						adapter.SelectCommand.Dispose(); 
					} 
					adapter.Dispose(); 
					adapter = null; 
				} 
			}
		}
		#endregion

		#region CopyAddtionalTable
		/// <summary>
		/// 复制底稿附加表(投资、往来、实际税率、销售)数据
		/// </summary>
		/// <param name="sampleID">模板ID</param>
		/// <param name="surfaceID">目标底稿ID</param>
		/// <param name="simpleSurfaceID">源底稿ID</param>
		/// <returns>成功,返回true</returns>
		public bool CopyAddtionalTable(string sampleID, string surfaceID, string simpleSurfaceID)
		{
			// Four INSERT ... SELECT statements run as one batch. Each copies the source surface's
			// rows of one side table under the target surface id, with the other columns
			// unchanged.
			string sql = " INSERT Invest_" + sampleID
				+ "(SurfaceID,SelfFirmCode,OtherFirmCode,SelfFirmName,OtherFirmName,InvestShare, InvestValue,InvestDevalueArranged,InvestmentIncome, AccountingMethod) select @SurfaceID"
				+ ",SelfFirmCode,OtherFirmCode,SelfFirmName,OtherFirmName,InvestShare, InvestValue,InvestDevalueArranged,InvestmentIncome, AccountingMethod FROM  Invest_" + sampleID
				+ " where surfaceid=@SimpleSurfaceID";
			sql = sql + " INSERT INTO Trade_" + sampleID
				+ "(SurfaceID, SelfFirmCode, SelfFirmName, OtherFirmCode, OtherFirmName, ItemCode, TradeValue) Select @SurfaceID"
				+ ", SelfFirmCode,SelfFirmName, OtherFirmCode, OtherFirmName, ItemCode,  TradeValue FROM Trade_" + sampleID
				+ " where surfaceid=@SimpleSurfaceID";
			sql = sql + " INSERT INTO ReadyRate_" + sampleID
				+ "(SurfaceID, ItemCode, ReadyRateValue) Select @SurfaceID"
				+ ", ItemCode, ReadyRateValue FROM ReadyRate_" + sampleID
				+ " where surfaceid=@SimpleSurfaceID";
			sql = sql + " INSERT INTO Sell_" + sampleID
				+ "(SurfaceID, SelfFirmCode, SelfFirmName, OtherFirmCode, OtherFirmName, SellIncome, SellGrossProfitsRate, SellInnerStock) Select @SurfaceID"
				+ ", SelfFirmCode, SelfFirmName, OtherFirmCode, OtherFirmName, SellIncome,  SellGrossProfitsRate, SellInnerStock FROM Sell_" + sampleID
				+ " where surfaceid=@SimpleSurfaceID";

			SqlConnection myConn = GetPrivateConn(int.Parse(sampleID));
			SqlCommand myCom = new SqlCommand(sql, myConn);
			// Both ids are sent as NVarChar through AddWithValue, and SQL Server converts them
			// where they are compared or inserted.
			myCom.Parameters.AddWithValue("@SurfaceID", surfaceID);
			myCom.Parameters.AddWithValue("@SimpleSurfaceID", simpleSurfaceID);
			try
			{
				// No transaction is opened, so each statement commits on its own, and a failure
				// part way leaves the earlier copies in place.
				myConn.Open();
				myCom.ExecuteNonQuery();
				myConn.Close();
				return true;
			}
			catch (Exception exp)
			{
				ApplicationLog.WriteTrace(exp.Message);
				throw exp;
			}
			finally
			{
				if(myCom != null)
				{
					if(myCom.Connection != null)
					{
						// Disposing the connection through the command closes it whether the batch
						// succeeded or failed.
						myCom.Connection.Dispose();
					}
					myCom.Dispose();
					myCom = null;
				}
			}
		}
		#endregion
		
	}
}
