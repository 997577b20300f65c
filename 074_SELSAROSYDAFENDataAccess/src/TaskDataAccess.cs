/*
 * Wraps stored procedures and one ad hoc query for a task queue and its time-span queue plans in
 * SQL Server. The constructor builds one SqlDataAdapter whose select, insert, update and delete
 * commands each get their own SqlConnection on the same connection string, with the base class's
 * long command timeout. Each public method borrows one of those commands, sets its text, type and
 * parameters, and either executes it directly (opening the connection if it is closed and leaving
 * it open) or runs it through the adapter's Fill. Dispose closes every connection and nulls the
 * adapter, so any later call throws ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.DataAccess
{
	public class TaskDataAccess : AccessBase
	{
		#region fields
		/// <summary>
		/// Shared by all methods: its four command objects are reused for every call, which is why
		/// each method clears the parameters before adding its own, and why calls on one instance
		/// must not overlap.
		/// </summary>
		private SqlDataAdapter dsCommand;		
		private string cnnString=string.Empty;		
		/// <summary>
		/// Used only by InsertQueueInfo to look up localized messages for key violations.
		/// </summary>
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		#endregion

		#region constructor
		/// <summary>
		/// Failures inside the try, such as a malformed connection string rejected by
		/// SqlConnection, are rethrown to the caller.
		/// </summary>
		public TaskDataAccess(string accConnStr) : base(accConnStr)
		{
			try
			{
				cnnString=accConnStr;
				dsCommand = new SqlDataAdapter();
				dsCommand.SelectCommand = AccessBase.CreateSqlCommand();
				// Each command gets a separate connection, so a connection left open by a direct
				// execute on one command does not change how Fill behaves on another, except for
				// the select command, which both kinds of method use.
				dsCommand.SelectCommand.Connection = new SqlConnection(cnnString);
				dsCommand.InsertCommand = AccessBase.CreateSqlCommand();
				dsCommand.InsertCommand.Connection = new SqlConnection(cnnString);
				dsCommand.UpdateCommand = AccessBase.CreateSqlCommand();
				dsCommand.UpdateCommand.Connection = new SqlConnection(cnnString);
				dsCommand.DeleteCommand = AccessBase.CreateSqlCommand();
				dsCommand.DeleteCommand.Connection = new SqlConnection(cnnString);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region IDisposable
		/// <summary>
		/// 执行与释放或重置非托管资源相关的应用程序定义的任务。这是对象提供的最后释放机会。
		/// 释放对象所拥有的资源并执行其它与对象相关的清理任务。
		/// </summary>
		/// <remarks>
		/// 本方法执行时，析构函数将不再调用。
		/// </remarks>
		public void Dispose()
		{
			// Dispose(true) frees the adapter, the commands and their connections; the
			// finalizer-suppression call follows it.
			Dispose(true);
			GC.SuppressFinalize(true);	// SuppressFinalize 用于通知运行库不必调用对象的析构函数。
		}
		/// <summary>
		/// 执行与释放或重置非托管资源相关的应用程序定义的任务。这是对象提供的最后释放机会。
		/// 释放对象所拥有的资源并执行其它与对象相关的清理任务。
		/// </summary>
		/// <param name="disposing">
		/// 第一个标记用来判断是自己主动调用Dispose,从而同时回收托管和非托管资源，
		/// 还是由destructor代替Dispose调用，这种情况下只回收非托管资源。
		/// </param>
		/// <remarks>非封闭类实现Dispose pattern的方法
		/// 1.除非必要，不要提供析构函数
		/// 2.一定要提供不带参数的Dispose方法，并且Implement Dispose Pattern
		/// 3.Dispose方法可被多次调用，所以要做一些保护工作
		/// 4.如果在Dispose中回收的是消耗大量资源的对象，可以用GC.AddMemoryPressure
		///   告诉运行库，在Dispose方法中用GC.RemoveMemoryPressure告诉运行库，这些对象
		///   已经被回收了
		/// </remarks>
		protected virtual void Dispose(bool disposing) 
		{
			// When called with false nothing is released, because the adapter and connections are
			// managed objects that may already have been finalized.
			if(!disposing)
				return;
			
			//  Clean up any resources used by this request.         
			//  Frees encapsulated resources, such as database connections,                
			//  and invokes Dispose() on any encapsulated objects.

			if (dsCommand != null) 
			{
				// Each connection is disposed before its command, which closes any connection a
				// direct-execute method left open.
				if (dsCommand.SelectCommand != null)
				{
					if (dsCommand.SelectCommand.Connection != null)
						dsCommand.SelectCommand.Connection.Dispose();
					dsCommand.SelectCommand.Dispose();
				}
				if (dsCommand.InsertCommand != null)
				{
					if (dsCommand.InsertCommand.Connection != null)
						dsCommand.InsertCommand.Connection.Dispose();
					dsCommand.InsertCommand.Dispose();
				}
				if (dsCommand.UpdateCommand != null)
				{
					if (dsCommand.UpdateCommand.Connection != null)
						dsCommand.UpdateCommand.Connection.Dispose();
					dsCommand.UpdateCommand.Dispose();
				}
				if (dsCommand.DeleteCommand != null)
				{
					if (dsCommand.DeleteCommand.Connection != null)
						dsCommand.DeleteCommand.Connection.Dispose();
					dsCommand.DeleteCommand.Dispose();
				}
				dsCommand.Dispose();
				// Setting the field to null is what every public method tests to detect use after
				// disposal, and it makes a second Dispose call do nothing.
				dsCommand = null;
			}
		}
		#endregion

		#region 增删改
		/// <summary>
		/// Runs the insert procedure with thirteen parameters, with arguments stored as raw bytes
		/// and status passed as the enum. The method returns true only when ExecuteNonQuery reports
		/// exactly one affected row, so a procedure that suppresses row counts (reporting -1) makes
		/// it return false even on success.
		/// </summary>
		public bool InsertTaskInfo(string taskId, string category,string submittedBy, string submitFirm, DateTime submitTime, string taskName, string rcvMobil, string rcvEmail, string assemblyName, string typeName,string methodName, byte[] arguments, SELSARO.SYDAFEN.Common.Enum.TaskStatus status)
		{
			try
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }
				DataSet callSetsDs=new DataSet();
				SqlCommand sqlCommand = dsCommand.InsertCommand;
				sqlCommand.CommandText = @"HB_RE_InserTaskInfo";
				// Without clearing, parameters left from the previous call on this shared command
				// would be sent as well and the procedure call could fail.
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;			

				sqlCommand.Parameters.Add("@TaskID", taskId);
				sqlCommand.Parameters.Add("@Category",category);
				sqlCommand.Parameters.Add("@SubmittedBy",submittedBy);
				sqlCommand.Parameters.Add("@SubmitFirm",submitFirm);
				sqlCommand.Parameters.Add("@SubmitTime",submitTime);
				sqlCommand.Parameters.Add("@TaskName",taskName);
				sqlCommand.Parameters.Add("@RcvMobPhone",rcvMobil);
				sqlCommand.Parameters.Add("@RcvEmail",rcvEmail);
				sqlCommand.Parameters.Add("@AssemblyName",assemblyName);
				sqlCommand.Parameters.Add("@TypeName",typeName);
				sqlCommand.Parameters.Add("@MethodName",methodName);
				sqlCommand.Parameters.Add("@Arguments",arguments);
				sqlCommand.Parameters.Add("@Status",status);				

				// The connection is opened only when closed and is never closed here; it stays
				// open for the next call on the same command until Dispose.
				if (sqlCommand.Connection.State == ConnectionState.Closed) sqlCommand.Connection.Open();

				int rows = 0;
				try
				{
					rows = sqlCommand.ExecuteNonQuery();
				}
				catch (SqlException e)
				{
					// Every SqlException, including a duplicate-key error, reaches the caller
					// unchanged.
					if (e.Number == 2627)//2627用来判断主键错误
					{						
						throw e;
					}
					else
					{
						throw e;
					}
				}

				if (rows == 1) return true;
				else return false;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Borrows the insert command object to run the delete procedure; any command works because
		/// text, type and parameters are all replaced first.
		/// </summary>
		public bool DeleteTaskInfo(string taskId)
		{
			try
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }
				DataSet callSetsDs=new DataSet();
				SqlCommand sqlCommand = dsCommand.InsertCommand;
				sqlCommand.CommandText = @"HB_RE_DeleteTaskInfo";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;		
				
				sqlCommand.Parameters.Add("@TaskID", taskId);				
				
				if (sqlCommand.Connection.State == ConnectionState.Closed) sqlCommand.Connection.Open();
				
				int rows = 0;
				try
				{
					rows = sqlCommand.ExecuteNonQuery();
				}
				catch(SqlException e)
				{
					throw e;
				}

				// A task id that matches no row gives 0 affected rows and returns false instead of
				// throwing.
				if (rows == 1) return true;
				else return false;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Like DeleteTaskInfo, runs on the shared insert command and returns true only for exactly
		/// one affected row.
		/// </summary>
		public bool UpdateTaskStatus(string taskId,SELSARO.SYDAFEN.Common.Enum.TaskStatus status)
		{
			try
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }
 
				DataSet callSetsDs=new DataSet();
				SqlCommand sqlCommand = dsCommand.InsertCommand;
				sqlCommand.CommandText = @"HB_RE_UpdateTaskStatus";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;		
				
				sqlCommand.Parameters.Add("@TaskID", taskId);		
				sqlCommand.Parameters.Add("@Status",status);
				
				if (sqlCommand.Connection.State == ConnectionState.Closed)	sqlCommand.Connection.Open();

				int rows = 0;
				try
				{
					rows = sqlCommand.ExecuteNonQuery();
				}
				catch(SqlException e)
				{
					throw e;
				}

				if (rows == 1) return true;
				else return false;
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region 调整任务优先级法
		/// <summary>
		/// Unlike the other write methods, the row count is ignored: the method returns true
		/// whenever the procedure runs without an exception, even if no task had that id.
		/// </summary>
		public bool AdjustTaskPriority(string taskId,int newPriority)
		{
			try
			{
				if (dsCommand == null)throw new ObjectDisposedException(GetType().FullName);
				DataSet callSetsDs=new DataSet();
				SqlCommand sqlCommand = dsCommand.InsertCommand;
				sqlCommand.CommandText = @"HB_RE_AdjustTaskPriority";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;
				sqlCommand.Parameters.Add("@TaskID", taskId);				
				sqlCommand.Parameters.Add("@NewPriority", newPriority);				
				if (sqlCommand.Connection.State == ConnectionState.Closed)sqlCommand.Connection.Open();
				try
				{
					sqlCommand.ExecuteNonQuery();
					return true;
				}
				catch(SqlException e)
				{					
					throw e;
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region 取得一个待执行的任务

		/// <summary>
		/// 取得一个待执行的任务
		/// </summary>
		public DataRow GetTodoTaskInfo()
		{
			DataSet todoTaskSet;
			SqlCommand sqlCommand;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				todoTaskSet = new DataSet();
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_GetTaskToExecute";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;				
				try 
				{

					// Fill opens the select connection itself if it is closed and closes it again
					// afterwards; if a direct-execute method left it open, it stays open.
					dsCommand.Fill(todoTaskSet,"TaskInfo");
					// The table count is checked first because Fill adds no table when the
					// procedure returns no result set, and indexing a missing table name would
					// give null.
					if(todoTaskSet.Tables.Count > 0)
					{
						if(todoTaskSet.Tables["TaskInfo"].Rows.Count > 0)
						{
							// Only the first row is returned; it stays attached to its table and
							// DataSet, so the caller can reach the other columns but later rows
							// are dropped.
							return todoTaskSet.Tables["TaskInfo"].Rows[0];
						}
					}
					return null;
				}
				catch (Exception ex) //获取任务失败
				{
					dalEx = ex;
					throw dalEx;
				}
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;  
				throw dalEx;
			} 	
		}
		#endregion

		#region 取得提交者和提交类型

		/// <summary>
		/// 取得提交者和提交类型
		/// </summary>
		public DataSet GetSubmitorAndCategory()
		{
			DataSet queryDs;
			SqlCommand sqlCommand;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				queryDs = new DataSet();
				// Two procedures fill one DataSet in turn, giving tables named SubmittedBy and
				// Category; if the first fails, the second is not run.
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_RetriveSubmittedBy";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;				
								
				try 
				{			
					dsCommand.Fill(queryDs,"SubmittedBy");
				}
				catch (Exception ex) //获取提交者失败
				{
					dalEx = ex;
					throw dalEx;
				}

				// Only the text changes for the second call: command type and the empty parameter
				// list carry over from the first.
				sqlCommand.CommandText = @"HB_RE_RetriveCategory";
				try 
				{			
					dsCommand.Fill(queryDs,"Category");
				}
				catch (Exception ex) //获取提交类型失败
				{
					dalEx = ex;
					throw dalEx;
				}
				return queryDs;
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;  
				throw dalEx;
			} 	
		}
		#endregion

		#region 查询任务状态

		/// <summary>
		/// 查询任务状态
		/// </summary>
		public DataSet GetQueryResult(string submittedBy, string category, SELSARO.SYDAFEN.Common.Enum.StatusQueryCondition status)
		{
			DataSet queryDs;
			SqlCommand sqlCommand;
			string commandText;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				// The WHERE clause is built from fixed fragments while the user values go in as
				// parameters. For example, submittedBy "" with category "A" and status Executed
				// gives " SubmittedBy like '%' And Category = @Category And (status = 2 Or status
				// = 3)".
				queryDs = new DataSet();
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.Parameters.Clear();

				//增加过滤语句
				commandText = string.Empty;
				// An empty string selects all submitters through like '%', which in SQL also
				// leaves out rows whose SubmittedBy is NULL.
				if(submittedBy == string.Empty)
					commandText = " SubmittedBy like '%'";
				else
				{
					commandText =" SubmittedBy = @SubmittedBy";
					// A null argument is not equal to string.Empty, so it lands here and is sent
					// as DBNull.Value instead of making AddWithValue throw.
					sqlCommand.Parameters.AddWithValue("@SubmittedBy", (object)submittedBy ?? DBNull.Value);
				}
				if(category == string.Empty)
					commandText += " And Category like '%'";
				else
				{
					commandText = commandText + " And Category = @Category";
					sqlCommand.Parameters.AddWithValue("@Category", (object)category ?? DBNull.Value);
				}
				// Any other condition value adds no status filter, so tasks of every status are
				// returned.
				if(status == Common.Enum.StatusQueryCondition.WaitForExecute)
					commandText += " And status = 0";
				else if(status == Common.Enum.StatusQueryCondition.Executing)
					commandText += " And status = 1";
				else if(status == Common.Enum.StatusQueryCondition.Executed)
					commandText += " And (status = 2 Or status = 3)";

				// The CASE turns status codes 0 to 3 into display text for waiting, executing,
				// ended normally and ended abnormally; any other code comes back as NULL.
				sqlCommand.CommandText = "SELECT TaskId,Category,SubmittedBy,SubmitFirm,SubmitTime,TaskName,AssemblyName,TypeName,MethodName,Arguments,"
					+ "CASE Status WHEN 0 THEN '等待' WHEN 1 THEN '正在执行' WHEN 2 THEN '正常结束' WHEN 3 THEN '非正常结束' END AS Status "
					+ "FROM HB_TaskInfo WHERE " + commandText;
				// The type must be reset to Text here because the shared select command was last
				// set to StoredProcedure by another method.
				sqlCommand.CommandType = CommandType.Text;				
								
				try 
				{			
					dsCommand.Fill(queryDs,"QueryResult");
					// An empty result is returned as null rather than an empty DataSet, so callers
					// must check for null before reading the table.
					if(queryDs.Tables["QueryResult"].Rows.Count>0)
						return queryDs;
					else
						return null;
				}
				catch (Exception ex) //获取任务失败
				{
					dalEx = ex;
					throw dalEx;
				}				
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;
				throw dalEx;
			} 	
		}
		#endregion

		#region 查询所有未运行的任务

		/// <summary>
		/// 查询所有未运行的任务
		/// </summary>
		public DataSet GetAllUndoTasks()
		{
			DataSet queryDs;
			SqlCommand sqlCommand;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				queryDs = new DataSet();
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_GetAllUndoTasks";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;				
								
				try 
				{			
					dsCommand.Fill(queryDs,"AllUndoTasks");
					// As in the other list queries, null signals no rows; a non-null DataSet
					// always holds at least one row in AllUndoTasks.
					if(queryDs.Tables["AllUndoTasks"].Rows.Count>0)
						return queryDs;
					else
						return null;
				}
				catch (Exception ex) //获取任务失败
				{
					dalEx = ex;
					throw dalEx;
				}				
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;
				throw dalEx;
			} 	
		}
		#endregion

		#region 查询所有提交的任务

		/// <summary>
		/// 查询所有提交的任务
		/// </summary>
		public DataSet GetAllSubmittedTasks()
		{
			DataSet queryDs;
			SqlCommand sqlCommand;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				queryDs = new DataSet();
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_GetAllSubmittedTasks";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;				
								
				try 
				{			
					dsCommand.Fill(queryDs,"GetAllSubmittedTasks");
					// The table takes the same name as the method, and the caller must use that
					// name when reading it.
					if(queryDs.Tables["GetAllSubmittedTasks"].Rows.Count>0)
						return queryDs;
					else
						return null;
				}
				catch (Exception ex) //获取任务失败
				{
					dalEx = ex;
					throw dalEx;
				}				
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;
				throw dalEx;
			} 	
		}
		#endregion

		#region 读取任务信息

		/// <summary>
		/// 读取任务信息
		/// </summary>
		public DataSet GetTaskInfo(string taskId)
		{
			DataSet taskInfoDs;
			SqlCommand sqlCommand;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				taskInfoDs = new DataSet();
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_RetriveTaskInfo";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;
				// The task id is passed as a parameter, and the result is null when no task row
				// matches.
				sqlCommand.Parameters.Add("@TaskID",taskId);				

				try 
				{			
					dsCommand.Fill(taskInfoDs,"TaskInfo");
					if(taskInfoDs.Tables["TaskInfo"].Rows.Count>0)
						return taskInfoDs;
					else
						return null;
				}
				catch (Exception ex) //获取任务失败
				{
					dalEx = ex;
					throw dalEx;
				}				
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;
				throw dalEx;
			} 			
		}
		#endregion

		#region 作业删除的条件判断

		/// <summary>
		/// 作业删除的条件判断
		/// </summary>
		public bool CanDeleteTaskByID(int ID,string type)
		{
			try
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }
 
				DataSet callSetsDs=new DataSet();
				SqlCommand sqlCommand = dsCommand.InsertCommand;
				sqlCommand.CommandText = @"HB_RE_CanDeleteTaskByID";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;		
				
				sqlCommand.Parameters.Add("@ID", ID);
				sqlCommand.Parameters.Add("@Type", type);		
				
				if (sqlCommand.Connection.State == ConnectionState.Closed)	sqlCommand.Connection.Open();

				int rows = 0;
				try
				{
					// A null scalar (no rows returned) converts to 0 and so allows deletion, while
					// a DBNull value makes Convert.ToInt32 throw InvalidCastException.
					rows = System.Convert.ToInt32(sqlCommand.ExecuteScalar());
				}
				catch(SqlException e)
				{
					throw e;
				}

				// The scalar is read as a count of dependent records: any positive value blocks
				// deletion, and 0 or a negative value allows it.
				if (rows > 0) return false;
				else return true;
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region 查询队列计划
		
		/// <summary>
		/// 查询队列计划
		/// </summary>
		public DataSet GetQueueInfo(int TimeSpanId)
		{
			DataSet queryDs;
			SqlCommand sqlCommand;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				queryDs = new DataSet();
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_RetriveQueueInfo";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;		
				// The time span id selects which plan is read; no rows gives null, as in the other
				// queries.
				sqlCommand.Parameters.Add("@TimeSpanId",TimeSpanId);
								
				try 
				{			
					dsCommand.Fill(queryDs,"QueueInfo");
					if(queryDs.Tables["QueueInfo"].Rows.Count>0)
						return queryDs;
					else
						return null;
				}
				catch (Exception ex) //获取队列计划失败
				{
					dalEx = ex;
					throw dalEx;
				}				
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;
				throw dalEx;
			} 	
		}
		
		/// <summary>
		/// 查询时间段信息
		/// </summary>
		public DataSet GetAllTimeSpan()
		{
			DataSet queryDs;
			SqlCommand sqlCommand;
			Exception dalEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				queryDs = new DataSet();
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_RetriveAllTimeSpan";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;				
								
				try 
				{			
					// No parameters are sent; the caller gets null when no time spans exist.
					dsCommand.Fill(queryDs,"AllTimeSpan");
					if(queryDs.Tables["AllTimeSpan"].Rows.Count>0)
						return queryDs;
					else
						return null;
				}
				catch (Exception ex) //获取时间段失败
				{
					dalEx = ex;
					throw dalEx;
				}				
			} 					
			catch (Exception ex) 
			{
				dalEx = ex;
				throw dalEx;
			} 	
		}
		#endregion

		#region 队列计划操作

		/// <summary>
		/// 更新作业队列计划
		/// </summary>
		public bool UpdateQueueInfo(int timeSpanId,DateTime startTime,DateTime endTime,string queueDescription)
		{
			try
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }
 
				DataSet callSetsDs=new DataSet();
				// This write runs on the select command, so the select connection is opened here
				// and left open, and later Fill calls on this instance will then find it already
				// open.
				SqlCommand sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_UpdateQueueInfo";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;		
				
				sqlCommand.Parameters.Add("@TimeSpanId", timeSpanId);
				sqlCommand.Parameters.Add("@StartTime", startTime);
				sqlCommand.Parameters.Add("@EndTime", endTime);
				sqlCommand.Parameters.Add("@QueueDescription", queueDescription);
				
				if (sqlCommand.Connection.State == ConnectionState.Closed)	sqlCommand.Connection.Open();

				int rows = 0;
				try
				{
					rows = sqlCommand.ExecuteNonQuery();
				}
				catch(SqlException e)
				{
					throw e;
				}

				// Exactly one affected row counts as success; an unknown id or a suppressed row
				// count gives false.
				if (rows == 1) return true;
				else return false;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 删除时间段计划
		/// </summary>
		public bool DeleteTimeSpan(int timeSpanId)
		{
			try
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }
 
				DataSet callSetsDs=new DataSet();
				// Uses the delete command and its own connection, which stays open after the call
				// until Dispose.
				SqlCommand sqlCommand = dsCommand.DeleteCommand;
				sqlCommand.CommandText = @"HB_RE_DeleteTimeSpan";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;		
				
				sqlCommand.Parameters.Add("@TimeSpanId", timeSpanId);				
				
				if (sqlCommand.Connection.State == ConnectionState.Closed)	sqlCommand.Connection.Open();

				int rows = 0;
				try
				{
					rows = sqlCommand.ExecuteNonQuery();
				}
				catch(SqlException e)
				{
					throw e;
				}

				if (rows == 1) return true;
				else return false;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 插入作业队列计划
		/// </summary>
		public bool InsertQueueInfo(DateTime startTime,DateTime endTime,string queueDescription)
		{
			DataSet queryDs;
			SqlCommand sqlCommand;
			int rows;
			SqlException dalSqlEx;
			try 
			{
				if (dsCommand == null) 
				{ throw new ObjectDisposedException(GetType().FullName); }

				queryDs = new DataSet();
				// Also writes through the select command, which leaves the select connection open
				// as UpdateQueueInfo does.
				sqlCommand = dsCommand.SelectCommand;
				sqlCommand.CommandText = @"HB_RE_InsertQueueInfo";
				sqlCommand.Parameters.Clear();
				sqlCommand.CommandType = CommandType.StoredProcedure;
				sqlCommand.Parameters.Add("@StartTime", startTime);
				sqlCommand.Parameters.Add("@EndTime", endTime);
				sqlCommand.Parameters.Add("@QueueDescription", queueDescription);
				if (sqlCommand.Connection.State == ConnectionState.Closed) sqlCommand.Connection.Open();

				rows = 0;

				try
				{
					rows = sqlCommand.ExecuteNonQuery();
					if (rows == 1) 
						return true;
					else 
						return false;
				}
				catch (SqlException e)
				{
					dalSqlEx = e;
					// The first error's message text is searched to tell a primary-key clash from
					// a unique-constraint clash, and each is reported with its own localized
					// message.
					if (dalSqlEx.Number == 2627)//2627用来判断主键错误
					{						
						// The searches are case-sensitive substring matches, so they depend on the
						// server's message wording containing these uppercase words.
						if(dalSqlEx.Errors[0].Message.IndexOf("PRIMARY") >= 0)
						{							
							throw new Exception(resMgr.GetString("Error.PrivateDbCodeAlreadyExist"));
						}
						if(dalSqlEx.Errors[0].Message.IndexOf("UNIQUE") >= 0)
						{							
							throw new Exception(resMgr.GetString("Error.QueueTimeSpanAlreadyExist"));
						}
					}
				}
				// Reached when a SqlException is caught but not turned into a localized exception
				// (another error number, or error 2627 whose message contains neither word), so
				// such failures come back as false instead of an exception.
				return false;
			}
			catch (SqlException ex)
			{
				// Only SqlExceptions are caught here; ObjectDisposedException and the localized
				// exceptions thrown above pass straight through to the caller.
				dalSqlEx = ex;
				throw dalSqlEx;
			}			
		}
		#endregion
	}
}
