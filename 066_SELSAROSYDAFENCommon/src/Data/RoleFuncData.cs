/*
 * Builds a one-table DataSet that pairs role IDs with function IDs. It derives from DataSet
 * directly and has no [Serializable] attribute or serialization constructor, unlike the sets built
 * on DataBase.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	///  RoleFuncData 的摘要说明。
	/// </summary>
	[DesignerCategory("Code")]
	public class RoleFuncData : DataSet
	{
		public RoleFuncData()
		{
			BuildRoleFuncTable();
		}

		#region TABLE NAMES
		public const string ROLEFUNC_TABLE = "RoleFunc";
		#endregion

		#region RoleFunc Table Columns Names
		public const string ROLE_ID = "RoleID";
		public const string FUNCTION_ID = "FuncID";
		#endregion
		private void BuildRoleFuncTable()
		{
			DataTable roleFuncTable = new DataTable(ROLEFUNC_TABLE);
			DataColumn dataColumn;
			DataColumnCollection roleFuncTableColumns = roleFuncTable.Columns;

			// Both IDs reject null, yet neither is a key, so the same role/function pair can be
			// added twice.
			dataColumn = roleFuncTableColumns.Add(ROLE_ID, typeof(Int32));
			dataColumn.AllowDBNull = false;
			dataColumn = roleFuncTableColumns.Add(FUNCTION_ID, typeof(Int32));
			dataColumn.AllowDBNull = false;

			Tables.Add(roleFuncTable);

		}

	}
}
