using System.Data;

namespace UFIDA.U8.HR.Framework.DbAccess
{
	/// <summary>
	/// 数据库访问会话接口
	/// </summary>
	public interface IDbSession
	{
		/// <summary>
		/// 打开数据库连接
		/// </summary>
		void Open();
		
		/// <summary>
		/// 关闭数据库连接
		/// </summary>
		void Close();  
		
		/// <summary>
		/// 开始数据库事务
		/// </summary>
		void BeginTransaction();
		
		/// <summary>
		/// 带隔离级的开始事务
		/// </summary>
		/// <param name="isolationLevel">事务隔离级别</param>
		void BeginTransaction(IsolationLevel isolationLevel);
		
		/// <summary>
		/// 提交数据库事务
		/// </summary>
		void Commit();
		
		/// <summary>
		/// 回滚数据库事务
		/// </summary>
		void Rollback();

		/// <summary>
		/// 执行sql语句（增加、删除、修改）
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		void Exec(string sqlStr);

		/// <summary>
		/// 执行带参数的sql语句（增加、删除、修改）
		/// </summary>
		/// <param name="sqlStr">sql语句</param>
		/// <param name="cmdType">命令类型</param>
		void Exec(string sqlStr, CommandType cmdType);
		
		/// <summary>
		/// 执行sqlcommand语句（增加、删除、修改）
		/// </summary>
		/// <param name="cmd">要执行的Command对象</param>
		void Exec(IDbCommand cmd);
		
		/// <summary>
		/// 执行sql语句，返回IDataReader对象
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>以IDataReader对象方式返回的查询结果</returns>
		IDataReader GetDataReader(string sqlStr);

       
		/// <summary>
		/// 执行cmd命令，返回IDataReader对象
		/// </summary>
		/// <param name="cmd">要执行的命令</param>
		/// <returns>以IDataReader对象方式返回的查询结果</returns>
		IDataReader GetDataReader(IDbCommand cmd);

		/// <summary>
		/// 返回单一结果，如：select count(*) from ...,可以用sum,avg,max等
		/// </summary>
		/// <param name="cmd">要执行的SQL命令</param>
		/// <returns>返回一个对象</returns>
		object GetScalar(IDbCommand cmd);
		
		/// <summary>
		/// 返回单一结果
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>返回一个对象</returns>
		object GetScalar(string sqlStr);

		/// <summary>
		/// 获取指定数据表的表结构
		/// </summary>
		/// <param name="tableName">数据表名称</param>
		/// <returns>DataTable</returns>
		DataTable GetTableSchemaByName(string  tableName);

		/// <summary>
		/// 执行sql语句，返回DataSet对象
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>以DataSet对象方式返回的查询结果</returns>
		DataSet GetDataSet(string sqlStr);
            
		/// <summary>
		/// 执行cmd命令，返回DataSet对象
		/// </summary>
		/// <param name="cmd">要执行的命令</param>
		/// <returns>以DataSet对象方式返回的查询结果</returns>
		DataSet GetDataSet(IDbCommand cmd);

		/// <summary>
		/// 执行sql语句，返回DataTable对象
		/// </summary>
		/// <param name="sqlStr">要执行的SQL语句</param>
		/// <returns>以DataTable方式返回的查询结果</returns>
		DataTable GetDataTable(string sqlStr);
		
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
		DataTable GetDataTable(string preSql, string postSql, string select, string from, 
			string where, string key, string orderBy, int pageSize, int pageIndex);

		/// <summary>
		/// Same paging as the overload above, without preSql/postSql. pageSize and pageIndex both 0
		/// return every row matching where. Otherwise pageIndex counts from 1. Example: pageSize
		/// 20, pageIndex 3 skips 40 rows and returns the next 20.
		/// </summary>
		DataTable GetDataTable(string select, string from,
			string where, string key, string orderBy, int pageSize, int pageIndex);

		
		/// <summary>
		/// 取得数据表
		/// </summary>
		/// <param name="table">数据表名</param>
		/// <returns>datatable对象</returns>
		DataTable GetDataTableByName(string table);
		
		/// <summary>
		/// 执行cmd命令，返回DataTable对象
		/// </summary>
		/// <param name="sqlcmd">要执行的命令</param>
		/// <returns>以DataTable方式返回的查询结果</returns>
		DataTable GetDataTable(IDbCommand sqlcmd);

		/// <summary>
		/// 批更新数据
		/// </summary>
		/// <param name="ds">数据集</param>
		/// <param name="selectStr">数据更新的源选择条件，比如用"select * from table"</param>
		void BatchUpdate(DataSet ds, string selectStr);

		/// <summary>
		/// 批更新数据
		/// </summary>
		/// <param name="dt">数据表</param>
		/// <param name="tableName">数据更新的数据表</param>
		void BatchUpdate(DataTable dt, string tableName);

		/// <summary>
		/// 根据sql批更新数据
		/// </summary>
		/// <param name="dt">数据表</param>
		/// <param name="sql">sql语句</param>
		void BatchUpdateBySql(DataTable dt, string sql);
      
		/// <summary>
		/// 克隆连接
		/// </summary>
		/// <returns>使用相同连接字符串的新会话</returns>
		IDbSession Clone();
	}
}
