/*
 * Defines a DataSet with a User table and a UserRole table, where each role row repeats the user's
 * code next to a role ID and role name. No relation or key joins the two tables, so the link
 * exists only through matching UserCode values. The parameterless constructor builds both tables;
 * the serialization constructor leaves the layout to the base class.
 */
using System;
using System.Data;
using System.ComponentModel;
namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// UserData 的摘要说明。
	/// </summary>
	[Serializable()]
	[DesignerCategory("Code")]
	public class UserData : DataBase
	{
		public UserData()
		{
			BuildDataTables();
		}
		/// <summary>
		/// Deserialization path; it skips BuildDataTables and relies on the base constructor for
		/// the tables.
		/// </summary>
		public UserData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#region TABLE NAMES
		public const string USER_TABLE = "User";
		public const string USER_CODE = "UserCode";
		public const string PWD = "Pwd";
		public const string UNAME = "UName";
		public const string FIRM_ID = "FirmID";
		public const string FIRMNAME = "FirmName";
		public const string STATUS = "Status";
		public const string PHONE = "Phone";
		public const string EMAIL = "Email";
		public const string MOBILE = "Mobile";
		public const string USERSTAMP = "UserStamp";

		public const string USER_ROLE_TABLE = "UserRole";
		public const string ROLE_ID = "RoleID";
		public const string ROLENAME = "RoleName";
		public const string UROLESTAMP = "URoleStamp";
		#endregion

		private void BuildDataTables()
		{
			DataTable userTable = new DataTable(USER_TABLE);
			DataColumn dataColumn;
			DataColumnCollection userTableColumns = userTable.Columns;
			dataColumn = userTableColumns.Add(USER_CODE, typeof(String));
			userTableColumns.Add(PWD,typeof(String));
			userTableColumns.Add(STATUS,typeof(String));
			// FirmID is the only numeric column of the User table; the stamp is kept as a string.
			userTableColumns.Add(FIRM_ID,typeof(Int32));
			userTableColumns.Add(FIRMNAME,typeof(String));
			userTableColumns.Add(PHONE,typeof(String));
			userTableColumns.Add(EMAIL,typeof(String));
			userTableColumns.Add(MOBILE,typeof(String));
			userTableColumns.Add(UNAME,typeof(String));
			userTableColumns.Add(USERSTAMP,typeof(String));

			Tables.Add(userTable);

			DataTable userRoleTable = new DataTable(USER_ROLE_TABLE);
			// userTableColumns is reassigned and from here on refers to the UserRole columns, so
			// any column meant for the User table must be added before this reassignment.
			userTableColumns = userRoleTable.Columns;

			dataColumn = userTableColumns.Add(USER_CODE, typeof(String));
			userTableColumns.Add(ROLE_ID,typeof(Int32));
			userTableColumns.Add(ROLENAME,typeof(String));
			userTableColumns.Add(UROLESTAMP,typeof(String));

			Tables.Add(userRoleTable);

		}
	}
}
