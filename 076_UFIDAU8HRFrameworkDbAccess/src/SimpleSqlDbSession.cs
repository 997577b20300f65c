/*
 * Runs SQL without transactions on one SqlConnection per instance. Each method that executes a
 * command opens the connection first and closes it in a finally block, except GetDataReader, which
 * leaves closing to the reader it returns. DbSessionFactory returns this type when transaction is
 * false. String overloads wrap their text in a SqlCommand and forward to the IDbCommand overloads,
 * which attach connection and timeout, run the command and turn SqlException into
 * DbAccessException. Paging overloads only build text for GetDataTable(string), and the batch
 * methods write changes through SqlCommandBuilder.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace UFIDA.U8.HR.Framework.DbAccess
{
	/// <summary>
	/// 没事务独享的DbSession的实现
	/// </summary>
	class SimpleSqlDbSession : IDbSession
	{
		/// <summary>超时时间，若为0， 则无限</summary>
		const int TIMEOUT = 300000;

		#region 构造器
		public SimpleSqlDbSession()
		{ }
		public SimpleSqlDbSession(string connectionString)
		{
			this._ConnectionString = connectionString;
		}
		#endregion 构造器

		#region 变量

		private string _ConnectionString;
		/// <summary>
		/// The one connection every call on this instance reuses; Open and Close only change its
		/// state, and it is never replaced.
		/// </summary>
		private SqlConnection _Connection = new SqlConnection();
		private SqlTransaction _Transaction  = null;
		#endregion 变量


		public string ConnectionString
		{ 
			get { return _ConnectionString;}
			set { _ConnectionString = value; } 
		}

		#region IDbSession 成员

		/// <summary>
		/// 打开数据库连接
		/// </summary>
		public void Open()
		{
			// Opening is skipped when the connection is already open, as it is while a reader from
			// GetDataReader is still unclosed; the connection string is copied only on a real open
			// because SqlConnection rejects a new one while open.
			if (_Connection.State != ConnectionState.Open) 
			{
				_Connection.ConnectionString = _ConnectionString;
				_Connection.Open();
			}
		}

		/// <summary>
		/// 关闭数据库连接
		/// </summary>
		public void Close()
		{
			if (_Connection.State != ConnectionState.Closed)
				_Connection.Close();
		}

		/// <summary>
		/// 开始数据库事务。不支持事务的数据库对象调用此方法将抛出异常
		/// </summary>
		public void BeginTransaction()
		{
			// Only starting a transaction fails here; Commit and Rollback below return without
			// effect, so each statement on this session commits on its own.
			throw new DbAccessException("该简单数据库访问对象不支持事务");
		}

		public void BeginTransaction(IsolationLevel isolationLevel) 
		{
			throw new DbAccessException("该简单数据库访问对象不支持事务");
		}

		/// <summary>
		/// 提交数据库事务。对于不支持事务的数据库对象此方法无效。
		/// </summary>
		public void Commit()
		{ }

		/// <summary>
		/// 回滚数据库事务。 对于不支持事务的数据库对象此方法无效。
		/// </summary>
		public void Rollback()
		{ }

		/// <summary>
		/// 执行sql语句（增加、删除、修改）
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		public void Exec(string sqlStr) {
			SqlCommand cmd = new SqlCommand(sqlStr);
			Exec(cmd);
		}

		/// <summary>
		/// 执行带参数的sql语句（增加、删除、修改）
		/// </summary>
		/// <param name="sqlStr">语句</param>
		/// <param name="cmdType">SQL语句类型（文本语句或存储过程）</param>
		public void Exec(string sqlStr, CommandType cmdType) {
			SqlCommand cmd = new SqlCommand(sqlStr);
			cmd.CommandType  = cmdType;
			Exec(cmd);
		}

		/// <summary>
		/// 执行sqlcommand语句（增加、删除、修改）
		/// </summary>
		/// <param name="cmd">要执行的Command对象</param>
		public void Exec(IDbCommand cmd)
		{
			try
			{
				Open();
				
				cmd.Connection = this._Connection;
				// CommandTimeout counts seconds, so a command may run up to 300000 seconds before
				// the client stops waiting.
				cmd.CommandTimeout = TIMEOUT;
				
				if (_Transaction != null)
					cmd.Transaction  = this._Transaction;
				
				cmd.ExecuteNonQuery();
			}
			catch(SqlException e) 
			{
				// Number keeps the server error number so callers can tell SQL Server errors
				// apart; the other wrappers in this class leave it 0.
				DbAccessException err = new DbAccessException("执行语句" + cmd.CommandText + "时出错," + "错误信息：" + e.Message);
				err.Number = e.Number;

				throw err;
			}
			finally 
			{
				Close();
			}
		}
		
		/// <summary>
		/// 执行sql语句，返回IDataReader对象
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>以IDataReader对象方式返回的查询结果</returns>
		public IDataReader GetDataReader(string sqlStr)
		{
			SqlCommand cmd = new SqlCommand(sqlStr);
			return GetDataReader(cmd); 
		}

       
		/// <summary>
		/// 执行cmd命令，返回IDataReader对象
		/// </summary>
		/// <param name="cmd">要执行的命令,必须为SqlCommand类型</param>
		/// <returns>以IDataReader对象方式返回的查询结果</returns>
		public IDataReader GetDataReader(IDbCommand cmd)
		{
			try 
			{
				Open();

				cmd.Connection = this._Connection;
				cmd.CommandTimeout = TIMEOUT;

				if (_Transaction != null)
					cmd.Transaction = this._Transaction;
				// CloseConnection ties the connection to the reader, and there is no finally Close
				// here because it would end the reader early. The caller must close the reader,
				// which closes the connection, before the next call on this session, since that
				// call's finally Close shuts the shared connection.
				return cmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch(SqlException e) 
			{
				throw new DbAccessException("执行语句（" + cmd.CommandText + "）时出错, "+ "错误信息：" + e.Message);
			}
		}

		/// <summary>
		/// 返回单一结果，如：select count(*) from ...,可以用sum,avg,max等
		/// </summary>
		/// <param name="cmd">要执行的SQL命令</param>
		/// <returns>查询结果的第一行第一列</returns>
		public object GetScalar(IDbCommand cmd)
		{
			try
			{
				Open();
				cmd.Connection = this._Connection;
				cmd.CommandTimeout = TIMEOUT;

				if (_Transaction != null)
					cmd.Transaction  = this._Transaction;

				// ExecuteScalar returns the first column of the first row: null when there are no
				// rows, DBNull.Value when that cell is a database NULL.
				return cmd.ExecuteScalar();
			}
			catch(SqlException e) 
			{
				throw new DbAccessException("执行语句（" + cmd.CommandText + "）时出错, "+ "错误信息：" + e.Message);
			}
			finally 
			{
				Close();
			}
		}

		/// <summary>
		/// 返回单一结果
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>查询结果的第一行第一列</returns>
		public object GetScalar(string sqlStr)
		{
			SqlCommand cmd = new SqlCommand(sqlStr);
			return GetScalar(cmd);
		}

		/// <summary>
		/// 获取指定数据表的表结构（不支持CommandBehavior.KeyInfo的BUG）
		/// </summary>
		/// <param name="tableName">数据表名称</param>
		/// <returns>DataTable</returns>
		public DataTable GetTableSchemaByName(string tableName)
		{
			//通过仅读取表结构的SqlDataReader对象转换为所需的DataTable对象
			//本方法工作正常，但通过CommandBehavior.KeyInfo方式却不能取到键
			string tmpSqlString = String.Format("SELECT TOP 1 * FROM {0}", tableName);

			// tableName goes into the text unchanged, so a name with spaces or reserved words must
			// bring its own brackets.
			try
			{
				Open();

				SqlCommand mySqlCommand = new SqlCommand(tmpSqlString, this._Connection);
				mySqlCommand.CommandTimeout = TIMEOUT;

				// SchemaOnly returns column metadata without reading rows, so GetSchemaTable
				// yields one row per column of the table, not the table's data.
				SqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.CloseConnection);

				return mySqlDataReader.GetSchemaTable();
			}
			catch(SqlException e) 
			{
				throw new DbAccessException("执行语句（" + tmpSqlString + "）时出错, "+ "错误信息：" + e.Message);
			}
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// 执行sql语句，返回DataSet对象
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>以DataSet对象方式返回的查询结果</returns>
		public DataSet GetDataSet(string sqlStr)
		{
			SqlCommand cmd = new SqlCommand(sqlStr);
			return GetDataSet(cmd);
		}

		/// <summary>
		/// 执行cmd命令，返回DataSet对象
		/// </summary>
		/// <param name="cmd">要执行的命令,必须为SqlCommand类型</param>
		/// <returns>以DataSet对象方式返回的查询结果</returns>
		public DataSet GetDataSet(IDbCommand cmd)
		{
			try 
			{
				//只支持SqlCommand，以下方法用于ADO.NET
				if (!(cmd is SqlCommand))
				{
					// The type test runs before Open, and this exception is not caught by the
					// SqlException handler, so it reaches the caller while finally calls Close on
					// a connection that was never opened, which the state check turns into a
					// no-op.
					throw new ParameterValidException("只能接受类型为SqlCommand的参数。");
				}

				Open();

				//以下方法用于.NET
				SqlCommand command = (SqlCommand)cmd;
				command.Connection = this._Connection;
				command.CommandTimeout = TIMEOUT;

				if (_Transaction != null)
					command.Transaction  = this._Transaction;
				IDataAdapter dataAdapter = new SqlDataAdapter(command);
				DataSet dataSet= new DataSet();
				dataAdapter.Fill(dataSet);
				return dataSet;
			}
			catch(SqlException e) 
			{
				throw new DbAccessException("执行语句（"+ cmd.CommandText + "）时出错, "+ "错误信息：" + e.Message);
			}
			finally 
			{
				Close();
			}
		}
		
		/// <summary>
		/// 执行sql语句，返回DataTable对象
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>以DataTable对象方式返回的查询结果</returns>
		public DataTable GetDataTable(string sqlStr) 
		{
			SqlCommand cmd = new SqlCommand(sqlStr);
			return GetDataTable(cmd);
		}
        
		/// <summary>
		/// 分页
		/// </summary>
		/// <param name="preSql">分页时在查询语句之前执行的SQL语句</param>
		/// <param name="postSql">分页时在查询语句之后执行的SQL语句</param>
		/// <param name="select">select语句，查询栏目，如果为查询全部，比如"*"</param>
		/// <param name="from">表名</param>
		/// <param name="where">where条件，如果没有where条件，设为"1 = 1"</param>
		/// <param name="key">表主键</param>
		/// <param name="orderBy">排序方式</param>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="pageIndex">页码数</param>
		/// <returns>查询结果</returns>
		public DataTable GetDataTable(string preSql, string postSql, string select, string from, string where, string key, string orderBy, int pageSize, int pageIndex)
		{
			string sql;

			// Paging is off only when both numbers are zero; the text then always contains WHERE,
			// so where must hold a condition such as 1 = 1, and preSql and postSql are not added.
			if (pageSize == 0 && pageIndex == 0)
			{
				sql = string.Format("select {0} from {1} where {2}", select, from, where);
				if (!string.IsNullOrEmpty(orderBy))
					sql += " order by " + orderBy;
			}
			else
			{
				// pageIndex counts from 1 and first is the number of rows before the page:
				// pageSize 10 and pageIndex 3 give first 20 and second 10, and page 1 gives first
				// 0.
				int first = pageSize * (pageIndex - 1);
				int second = pageSize;
				string filter;
				string and;

				// An empty where drops both the inner WHERE and the outer AND; otherwise the outer
				// copy is parenthesised so an OR inside it stays bound to the AND.
				if (where == "")
				{
					filter = "";
					and = "";
				}
				else
				{
					filter = "WHERE " + where;
					and = "AND (" + where + ")";
				}

				string sort;

				// Without orderBy the rows are sorted by key descending; the same sort is used
				// inside and outside, so the skipped keys are exactly the rows before the page.
				if (orderBy == "")
				{
					sort = "ORDER BY " + key + " DESC";
				}
				else
				{
					sort = "ORDER BY " + orderBy;
				}

				// The inner query picks the keys of the rows before the page, and the outer one
				// takes the next rows whose key is not among them. The tokens cross over: @first
				// receives second (the page size) and @second receives first (the rows to skip).
				// For pageSize 10, pageIndex 3, select *, from T, key Id, where Age > 30 and empty
				// orderBy, the result is SELECT TOP 10 * FROM T WHERE Id NOT IN (SELECT TOP 20 Id
				// FROM T WHERE Age > 30 ORDER BY Id DESC) AND (Age > 30) ORDER BY Id DESC.
				sql = "SELECT TOP @first @field FROM @tableName WHERE @key NOT IN (SELECT TOP @second @key FROM @tableName @where @sort) @and @sort";
				sql = sql.Replace("@first", second.ToString());
				sql = sql.Replace("@second", first.ToString());
				sql = sql.Replace("@field", select);
				sql = sql.Replace("@tableName", from);
				sql = sql.Replace("@key", key);
				sql = sql.Replace("@where", filter);
				sql = sql.Replace("@and", and);
				sql = sql.Replace("@sort", sort);

				if (!string.IsNullOrEmpty(preSql))
				{
					// The three parts are joined with semicolons into one batch that
					// GetDataTable(string) runs as a single command.
					sql = preSql + ";" + sql;
				}

				if (!string.IsNullOrEmpty(postSql))
				{
					sql = sql + ";" + postSql;
				}
			}
			return GetDataTable(sql);
		}

		public DataTable GetDataTable(string select, string from, string where, string key, string orderBy, int pageSize, int pageIndex)
		{
			string sql;

			if (pageSize == 0 && pageIndex == 0)
			{
				sql = string.Format("select {0} from {1} where {2}", select, from, where);
				if (!string.IsNullOrEmpty(orderBy))
					sql += " order by " + orderBy;
			}
			else
			{
				int first = pageSize * (pageIndex - 1);
				int second = pageSize;
				string filter;
				string and;

				if (where == "")
				{
					filter = "";
					and = "";
				}
				else
				{
					filter = "WHERE " + where;
					and = "AND (" + where + ")";
				}

				string sort;

				if (orderBy == "")
				{
					sort = "ORDER BY " + key + " DESC";
				}
				else
				{
					sort = "ORDER BY " + orderBy;
				}

				sql = "SELECT TOP @first @field FROM @tableName WHERE @key NOT IN (SELECT TOP @second @key FROM @tableName @where @sort) @and @sort";
				sql = sql.Replace("@first", second.ToString());
				sql = sql.Replace("@second", first.ToString());
				sql = sql.Replace("@field", select);
				sql = sql.Replace("@tableName", from);
				sql = sql.Replace("@key", key);
				sql = sql.Replace("@where", filter);
				sql = sql.Replace("@and", and);
				sql = sql.Replace("@sort", sort);
			}
			return GetDataTable(sql);

		}

		/// <summary>
		/// 取得数据表
		/// </summary>
		/// <param name="table">数据表名</param>
		/// <returns>datatable对象</returns>
		public DataTable GetDataTableByName(string table)
		{
			String sql = String.Format("SELECT * FROM {0}", table);

			DataSet mySet = this.GetDataSet(sql);
			// Tables[0] is the only result set the SELECT * text produces; the whole table is
			// loaded.
			return mySet.Tables[0];
		}

		/// <summary>
		/// 执行cmd命令，返回DataTable对象
		/// </summary>
		/// <param name="cmd">要执行的命令,必须为sqlcommand类型</param>
		/// <returns>以DataTable方式返回的查询结果</returns>
		public DataTable GetDataTable(IDbCommand cmd)
		{
			try 
			{
				//只支持SqlCommand，以下方法用于ADO.NET
				if (!(cmd is SqlCommand) )
				{
					throw new ParameterValidException("只能接受类型为SqlCommand的参数。");
				}

				Open();

				//以下方法用于.NET
				SqlCommand command = (SqlCommand)cmd;
				command.Connection = this._Connection;
				command.CommandTimeout = TIMEOUT;

				if (_Transaction != null)
					command.Transaction = this._Transaction;
				SqlDataAdapter dataAdapter = new SqlDataAdapter(command);
				DataTable dataTable = new DataTable();
				dataAdapter.Fill(dataTable);
				return dataTable;
			}
			catch(SqlException e) 
			{
				throw new DbAccessException("执行语句（" + cmd.CommandText + "）时出错, "+ "错误信息：" + e.Message);
			}
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// 批更新数据
		/// </summary>
		/// <param name="ds">数据集</param>
		/// <param name="selectStr">数据更新的源选择条件，比如用"select * from table"</param>
		public void BatchUpdate(DataSet ds, string selectStr) {
			try
			{
				Open();
					
				SqlDataAdapter dataAdapter = new SqlDataAdapter();
				dataAdapter.SelectCommand = new SqlCommand(selectStr, this._Connection);
				// The builder derives insert, update and delete statements from the select; update
				// and delete need a primary key or unique column in its result, otherwise the Get
				// calls below throw InvalidOperationException, which passes through untranslated.
				SqlCommandBuilder builder = new SqlCommandBuilder(dataAdapter);

				builder.GetInsertCommand().CommandTimeout = TIMEOUT;
				builder.GetUpdateCommand().CommandTimeout = TIMEOUT;
				builder.GetDeleteCommand().CommandTimeout = TIMEOUT;

				// Update(DataSet) saves the table under the default source name Table, which is
				// the name Fill gives a first result, and accepts each row it saves.
				dataAdapter.Update(ds);//如果是存储过程，则每行每列数据都会重新调用一次存储过程，严重影响速度
			}
			catch(SqlException e)
			{
				throw new DbAccessException("批更新数据时出错, "+ "错误信息：" + e.Message);
			}
			finally
			{
				Close();
			}
		}
		
		/// <summary>
		/// 批更新数据
		/// </summary>
		/// <param name="dt">数据表</param>
		/// <param name="tableName">数据更新的数据表</param>
		public void BatchUpdate(DataTable dt, string tableName) {
			// GetChanges returns null when dt has no added, modified or deleted rows; then nothing
			// is sent and no connection is opened.
			DataTable tmpDataTable = dt.GetChanges();
			
			if (tmpDataTable == null)
				return;

			string sqlString = String.Format("SELECT * FROM {0}", tableName);

			try
			{
				Open();

				SqlDataAdapter patientDataAdapter = new SqlDataAdapter();
				patientDataAdapter.SelectCommand = new SqlCommand(sqlString, this._Connection);

				SqlCommandBuilder tmpCommandBuilder = new SqlCommandBuilder(patientDataAdapter);

				tmpCommandBuilder.GetInsertCommand().CommandTimeout = TIMEOUT;
				tmpCommandBuilder.GetUpdateCommand().CommandTimeout = TIMEOUT;
				tmpCommandBuilder.GetDeleteCommand().CommandTimeout = TIMEOUT;

				// Update works on the copy, so the adapter accepts the copy's rows and writes any
				// server-generated values into the copy only; AcceptChanges on dt then marks the
				// caller's rows as saved.
				patientDataAdapter.Update(tmpDataTable);
				dt.AcceptChanges();
			
			}
			catch(DBConcurrencyException e)
			{
				// Raised when an update or delete affects no row; dt keeps its pending changes so
				// the user can refresh and retry, and rows sent before it stay written.
				throw new DbAccessException("在您操作时可能有其他人可变了数据，请刷新后重新操作!错误信息："+ e.Message);
			}
			catch(SqlException e)
			{
				// RejectChanges returns dt to its last accepted state, although rows sent before
				// the error stay written in the database.
				dt.RejectChanges();
				throw new DbAccessException("批更新数据时出错, "+ "错误信息：" + e.Message);
			}
			finally
			{
				Close();
			}		
		}

		/// <summary>
		/// 根据sql批更新数据
		/// </summary>
		/// <param name="dt">数据表</param>
		/// <param name="sql">sql语句</param>
		public void BatchUpdateBySql(DataTable dt, string sql)
		{
			// Same flow as BatchUpdate(DataTable, string), except the caller supplies the select
			// the builder works from, such as a subset of columns; that select still needs the key
			// column.
			DataTable tmpDataTable = dt.GetChanges();
			
			if (tmpDataTable == null)
				return;
			
			try
			{
				Open();

				SqlDataAdapter patientDataAdapter = new SqlDataAdapter();
				patientDataAdapter.SelectCommand = new SqlCommand(sql, this._Connection);
				if (_Transaction != null) patientDataAdapter.SelectCommand.Transaction  = this._Transaction;

				SqlCommandBuilder tmpCommandBuilder = new SqlCommandBuilder(patientDataAdapter);
				if (_Transaction != null)
				{
					tmpCommandBuilder.GetInsertCommand().Transaction = this._Transaction;
					tmpCommandBuilder.GetUpdateCommand().Transaction = this._Transaction;
					tmpCommandBuilder.GetDeleteCommand().Transaction = this._Transaction;
				}

				tmpCommandBuilder.GetInsertCommand().CommandTimeout = TIMEOUT;
				tmpCommandBuilder.GetUpdateCommand().CommandTimeout = TIMEOUT;
				tmpCommandBuilder.GetDeleteCommand().CommandTimeout = TIMEOUT;

				patientDataAdapter.Update(tmpDataTable);//如果是存储过程，则每行每列数据都会重新调用一次存储过程，严重影响速度
				dt.AcceptChanges();			
			}
			catch(DBConcurrencyException e)
			{
				throw new DbAccessException("在您操作时可能有其他人可变了数据，请刷新后重新操作!错误信息：" + e.Message);
			}
			catch(SqlException e)
			{
				dt.RejectChanges();
				throw new DbAccessException("批更新数据时出错, "+ "错误信息：" + e.Message);
			}
			finally
			{
				Close();
			}
		}

		public IDbSession Clone()
		{
			// The clone gets its own SqlConnection and only the connection string; no open state
			// is shared.
			return new SimpleSqlDbSession( this._ConnectionString);
		}

		#endregion
	}
}
