/*
 * Builds SqlCommand objects for stored procedures and a query that return numeric IDs, the remote
 * ID and server dates. Each _new method makes a new command with no connection or transaction
 * attached. The caller must attach a connection, set any input parameters, execute the command and
 * then read the output parameters from that command's Parameters collection. No state is kept
 * between calls, so no command is shared.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.WELNOREN
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    /// <summary>
    /// 此类包含单据相关的SqlCommand。请不要手动修改此类。
    /// </summary>
    public class SQLCBill : SqlCmdCollection
    {
		#region 构造函数

		public SQLCBill()
		{
		}

		#endregion

    	protected SqlCommand _newGetID()	
		{
			SqlCommand sqlCommandGetID;
			sqlCommandGetID = new SqlCommand("EXEC sp_GetID");
			sqlCommandGetID.Parameters.Add("@RemoteId",SqlDbType.NVarChar,2);
			sqlCommandGetID.Parameters.Add("@cAcc_Id",SqlDbType.NVarChar,3);
			sqlCommandGetID.Parameters.Add("@cVouchType",SqlDbType.NVarChar,50);
			sqlCommandGetID.Parameters.Add("@iAmount",SqlDbType.Int,8);
			SqlParameter pGetID4 = sqlCommandGetID.Parameters.Add("@iFatherId",SqlDbType.Int,8);
			pGetID4.Direction = ParameterDirection.Output;
			SqlParameter pGetID5 = sqlCommandGetID.Parameters.Add("@iChildId",SqlDbType.Int,8);
			pGetID5.Direction = ParameterDirection.Output;

			return sqlCommandGetID;
		}

    	protected SqlCommand _newGetRemoteID()	
		{
			SqlCommand sqlCommandGetRemoteID;
			sqlCommandGetRemoteID = new SqlCommand("EXEC Usp_BAS_GetRemoteId");
			// An output NChar needs an explicit size, and with a size of 2 the returned value is
			// held to two characters.
			SqlParameter pGetRemoteID1 = sqlCommandGetRemoteID.Parameters.Add("@RemoteId",SqlDbType.NChar,2);
			pGetRemoteID1.Direction = ParameterDirection.Output;

			return sqlCommandGetRemoteID;
		}

    	protected SqlCommand _newGetSystemDate()	
		{
			SqlCommand sqlCommandGetSystemDate;
			sqlCommandGetSystemDate = new SqlCommand("EXEC Usp_BAS_GetSystemDate");
			// Read @SystemDate after execution. The min and max commands below use the same
			// parameter name and type.
			SqlParameter pGetSystemDate1 = sqlCommandGetSystemDate.Parameters.Add("@SystemDate",SqlDbType.DateTime,8);
			pGetSystemDate1.Direction = ParameterDirection.Output;

			return sqlCommandGetSystemDate;
		}

    	/// <summary>
    	/// Unlike _newGetSystemDate, this returns the value as a one-row result set and not through
    	/// an output parameter, so read it with ExecuteScalar.
    	/// </summary>
    	protected SqlCommand _newGetSystemDateTime()
		{
			// The database server's clock, date and time.
			return new SqlCommand("SELECT GETDATE()");
		}

    	protected SqlCommand _newGetMinSystemDate()	
		{
			SqlCommand sqlCommandGetMinSystemDate;
			sqlCommandGetMinSystemDate = new SqlCommand("EXEC Usp_BAS_GetMinSystemDate");
			SqlParameter pGetMinSystemDate1 = sqlCommandGetMinSystemDate.Parameters.Add("@SystemDate",SqlDbType.DateTime,8);
			pGetMinSystemDate1.Direction = ParameterDirection.Output;

			return sqlCommandGetMinSystemDate;
		}

    	protected SqlCommand _newGetMaxSystemDate()	
		{
			SqlCommand sqlCommandGetMaxSystemDate;
			sqlCommandGetMaxSystemDate = new SqlCommand("EXEC Usp_BAS_GetMaxSystemDate");
			SqlParameter pGetMaxSystemDate1 = sqlCommandGetMaxSystemDate.Parameters.Add("@SystemDate",SqlDbType.DateTime,8);
			pGetMaxSystemDate1.Direction = ParameterDirection.Output;

			return sqlCommandGetMaxSystemDate;
		}
    }
}
