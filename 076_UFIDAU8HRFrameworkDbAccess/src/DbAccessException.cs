/*
 * Wraps database failures as an ApplicationException with a settable Number; only the sessions'
 * Exec methods copy the SqlException error number into it.
 */
using System;
using System.Data.SqlClient;

namespace UFIDA.U8.HR.Framework.DbAccess
{
	/// <summary>
	/// 数据库访问出错时抛出的异常
	/// </summary>
	public class DbAccessException : ApplicationException
	{
		private int _Number;

		#region 构造器
		public DbAccessException(string message) : base(message)
		{
		}

		public DbAccessException(SqlException sqlException) : base(sqlException.Message)
		{}
		#endregion
		
		public int Number 
		{
			get { return _Number; }
			set { _Number = value; }
		}
	}
}
