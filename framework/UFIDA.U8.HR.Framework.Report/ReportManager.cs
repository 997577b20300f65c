using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.Report
{
	/// <summary>
	/// 报表管理: the HR reports the pages show. A card report is its stored Cell file (HR_BD_RPT_FILE), for the
	/// client's Cell control to fill for the record its key names; a roster is its definition's query (HR_BD_Roster's
	/// driving table and HR_BD_RosterItem's columns, or the report's own SQL, HR_BD_RptSelfSQL) run with the report's
	/// parameters (@PARA_n), its rows given as XML.
	/// </summary>
	public class ReportManager
	{
		private readonly UserSession _userSession;
		private readonly U8Login.clsLogin _u8Login;
		private readonly string _projectPath;

		public ReportManager(UserSession userSession, U8Login.clsLogin u8Login, string projectPath)
		{
			_userSession = userSession;
			_u8Login = u8Login;
			_projectPath = projectPath;
		}

		private IDbSession Open()
		{
			IDbSession session = DbSessionFactory.CreateDbSession(_userSession.ConnectionString, false);
			session.Open();
			return session;
		}

		/// <summary>The card report's file, for the record whose key item (key) has the value keyValue.</summary>
		public byte[] GetCardStream(int rptId, string key, string keyValue, NameValueCollection parameters)
		{
			if (DataChecker.ToStr(key) == "" || DataChecker.ToStr(keyValue) == "")
				throw new BizException("没有指定卡片的记录。");
			IDbSession session = Open();
			try
			{
				SqlCommand cmd = new SqlCommand("SELECT imgfile FROM HR_BD_RPT_FILE WHERE iRptCode = @id");
				cmd.Parameters.AddWithValue("@id", rptId);
				DataTable dt = session.GetDataTable(cmd);
				if (dt.Rows.Count == 0 || !(dt.Rows[0][0] is byte[]))
					throw new BizException(string.Format("报表[{0}]不存在。", rptId));
				return (byte[])dt.Rows[0][0];
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>The roster's rows as XML (a DataSet "Roster" of table "Row").</summary>
		public string GetRosterStream(int rptId, NameValueCollection parameters)
		{
			IDbSession session = Open();
			try
			{
				SqlCommand cmd = new SqlCommand(RosterSql(session, rptId));
				if (parameters != null)
				{
					foreach (string name in parameters.Keys)
						cmd.Parameters.AddWithValue(name, parameters[name]);
				}
				DataTable rows = session.GetDataTable(cmd);
				rows.TableName = "Row";
				DataSet set = new DataSet("Roster");
				set.Tables.Add(rows);
				StringWriter xml = new StringWriter();
				set.WriteXml(xml);
				return xml.ToString();
			}
			finally
			{
				session.Close();
			}
		}

		private static string RosterSql(IDbSession session, int rptId)
		{
			SqlCommand own = new SqlCommand("SELECT vSql FROM HR_BD_RptSelfSQL WHERE iSqlID = @id");
			own.Parameters.AddWithValue("@id", rptId);
			DataTable sql = session.GetDataTable(own);
			if (sql.Rows.Count > 0 && DataChecker.ToStr(sql.Rows[0][0]).Trim() != "")
				return DataChecker.ToStr(sql.Rows[0][0]);

			SqlCommand roster = new SqlCommand("SELECT vDrvTable FROM HR_BD_Roster WHERE iRosterID = @id");
			roster.Parameters.AddWithValue("@id", rptId);
			DataTable def = session.GetDataTable(roster);
			if (def.Rows.Count == 0)
				throw new BizException(string.Format("花名册[{0}]不存在。", rptId));
			SqlCommand items = new SqlCommand("SELECT vTableCode, vFieldCode, vFieldName FROM HR_BD_RosterItem WHERE iRosterID = @id ORDER BY iItemID");
			items.Parameters.AddWithValue("@id", rptId);
			StringBuilder columns = new StringBuilder();
			foreach (DataRow item in session.GetDataTable(items).Rows)
				columns.Append(columns.Length == 0 ? "" : ", ").AppendFormat("[{0}].[{1}] AS [{2}]", item[0], item[1], item[2]);
			return "SELECT " + (columns.Length == 0 ? "*" : columns.ToString()) + " FROM [" + DataChecker.ToStr(def.Rows[0][0]) + "]";
		}
	}
}
