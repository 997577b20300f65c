/*
 * Loads every row of the HB_FuncInfo table, sorted by funcOrder, into the FuncInfo table of a new
 * FuncData set. The constructor builds one connection from the given string. GetFuncs makes a new
 * command and adapter on each call and leaves that connection closed when it returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

//※功    能：权限的存取管理
namespace SELSARO.SYDAFEN.Web
{
	/// <summary>
	/// FuncAccess 的摘要说明。
	/// </summary>
	public class FuncAccess
	{
		private const string USER_CODE	= "@UserCode";
		
		private SqlConnection connection = null;
		private SqlDataAdapter sqlDataAdapter		= null;
		private SqlCommand	 sqlCommand				= null;

		public FuncAccess(string AccConnStr)
		{
			connection = new SqlConnection( AccConnStr );
		}

		//※功    能：取出所有可访问的功能项
		public SELSARO.SYDAFEN.Common.Data.FuncData GetFuncs()
		{
			this.sqlCommand = new SqlCommand("select * from HB_FuncInfo order by funcOrder", this.connection);

			this.sqlCommand.CommandType = CommandType.Text;

			this.sqlDataAdapter = new SqlDataAdapter();
			this.sqlDataAdapter.SelectCommand = this.sqlCommand;

			SELSARO.SYDAFEN.Common.Data.FuncData myFuncData = new SELSARO.SYDAFEN.Common.Data.FuncData();
			
			try
			{
                // Fill opens the closed connection itself for the read, and the finally block
                // closes it again if it is still open.
                this.sqlDataAdapter.Fill( myFuncData.Tables["FuncInfo"] );
			}
			catch(Exception ex)
			{
				if (ConnectionState.Closed != this.sqlCommand.Connection.State)
				{
					this.sqlCommand.Connection.Close();
				}
			}
			finally
			{
				if (ConnectionState.Closed != this.sqlCommand.Connection.State)
				{
					this.sqlCommand.Connection.Close();
				}
			}
			return myFuncData;
		}
	}
}
