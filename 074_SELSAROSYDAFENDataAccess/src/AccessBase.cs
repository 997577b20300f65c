using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// Summary description for AccessBase.
	/// </summary>
	public class AccessBase : IDisposable
	{
		/// <summary>
		/// Connection string kept as given; derived classes read it through GetAccConnStr and build
		/// their own connections from it.
		/// </summary>
		private string AccConnStr;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="AccConnStr">the connection string for data access.</param>
		public AccessBase(string AccConnStr)
		{
			this.AccConnStr = AccConnStr;
		}

		#region Acessors
		public string GetAccConnStr()
		{ return this.AccConnStr; }
        /// <summary>
        /// Timeout in seconds: 1200 gives each command twenty minutes. The field is static and
        /// writable, so a change applies to every command created afterwards by any instance.
        /// </summary>
        public static int COMMANDTIMEOUT = 1200;

        /// <summary>
        /// Marks every row of the table that is not new or deleted as added, so that an adapter's
        /// insert writes it again after its stored rows were deleted.
        /// </summary>
        protected static void MarkRowsAdded(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                    row.AcceptChanges();
                if (row.RowState == DataRowState.Unchanged)
                    row.SetAdded();
            }
        }

        /// <summary>
        /// Holds nothing to release; derived classes that own connections declare their own
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
        }
		#endregion

		#region 数据库命令对象创建
		/// <summary>
		/// All factory overloads set the shared timeout, so commands built here do not fall back to
		/// the ADO.NET default of 30 seconds.
		/// </summary>
		public static SqlCommand CreateSqlCommand()
		{
			SqlCommand sqlcomd = new SqlCommand();
			sqlcomd.CommandTimeout = AccessBase.COMMANDTIMEOUT;
			return sqlcomd;
		}

		public static SqlCommand CreateSqlCommand(String cmdText)
		{
			SqlCommand sqlcomd = new SqlCommand(cmdText);
			sqlcomd.CommandTimeout = AccessBase.COMMANDTIMEOUT;
			return sqlcomd;
		}

		public static SqlCommand CreateSqlCommand(String cmdText, SqlConnection connection)
		{
			SqlCommand sqlcomd = new SqlCommand(cmdText,connection);
			sqlcomd.CommandTimeout = AccessBase.COMMANDTIMEOUT;
			return sqlcomd;
		}

		public static SqlCommand CreateSqlCommand(String cmdText, SqlConnection connection, SqlTransaction transaction)
		{
			SqlCommand sqlcomd = new SqlCommand(cmdText,connection,transaction);
			sqlcomd.CommandTimeout = AccessBase.COMMANDTIMEOUT;
			return sqlcomd;
		}
		#endregion
	}
}
