/*
 * Keeps the SQL text used by the command classes as compile-time constants, grouped by the class
 * that uses them. The class cannot be created, and code outside its assembly cannot see it.
 */
using System;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.WELNOREN
{
	/// <summary>
	/// SQLStatements
	/// </summary>
	internal class SQLStatements
	{
        #region SQLCBill
        public const string SQLCBill_GetRemoteID = "EXEC Usp_BAS_GetRemoteId";
        public const string SQLCBill_GetID = "EXEC sp_GetID";
		public const string SQLCBill_GetSystemDate = "EXEC Usp_BAS_GetSystemDate";
		public const string SQLCBill_GetMinSystemDate = "EXEC Usp_BAS_GetMinSystemDate";
		public const string SQLCBill_GetMaxSystemDate = "EXEC Usp_BAS_GetMaxSystemDate";
        #endregion

        #region SQLCEntityRemover
        public const string SQLCEntityRemover_RemoveEntity = "EXEC Usp_WELNOREN_RemoveEntity";
        #endregion

        #region SQLCSystem
        /// <summary>
        /// UFSystem..UA_User names a table in another database through its default schema, so the
        /// connection must be able to reach that database.
        /// </summary>
        public const string SQLCSystem_GetUserName = "SELECT cUser_Name As UserName FROM UFSystem..UA_User WHERE cUser_Id = @UserId";
		public const string SQLCSystem_SaveObjectToDB = "INSERT WELNOREN_ClassData( ID , WriteOK , ClassData ) values( @ID, @WriteOK , @ClassData )";
		public const string SQLCSystem_GetObjectFromDB = "SELECT ClassData FROM WELNOREN_ClassData WHERE ID = @ID ";
		public const string SQLCSystem_GetBillDefaultVTID = "SELECT DEF_ID FROM vouchers_base WHERE cardnumber = @CardNumber";
		public const string SQLCSystem_GetBillDefaultPrintVTID = "SELECT DEF_ID_PRN FROM vouchers_base WHERE cardnumber = @CardNumber";
        #endregion
        
        #region SQLCGlobal
        public const string SQLCGlobal_GetSortSeqDefineDs = "SELECT BEType , StartNumber ,StepNumber ,Type From Sys_BESortSeqDef Order By BEType ";
        #endregion

		/// <summary>
		/// The private constructor leaves the class as a holder of constants only.
		/// </summary>
		private SQLStatements()
		{
		}
	}
}
