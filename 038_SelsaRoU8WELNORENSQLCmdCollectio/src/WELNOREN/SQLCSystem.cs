/*
 * Builds commands that look up a user's name, store and fetch binary objects in
 * WELNOREN_ClassData, read default template IDs from vouchers_base and read the reference-check
 * flag. Each method returns a new command with no connection, and the caller fills its parameters
 * before running it. SaveObjectToDB and GetObjectFromDB pair up through the same 36-character @ID.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.WELNOREN
{
    using System.Data;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    /// <summary>
    /// 此类包含向系统访问从而得到某些数据的SqlCommand。请不要手动修改此类。
    /// </summary>
    public class SQLCSystem : SqlCmdCollection
    {
		#region 构造函数

		public SQLCSystem()
		{
		}

		#endregion

    	protected SqlCommand _newGetUserName()	
		{
			SqlCommand sqlCommandGetUserName;
			sqlCommandGetUserName = new SqlCommand(SQLStatements.SQLCSystem_GetUserName);
			sqlCommandGetUserName.Parameters.Add("@UserId",SqlDbType.NVarChar,20);

			return sqlCommandGetUserName;
		}

    	protected SqlCommand _newSaveObjectToDB()	
		{
			SqlCommand sqlCommandSaveObjectToDB;
			sqlCommandSaveObjectToDB = new SqlCommand(SQLStatements.SQLCSystem_SaveObjectToDB);
			sqlCommandSaveObjectToDB.Parameters.Add("@ID",SqlDbType.NVarChar,36);
			sqlCommandSaveObjectToDB.Parameters.Add("@WriteOK",SqlDbType.NVarChar,10);
			// Image carries raw bytes with no size set here, so the whole serialized object is
			// passed as one value.
			sqlCommandSaveObjectToDB.Parameters.Add("@ClassData",SqlDbType.Image);

			return sqlCommandSaveObjectToDB;
		}

    	protected SqlCommand _newGetObjectFromDB()	
		{
			SqlCommand sqlCommandGetObjectFromDB;
			sqlCommandGetObjectFromDB = new SqlCommand(SQLStatements.SQLCSystem_GetObjectFromDB);
			sqlCommandGetObjectFromDB.Parameters.Add("@ID",SqlDbType.NVarChar,36);

			return sqlCommandGetObjectFromDB;
		}

    	protected SqlCommand _newGetBillDefaultVTID()	
		{
			SqlCommand sqlCommandGetBillDefaultVTID;
			sqlCommandGetBillDefaultVTID = new SqlCommand(SQLStatements.SQLCSystem_GetBillDefaultVTID);
			// Both VTID lookups filter vouchers_base on cardnumber; this one returns DEF_ID and
			// the print variant returns DEF_ID_PRN.
			sqlCommandGetBillDefaultVTID.Parameters.Add("@CardNumber",SqlDbType.NVarChar,36);

			return sqlCommandGetBillDefaultVTID;
		}

    	protected SqlCommand _newGetBillDefaultPrintVTID()	
		{
			SqlCommand sqlCommandGetBillDefaultPrintVTID;
			sqlCommandGetBillDefaultPrintVTID = new SqlCommand(SQLStatements.SQLCSystem_GetBillDefaultPrintVTID);
			sqlCommandGetBillDefaultPrintVTID.Parameters.Add("@CardNumber",SqlDbType.NVarChar,36);

			return sqlCommandGetBillDefaultPrintVTID;
		}

		protected SqlCommand _newGetReferenceCheckFlag()
		{
			// Takes no parameters. It returns at most one row and none when mom_parameter is
			// empty, in which case ExecuteScalar gives null.
			return new SqlCommand("SELECT TOP 1 ReferenceChkFlag FROM mom_parameter ");
		}
    }
}
