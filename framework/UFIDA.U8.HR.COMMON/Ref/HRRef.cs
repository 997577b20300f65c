using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.COMMON.Ref
{
	/// <summary>
	/// 人事参照: checks a value typed for a reference item against the table it refers to, as the
	/// HR data dictionary (hr_sys_setdict) gives that table's key and shown columns.
	/// </summary>
	public class HRRef
	{
		private U8Login.clsLogin _login;
		private string _errDesc = "";

		public HRRef(U8Login.clsLogin login)
		{
			_login = login;
		}

		public string ErrDesc
		{
			get { return _errDesc; }
		}

		/// <summary>
		/// Finds the row of refObject whose key or shown text is value, within the SQL condition
		/// limit when one is given. Found: value becomes the shown text and code the key. An empty
		/// value clears the reference. Not found: false, with ErrDesc saying why.
		/// </summary>
		public bool CheckRefContent(string refObject, ref string value, ref string code, string limit, bool showRefer)
		{
			_errDesc = "";
			if (value == null || value.Trim() == "")
			{
				value = "";
				code = "";
				return true;
			}
			IDbSession session = DbSessionFactory.CreateDbSession(SqlConnectionString(), false);
			SqlCommand cmd = new SqlCommand("SELECT vmainkey, vdisplayitem FROM hr_sys_setdict WHERE ctablecode = @table");
			cmd.Parameters.AddWithValue("@table", refObject);
			DataTable dict = session.GetDataTable(cmd);
			if (dict.Rows.Count == 0)
			{
				_errDesc = string.Format("参照[{0}]不存在。", refObject);
				return false;
			}
			string key = dict.Rows[0]["vmainkey"].ToString();
			string shown = dict.Rows[0]["vdisplayitem"].ToString();
			string sql = string.Format("SELECT [{1}], [{2}] FROM [{0}] WHERE ([{1}] = @value OR [{2}] = @value)", refObject, key, shown);
			if (limit != null && limit.Trim() != "")
				sql += " AND (" + limit + ")";
			cmd = new SqlCommand(sql);
			cmd.Parameters.AddWithValue("@value", value);
			DataTable found = session.GetDataTable(cmd);
			if (found.Rows.Count == 0)
			{
				_errDesc = string.Format("参照值[{0}]不存在。", value);
				return false;
			}
			code = found.Rows[0][0].ToString();
			value = found.Rows[0][1].ToString();
			return true;
		}

		/// <summary>
		/// The sign-in's account connection (OLE DB) in SqlClient form.
		/// </summary>
		private string SqlConnectionString()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = _login.UfDbName;
			builder.Remove("Provider");
			return builder.ConnectionString;
		}
	}
}
