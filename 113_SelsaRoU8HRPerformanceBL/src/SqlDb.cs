/*
 * Static helpers over ADO.NET for SQL Server. Nearly every method opens a new SqlConnection from
 * the static conStr, runs one command and closes the connection in finally. The GetDataReader pair
 * instead leaves the connection open and ties its life to the returned reader. conStr has to be
 * assigned through ConnectionString before first use. Callers build SQL text by wrapping values
 * with QuotedStr, GetDataTable goes through GetDataSet, and the BatchUpdate pair write changed
 * rows back through a generated command builder.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// SqlDb 的摘要说明。
	/// </summary>
	public class SqlDb
	{
		
		static SqlDb()
		{
			
		}

		private static string GetConStr()
		{
			return System.Configuration.ConfigurationSettings.AppSettings["connectionString"];
		}

		/// <summary>
		/// Used by every connection-opening method except the Exec overload that takes its own
		/// connection string; it stays null until ConnectionString is set.
		/// </summary>
		private static string conStr;

		/// <summary>
		/// 设置或读取连接字符串
		/// </summary>
		public static string ConnectionString
		{
			get {return conStr;}
			set {conStr = value;}
		}
		/// <summary>
		/// 执行一条SQL语句。如果有异常将抛出throw new exception
		/// </summary>
		public static void Exec(string sqlStr)
		{
	
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();
				SqlCommand cmd = new SqlCommand(sqlStr, conn);
				cmd.ExecuteNonQuery();
			}
			catch(SqlException e)
			{
				// The wrapped message carries the full SQL text and the original message; only
				// SqlException is caught, so other errors pass through unchanged.
				throw new Exception("执行语句"+sqlStr+"时出错,错误信息："+e.Message);
			}
			finally
			{
				conn.Close();
			}
		}
		/// <summary>
		/// 执行SqlCommand命令。如果有异常请处理，或关闭相关对象;sqlcmd的Connection可以不用指定
		/// </summary>
		/// <param name="cmd">SqlCommand命令</param>
		public static void Exec(SqlCommand cmd)
		{
			SqlConnection conn = null;
			try 
			{
			    conn = new SqlConnection(conStr);
				conn.Open();
				cmd.Connection = conn;
				cmd.ExecuteNonQuery();
			}
			catch(SqlException e)
			{
				throw e;
			}
			finally
			{
				conn.Close();
			}
		}
		/// <summary>
		/// 执行SqlCommand命令。如果有异常请处理，或关闭相关对象
		/// </summary>
		/// <param name="sqlCmd">SqlCommand命令</param>
		/// <param name="connectionStr">字符串连接</param>
		public static void Exec(string connectionStr, SqlCommand sqlCmd)
		{
			// This overload uses the given connection string instead of conStr, so it works even
			// when ConnectionString was never set.
			SqlConnection con = new SqlConnection(connectionStr);			
			try
			{
				con.Open();
				sqlCmd.Connection = con;
				sqlCmd.ExecuteNonQuery();
				
			}
			catch
			{
				throw ;
			}
			finally
			{
				con.Close();
			}

		}
		/// <summary>
		/// Get SqlDataReader. 
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		/// <returns></returns>
		public static SqlDataReader GetDataReader(string sqlStr)
		{
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();
				SqlCommand cmd = new SqlCommand(sqlStr, conn);
				// With CloseConnection the connection closes only when the caller closes the
				// reader, so every caller must Close it. The mode and rank constructors do this on
				// both branches. Here the connection is closed only when opening or executing
				// throws a SqlException.
				return cmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch(SqlException e)
			{
				conn.Close();
				throw new Exception("执行语句（"+sqlStr+"）时出错, 错误信息：" + e.Message);
			}
		}
		
		/// <summary>
		/// 执行SqlCommand，获取SqlDataReader。 SqlCommand 的Connection可以不指定
		/// </summary>
		/// <param name="cmd">有数据连接的SqlCommand</param>
		/// <returns>SqlDataReader</returns>
		public static SqlDataReader GetDataReader(SqlCommand cmd)
		{
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();
				cmd.Connection = conn;
				// The same ownership rule applies as for the string overload: the returned reader
				// owns the open connection.
				return cmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch(SqlException e)
			{
				conn.Close();
				throw new Exception("执行语句（"+cmd.CommandText+"）时出错, 错误信息：" + e.Message);
			}
		}

		/// <summary>
		/// Get single object. 如果结果集中有多个对象，只取第一个
		/// </summary>
		/// <param name="cmd">SqlCommand命令</param>
		/// <returns></returns>
		public static object GetScalar(SqlCommand cmd)
		{
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();
				cmd.Connection = conn;
				return cmd.ExecuteScalar();
			}
			catch(SqlException e)
			{
				throw e;
			}
			finally
			{
				conn.Close();
			}
		}
		/// <summary>
		/// 得到结果集中第一行的第一列
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		/// <returns></returns>
		public static object GetScalar(string sqlStr)
		{
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();
				SqlCommand cmd = new SqlCommand(sqlStr, conn);
				// ExecuteScalar gives the first column of the first row, null when no row comes
				// back, and DBNull.Value when that cell is SQL NULL.
				return cmd.ExecuteScalar();
			}
			catch(SqlException e)
			{
				throw e;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Get Schema of SqlDataReader，获取表字段属性。 
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		/// <returns>架构信息表</returns>
		public static DataTable GetTableSchema(string sqlStr)
		{
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();						
				SqlCommand cmd = new SqlCommand(sqlStr, conn);				
				// SchemaOnly returns column metadata without rows; GetSchemaTable gives one row
				// per result column, with its name, type and size.
				SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.CloseConnection);
				return dr.GetSchemaTable(); //返回架构信息
			}
			catch(SqlException e)
			{
				throw e;
			}
			finally
			{
				conn.Close();
			}
		}
		/// <summary>
		/// Get SqlAdapter of SqlDataReader. 使用DataGrid要用到SqlAdapter。
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		/// <returns>填充好的DataSet</returns>
		public static DataSet GetDataSet(string sqlStr)
		{
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();						
				SqlDataAdapter adp = new SqlDataAdapter(sqlStr, conn);	
				DataSet ds = new DataSet();
				// Results land in a table named "t"; BatchUpdate(DataSet, string) falls back to
				// that name when the DataSet holds no "Table" table.
				adp.Fill(ds,"t");
				conn.Close();
				return ds;
			}
			catch(Exception e)
			{
				throw new Exception("执行语句（" + sqlStr + "）时出错, 错误信息：" + e.Message);
			}
            finally
			{
				conn.Close();
			}
		}
		/// <summary>
		/// 获取DataSet，使用DataGrid要用到SqlAdapter。
		/// </summary>
		/// <param name="sqlcmd">带数据连接的SqlCommand</param>
		/// <returns>填充好的DataSet</returns>
		//之所以有这种方法是因为需要填充参数，按需使用
		public static DataSet GetDataSet(SqlCommand sqlcmd)
		{
			SqlConnection conn = null;
			try 
			{
				conn = new SqlConnection(conStr);
				conn.Open();		
				sqlcmd.Connection = conn;
				SqlDataAdapter adp = new SqlDataAdapter(sqlcmd);	
				DataSet ds = new DataSet();
				// The same "t" name is used here, so GetDataTable(SqlCommand) can take Tables[0].
				adp.Fill(ds,"t");
				conn.Close();
				return ds;
			}
			catch(Exception e)
			{
				throw new Exception("执行语句（" + sqlcmd.CommandText + "）时出错, 错误信息：" + e.Message);
			}
            finally
			{
				conn.Close();
			}
		}
		/// <summary>
		/// 得到数据表
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		/// <returns></returns>
		public static DataTable GetDataTable(string sqlStr)
		{
            DataSet ds = SqlDb.GetDataSet(sqlStr);
			// Tables[0] is the "t" table; when a query returns several result sets, Fill adds
			// further tables that are dropped here.
			return ds.Tables[0];
		}
		/// <summary>
		/// 得到数据表
		/// </summary>
		/// <param name="sqlcmd">SqlCommand命令</param>
		/// <returns></returns>
		public static DataTable GetDataTable(SqlCommand sqlcmd)
		{
            DataSet ds = SqlDb.GetDataSet(sqlcmd);
			return ds.Tables[0];
		}
		/* 更新DataTable中的数据，然后根据selectStr重新把结果集填充到DataTable的用法
		 * SqlDb.BatchUpdate(ds,"select * from tb_demo");  <==> BatchUpdate(ds.Tables["tb"])
		 * foreach
		 * {
		 *  dt.Rows[index]["demoname"]="M3";
		 *  }
		 *  SqlDb.BatchUpdate(ds,"select * from tb_demo");  <==> BatchUpdate(ds.Tables["tb"])		 
		 */
		/// <summary>
		///  把通过一个SqlDb.GetDataSet(sqlstr)得到的DataSet对象通过selectStr重新填充到dataSet中。
		///  selectStr最好和填充dataSet的SqlSql语句相同
		///  batchUpdate只能用于单表操作
		/// </summary>
		/// <param name="ds">DataSet</param>
		/// <param name="selectStr">填充dataSet的Sql语句</param>
		public static void BatchUpdate(DataSet ds,string selectStr)
		{
			SqlConnection conn = null;		
			try
			{
				conn = new SqlConnection(conStr);
				conn.Open();
				SqlDataAdapter adp = new SqlDataAdapter();	
                adp.SelectCommand = new SqlCommand(selectStr,conn);
				// The SqlCommandBuilder attaches itself to the adapter and derives INSERT, UPDATE
				// and DELETE commands from the SELECT. This needs a single base table with a
				// primary key or unique column, hence single-table use only.
				new SqlCommandBuilder(adp);  
				// Only rows whose RowState is Added, Modified or Deleted are sent, taken from
				// "Table" if present, else from "t".
				adp.Update(ds, ds.Tables.Contains("Table") ? "Table" : "t");
			}
			catch(Exception e)
			{
				throw new Exception("批更新数据时出错, 错误信息：" + e.Message);
			}
			finally
			{
				conn.Close();
			}
		}
		/* 更新DataTable中的数据，然后根据selectStr重新把结果集填充到DataTable的用法
		 * DataTable dtTmp = dt.GetChanges();
		 * BatchUpdate(dtTmp,"tb");   <==> BatchUpdate(dt,"tb")
		 * foreach
		 * {
		 *  dtTmp.Rows[index]["demoname"]="M3";
		 * }
		 * BatchUpdate(dtTmp,"tb");   <==> BatchUpdate(dt,"tb")
		 */
		/// <summary>
		/// 把通过一个SqlDb.GetDataTable(string tableName)得到的DataTable对象通过tableName填充到DataTable中。
		/// batchUpdate只能用于单表操作
		/// </summary>
		/// <param name="dt">DataTable</param>
		/// <param name="tableName">Table name</param>
		public static void BatchUpdate(DataTable dt,string tableName)
		{
			SqlConnection conn = null;
			// The builder derives its commands from SELECT * on tableName, so dt must carry that
			// table's key column for updates and deletes to work.
			string selectStr = String.Format("SELECT * FROM {0}",tableName);
			try
			{
				conn = new SqlConnection(conStr);
				conn.Open();
				SqlDataAdapter adp = new SqlDataAdapter();	
				adp.SelectCommand = new SqlCommand(selectStr,conn);
				new SqlCommandBuilder(adp); 
				adp.Update(dt);
			}
			catch(Exception e)
			{
				throw new Exception("批更新数据时出错, 错误信息：" + e.Message);
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// 给字符串两边加上单引号，并把其中的单引号转义
		/// </summary>
		/// <param name="str">待处理的字符串</param>
		/// <returns>带单引号的字符串</returns>
		public static string QuotedStr(object str)
		{
			// Null gives '', an empty SQL string literal and not SQL NULL; inner quotes are
			// doubled, so it's becomes 'it''s'.
			if (str == null)
			{
				return "''";
			}

		    return "'" + str.ToString().Replace("'", "''") + "'";
		}
		/// <summary>
		/// 处理null值，返回空字符串，否则直接返回
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string ToStr(object str)
		{
			// Unlike QuotedStr, this adds no quotes; DBNull.Value is not null and also yields an
			// empty string through its own ToString.
			if (str == null)
			{
				return "";
			}
			return str.ToString();
		}

		//---------------------------------------------------
		//bool tryparse for convert value.
		//--------------------------------------------------
		/// <summary>
		/// 判断val是否能转换为单浮点型
		/// </summary>
		/// <param name="val">The value need to be convert.</param>
		/// <returns>True or false.</returns>
		public static bool IsNum(object val)
		{
			try
			{
				// Convert.ToSingle parses strings with the current culture and turns null into
				// zero, so IsNum(null) is true and NumRank then takes 0; text such as abc throws
				// and gives false.
				Convert.ToSingle(val);
				return true;
			}
			catch(Exception e)
			{
				return false;
			}
		}

		/// <summary>
		/// 判断val是否能转换为布尔型
		/// </summary>
		/// <param name="val">The value need to be convert.</param>
		/// <returns>True or false.</returns>
		public static bool IsBool(object val)
		{
			try
			{
				// Convert.ToBoolean accepts the strings true and false in any case and nonzero
				// numbers as true, while the string "1" throws; null converts to false and so
				// counts as valid.
				Convert.ToBoolean(val);
				return true;
			}
			catch(Exception e)
			{
				return false;
			}
		}

	}
}
