/*
 * Answers whether an account's year is closed by counting ua_account_sub rows with subsystem CR
 * and bClosing=1. It opens a short-lived connection from the base class's connection string for
 * each call.
 */
using System;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 用友数据访问
	/// </summary>
	public class UFDataAccess : AccessBase
	{
		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="AccConnStr">帐套连接字符串</param>
		public UFDataAccess(string AccConnStr) : base(AccConnStr){}
		#endregion
		#region 结帐判断
		/// <summary>
		/// 期间是否结帐
		/// </summary>
		/// <param name="strAccID">帐套ID</param>
		/// <param name="strAccYear">年度</param>
		/// <returns></returns>
		public bool IsClosedYearAccount(string strAccID, string strAccYear)
		{
			// The account ID arrives as a string and is cast to int in SQL, so a non-numeric ID
			// fails on the server and the exception propagates.
			string strSql = "select count(*) from ua_account_sub where cSub_ID='CR' and cAcc_ID=" 
				+ "CAST(@AccID AS int)" + " and iYear=" + "@AccYear" + " and bClosing=1";
			SqlConnection myConnection = new SqlConnection(GetAccConnStr());
			SqlCommand myCommand= new SqlCommand(strSql,myConnection);
			myCommand.Parameters.AddWithValue("@AccID", strAccID);
			myCommand.Parameters.AddWithValue("@AccYear", strAccYear);
			try
			{
				myConnection.Open();
				// COUNT(*) yields a single integer, so any matching row, for example 1, returns
				// true.
				int i = int.Parse(myCommand.ExecuteScalar().ToString());
				return i > 0;
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// Runs on both success and failure, so the connection is closed either way.
				myConnection.Close();
			}
		}
		#endregion
	}
}
