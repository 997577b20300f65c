/*
 * Builds a custom voucher's definition from the database in one pass. It reads the voucher's row
 * by code, then the sub-sources that name its header, body and list tables, then the code of its
 * list query. Outside the connection it loads the default display and print templates through
 * DefaultView, and it makes data items from the columns of the header and body tables.
 * IVoucherServer loads a fresh definition on each call. VoucherStore and the forms read the table
 * names, and they take "" as "no such table".
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.CustomVoucher.VoucherManagement
{
	/// <summary>
	/// A custom voucher as defined (VQD_Rpt_Report, Type Voucher): its tables (header, body and
	/// list, from VQD_SubSource), its default display template and print template, its list query
	/// and the data items of its columns.
	/// </summary>
	public class VoucherDefinition
	{
		/// <summary>
		/// The table names stay "" when VQD_SubSource has no row of that type. VoucherStore and
		/// VoucherForm skip the body when BodyTable is "", and VoucherStore.List falls back to
		/// HeaderTable when ListTable is "".
		/// </summary>
		public string Code = "";
		public string Name = "";
		public bool bNeedAudit;
		public string HeaderTable = "";
		public string BodyTable = "";
		public string ListTable = "";
		public string ListQueryCode = "";
		/// <summary>
		/// Null when the code has no views. VoucherForm then builds no controls and opens at
		/// 800x560, and its Validate checks nothing.
		/// </summary>
		public ISerializeServer Layout;
		/// <summary>
		/// Null when the print templates hold no Template table or no rows; printing then throws
		/// NoPrintTemplate.
		/// </summary>
		public ISerializeServer PrintLayout;
		public DataItems DataItems = new DataItems();

		/// <summary>
		/// Reads the definition of a voucher code; one not defined throws ObjectNoDefine.
		/// </summary>
		public static VoucherDefinition Load(string code)
		{
			VoucherDefinition def = new VoucherDefinition();
			def.Code = code;
			string dataSource;
			Guid listQuery;
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				conn.Open();
				// isnull turns a null bNeedAudit into 0, so the Convert.ToBoolean below never
				// meets DBNull.
				SqlCommand cmd = new SqlCommand("select Name, DataSource, isnull(bNeedAudit,0) as bNeedAudit, ListQueryID from VQD_Rpt_Report where Code = @code and Type = 'Voucher'", conn);
				cmd.Parameters.Add(new SqlParameter("@code", code));
				DataTable report = new DataTable();
				new SqlDataAdapter(cmd).Fill(report);
				if (report.Rows.Count == 0)
					throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ObjectNoDefine"));
				def.Name = report.Rows[0]["Name"].ToString();
				dataSource = report.Rows[0]["DataSource"].ToString();
				def.bNeedAudit = Convert.ToBoolean(report.Rows[0]["bNeedAudit"]);
				// A null ListQueryID becomes Guid.Empty. When no VQD_Query row matches,
				// ExecuteScalar returns null and ListQueryCode stays "", so OpenVoucherList skips
				// the filter dialog.
				listQuery = report.Rows[0]["ListQueryID"] == DBNull.Value ? Guid.Empty : new Guid(report.Rows[0]["ListQueryID"].ToString());

				// SourceID is converted to text so that it can be compared with the DataSource
				// string.
				cmd = new SqlCommand("select Source, Type from VQD_SubSource where convert(nvarchar(50), SourceID) = @source", conn);
				cmd.Parameters.Add(new SqlParameter("@source", dataSource));
				DataTable sources = new DataTable();
				new SqlDataAdapter(cmd).Fill(sources);
				foreach (DataRow r in sources.Rows)
				{
					// Type is lower-cased, so "Header" and "HEADER" both match. When two rows have
					// the same type, the later one overwrites the earlier.
					string type = r["Type"].ToString().ToLower();
					if (type == "header")
						def.HeaderTable = r["Source"].ToString();
					else if (type == "body")
						def.BodyTable = r["Source"].ToString();
					else if (type == "list")
						def.ListTable = r["Source"].ToString();
				}

				cmd = new SqlCommand("select Code from VQD_Query where Guid = @guid", conn);
				cmd.Parameters.Add(new SqlParameter("@guid", listQuery));
				object queryCode = cmd.ExecuteScalar();
				def.ListQueryCode = queryCode == null ? "" : queryCode.ToString();
			}
			def.Layout = DefaultView(IBaseSerialize.ReportViews(code, "Voucher", IDataDictionary.ConnString));
			DataSet prints = IDataDictionary.getPrintTemplateByCode(code);
			if (prints.Tables.Contains("Template"))
				def.PrintLayout = DefaultView(prints.Tables["Template"]);
			foreach (string table in new string[] { def.HeaderTable, def.BodyTable })
				foreach (DictionaryDesp c in IDataDictionary.getColumnsOfTV(table))
				{
					// The data type comes from the dictionary type. "Int" gives Int; "Decimal",
					// "Money", "Quantity" and "Num" give Decimal; any other type, such as a date,
					// gives String.
					DataItem item = new DataItem(Guid.Empty, table);
					item.ColName = c.Name;
					item.Caption = c.Caption;
					item.DataType = c.Type == "Int" ? DataType.Int : (c.Type == "Decimal" || c.Type == "Money" || c.Type == "Quantity" || c.Type == "Num" ? DataType.Decimal : DataType.String);
					def.DataItems.Add(item);
				}
			return def;
		}

		/// <summary>
		/// The layout of the default view among views (Guid, bDefault); the first when none is
		/// marked; null when there are none.
		/// </summary>
		private static ISerializeServer DefaultView(DataTable views)
		{
			// Returns null when there are no views, which leaves Layout or PrintLayout null.
			if (views == null || views.Rows.Count == 0)
				return null;
			DataRow chosen = views.Rows[0];
			// The first row with a true bDefault wins, and a DBNull bDefault counts as unmarked.
			// For example, with rows A (null), B (true) and C (true), B is chosen; with none
			// marked, A is chosen.
			foreach (DataRow r in views.Rows)
				if (r["bDefault"] != DBNull.Value && Convert.ToBoolean(r["bDefault"]))
				{
					chosen = r;
					break;
				}
			// The Guid column of the chosen row must hold a Guid, or the cast throws.
			return IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, (Guid)chosen["Guid"]);
		}
	}
}
