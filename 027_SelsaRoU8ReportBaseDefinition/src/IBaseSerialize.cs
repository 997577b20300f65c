using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Reads and writes the report definitions kept in the database: reports (VQD_Rpt_Report),
	/// their views with the serialized layout (VQD_Rpt_ReportView), and the paper sizes the
	/// layouts use. Writers run on the caller's connection and transaction.
	/// </summary>
	public sealed class IBaseSerialize
	{
		private IBaseSerialize()
		{
		}

		#region 纸张
		/// <summary>
		/// The size of a paper in hundredths of an inch, portrait; a paper not in the table is
		/// taken as A4.
		/// </summary>
		public static Size getPaperSize(PaperKind pk)
		{
			switch (pk)
			{
				case PaperKind.A3: return new Size(1169, 1654);
				case PaperKind.A5: return new Size(583, 827);
				case PaperKind.B4: return new Size(1012, 1433);
				case PaperKind.B5: return new Size(717, 1012);
				case PaperKind.Letter: return new Size(850, 1100);
				case PaperKind.Legal: return new Size(850, 1400);
				case PaperKind.Executive: return new Size(725, 1050);
				case PaperKind.Tabloid: return new Size(1100, 1700);
				default: return new Size(827, 1169);
			}
		}
		#endregion

		#region 读取
		/// <summary>
		/// The layout of one report view; a view without a stored layout throws
		/// ReportUnDefine.
		/// </summary>
		public static ISerializeServer LoadFromDatabaseByGuid(string connstring, Guid guid)
		{
			DataTable dt = Query(connstring, "select Format, ts from VQD_Rpt_ReportView where Guid = @guid", "@guid", guid);
			if (dt.Rows.Count == 0 || dt.Rows[0]["Format"] == DBNull.Value)
				throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportUnDefine"));
			ISerializeServer iss = ISerializeServer.FromBytes((byte[])dt.Rows[0]["Format"]);
			iss.ConnString = connstring;
			if (iss.IReport != null)
			{
				iss.IReport.Guid = guid;
				if (dt.Rows[0]["ts"] != DBNull.Value)
					iss.IReport.ts = Convert.ToDecimal(dt.Rows[0]["ts"]);
			}
			return iss;
		}

		/// <summary>
		/// The views of the report with this code and type, the default one first.
		/// </summary>
		public static DataTable ReportViews(string code, string type, string connstring)
		{
			return Query(connstring, "select v.* from VQD_Rpt_ReportView v inner join VQD_Rpt_Report r on r.Guid = v.ReportID where r.Code = @code and r.Type = @type order by v.bDefault desc, v.Caption",
				"@code", code, "@type", type);
		}

		/// <summary>
		/// The views of one report.
		/// </summary>
		public static DataTable ReportViews(Guid reportid, string connstring)
		{
			return Query(connstring, "select * from VQD_Rpt_ReportView where ReportID = @reportid order by Caption", "@reportid", reportid);
		}

		public static DataTable Reports(string connstring)
		{
			return Query(connstring, "select * from VQD_V_Rpt_Report order by Code");
		}

		/// <summary>
		/// The views a sub-report may refer to: ReportName, ViewName, Guid and hasSub of every view
		/// of the reports of this type, grouped by report.
		/// </summary>
		public static DataTable ReportViewSubReport(string connstring, string type)
		{
			return Query(connstring, "select r.Name as ReportName, v.Caption as ViewName, v.Guid, isnull(v.hasSub,0) as hasSub from VQD_Rpt_ReportView v inner join VQD_Rpt_Report r on r.Guid = v.ReportID where r.Type = @type order by r.Name, v.Caption",
				"@type", type);
		}

		/// <summary>
		/// The code of the query (filter) a report is opened with; "" when it has none.
		/// </summary>
		public static string GetQueryCode(string code, string connstring)
		{
			DataTable dt = Query(connstring, "select q.Code from VQD_Rpt_Report r inner join VQD_Query q on q.Guid = r.QueryID where r.Code = @code", "@code", code);
			return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
		}
		#endregion

		#region 报表
		public static void GetTs(ReportModel rm, SqlConnection conn, SqlTransaction tran, string systemid)
		{
			SqlCommand cmd = Command(conn, tran, "select ts from VQD_Rpt_Report where Guid = @guid and isnull(cSystemID,'EX') = @systemid");
			cmd.Parameters.Add(new SqlParameter("@guid", rm.Guid));
			cmd.Parameters.Add(new SqlParameter("@systemid", systemid));
			object ts = cmd.ExecuteScalar();
			if (ts == null || ts == DBNull.Value)
				throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ObjectNoDefine"));
			rm.ts = Convert.ToDecimal(ts);
		}

		/// <summary>
		/// Adds (op 1) or updates the report row; the procedure checks ts and hands back the new one.
		/// </summary>
		public static void SaveReport(ReportModel rm, SqlConnection conn, SqlTransaction tran, string systemid)
		{
			SqlCommand cmd = Procedure(conn, tran, "VQD_Rpt_SaveReport");
			AddReport(cmd, rm);
			cmd.Parameters.Add(new SqlParameter("@op", rm.op));
			cmd.Parameters.Add(new SqlParameter("@cSystemID", systemid));
			Execute(cmd, delegate(decimal nts) { rm.ts = nts; });
		}

		/// <summary>
		/// Saves the report as a new one under its current Guid and code.
		/// </summary>
		public static void SaveReportAs(ReportModel rm, SqlConnection conn, SqlTransaction tran, string systemid)
		{
			SqlCommand cmd = Procedure(conn, tran, "VQD_Rpt_SaveReportAs");
			AddReport(cmd, rm);
			cmd.Parameters.Add(new SqlParameter("@cSystemID", systemid));
			Execute(cmd, delegate(decimal nts) { rm.ts = nts; });
		}

		public static void DelReport(ReportModel rm, SqlConnection conn, SqlTransaction tran, string systemid)
		{
			SqlCommand cmd = Procedure(conn, tran, "VQD_Rpt_DelReport");
			cmd.Parameters.Add(new SqlParameter("@Guid", rm.Guid));
			cmd.Parameters.Add(new SqlParameter("@ts", rm.ts));
			cmd.Parameters.Add(new SqlParameter("@cSystemID", systemid));
			Execute(cmd, null);
		}

		public static void DelCategory(Guid categoryid, SqlConnection conn, SqlTransaction tran)
		{
			SqlCommand cmd = Procedure(conn, tran, "VQD_Rpt_DelCategory");
			cmd.Parameters.Add(new SqlParameter("@CategoryID", categoryid));
			Execute(cmd, null);
		}
		#endregion

		#region 视图
		public static void SaveReportView(ReportViewModel rvm, SqlConnection conn, SqlTransaction tran)
		{
			SqlCommand cmd = Procedure(conn, tran, "VQD_Rpt_SaveReportView");
			AddReportView(cmd, rvm);
			cmd.Parameters.Add(new SqlParameter("@op", rvm.op));
			Execute(cmd, delegate(decimal nts) { rvm.ts = nts; });
		}

		/// <summary>
		/// Saves the view as a new one, copying the layout of the view it came from.
		/// </summary>
		public static void SaveReportViewAs(ReportViewModel rvm, SqlConnection conn, SqlTransaction tran)
		{
			SqlCommand cmd = Procedure(conn, tran, "VQD_Rpt_SaveReportViewAs");
			AddReportView(cmd, rvm);
			Execute(cmd, delegate(decimal nts) { rvm.ts = nts; });
		}

		public static void DelReportView(ReportViewModel rvm, SqlConnection conn, SqlTransaction tran)
		{
			SqlCommand cmd = Procedure(conn, tran, "VQD_Rpt_DelReportView");
			cmd.Parameters.Add(new SqlParameter("@Guid", rvm.Guid));
			cmd.Parameters.Add(new SqlParameter("@ts", rvm.ts));
			Execute(cmd, null);
		}
		#endregion

		#region 内部
		private delegate void TsHandler(decimal nts);

		private static void AddReport(SqlCommand cmd, ReportModel rm)
		{
			cmd.Parameters.Add(new SqlParameter("@Guid", rm.Guid));
			cmd.Parameters.Add(new SqlParameter("@Code", rm.Code));
			cmd.Parameters.Add(new SqlParameter("@Name", rm.Name));
			cmd.Parameters.Add(new SqlParameter("@Description", (object)rm.Description ?? DBNull.Value));
			cmd.Parameters.Add(new SqlParameter("@DataSource", (object)rm.DataSource ?? DBNull.Value));
			cmd.Parameters.Add(new SqlParameter("@Type", (object)rm.Type ?? DBNull.Value));
			cmd.Parameters.Add(new SqlParameter("@QueryID", rm.QueryID));
			cmd.Parameters.Add(new SqlParameter("@ListQueryID", rm.ListQueryID));
			cmd.Parameters.Add(new SqlParameter("@CategoryID", rm.CategoryID));
			cmd.Parameters.Add(new SqlParameter("@bSimple", rm.bSimple));
			cmd.Parameters.Add(new SqlParameter("@bNeedAudit", rm.bNeedAudit));
			cmd.Parameters.Add(new SqlParameter("@bShowSysColumn", rm.bShowSysColumn));
			cmd.Parameters.Add(new SqlParameter("@ts", rm.ts));
		}

		private static void AddReportView(SqlCommand cmd, ReportViewModel rvm)
		{
			cmd.Parameters.Add(new SqlParameter("@Guid", rvm.Guid));
			cmd.Parameters.Add(new SqlParameter("@ReportID", rvm.ReportID));
			cmd.Parameters.Add(new SqlParameter("@Caption", rvm.Caption));
			cmd.Parameters.Add(new SqlParameter("@bSystem", rvm.bSystem));
			cmd.Parameters.Add(new SqlParameter("@bDefault", rvm.bDefault));
			cmd.Parameters.Add(new SqlParameter("@ts", rvm.ts));
		}

		private static SqlCommand Command(SqlConnection conn, SqlTransaction tran, string sql)
		{
			SqlCommand cmd = new SqlCommand(sql, conn, tran);
			cmd.CommandType = System.Data.CommandType.Text;
			return cmd;
		}

		private static SqlCommand Procedure(SqlConnection conn, SqlTransaction tran, string name)
		{
			SqlCommand cmd = new SqlCommand(name, conn, tran);
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			return cmd;
		}

		/// <summary>
		/// Runs a procedure that answers through @success, @msg and @nts, as
		/// VQD_Rpt_SaveReportViewFormat does: anything but success 1 throws the message.
		/// </summary>
		private static void Execute(SqlCommand cmd, TsHandler ts)
		{
			SqlParameter nts = cmd.Parameters.Add("@nts", SqlDbType.Money);
			nts.Direction = ParameterDirection.Output;
			SqlParameter msg = cmd.Parameters.Add("@msg", SqlDbType.VarChar, 100);
			msg.Direction = ParameterDirection.Output;
			SqlParameter success = cmd.Parameters.Add("@success", SqlDbType.Int);
			success.Direction = ParameterDirection.Output;
			cmd.ExecuteNonQuery();
			if (Convert.ToInt32(success.Value) != 1)
				throw new Exception(msg.Value.ToString());
			if (ts != null && nts.Value != DBNull.Value)
				ts(Convert.ToDecimal(nts.Value));
		}

		/// <summary>
		/// Fills a table from a query on its own connection; args are name, value pairs.
		/// </summary>
		private static DataTable Query(string connstring, string sql, params object[] args)
		{
			using (SqlConnection conn = new SqlConnection(connstring))
			{
				SqlCommand cmd = new SqlCommand(sql, conn);
				for (int i = 0; i + 1 < args.Length; i += 2)
					cmd.Parameters.Add(new SqlParameter((string)args[i], args[i + 1]));
				DataTable dt = new DataTable();
				new SqlDataAdapter(cmd).Fill(dt);
				return dt;
			}
		}
		#endregion
	}
}
