using System;
using System.Data;
using System.Text;
using System.Web;

namespace SELSARO.SYDAFEN.Web.common
{
	/// <summary>
	/// 导出Excel: writes a table to the response as an Excel sheet (an HTML table the spreadsheet
	/// opens), under a title line and one heading per column.
	/// </summary>
	public class ExcelHelper
	{
		private string[] heads;
		private DataTable table;
		private string titleHead = "";
		private int maxRecords = int.MaxValue;

		public ExcelHelper(string[] heads, DataTable table)
		{
			this.heads = heads;
			this.table = table;
		}

		/// <summary>The line above the headings (HTML).</summary>
		public string TitleHead
		{
			get { return titleHead; }
			set { titleHead = value ?? ""; }
		}

		/// <summary>At most this many rows are exported.</summary>
		public int MaxRecords
		{
			get { return maxRecords; }
			set { maxRecords = value; }
		}

		/// <summary>The sheet's HTML; written to the current response as an .xls download.</summary>
		public string Export()
		{
			StringBuilder html = new StringBuilder();
			html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>");
			html.Append("<div>").Append(titleHead).Append("</div><table border=\"1\"><tr>");
			foreach (string head in heads)
				html.Append("<th>").Append(HttpUtility.HtmlEncode(head)).Append("</th>");
			html.Append("</tr>");
			int count = Math.Min(table.Rows.Count, maxRecords);
			for (int i = 0; i < count; i++)
			{
				html.Append("<tr>");
				for (int j = 0; j < heads.Length && j < table.Columns.Count; j++)
					html.Append("<td>").Append(HttpUtility.HtmlEncode(Convert.ToString(table.Rows[i][j]))).Append("</td>");
				html.Append("</tr>");
			}
			html.Append("</table></body></html>");

			HttpResponse response = HttpContext.Current == null ? null : HttpContext.Current.Response;
			if (response != null)
			{
				response.Clear();
				response.ContentType = "application/vnd.ms-excel";
				response.ContentEncoding = Encoding.UTF8;
				response.AddHeader("Content-Disposition", "attachment; filename=export.xls");
				response.Write(html.ToString());
				response.End();
			}
			return html.ToString();
		}
	}
}
