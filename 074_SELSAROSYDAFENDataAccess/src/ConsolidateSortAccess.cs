/*
 * Reads, inserts, updates and deletes rows of the ConsolidateSort table through stored procedures,
 * on a per-sample database whose connection string DBConnString resolves from the access
 * connection string. One SqlDataAdapter, created in the constructor with a "Table" to
 * "ConsolidateSort" mapping, serves every adapter-based read and write: each read swaps in a new
 * SelectCommand and fills a fresh ConsolidateSortData, and insert and update reuse commands cached
 * in fields. Update and delete first compare the caller's SortStamp with the stored one through
 * JudgeTimeStamp and throw CommonException 1072 on a mismatch. Delete removes dependent report,
 * voucher, rule, parameter and task data under three transactions. After Dispose nulls the
 * adapter, the adapter-based methods throw ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.DataAccess
{	
	/// <summary>
	/// 合并表行的数据访问
	/// </summary>
	public class ConsolidateSortAccess: AccessBase
	{
		#region 合并表参数名
		private const string SORT_ID = "@ID";
		private const string SORT_NAME = "@SortName";
		private const string SORT_SAMPLE_ID = "@SampleID";
		private const string SORT_SAMPLE_NAME = "@SampleName";
		private const string SORT_SAMPLE_TYPE = "@SampleType";
		private const string SORT_CREATER = "@Creater";
		private const string SORT_CREATETIME = "@CreateTime";
		private const string SORT_MEMO = "@Memo";
		private const string SORTID = "@SortID";
		private const string SORT_STAMP = "@SortStamp";
		private const string SORT_HASREPORTFIRSTDATA = "@HasReportFirstData";
		private const string SORT_FIRM_SORT_ID = "@FirmSortID";
		private const string SORT_FIRM_NAME = "@FirmName";
		private const string SORT_FIRM_CODE = "@FirmCode";
		private const string SORT_FIRM_SORT_NAME = "@FirmSortName";

		private const string CONSOLIDATE_SORT_ID = "@ConsolidateSortID";
		private const string CONSOLIDATE_INSTANCE_IDLIST = "@InstanceIDList";
		private const string USER_CODE_LIST = "@UserCodeList";
		private const string VERSION1 = "@Version1";
		private const string VERSION2 = "@Version2";
		private const string VERSION3 = "@Version3";
		private const string VERSION4 = "@Version4";
		private const string VERSION5 = "@Version5";
		/// <summary>
		/// Passed to HB_RE_DeleteTaskByID with the one-character value "C" in
		/// DeleteConsolidateSortBySortID.
		/// </summary>
		private const string TYPE = "@Type";
		#endregion
		#region 异常代码
		//连接另一个数据库(Connection.GetPrivateDBConnect())时出错
		private const int ERROR_CONNECTTOPRIVATEDB = 2052;
		//时间戳不相同
		private const int ERROR_TIMESTAMP = 1072;
		#endregion
		/// <summary>
		/// The single adapter shared by all adapter-based methods; it holds whichever Select,
		/// Insert and Update commands the last calls attached. A null value means the instance was
		/// disposed, and every public adapter method checks it first.
		/// </summary>
		private SqlDataAdapter adapter = null;
		/// <summary>
		/// Both cached commands are created on first use and then reused; each call only swaps
		/// their Connection for the sample requested.
		/// </summary>
		private SqlCommand insertCommand;
		private SqlCommand updateCommand;

		#region 析构函数
		/// <summary>
		/// Public entry for cleanup; runs the managed branch of Dispose(bool).
		/// </summary>
		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// When disposing, this releases the connection of the current SelectCommand, that command
		/// and the adapter, then nulls the adapter so later calls fail with
		/// ObjectDisposedException. With disposing false it does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
			if(disposing) 
			{				
				if(adapter!=null)
				{					
					if(adapter.SelectCommand!=null)
					{						
						if(adapter.SelectCommand.Connection!=null)
						{
							adapter.SelectCommand.Connection.Dispose();
						}						
						adapter.SelectCommand.Dispose();
					}					
					adapter.Dispose();
					adapter=null;
				}			
			}
		}
		#endregion
		#region 初始化
		public ConsolidateSortAccess(string AccConnStr)
			:base(AccConnStr)
		{			
			// The "Table" mapping makes Fill load into, and Update read from, the DataSet table
			// named "ConsolidateSort"; all methods below read results from that table name.
			adapter = new SqlDataAdapter();	
			adapter.TableMappings.Add("Table","ConsolidateSort");
		}

		/// <summary>
		/// 给执行语句添加合并表的参数
		/// </summary>
		/// <param name="command">执行语句</param>
		/// <param name="flag">操作标志</param>
		/// <returns></returns>
		public SqlCommand AddSqlParam(SqlCommand command, string flag)
		{			
			// Adds thirteen typed parameters and binds each to a source column, so adapter.Update
			// fills them from the current row. The flag then chooses the extra behaviour: "insert"
			// makes @ID an output, and any other value adds @SortStamp as input-output. The same
			// command is returned.
			SqlParameterCollection inCollection = command.Parameters;
			inCollection.Add(new SqlParameter(SORT_ID,SqlDbType.Int));
			inCollection.Add(new SqlParameter(SORT_NAME,SqlDbType.NVarChar,127));
			inCollection.Add(new SqlParameter(SORT_SAMPLE_ID,SqlDbType.Int));
			inCollection.Add(new SqlParameter(SORT_SAMPLE_NAME,SqlDbType.NVarChar,40));
			inCollection.Add(new SqlParameter(SORT_SAMPLE_TYPE,SqlDbType.NChar,1));
			inCollection.Add(new SqlParameter(SORT_CREATER,SqlDbType.NVarChar,20));
			inCollection.Add(new SqlParameter(SORT_CREATETIME,SqlDbType.NVarChar,40));
			inCollection.Add(new SqlParameter(SORT_MEMO,SqlDbType.NVarChar,511));
			inCollection.Add(new SqlParameter(SORT_HASREPORTFIRSTDATA,SqlDbType.Bit));
			inCollection.Add(new SqlParameter(SORT_FIRM_SORT_NAME,SqlDbType.NVarChar,20));
			inCollection.Add(new SqlParameter(SORT_FIRM_SORT_ID,SqlDbType.Int));
			inCollection.Add(new SqlParameter(SORT_FIRM_CODE,SqlDbType.NChar,4));
			inCollection.Add(new SqlParameter(SORT_FIRM_NAME,SqlDbType.NVarChar,20));

			// SourceColumn lets the adapter read each parameter from the column of the row being
			// saved, and write output values back into it.
			inCollection[SORT_ID].SourceColumn="ID";
			inCollection[SORT_NAME].SourceColumn="SortName";
			inCollection[SORT_SAMPLE_ID].SourceColumn="SampleID";
			inCollection[SORT_SAMPLE_NAME].SourceColumn="SampleName";
			inCollection[SORT_SAMPLE_TYPE].SourceColumn="SampleType";
			inCollection[SORT_CREATER].SourceColumn="Creater";
			inCollection[SORT_CREATETIME].SourceColumn="CreateTime";
			inCollection[SORT_MEMO].SourceColumn="Memo";
            inCollection[SORT_HASREPORTFIRSTDATA].SourceColumn = "HasReportFirstData";
			inCollection[SORT_FIRM_SORT_NAME].SourceColumn="FirmSortName";
			inCollection[SORT_FIRM_SORT_ID].SourceColumn="FirmSortID";
			inCollection[SORT_FIRM_CODE].SourceColumn="FirmCode";
			inCollection[SORT_FIRM_NAME].SourceColumn="FirmName";
			
			// Exact, case-sensitive comparison, so "Insert" or "INSERT" takes the update branch. A
			// null flag throws NullReferenceException here.
			if(flag.Equals("insert"))			
			{				
				// With the command's default UpdatedRowSource, the @ID returned by the procedure
				// is copied into the new row's ID column after each insert.
				inCollection[SORT_ID].Direction=ParameterDirection.Output;
			}
			else
			{
				// The old SortStamp goes in with the row, and the procedure's returned value
				// replaces it in the row after the update.
				inCollection.Add(new SqlParameter(SORT_STAMP,SqlDbType.NVarChar,40));
				inCollection[SORT_STAMP].SourceColumn="SortStamp";
				inCollection[SORT_STAMP].Direction=ParameterDirection.InputOutput;
			}

			return command;
		}

		/// <summary>
		/// 得到存储过程类型的SqlCommand
		/// </summary>
		/// <param name="ProcedureName">存储过程名称</param>
		/// <param name="cnn">连接</param>
		/// <returns></returns>
		private SqlCommand GetCommand(string ProcedureName,SqlConnection cnn)
		{
			// The connection is attached but not opened; the caller opens it and enlists the
			// command in a transaction.
			SqlCommand command = CreateSqlCommand();
			command.Connection = cnn;
			command.CommandText = ProcedureName;
			command.CommandType = CommandType.StoredProcedure;

			return command;
		}		

		/// <summary>
		/// 给语句添加字符串参数
		/// </summary>
		/// <param name="command">执行语句</param>
		/// <param name="name">参数名</param>
		/// <param name="value">参数值</param>
		private static void AddStringParam(SqlCommand command, string name, string value)
		{
			// Null becomes an empty string; every value is sent as NVarChar up to 4000 characters,
			// even where the SQL compares it with numeric columns.
			command.Parameters.Add(name, SqlDbType.NVarChar, 4000).Value = value == null ? string.Empty : value;
		}
		#endregion

		#region 连接数据库
		/// <summary>
		/// 得到某个单位的连接
		/// </summary>
		/// <param name="firmCode">单位编码</param>
		/// <returns>单位连接</returns>
		private SqlConnection GetPrivateDBConnect(string firmCode)
		{
			// Resolves a firm's database connection string and wraps it in an unopened
			// SqlConnection. Any exception during lookup is replaced by CommonException 2052, and
			// the original exception is not kept.
			SqlConnection cnn;
			try
			{
				using (DBConnString dbString=new DBConnString(this.GetAccConnStr()))			    
					{
						string connStr=dbString.GetPrivateCnnStrByFirmCode(firmCode);
						cnn=new SqlConnection(connStr);	
					}
				
			}
			catch(Exception)
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex=new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_CONNECTTOPRIVATEDB);
				throw ex;
			}

			return cnn;
		}
		/// <summary>
		/// 得到另一个数据库的连接
		/// </summary>
		/// <param name="sampleID">样品编号</param>
		/// <returns>另一个数据库的连接</returns>
		private SqlConnection GetPrivateDBConnect_Sample(int sampleID)
		{
			// Same as the firm lookup but keyed by sample ID; all reads, saves and deletes in this
			// class use it. The connection is returned unopened, and lookup failures become
			// CommonException 2052.
			SqlConnection cnn;
			try
			{
				using (DBConnString dbString=new DBConnString(this.GetAccConnStr()))
                   {
						string connStr=dbString.GetPrivateCnnStrBySampleID(sampleID);
						cnn=new SqlConnection(connStr);	
                   }   
			}
			catch(Exception)
			{
				//连接另一个数据库时发生错误
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex=new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_CONNECTTOPRIVATEDB);
				throw ex;
			}

			return cnn;
		}
		#endregion

		#region 得到合并表行列表
		/// <summary>
		/// 根据sampleID得到合并表行列表
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <returns>ConsolidateSortData</returns>
		public ConsolidateSortData GetConsolidateSortListBySampleID(string firmCode,string sampleID)
		{			
			// Guard used by every adapter method: a null adapter means Dispose has run.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			//将字符串型数据转换为整数型
			int intSampleID = int.Parse(sampleID);			

			// The query below is by sample only. Callers that need one firm's rows, such as
			// DeleteConsolidateSortByFirmAndSample, compare the FirmCode column themselves.
			ConsolidateSortData sortData = new ConsolidateSortData();
		
			//选择命令语句及类型
			adapter.SelectCommand = CreateSqlCommand();
			adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(intSampleID);
			adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateSortListBySampleID";			
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;			

			//添加参数
			SqlParameter param=new SqlParameter(SORT_SAMPLE_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_SAMPLE_ID].Value = intSampleID;

			try
			{
				// Fill opens a closed connection itself and closes it again; the checks in catch
				// and finally close it only if it is still open.
				adapter.Fill(sortData);
				return sortData;
			}
			catch (Exception ex)
			{				
				// On failure the connection is closed and the exception is thrown on; finally
				// repeats the same check after either path.
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{                                                       
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
/// <summary>
		/// 根据sampleID得到合并表行列表
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <returns>ConsolidateSortData</returns>
		public ConsolidateSortData GetConsolidateSortListBySampleID(int sampleID)
		{			
			// Same query as the string overload but takes the ID as an int, so there is no parsing
			// step before the connection is resolved.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			// A new DataSet per call, so rows from earlier calls never mix into the result.
			ConsolidateSortData sortData = new ConsolidateSortData();
		
			//选择命令语句及类型
			adapter.SelectCommand = CreateSqlCommand();
			adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(sampleID);
			adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateSortListBySampleID";			
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;			

			//添加参数
			SqlParameter param=new SqlParameter(SORT_SAMPLE_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_SAMPLE_ID].Value = sampleID;

			try
			{
				adapter.Fill(sortData);
				return sortData;
			}
			catch (Exception ex)
			{				
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{                                                       
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}

		


        /// <summary>
		/// 根据样品ID和合并顺序表ID得到合并表行列表
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <param name="strFirmSortID">合并顺序表ID</param>
		/// <returns>ConsolidateSortData</returns>
		public ConsolidateSortData GetConsolidateSortListBySampleAndFirmSort(int sampleID,string strFirmSortID)
		{			
			// Filters by sample and firm sort. The firm sort ID is parsed with int.Parse after the
			// connection is resolved, so non-numeric text throws FormatException before anything
			// is opened.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
			ConsolidateSortData sortData = new ConsolidateSortData();
		
			//	选择命令语句及类型
			adapter.SelectCommand = CreateSqlCommand();
			adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(sampleID);
			adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateSortListBySampleAndFirmSort";			
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;			

			//添加参数
			SqlParameter param=new SqlParameter(SORT_SAMPLE_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_SAMPLE_ID].Value = sampleID;

			param=new SqlParameter(SORT_FIRM_SORT_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			// Parsing happens here, so "12" becomes 12 and "" or "a" throws FormatException.
			adapter.SelectCommand.Parameters[SORT_FIRM_SORT_ID].Value = int.Parse(strFirmSortID);

			try
			{
				adapter.Fill(sortData);
				return sortData;
			}
			catch (Exception ex)
			{				
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{                                                                       
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}

		}        

		/// <summary>
		/// 根据合并表ID得到合并表信息
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <param name="sortID">合并表ID</param>
		/// <returns>ConsolidateSortData</returns>
		public ConsolidateSortData GetConsolidateSortByID(string sampleID, string sortID)
		{			
			// Loads one row by ID. The sample ID chooses the database through int.Parse, and the
			// sort ID goes through SYDAFENString.GetInt. JudgeTimeStamp calls this method on a
			// separate instance.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			// An empty result means no row with that ID; JudgeTimeStamp treats that as a stamp
			// mismatch.
			ConsolidateSortData sortData = new ConsolidateSortData();			

			//将字符串转换为整型
			int _int_sortID = SYDAFENString.GetInt(sortID);

			adapter.SelectCommand = CreateSqlCommand();
			adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(int.Parse(sampleID));
			//选择命令语句及类型
			adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateSortByID";
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

			//添加参数
			SqlParameter param=new SqlParameter(SORT_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_ID].Value =_int_sortID;	
		
			try
			{		
				adapter.Fill(sortData);
				return sortData;            
			}
			catch (Exception ex)
			{
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{                                                                       
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			} 
		}
		#endregion

		#region InsertCommand
		/// <summary>
		/// 得到插入语句
		/// </summary>
		/// <returns>SqlCommand</returns>
		private SqlCommand GetInsertCommand(int intSampleID)
		{
			// The command is built once per instance. Its connection is set on every call from
			// the sample id passed.
			if(insertCommand==null)
			{
				insertCommand=CreateSqlCommand();
				insertCommand.CommandText="HB_SORT_InsertConsolidateSort";
				insertCommand.CommandType=CommandType.StoredProcedure;	
				// Builds the parameters in insert mode, so @ID is output and no @SortStamp is
				// sent.
				AddSqlParam(insertCommand,"insert");
			}
			// A connection for the requested sample is attached on every call, so one instance can
			// insert into different sample databases one after another.
			insertCommand.Connection = GetPrivateDBConnect_Sample(intSampleID);

			return insertCommand;
		}

		/// <summary>
		/// 添加合并表行
		/// </summary>
		/// <param name="intSampleID">样品编号</param>
		/// <param name="sortData">合并表数据集</param>
		/// <returns>添加是否成功</returns>
		public bool InsertConsolidateSort(int intSampleID, ConsolidateSortData sortData)
		{			
			// Saves the Added rows of the ConsolidateSort table. Because the adapter is shared, an
			// UpdateCommand or SelectCommand left by an earlier call is still attached during this
			// Update.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			adapter.InsertCommand = GetInsertCommand(intSampleID);
			try
			{                
				// The insert procedure runs once per Added row; the output @ID is written back
				// into each row.
				adapter.Update(sortData);
			}
			catch(Exception ex)
			{				
				if(ConnectionState.Closed != adapter.InsertCommand.Connection.State)
				{
					adapter.InsertCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{                 				
				if(ConnectionState.Closed != adapter.InsertCommand.Connection.State)
				{
					adapter.InsertCommand.Connection.Close();
				}
			}

			// If rows still carry errors, only the first erroneous row of ConsolidateSort has its
			// errors cleared and false is returned. Otherwise AcceptChanges marks the whole
			// DataSet unchanged.
			if (sortData.HasErrors)
			{
				sortData.Tables["ConsolidateSort"].GetErrors()[0].ClearErrors();
				return false;
			}
			else
			{
				sortData.AcceptChanges();
			}

			return true;
		}
		#endregion
   
		#region UpdateCommand
		/// <summary>
		/// 得到更新语句
		/// </summary>
		/// <returns>SqlCommand</returns>
		public SqlCommand GetUpdateCommand(string sampleID)
		{
			// As with insert, the cached command gets the connection for the sample id passed on
			// every call.
			if(updateCommand==null)
			{
				updateCommand = CreateSqlCommand();
				updateCommand.CommandText = "HB_SORT_UpdateConsolidateSort";
				updateCommand.CommandType = CommandType.StoredProcedure;      
				AddSqlParam(updateCommand,"update");
			}
			updateCommand.Connection = GetPrivateDBConnect_Sample(int.Parse(sampleID));
			return updateCommand;
		}

		/// <summary>
		/// 更新合并表行
		/// </summary>
		/// <param name="sampleID">样品编号</param>
		/// <param name="sortData">合并表行行</param>
		/// <returns>成功返回true，失败返回false</returns>
		public bool UpdateConsolidateSort(string sampleID, ConsolidateSortData sortData)
		{
			// Saves modified rows after a concurrency check on the first row only. An empty table
			// returns true without contacting any database.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			System.Data.DataTable dt = sortData.Tables["ConsolidateSort"];
			if(dt.Rows.Count<=0)
			{
				return true;
			}
			// ID and SortStamp come from row 0 alone, although Update submits every modified row
			// in the table.
			string strID = SYDAFENString.ToString(dt.Rows[0]["ID"]);
			string strSampleStamp = SYDAFENString.ToString(dt.Rows[0]["SortStamp"]);
			// JudgeTimeStamp reads the stored row through its own instance, so this instance's
			// adapter commands stay as they are.
			if(JudgeTimeStamp(sampleID,strID,strSampleStamp))
			{
				adapter.UpdateCommand = GetUpdateCommand(sampleID);
				try
				{
					// @SortStamp is input-output, so each saved row receives the stamp the
					// procedure returns.
					adapter.Update(sortData);
				}
				catch(Exception ex)
				{					
					if(ConnectionState.Closed != adapter.UpdateCommand.Connection.State)
					{
						adapter.UpdateCommand.Connection.Close();
					}
					throw ex;
				}
				finally
				{                 					
                    if(ConnectionState.Closed != adapter.UpdateCommand.Connection.State)
					{
						adapter.UpdateCommand.Connection.Close();
					}
				}
				// Same error handling as insert: clear the first erroneous row and return false,
				// or accept all changes.
				if (sortData.HasErrors)
				{
					sortData.Tables["ConsolidateSort"].GetErrors()[0].ClearErrors();
					return false;
				}
				else
				{
					sortData.AcceptChanges();
				}
			}
			else
			{
				// Stored and supplied stamps differ, or the row is gone: CommonException 1072, and
				// nothing is written.
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = 
					new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_TIMESTAMP);
				throw ex;
			}
			return true;
		}
		#endregion
		
		#region 删除合并表行
		/// <summary>
		/// 根据ID删除合并表行
		/// </summary>
		/// <param name="firmCode">单位编码</param>
		/// <param name="sampleID">样品编号</param>
		/// <param name="sortID">合并表行ID</param>
		/// <param name="timeStamp">时间戳</param>
		/// <returns>成功返回true，失败返回false</returns>
		public bool DeleteConsolidateSortBySortID(string firmCode, string sampleID, string sortID,string timeStamp)
		{
            // 判断时间戳是否相同，如果不相同发出异常。
            if (!JudgeTimeStamp(sampleID, sortID, timeStamp))
            {
                // Thrown before any connection is resolved, so a stale stamp leaves every database
                // untouched.
                SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex =
                    new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_TIMESTAMP);
                throw ex;
            }

			// Both IDs are converted here. The sort ID then drives the version values and the
			// "-ID" version below, and the sample ID chooses the two sample-database connections.
			// The register-year and register connections come from the same lookup but are
			// separate objects, each with its own transaction.
			int _intSortID= SYDAFENString.ToInt(sortID);
			int intSampleId=SYDAFENString.ToInt(sampleID);
			//得到登记年份连接
			SqlConnection cnn_registerYear = GetPrivateDBConnect_Sample(intSampleId);

            //得到登记年份连接
            SqlConnection cnn_egister = GetPrivateDBConnect_Sample(intSampleId);
			//得到公共数据库连接
			SqlConnection cnn_Public = new SqlConnection(GetAccConnStr());			
		
			//	实例化事物对象
			SqlTransaction cnn_tran_registerYear = null;
			// One transaction per connection. Each stays null until its connection is opened, so
			// the catch can roll back only the ones that were begun.
			SqlTransaction cnn_tran_register = null;
			SqlTransaction cnn_tran_Public = null;

			// Five versions derived from the sort ID (Adjust, Consolidation, ElimDebit, ElimLoan,
			// Sum) are placed literally into the IN list; only the firm code is bound as a
			// parameter.
			string strConsolidateSQL=this.GetDeleteSampleConsolidateSqlString(sampleID,VersionHelper.GetVersion(_intSortID,VersionEnum.Adjust),VersionHelper.GetVersion(_intSortID,VersionEnum.Consolidation),VersionHelper.GetVersion(_intSortID,VersionEnum.ElimDebit),
				VersionHelper.GetVersion(_intSortID,VersionEnum.ElimLoan),VersionHelper.GetVersion(_intSortID,VersionEnum.Sum));

			// The statement text names @FirmCode, so the value must be added under exactly
			// SORT_FIRM_CODE.
			SqlCommand cmd_DeleteConsolidate=CreateSqlCommand(strConsolidateSQL,cnn_egister);
			AddStringParam(cmd_DeleteConsolidate, SORT_FIRM_CODE, firmCode);
			
			//删除”合并表行“隐藏列值的语句
			string versionForFirstData = "-" + _intSortID;
			// The first-data version is the sort ID with a minus sign prefixed, so sort 15 gives
			// "-15", which is matched literally against Surface.Version.
			string strReportFirstData = this.GetDeleteConsolidateReportSqlString(sampleID, versionForFirstData);
			SqlCommand cmd_DeleteReportFirstData = CreateSqlCommand(strReportFirstData, cnn_egister);
			
			// The statement text for sample 7 names EliminationVoucherItem_7 and
			// EliminationVoucher_7; the sort ID and firm code are bound as parameters.
			string strDeleteEliminationVoucher = this.GetDeleteEliminationVoucherSqlString(sampleID);
			SqlCommand cmd_DeleteEliminationVoucher = CreateSqlCommand(strDeleteEliminationVoucher,cnn_egister);
			AddStringParam(cmd_DeleteEliminationVoucher, SORTID, sortID);
			AddStringParam(cmd_DeleteEliminationVoucher, SORT_FIRM_CODE, firmCode);

            // The balance-rule statement has no table-name suffix; all three filter values go in
            // as parameters.
            string strDeleteBalanceDealRule = this.GetDeleteBalanceDealRuleSqlString();
            SqlCommand cmd_DeleteBalanceDealRule = CreateSqlCommand(strDeleteBalanceDealRule, cnn_egister);
            AddStringParam(cmd_DeleteBalanceDealRule, SORTID, sortID);
            AddStringParam(cmd_DeleteBalanceDealRule, SORT_FIRM_CODE, firmCode);
            AddStringParam(cmd_DeleteBalanceDealRule, SORT_SAMPLE_ID, sampleID);

			//	定义存储过程名称		    
			SqlCommand cmd_Sort = GetCommand("HB_SORT_DeleteSortByID",cnn_registerYear);
			//添加参数
			SqlParameter param=cmd_Sort.Parameters.Add(SORT_ID,SqlDbType.Int);
			SqlParameter stamp=cmd_Sort.Parameters.Add(SORT_STAMP,SqlDbType.NVarChar,40);

			// Both values are strings; the Int parameter converts sortID when the command runs, so
			// non-numeric text fails at execution time inside the try.
			param.Value=sortID;
			stamp.Value=timeStamp;

            // Runs on the public database, not the sample database, together with the task
            // deletion below.
            SqlCommand cmd_Paras = GetCommand("HB_SORT_DeleteWorkParaBySortID", cnn_Public);
            SqlParameter paras_params = cmd_Paras.Parameters.Add(SORTID, SqlDbType.Int);
            paras_params.Value = sortID;
           
            //删除任务
            SqlCommand cmdDeleteTask = this.GetCommand("HB_RE_DeleteTaskByID", cnn_Public);
            SqlParameter taskIDParam = cmdDeleteTask.Parameters.Add(SORT_ID, SqlDbType.Int);
            SqlParameter taskTypeParam = cmdDeleteTask.Parameters.Add(TYPE, SqlDbType.NChar, 1);
            taskIDParam.Value = sortID;
            // Type "C" selects which kind of task with this ID the procedure removes.
            taskTypeParam.Value = "C";

			try
			{
                #region 事务
                // Order: open register-year and begin its transaction; run the four register
                // deletes; open public and run its two deletes; delete the sort row last. Only
                // then are the three transactions committed, register-year first.
                cnn_registerYear.Open();
                cnn_tran_registerYear = cnn_registerYear.BeginTransaction();				
				cnn_egister.Open();
				cnn_tran_register = cnn_egister.BeginTransaction();
				cmd_DeleteConsolidate.Transaction=cnn_tran_register;
				cmd_DeleteConsolidate.ExecuteNonQuery();				

				cmd_DeleteReportFirstData.Transaction = cnn_tran_register;
				cmd_DeleteReportFirstData.ExecuteNonQuery();
				
				cmd_DeleteEliminationVoucher.Transaction=cnn_tran_register;
				cmd_DeleteEliminationVoucher.ExecuteNonQuery();

                cmd_DeleteBalanceDealRule.Transaction = cnn_tran_register;
                cmd_DeleteBalanceDealRule.ExecuteNonQuery();

				cnn_Public.Open();
				cnn_tran_Public=cnn_Public.BeginTransaction();
                
                cmd_Paras.Transaction = cnn_tran_Public;
                cmd_Paras.ExecuteNonQuery();

                cmdDeleteTask.Transaction = cnn_tran_Public;
                cmdDeleteTask.ExecuteNonQuery();

				cmd_Sort.Transaction=cnn_tran_registerYear;
				int result = cmd_Sort.ExecuteNonQuery();	
				// A result of zero or less from the row delete, which also receives the stamp, is
				// treated as a concurrency failure: CommonException 1072 is thrown, and the catch
				// rolls back all begun transactions.
				if (result <= 0)
				{
					SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = 
						new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(ERROR_TIMESTAMP);
					throw ex;
				}
				cnn_tran_registerYear.Commit();				
				cnn_tran_register.Commit();
				cnn_tran_Public.Commit();
                #endregion
                
            }
			catch(Exception ex)
			{
				// Both branches roll back and rethrow in the same way. A rollback is attempted
				// only on a transaction that was begun, so a connection that fails to open
				// leaves its transaction untouched.
				if(ex.GetType().Equals(typeof(SELSARO.SYDAFEN.SystemFramework.UserException.CommonException)))
				{
					if(cnn_tran_registerYear!=null) cnn_tran_registerYear.Rollback();
					if(cnn_tran_register!=null) cnn_tran_register.Rollback();
					if(cnn_tran_Public!=null) cnn_tran_Public.Rollback();
					throw ex;
				}
				else
				{
					if(cnn_tran_registerYear!=null) cnn_tran_registerYear.Rollback();
					if(cnn_tran_register!=null) cnn_tran_register.Rollback();
					if(cnn_tran_Public!=null) cnn_tran_Public.Rollback();
					throw ex;
				}
			}
			finally
			{
               // Closes all three connections on every path; closing a connection that was never
               // opened does nothing.
               cnn_registerYear.Close();
			   cnn_egister.Close();
			   cnn_Public.Close();
			}

			// Failures are reported by exceptions; a normal return is always true.
			return true;
		}
		#endregion
		
		#region 得到合并顺序表根据SortName、合并顺序表ID、样品ID
		/// <summary>
		/// 根据SortName、FirmSortID、SampleID、得到ConsolidateSortData
		/// </summary>
		/// <param name="sampleID">样品ID</param>
		/// <param name="intFirmSortID">合并顺序表ID</param>
		/// <param name="sortName">合并表行名称</param>
		/// <returns>ConsolidateSortData</returns>
		public ConsolidateSortData GetConsolidateSortBySortName(int sampleID, int intFirmSortID ,string sortName)
		{			
			// Looks up rows by name within one sample and firm sort; the name is sent as NVarChar
			// up to 127 characters.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}	
						
			ConsolidateSortData sortData = new ConsolidateSortData();

			// Local copy of the sample ID passed to @SampleID; the connection uses the parameter
			// directly.
			int _intSampleId=sampleID;

			//选择命令语句及类型
			adapter.SelectCommand = CreateSqlCommand();
			adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(sampleID);
			adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateSortBySortName";			
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;			

			SqlParameter param=new SqlParameter(SORT_NAME,SqlDbType.NVarChar,127);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_NAME].Value=sortName;	
			param=new SqlParameter(SORT_SAMPLE_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_SAMPLE_ID].Value=_intSampleId;	
			param=new SqlParameter(SORT_FIRM_SORT_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_FIRM_SORT_ID].Value=intFirmSortID;		
			
			try
			{
				adapter.Fill(sortData);
				return sortData;
			}
			catch (Exception ex)
			{				
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{                                                       
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			} 
		}

		/// <summary>
		/// 根据父体单位编码、FirmSortID、SampleID、得到ConsolidateSortData
		/// </summary>
		/// <param name="sampleID">样品ID</param>
		/// <param name="intFirmSortID">合并顺序表ID</param>
		/// <param name="strFatherFirmCode">父体单位编码</param>
		/// <returns>ConsolidateSortData</returns>
		public ConsolidateSortData GetConsolidateSortByFatherFirmCode(int sampleID, int intFirmSortID, string strFatherFirmCode)
		{			
			// Looks up rows by parent firm code within a sample and firm sort. Here @FirmCode is
			// declared NVarChar 127, while AddSqlParam declares the same name as NChar 4 on the
			// save commands.
			bool opened = (adapter != null);
			if (!opened)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			ConsolidateSortData sortData = new ConsolidateSortData();            

			adapter.SelectCommand = CreateSqlCommand();
			adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(sampleID);
			adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateSortByFatherFirmCode";			
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;			

			SqlParameter param=new SqlParameter(SORT_FIRM_CODE,SqlDbType.NVarChar,127);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_FIRM_CODE].Value=strFatherFirmCode;

			param=new SqlParameter(SORT_SAMPLE_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_SAMPLE_ID].Value=sampleID;

			param=new SqlParameter(SORT_FIRM_SORT_ID,SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(param);
			adapter.SelectCommand.Parameters[SORT_FIRM_SORT_ID].Value=intFirmSortID;		
			
			try
			{
				adapter.Fill(sortData);
				return sortData;
			}
			catch (Exception ex)
			{
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{                                                       
				if(ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			} 
		}
        public ConsolidateSortData GetRepeatedConsolidateSortByFirmCode(int intSampleId, int intFirmSortID, string strFirmCode, int intSortID)
        {
            bool opened = (adapter != null);
            if (!opened)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            ConsolidateSortData dataSet = new ConsolidateSortData();

            adapter.SelectCommand = CreateSqlCommand();           
            adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(intSampleId);
            adapter.SelectCommand.CommandText = "HB_SORT_GetRepeatedConsolidateSortByFatherFirmCode";
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter param = new SqlParameter(SORT_FIRM_CODE, SqlDbType.NVarChar, 127);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_FIRM_CODE].Value = strFirmCode;

            param = new SqlParameter(SORT_SAMPLE_ID, SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_SAMPLE_ID].Value = intSampleId;

            param = new SqlParameter(SORT_FIRM_SORT_ID, SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_FIRM_SORT_ID].Value = intFirmSortID;

            param = new SqlParameter(SORT_ID, SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_ID].Value = intSortID;

            // Same open-and-close handling as the other reads: Fill manages the connection, and
            // catch and finally close it if it is still open.
            try
            {
                adapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception ex)
            {
                if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
                {
                    adapter.SelectCommand.Connection.Close();
                }
                throw ex;
            }
            finally
            {
                if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
                {
                    adapter.SelectCommand.Connection.Close();
                }
            }
        }
        public ConsolidateSortData GetRepeatedConsolidateSortBySortName(int intSampleId, int intFirmSortID, string strSortName, int intSortID)
        {
            bool opened = (adapter != null);
            if (!opened)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            ConsolidateSortData dataSet = new ConsolidateSortData();

            adapter.SelectCommand = CreateSqlCommand();
            adapter.SelectCommand.Connection = GetPrivateDBConnect_Sample(intSampleId);
            adapter.SelectCommand.CommandText = "HB_SORT_GetRepeatedConsolidateSortBySortName";
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter param = new SqlParameter(SORT_NAME, SqlDbType.NVarChar, 127);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_NAME].Value = strSortName;

            param = new SqlParameter(SORT_SAMPLE_ID, SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_SAMPLE_ID].Value = intSampleId;

            param = new SqlParameter(SORT_FIRM_SORT_ID, SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_FIRM_SORT_ID].Value = intFirmSortID;

            param = new SqlParameter(SORT_ID, SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add(param);
            adapter.SelectCommand.Parameters[SORT_ID].Value = intSortID;

            try
            {
                adapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception ex)
            {
                if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
                {
                    adapter.SelectCommand.Connection.Close();
                }
                throw ex;
            }
            finally
            {
                if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
                {
                    adapter.SelectCommand.Connection.Close();
                }
            }
        }
		#endregion
		
		#region 并发检查
		/// <summary>
		/// 判断时间戳是否相同
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <param name="sortID">合并表行ID</param>
		/// <param name="timeStamp">时间戳</param>
		/// <returns>成功返回true，失败返回false</returns>
		public bool JudgeTimeStamp(string sampleID, string sortID, string timeStamp)
		{
			// Reads the stored row through a second instance and disposes it afterwards. The
			// result is true only if a row exists and its SortStamp string equals timeStamp
			// exactly (ordinal, case-sensitive). A missing row or a null timeStamp gives false.
			SELSARO.SYDAFEN.Common.Data.ConsolidateSortData aData = new SELSARO.SYDAFEN.Common.Data.ConsolidateSortData();
			ConsolidateSortAccess aAccess = new ConsolidateSortAccess(this.GetAccConnStr());
			try
			{
				aData = aAccess.GetConsolidateSortByID(sampleID,sortID);
			}
			finally
			{
				if(aAccess != null)
				{
					((IDisposable)aAccess).Dispose();
				}
			}
			// Disposing the helper instance nulls only its own adapter; the DataSet it returned
			// stays usable here.
			System.Data.DataTable dt = aData.Tables["ConsolidateSort"];
			if(dt.Rows.Count>0)
			{
				string strStamp = SYDAFENString.ToString(dt.Rows[0]["SortStamp"]);
				if(strStamp.Equals(timeStamp))
					return true;
				else
					return false;
			}
			else
				return false;
		}
		#endregion        
		
		#region 得到一些自定义的SQL语句

		/// <summary>
		/// 得到删除抵销凭证的sql语句，合并表行ID和单位编码以参数传入
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <returns>SQL语句</returns>
		private string GetDeleteEliminationVoucherSqlString(string sampleID)
		{
			// Two statements in one batch: voucher items are deleted first, because their subquery
			// selects from the voucher table, then the vouchers. The sample ID is put directly
			// into the table names, and @SortID and @FirmCode stay as parameter names in the text.
			string eliminationS="delete from EliminationVoucherItem_" + sampleID + " where EliminationVoucherID in " ;
			eliminationS+="\t(select EliminationVoucherID from EliminationVoucher_" + sampleID + " where " ;
			eliminationS+=" ConsolidateInstanceID in (select ID from ConsolidateInstance where " ;
			eliminationS+=" ConsolidateInstance.SortID = " + SORTID + ") and FirmCode = " + SORT_FIRM_CODE + ")" ;

			eliminationS+="\tdelete  from EliminationVoucher_" + sampleID + " where\tConsolidateInstanceID in " ;
			eliminationS+="\t(select ID from ConsolidateInstance where ConsolidateInstance.SortID = " + SORTID + ")";
			eliminationS+=" and FirmCode = " + SORT_FIRM_CODE;
             return eliminationS;
		}

        /// <summary>
        /// 得到删除平衡处理规则的sql语句，样品编码、合并表行ID和单位编码以参数传入
        /// </summary>
        /// <returns>SQL语句</returns>
        private string GetDeleteBalanceDealRuleSqlString()
        {
            // One statement deleting balance rules for all instances of the sort, restricted to
            // the firm and sample through parameters.
            string balanceS = "delete from BalanceDealRule where InstanceID in ";
            balanceS += "\t(select ID from ConsolidateInstance where ConsolidateInstance.SortID = " + SORTID + ")";
            balanceS += " and FirmCode = " + SORT_FIRM_CODE + " and SampleID = " + SORT_SAMPLE_ID;
            return balanceS;
        }


		/// <summary>
		/// 得到删除合并报表的Sql语句，单位编码以参数传入
		/// </summary>
		/// <param name="sampleID">样品编号</param>
		/// <param name="version1">表体类型1</param>
		/// <param name="version2">表体类型2</param>
		/// <param name="version3">表体类型3</param>
		/// <param name="version4">表体类型4</param>
		/// <param name="version5">表体类型5</param>
		/// <returns>Sql语句</returns>
		private string GetDeleteSampleConsolidateSqlString(string sampleID, string version1, string version2, string version3, string version4, string version5) 
		{
			
			//根据样本编码得到它所有的结构
			string delSql="";			
			// Emits one DELETE per sheet content table, then the Surface delete last, because each
			// content subquery selects from Surface. Sample 7 with sheets "1" and "3" gives
			// Content_7_1, Content_7_3, then Surface_7, separated by newlines.
			string[] sheetIds = this.GetSheetIDArray(sampleID);
			for(int i=0; i<sheetIds.Length; i++)
			{
				delSql = delSql +"DELETE from Content_" + sampleID + "_" + sheetIds[i] + " WHERE Content_" + sampleID + "_" + sheetIds[i] + 
					".SurfaceID in "+
					" (Select Surface_" + sampleID + ".SurfaceID from Surface_" + sampleID + 
					" Where (Surface_" + sampleID + ".Version in(" + 
					version1 + "," + version2 +","+ version3 +","+ version4 +","+ version5 +
					")) AND (Surface_" + sampleID + ".ReportFirmCode = " + SORT_FIRM_CODE + "))\n";
			}
			delSql = delSql + "DELETE from Surface_" + sampleID + " WHERE Surface_" + sampleID + 
				".SurfaceID in "+
				" (Select Surface_" + sampleID + ".SurfaceID from Surface_" + sampleID + 
				" Where (Surface_" + sampleID + ".Version in(" + 
				version1 + "," + version2 +","+ version3 +","+ version4 +","+ version5 +
				")) AND (Surface_" + sampleID + ".ReportFirmCode = " + SORT_FIRM_CODE + "))\n";
			return delSql;
		}

		/// <summary>
		/// 得到删除样本合并顺序表合并首数据的Sql语句
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <param name="versionForFirstData">hidden_version值</param>
		/// <returns>Sql语句</returns>
		private string GetDeleteConsolidateReportSqlString(string sampleID, string versionForFirstData)
		{
			//根据样本编码得到它所有的结构
			string delSql = "";
			// Same shape as the version-list delete, but with a single version equality, for
			// example Version = -15, and no firm filter.
			string[] sheetIds = this.GetSheetIDArray(sampleID);
			for(int i=0; i<sheetIds.Length; i++)
			{
				delSql = delSql +"DELETE from Content_" + sampleID + "_" + sheetIds[i] + " WHERE Content_" + sampleID + "_" + sheetIds[i] + 
					".SurfaceID in "+
					" (Select Surface_" + sampleID + ".SurfaceID from Surface_" + sampleID + 
					" Where (Surface_" + sampleID + ".Version = "+ versionForFirstData + 
					"))\n";
			}
			delSql = delSql + "DELETE from Surface_" + sampleID + " WHERE Surface_" + sampleID + 
				".SurfaceID in "+
				" (Select Surface_" + sampleID + ".SurfaceID from Surface_" + sampleID + 
				" Where (Surface_" + sampleID + ".Version = "+ versionForFirstData + 
				"))\n";
			
			return delSql;
		}
		/// <summary>
		/// 根据样本编码得到它所有的表体名
		/// </summary>
		/// <param name="sampleID">样品编码</param>
		/// <returns>字符串数组，返回所有的表体类别</returns>
		private string[] GetSheetIDArray(string sampleID)
		{
			// Loads the sample's edit data through its own SampleEditAccess, which is disposed in
			// finally, and reads the SheetAttrib table.
			SELSARO.SYDAFEN.Common.Data.SampleEditData ds = new SELSARO.SYDAFEN.Common.Data.SampleEditData();
			string sheetIDStr = "";
            SampleEditAccess access = new SampleEditAccess(GetAccConnStr());
			try
			{
				ds = access.GetSampleEditData(SYDAFENString.ToInt(sampleID));
			}
			finally
			{
				if(access != null)
				{
					((IDisposable)access).Dispose();
				}
			}
			// Rows with SheetAttribID 1 and 3 build "1,3,"; the trailing comma is removed and the
			// split gives {"1","3"}. With no rows the string is empty, and Remove throws
			// ArgumentOutOfRangeException.
			for (int i = 0; i < ds.Tables["SheetAttrib"].Rows.Count; i++)
			{
				sheetIDStr = sheetIDStr + SYDAFENString.ToString(ds.Tables["SheetAttrib"].Rows[i]["SheetAttribID"]) + ",";
			}
			sheetIDStr = sheetIDStr.Remove(sheetIDStr.Length-1,1);
			
			return sheetIDStr.Split(Convert.ToChar(","));
		}
		#endregion
		/// <summary>
		/// 根据单位编码和样本ID删除样本下面对应单位的所有合并表行
		/// </summary>
		/// <param name="firmCode"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public bool DeleteConsolidateSortByFirmAndSample(string firmCode,string sampleID)
		{
			//得到这个单位在该样本下对应的所有合并行
			ConsolidateSortData data=this.GetConsolidateSortListBySampleID(firmCode,sampleID);
			// Rows are fetched for the whole sample; an exception from that lookup is thrown
			// outside the try and is not turned into false.
			System.Data.DataTable table=data.Tables["ConsolidateSort"];
			int count=table.Rows.Count;
			try
			{
				//循环删除这些合并行
				for(int i=0;i<count;i++)
				{
					// Rows of other firms are skipped; both codes are trimmed, so an NChar value
					// padded with spaces still matches.
					if(table.Rows[i]["FirmCode"].ToString().Trim()!=firmCode.Trim())
						continue;
					string sortId=table.Rows[i]["ID"].ToString();
					// The sample ID is read from the first row for every iteration, while ID and
					// stamp come from the current row.
					string sampleid=table.Rows[0]["SampleID"].ToString();
					string stamp=table.Rows[i]["SortStamp"].ToString();
					// Each delete commits its own transactions, so rows deleted before a failure
					// stay deleted, and the failure only makes this method return false.
					this.DeleteConsolidateSortBySortID(firmCode,sampleid,sortId,stamp);
				}
			}
			catch(Exception)
			{
				//如果出现错误返回失败
				return false;
			}
			return true;
		}

		/// <summary>
		/// 删除样本下的合并表
		/// </summary>
		/// <param name="sampleID">样本id</param>
		/// <returns>删除结果</returns>
		public bool DeleteConsolidateSortBySample(string sampleID)
		{
			// Returns true without touching any database.
			return true;
		}
	}
}
