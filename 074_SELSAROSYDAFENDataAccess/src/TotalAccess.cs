/*
 * Reads, saves and deletes totalling tasks: a main row in HB_TotalSort with firm rows in
 * HB_TotalSortSon, in the database named by the access connection string. Each read rebuilds the
 * shared adapter's SelectCommand with a fresh connection and fills a TotalSortData set. Saving
 * switches that adapter's InsertCommand from the cached main command to the son command within one
 * transaction, so parents are written before their firm rows. Each delete builds its own command
 * and transaction. After Dispose, reads and the save throw ObjectDisposedException, while deletes,
 * which use no adapter, still run.
 */
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using System;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Data;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary> 数据访问层类业务处理定义
	/// </summary>
	/// 处理数据合计的数据访问层
	public class TotalAccess : AccessBase
	{
		//传递给存储过程的参数
		private const string TOTAL_ID_MAIN = "@ID";
		private const string TOTAL_NAME = "@TotalName";
		private const string SAMPLE_ID = "@SampleID";
		private const string SAMPLE_NAME = "@SampleName";
		private const string SAMPLE_TYPE = "@SampleType";
		private const string OPERFIRM_CODE = "@OperFirmCode";

		/// <summary>
		/// Only the son insert uses this name, and it reads the row's TotalID column, so that
		/// column must hold the parent's key when the firm rows are saved.
		/// </summary>
		private const string TOTAL_ID_SON = "@TotalID";
		private const string FIRM_CODE = "@FirmCode";
		private const string FIRM_NAME = "@FirmName";

		/// <summary>
		/// The whole firm range travels as one string of up to 4000 characters, and the procedure
		/// does the splitting.
		/// </summary>
		private const string FIRM_CODE_LIST = "@FirmCodeList";

		/// <summary>
		/// Kept so that each call can build its own new connection and not share one.
		/// </summary>
		private string mAccConnStr;

		//所使用的数据集
		private SqlDataAdapter adapter;
		private SqlDataAdapter adapter_main;
		private SqlDataAdapter adapter_son;
		//Insert命令对象
		private SqlCommand insertCommand_main;
		/// <summary>
		/// Each is built on first use and then kept, so its parameters are added once; connection
		/// and transaction are set afresh on every save.
		/// </summary>
		private SqlCommand insertCommand_son;

		public TotalAccess(string AccConnStr)
			: base(AccConnStr)
		{
			mAccConnStr = AccConnStr;

			//初始化
			this.adapter = new SqlDataAdapter();
			// With these mappings, one Fill loads both the main table and the firm table of
			// TotalSortData.
			this.adapter.TableMappings.Add("Table", "HB_TotalSort");
			this.adapter.TableMappings.Add("Table1", "HB_TotalSortSon");

			this.adapter_main = new SqlDataAdapter();
			this.adapter_main.TableMappings.Add("Table", "HB_TotalSort");

			this.adapter_son = new SqlDataAdapter();
			this.adapter_son.TableMappings.Add("Table", "HB_TotalSortSon");
		}

		#region 资源释放
		public void Dispose()
		{
			// After Dispose(true), adapter is null, so later reads and saves fail their guard.
			this.Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// 资源释放调用
		/// <param name="disposing">是否释放</param>
		protected virtual void Dispose(bool disposing)
		{
			// Called with false, nothing is released.
			if (!disposing) return;
			if (this.adapter != null)
			{
				// Each adapter is released together with its select command and that command's
				// connection, when set. Setting adapter to null is what the public reads and the
				// save check for.
				if (this.adapter.SelectCommand != null)
				{
					if (this.adapter.SelectCommand.Connection != null)
					{
						this.adapter.SelectCommand.Connection.Dispose();
					}
					this.adapter.SelectCommand.Dispose();
				}
				this.adapter.Dispose();
				this.adapter = null;
			}
			if (this.adapter_main != null)
			{
				if (this.adapter_main.SelectCommand != null)
				{
					if (this.adapter_main.SelectCommand.Connection != null)
					{
						this.adapter_main.SelectCommand.Connection.Dispose();
					}
					this.adapter_main.SelectCommand.Dispose();
				}
				this.adapter_main.Dispose();
				this.adapter_main = null;
			}
			if (this.adapter_son != null)
			{
				if (this.adapter_son.SelectCommand != null)
				{
					if (this.adapter_son.SelectCommand.Connection != null)
					{
						this.adapter_son.SelectCommand.Connection.Dispose();
					}
					this.adapter_son.SelectCommand.Dispose();
				}
				this.adapter_son.Dispose();
				this.adapter_son = null;
			}
		}
		#endregion

		/// 初始化SqlCommand对象
		/// <param name="ProcedureName">命令名</param>
		/// <param name="cnn">连接</param>
		/// <returns>SqlCommand对象</returns>
		private SqlCommand GetCommand(string ProcedureName, SqlConnection cnn)
		{
			// Across the delete methods only the procedure name and the connection vary; the
			// caller adds parameters and the transaction.
			SqlCommand command = CreateSqlCommand();
			command.Connection = cnn;
			command.CommandText = ProcedureName;
			command.CommandType = CommandType.StoredProcedure;

			return command;
		}

		/// 获取InsertCommand_main
		/// <returns>SqlCommand对象</returns>
		private SqlCommand GetInsertCommand_main()
		{
			// The first save builds the command; later saves reuse it with its parameters already
			// bound.
			if (this.insertCommand_main == null)
			{
				this.insertCommand_main = CreateSqlCommand();
				this.insertCommand_main.CommandText = "HB_Total_InsertTotalSort_main";
				this.insertCommand_main.CommandType = CommandType.StoredProcedure;

				AddSqlParam_main(this.insertCommand_main);
			}

			return this.insertCommand_main;
		}

		/// 获取InsertCommand_son
		/// <returns>SqlCommand对象</returns>
		private SqlCommand GetInsertCommand_son()
		{
			if (this.insertCommand_son == null)
			{
				this.insertCommand_son = CreateSqlCommand();
				this.insertCommand_son.CommandText = "HB_Total_InsertTotalSort_son";
				this.insertCommand_son.CommandType = CommandType.StoredProcedure;

				AddSqlParam_son(this.insertCommand_son);
			}

			return this.insertCommand_son;
		}

		/// 给InsertCommand_main对象添加参数
		/// <param name="command">InsertCommand_main对象</param>
		/// <returns>SqlCommand对象</returns>
		private SqlCommand AddSqlParam_main(SqlCommand command)
		{
			// A main row gets no key parameter; the values come from the row's TotalName, SampleID
			// and OperFirmCode columns on each insert.
			SqlParameterCollection paramCollection = command.Parameters;

			paramCollection.Add(new SqlParameter(TOTAL_NAME, SqlDbType.NVarChar, 40));
			paramCollection.Add(new SqlParameter(SAMPLE_ID, SqlDbType.Int));
			paramCollection.Add(new SqlParameter(OPERFIRM_CODE, SqlDbType.NVarChar, 20));

			paramCollection[TOTAL_NAME].SourceColumn = "TotalName";
			paramCollection[SAMPLE_ID].SourceColumn = "SampleID";
			paramCollection[OPERFIRM_CODE].SourceColumn = "OperFirmCode";

			return command;
		}

		/// 给InsertCommand_son对象添加参数
		/// <param name="command">InsertCommand_son对象</param>
		/// <returns>SqlCommand对象</returns>
		private SqlCommand AddSqlParam_son(SqlCommand command)
		{
			SqlParameterCollection paramCollection = command.Parameters;

			// TotalID is read from each firm row, so it must already hold its main row's key when
			// this command runs.
			paramCollection.Add(new SqlParameter(TOTAL_ID_SON, SqlDbType.Int));
			paramCollection[TOTAL_ID_SON].SourceColumn = "TotalID";

			paramCollection.Add(new SqlParameter(FIRM_CODE, SqlDbType.NVarChar, 20));
			paramCollection.Add(new SqlParameter(FIRM_NAME, SqlDbType.NVarChar, 40));
			paramCollection[FIRM_CODE].SourceColumn = "FirmCode";
			paramCollection[FIRM_NAME].SourceColumn = "FirmName";

			return command;
		}

		/// 根据指定的样品ID和厂商编码获取合计任务列表
		/// <param name="firmCode">厂家编码</param>
		/// <param name="sampleID">样品ID</param>
		/// <returns>TotalSortData数据集</returns>
		/// $Comment: firmCode为当前登录人所在厂编码
		public TotalSortData GetTotalSortList(string firmCode, string sampleID)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			TotalSortData totalsortData = new TotalSortData();

			//获取SelectCommand对象
			this.adapter.SelectCommand = CreateSqlCommand();
			this.adapter.SelectCommand.Connection = new SqlConnection(mAccConnStr);
			this.adapter.SelectCommand.CommandText = "HB_Total_GetTotalSortList";
			this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

			//获取参数
			SqlParameter param1 = new SqlParameter(OPERFIRM_CODE, SqlDbType.NVarChar, 20);
			this.adapter.SelectCommand.Parameters.Add(param1);
			this.adapter.SelectCommand.Parameters[OPERFIRM_CODE].Value = firmCode;

			SqlParameter param2 = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
			this.adapter.SelectCommand.Parameters.Add(param2);
			// int.Parse runs outside the try, so a non-numeric sampleID throws FormatException
			// straight to the caller, and a null one throws ArgumentNullException.
			this.adapter.SelectCommand.Parameters[SAMPLE_ID].Value = int.Parse(sampleID);

			try
			{
				// Fill opens the closed connection itself, and it fills both mapped tables when
				// the procedure returns two result sets.
				this.adapter.Fill(totalsortData);
				return totalsortData;
			}
			catch (Exception ex)
			{
				// If the connection is still open it is closed, and the same exception is thrown
				// again; the finally block repeats the check on every way out.
				if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{
				if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
			}
		}

		/// 根据合计ID获取合计任务信息
		/// <param name="totalID">合计ID</param>
		/// <returns>TotalSortData数据集</returns>
		public TotalSortData GetTotalSortByID(string totalID)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			TotalSortData totalsortData = new TotalSortData();

			//获取SelectCommand对象
			this.adapter.SelectCommand = CreateSqlCommand();
			this.adapter.SelectCommand.Connection = new SqlConnection(mAccConnStr);
			this.adapter.SelectCommand.CommandText = "HB_Total_GetTotalSortByID";
			this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

			//获取参数
			SqlParameter param = new SqlParameter(TOTAL_ID_MAIN, SqlDbType.Int);
			this.adapter.SelectCommand.Parameters.Add(param);
			// totalID must parse as an int, and as in the list read this happens before the try.
			this.adapter.SelectCommand.Parameters[TOTAL_ID_MAIN].Value = int.Parse(totalID);

			try
			{
				this.adapter.Fill(totalsortData);
				return totalsortData;
			}
			catch (Exception ex)
			{
				if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{
				if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
			}

		}

		/// 根据合计任务名判断合集任务是否真实存在
		/// <param name="sampleID">样品ID</param>
		/// <param name="firmCode">厂商编码</param>
		/// <param name="totalName">合计任务名</param>
		/// <returns>TotalSortData数据集</returns>
		public TotalSortData GetTotalSortByName(string sampleID, string firmCode, string totalName)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			TotalSortData totalsortData = new TotalSortData();
			//获取SelectCommand对象
			this.adapter.SelectCommand = CreateSqlCommand();
			this.adapter.SelectCommand.Connection = new SqlConnection(mAccConnStr);
			this.adapter.SelectCommand.CommandText = "HB_Total_GetTotalSortByName";
			this.adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

			//获取参数
			SqlParameter param1 = new SqlParameter(OPERFIRM_CODE, SqlDbType.NVarChar, 20);
			this.adapter.SelectCommand.Parameters.Add(param1);
			this.adapter.SelectCommand.Parameters[OPERFIRM_CODE].Value = firmCode;

			SqlParameter param2 = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
			this.adapter.SelectCommand.Parameters.Add(param2);
			this.adapter.SelectCommand.Parameters[SAMPLE_ID].Value = int.Parse(sampleID);

			SqlParameter param3 = new SqlParameter(TOTAL_NAME, SqlDbType.NVarChar, 40);
			this.adapter.SelectCommand.Parameters.Add(param3);
			// The task name is capped at 40 characters, the same size the main insert uses.
			this.adapter.SelectCommand.Parameters[TOTAL_NAME].Value = totalName;

			try
			{
				this.adapter.Fill(totalsortData);
				return totalsortData;
			}
			catch (Exception ex)
			{
				if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
				throw ex;
			}
			finally
			{
				if (ConnectionState.Closed != this.adapter.SelectCommand.Connection.State)
				{
					this.adapter.SelectCommand.Connection.Close();
				}
			}

		}

		/// 保存合计数据
		/// <param name="totalData">合计数据集</param>
		/// <returns>保存成功返回true；否则，返回false</returns>
		public bool InsertTotalSort(TotalSortData totalData)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			//事务对象
			SqlTransaction myTransaction = null;
			// One connection and one transaction cover both inserts, so a failure in the firm rows
			// also undoes the main rows.
			SqlConnection myConnection = new SqlConnection(mAccConnStr);

			// Both calls hand back the cached commands after the first save and store them in the
			// fields again.
			insertCommand_main = this.GetInsertCommand_main();
			insertCommand_son = this.GetInsertCommand_son();

			//保存合计主表中的数据
			adapter.InsertCommand = this.insertCommand_main;
			// The cached command gets this call's connection every time, because a previous save
			// left it holding that save's connection.
			adapter.InsertCommand.Connection = myConnection;
			try
			{
				myConnection.Open();
				myTransaction = myConnection.BeginTransaction();

				adapter.InsertCommand.Transaction = myTransaction;
				// Main rows go first so the firm rows written next can refer to them. Only Added
				// rows have a command, so a modified or deleted row makes Update throw and the
				// transaction roll back.
				adapter.Update(totalData, "HB_TotalSort");

				//保存紧接着的合计从表中的数据
				adapter.InsertCommand = this.insertCommand_son;
				adapter.InsertCommand.Connection = myConnection;
				adapter.InsertCommand.Transaction = myTransaction;
				adapter.Update(totalData, "HB_TotalSortSon");

				myTransaction.Commit();
			}
			catch (Exception ex)
			{
				// If Open fails, myTransaction is null and there is nothing to roll back.
				if (myTransaction != null) myTransaction.Rollback();
				throw ex;
			}
			finally
			{
				//确定关闭了在内存中的插入命令对象的数据库连接
				if (ConnectionState.Closed != this.adapter.InsertCommand.Connection.State)
				{
					this.adapter.InsertCommand.Connection.Close();
				}
			}
			//判断是否有错误产生
			if (totalData.HasErrors)
			{
				// When rows carry errors, the first error row of each table has its errors cleared
				// and false is returned without AcceptChanges. Otherwise AcceptChanges marks all
				// rows unchanged, so a later Update does not insert them again.
				totalData.Tables["HB_TotalSort"].GetErrors()[0].ClearErrors();
				totalData.Tables["HB_TotalSortSon"].GetErrors()[0].ClearErrors();

				return false;
			}
			else
			{
				totalData.AcceptChanges();
				return true;
			}
		}

		/// 根据合计任务ID值删除指定合计任务.
		/// <param name="totalID">合计ID</param>
		/// <returns>删除成功返回true；否则，返回false</returns>
		public bool DeleteTotalSortByID(string totalID)
		{
			// Deletes need only the connection string and do not check the adapter, so they keep
			// working after Dispose.
			SqlConnection myConnection = new SqlConnection(mAccConnStr);
			SqlTransaction myTransaction = null;

			SqlCommand command = this.GetCommand("HB_Total_DeleteTotalSortByID", myConnection);

			SqlParameter param = command.Parameters.Add(TOTAL_ID_MAIN, SqlDbType.Int);
			// The id is passed as a string and converted to int only when the command executes
			// inside the try, so a bad value ends in rollback and a rethrow.
			param.Value = totalID;

			try
			{
				myConnection.Open();
				myTransaction = myConnection.BeginTransaction();
				command.Transaction = myTransaction;
				// The affected row count is ignored, so a call that deletes nothing still returns
				// true.
				command.ExecuteNonQuery();
				myTransaction.Commit();
			}
			catch (Exception ex)
			{
				// Both branches roll back when a transaction exists and then rethrow, so a
				// CommonException is handled like any other failure and callers see failures only
				// as exceptions, never as false.
				if (ex.GetType() == typeof(CommonException))
				{
					if (myTransaction != null) myTransaction.Rollback();
					throw ex;
				}
				if (myTransaction != null) myTransaction.Rollback();
				throw ex;
			}
			finally
			{
				//确定关闭了在内存中插入命令对象的数据库连接
				myConnection.Close();
			}
			return true;
		}

		/// 根据厂商编码及样品ID删除指定合计任务。
		/// <param name="firmCode">厂商编码</param>
		/// <param name="sampleID">样品ID</param>
		/// <returns>删除成功返回true；否则，返回false</returns>
		public bool DeleteTotalByFirmAndSample(string firmCode, string sampleID)
		{
			SqlConnection myConnection = new SqlConnection(mAccConnStr);
			SqlTransaction myTransaction = null;

			SqlCommand command = this.GetCommand("HB_Total_DeleteTotalSortByFirmAndSample", myConnection);

			SqlParameter param1 = command.Parameters.Add(SAMPLE_ID, SqlDbType.Int);
			SqlParameter param2 = command.Parameters.Add(OPERFIRM_CODE, SqlDbType.NVarChar, 20);
			// sampleID is parsed before the try, so a non-numeric value throws before any
			// connection is opened.
			param1.Value = int.Parse(sampleID);
			param2.Value = firmCode;

			try
			{
				myConnection.Open();
				myTransaction = myConnection.BeginTransaction();
				command.Transaction = myTransaction;
				command.ExecuteNonQuery();
				myTransaction.Commit();
			}
			catch (Exception ex)
			{
				if (ex.GetType() == typeof(CommonException))
				{
					if (myTransaction != null) myTransaction.Rollback();
					throw ex;
				}
				if (myTransaction != null) myTransaction.Rollback();
				throw ex;
			}
			finally
			{
				//确定关闭了在内存中插入命令对象的数据库连接
				myConnection.Close();
			}
			return true;
		}

		/// 根据合计厂商范围删除合计按分发存量状态退回的指定合计任务。
		/// <param name="sampleID">样品ID</param>
		/// <param name="firmCodeList">厂家范围</param>
		/// <returns>删除成功返回true；否则，返回false</returns>
		public bool DeleteTotalRangeByCancelAssign(string sampleID, string firmCodeList)
		{
			SqlConnection myConnection = new SqlConnection(mAccConnStr);
			SqlTransaction myTransaction = null;

			// As in the other deletes, one command runs on its own connection in a transaction
			// that is committed right after the call.
			SqlCommand command = this.GetCommand("HB_Total_DeleteTotalFirmByCancelAssign", myConnection);

			SqlParameter param1 = command.Parameters.Add(SAMPLE_ID, SqlDbType.Int);
			SqlParameter param2 = command.Parameters.Add(FIRM_CODE_LIST, SqlDbType.NVarChar, 4000);
			param1.Value = int.Parse(sampleID);
			param2.Value = firmCodeList;

			try
			{
				myConnection.Open();
				myTransaction = myConnection.BeginTransaction();
				command.Transaction = myTransaction;
				command.ExecuteNonQuery();
				myTransaction.Commit();
			}
			catch (Exception ex)
			{
				if (ex.GetType() == typeof(CommonException))
				{
					if (myTransaction != null) myTransaction.Rollback();
					throw ex;
				}
				if (myTransaction != null) myTransaction.Rollback();
				throw ex;
			}
			finally
			{
				//确定关闭了在内存中插入命令对象的数据库连接
				myConnection.Close();
			}
			return true;
		}

		/// 根据合计厂商范围删除合计按分发存量状态退回的指定分发厂商。
		/// <param name="sampleID">样品ID</param>
		/// <param name="firmCode">合计状态下分发厂商编码</param>
		/// <param name="firmCodeList">厂家范围</param>
		/// <returns>删除成功返回true；否则，返回false</returns>
		public bool DeleteTotalRangeByCancelDevole(string sampleID, string firmCode, string firmCodeList)
		{
			SqlConnection myConnection = new SqlConnection(mAccConnStr);
			SqlTransaction myTransaction = null;

			SqlCommand command = this.GetCommand("HB_Total_DeleteTotalFirmByCancelDevole", myConnection);

			// Parameters are matched by name, so their order here need not follow the procedure's
			// declaration.
			SqlParameter param1 = command.Parameters.Add(OPERFIRM_CODE, SqlDbType.NVarChar, 20);
			SqlParameter param2 = command.Parameters.Add(SAMPLE_ID, SqlDbType.Int);
			SqlParameter param3 = command.Parameters.Add(FIRM_CODE_LIST, SqlDbType.NVarChar, 4000);

			param1.Value = firmCode;
			param2.Value = int.Parse(sampleID);
			param3.Value = firmCodeList;

			try
			{
				myConnection.Open();
				myTransaction = myConnection.BeginTransaction();
				command.Transaction = myTransaction;
				command.ExecuteNonQuery();
				myTransaction.Commit();
			}
			catch (Exception ex)
			{
				if (ex.GetType() == typeof(CommonException))
				{
					if (myTransaction != null) myTransaction.Rollback();
					throw ex;
				}
				if (myTransaction != null) myTransaction.Rollback();
				throw ex;
			}
			finally
			{
				//确定关闭了在内存中插入命令对象的数据库连接
				myConnection.Close();
			}
			// Only a committed delete gets here; any failure leaves through the rethrow instead.
			return true;
		}
	}

}
