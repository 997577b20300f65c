using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using U8Login;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>What a user does with a report, for the data permissions that apply.</summary>
	public enum OperationType
	{
		Browse,
		Design,
		Print,
		Output
	}

	/// <summary>
	/// The row permissions of a report: which columns of its data source are restricted
	/// (VQD_Rpt_DataAuthConfig) and the values the signed-in user may see of each
	/// (VQD_Rpt_UserDataAuth). AuthString gives the SQL condition to add to the report's query.
	/// </summary>
	public class ReportAuthManager
	{
		private readonly string code;
		private readonly string connstring;
		private readonly string userId;
		private DataTable config;
		private DataTable grants;

		public ReportAuthManager(object login, string code, string connstring)
		{
			clsLogin lg = login as clsLogin;
			this.userId = lg == null ? "" : lg.cUserId;
			this.code = code;
			this.connstring = connstring;
		}

		public string Code
		{
			get { return code; }
		}

		/// <summary>
		/// Reads the restricted columns of the report and the user's granted values.
		/// </summary>
		public void Open()
		{
			using (SqlConnection conn = new SqlConnection(connstring))
			{
				conn.Open();
				SqlCommand cmd = new SqlCommand("select ColName, AuthType, isnull(bDesign,1) as bDesign, isnull(bBrowse,1) as bBrowse, isnull(bPrint,1) as bPrint, isnull(bOutput,1) as bOutput from VQD_Rpt_DataAuthConfig where Code = @code", conn);
				cmd.Parameters.Add(new SqlParameter("@code", code));
				config = new DataTable("Config");
				new SqlDataAdapter(cmd).Fill(config);
				cmd = new SqlCommand("select AuthType, cValue from VQD_Rpt_UserDataAuth where cUser_Id = @user", conn);
				cmd.Parameters.Add(new SqlParameter("@user", userId));
				grants = new DataTable("Grants");
				new SqlDataAdapter(cmd).Fill(grants);
			}
		}

		/// <summary>
		/// The condition limiting the report's rows for an operation: for every restricted column,
		/// the column must hold one of the user's granted values ("1=1" when nothing applies,
		/// "1=2" for a restricted column with no grant).
		/// </summary>
		public string AuthString(OperationType op)
		{
			if (config == null)
				return "1=1";
			StringBuilder sb = new StringBuilder();
			foreach (DataRow c in config.Rows)
			{
				if (!Convert.ToBoolean(c["b" + op.ToString()]))
					continue;
				StringBuilder values = new StringBuilder();
				foreach (DataRow g in grants.Select("AuthType = '" + c["AuthType"].ToString().Replace("'", "''") + "'"))
				{
					if (values.Length > 0)
						values.Append(",");
					values.Append("N'").Append(g["cValue"].ToString().Replace("'", "''")).Append("'");
				}
				if (sb.Length > 0)
					sb.Append(" and ");
				if (values.Length == 0)
					sb.Append("1=2");
				else
					sb.Append("[").Append(c["ColName"].ToString().Replace("]", "]]")).Append("] in (").Append(values).Append(")");
			}
			return sb.Length == 0 ? "1=1" : sb.ToString();
		}
	}
}
