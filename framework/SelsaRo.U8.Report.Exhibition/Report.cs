using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// A report filled with data and laid out in pages. The layout (ISerializeServer) gives the
	/// bands and their elements; the data is read from the layout's data source (a table, view
	/// or procedure) with the filter, sub-source filters or procedure parameters given, or handed
	/// in. Bands are placed as a report is printed: page header and title on every page, report
	/// header once, group headers and summaries around each group, a detail band per row, page
	/// summary and footer at the bottom of every page, report summary at the end.
	/// </summary>
	public class Report
	{
		public const string UserInfoTable = "UserInfo";

		private static readonly string[] bandTypes = { "PageHeader", "ReportHeader", "PageTitle", "GroupHeader", "DetailBand", "GroupSummary", "PageSummary", "ReportSummary", "PageFooter" };

		private readonly ISerializeServer layout;
		private readonly DataSet dataSet;
		private readonly Hashtable subLayouts = new Hashtable();
		private readonly Report parent;
		private readonly int index;
		private string code = "";
		private ReportValues values;
		private ReportScript script;
		private readonly List<ReportPage> pages = new List<ReportPage>();
		private DataRow[] rows = new DataRow[0];

		#region 构造
		/// <summary>
		/// A report saved to files: layouts by index ("0" the report, the others its
		/// sub-reports) and the data set it was filled with.
		/// </summary>
		public Report(Hashtable htSub, DataSet ds, Graphics g, Report parent, int index)
		{
			if (htSub["0"] == null)
				throw new FileNotFoundException("0.EXF");
			this.layout = (ISerializeServer)htSub["0"];
			foreach (DictionaryEntry e in htSub)
				if ((string)e.Key != "0")
					subLayouts[e.Key] = e.Value;
			this.dataSet = ds;
			this.parent = parent;
			this.index = index;
			Prepare(g);
		}

		/// <summary>
		/// A layout with data that is already there (a print template and the voucher's tables).
		/// </summary>
		public Report(ISerializeServer iss, DataSet ds, Graphics g)
		{
			this.layout = iss;
			this.dataSet = ds;
			this.index = -1;
			Prepare(g);
		}

		/// <summary>
		/// Fills the data source's tables, each with its own filter: the report's own table and
		/// any sub-source table named in the parameters.
		/// </summary>
		public Report(ISerializeServer iss, SubParameters subps, DataTable userInfo, Graphics g, Report parent, int index)
		{
			this.layout = iss;
			this.parent = parent;
			this.index = index;
			this.dataSet = new DataSet();
			string main = iss.IReport.DataSource.Name;
			if (subps == null || subps[main] == null)
				Fill(main, "", null);
			if (subps != null)
				for (int i = 0; i < subps.Count; i++)
					Fill(subps[i].Key, subps[i].Value, null);
			AddUserInfo(userInfo);
			Prepare(g);
		}

		/// <summary>
		/// Runs the data source as a procedure with these parameters (name, value).
		/// </summary>
		public Report(ISerializeServer iss, Hashtable procParams, DataTable userInfo, Graphics g, Report parent, int index)
		{
			this.layout = iss;
			this.parent = parent;
			this.index = index;
			this.dataSet = new DataSet();
			Fill(iss.IReport.DataSource.Name, null, procParams);
			AddUserInfo(userInfo);
			Prepare(g);
		}

		/// <summary>
		/// Reads the data source with a filter (a SQL condition, "" for all rows).
		/// </summary>
		public Report(ISerializeServer iss, string filterString, DataTable userInfo, Graphics g, Report parent, int index)
		{
			this.layout = iss;
			this.parent = parent;
			this.index = index;
			this.dataSet = new DataSet();
			Fill(iss.IReport.DataSource.Name, filterString, null);
			AddUserInfo(userInfo);
			Prepare(g);
		}
		#endregion

		#region 属性
		public string Code
		{
			get { return code; }
			set { code = value; }
		}

		public DataSet DataSet
		{
			get { return dataSet; }
		}

		public ISerializeServer Layout
		{
			get { return layout; }
		}

		public IReport IReport
		{
			get { return layout.IReport; }
		}

		public string Text
		{
			get { return layout.IReport.Text; }
		}

		/// <summary>
		/// The sub-report layouts by index, as kept in a report file.
		/// </summary>
		public Hashtable SubLayouts
		{
			get { return subLayouts; }
		}

		public Report Parent
		{
			get { return parent; }
		}

		public int Index
		{
			get { return index; }
		}

		public IList<ReportPage> Pages
		{
			get { return pages; }
		}

		/// <summary>
		/// Width and height of a page, in hundredths of an inch.
		/// </summary>
		public Size PageSize
		{
			get
			{
				Size s = layout.IReport.Size;
				IGeneralReport gr = layout.IReport as IGeneralReport;
				if (gr != null && gr.LandScape && s.Width < s.Height)
					s = new Size(s.Height, s.Width);
				return s;
			}
		}

		/// <summary>
		/// The rows the detail band is repeated for, in report order.
		/// </summary>
		public DataRow[] Rows
		{
			get { return rows; }
		}

		/// <summary>
		/// The table the report's own fields are read from: the one named after its data source,
		/// else the first one that is not the user table.
		/// </summary>
		public DataTable MainTable
		{
			get
			{
				string name = layout.IReport.DataSource == null ? "" : layout.IReport.DataSource.Name;
				if (name != null && dataSet.Tables.Contains(name))
					return dataSet.Tables[name];
				foreach (DataTable t in dataSet.Tables)
					if (t.TableName != UserInfoTable)
						return t;
				return null;
			}
		}
		#endregion

		#region 取数
		/// <summary>
		/// Reads one table of the data source into the data set, named after it. The layout's
		/// AuthString limits the rows as the report's data permissions say.
		/// </summary>
		private void Fill(string source, string filter, Hashtable procParams)
		{
			if (source == null || source.Trim() == "")
				return;
			using (SqlConnection conn = new SqlConnection(layout.ConnString))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandTimeout = 600;
				if (procParams != null)
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = source;
					foreach (DictionaryEntry p in procParams)
					{
						string name = p.Key.ToString();
						cmd.Parameters.Add(new SqlParameter(name.StartsWith("@") ? name : "@" + name, p.Value ?? DBNull.Value));
					}
				}
				else
				{
					StringBuilder sql = new StringBuilder("select * from [").Append(source.Replace("]", "]]")).Append("] where 1=1");
					if (filter != null && filter.Trim() != "")
						sql.Append(" and (").Append(filter).Append(")");
					if (layout.AuthString != null && layout.AuthString.Trim() != "")
						sql.Append(" and (").Append(layout.AuthString).Append(")");
					cmd.CommandText = sql.ToString();
				}
				DataTable t = new DataTable(source);
				new SqlDataAdapter(cmd).Fill(t);
				dataSet.Tables.Add(t);
			}
		}

		private void AddUserInfo(DataTable userInfo)
		{
			if (userInfo == null)
				return;
			DataTable t = userInfo.Copy();
			t.TableName = UserInfoTable;
			if (dataSet.Tables.Contains(UserInfoTable))
				dataSet.Tables.Remove(UserInfoTable);
			dataSet.Tables.Add(t);
		}

		/// <summary>
		/// The rows in report order: the report's row filter, then the group columns (outer
		/// first), then the sort objects.
		/// </summary>
		private void Prepare(Graphics g)
		{
			values = new ReportValues(dataSet.Tables.Contains(UserInfoTable) ? dataSet.Tables[UserInfoTable] : (parent != null && parent.dataSet.Tables.Contains(UserInfoTable) ? parent.dataSet.Tables[UserInfoTable] : null));
			script = parent != null ? parent.script : ReportScript.Load(layout.Script != null && layout.Script.Trim() != "" ? layout.Script : layout.IReport.Script);
			DataTable main = MainTable;
			if (main != null)
			{
				StringBuilder sort = new StringBuilder();
				foreach (Group gr in Groups())
					AppendSort(sort, main, gr.Column, SortDirection.Asc);
				foreach (Drawing d in layout.Drawings)
					if (d is SortObjectRect)
						AppendSort(sort, main, ((IDataSource)d).getDataSource().Name, ((ISort)d).SortDirection);
				DataView dv = new DataView(main, layout.IReport.RowFilter ?? "", sort.ToString(), DataViewRowState.CurrentRows);
				rows = new DataRow[dv.Count];
				for (int i = 0; i < dv.Count; i++)
					rows[i] = dv[i].Row;
			}
			if (g != null)
				Paginate(g);
		}

		private static void AppendSort(StringBuilder sort, DataTable t, string column, SortDirection dir)
		{
			if (column == null || !t.Columns.Contains(column))
				return;
			if (sort.Length > 0)
				sort.Append(",");
			sort.Append("[").Append(column).Append("]").Append(dir == SortDirection.Desc ? " DESC" : " ASC");
		}
		#endregion

		#region 分区
		private class Group
		{
			public Bound Header;
			public Bound Summary;
			public string Column;
		}

		internal List<Bound> Bands()
		{
			List<Bound> bands = new List<Bound>();
			foreach (Drawing d in layout.Drawings)
				if (d is Bound && Array.IndexOf(bandTypes, d.Type) >= 0 && d.Visible)
					bands.Add((Bound)d);
			bands.Sort(delegate(Bound a, Bound b) { return a.Orderid != b.Orderid ? a.Orderid.CompareTo(b.Orderid) : a.Y.CompareTo(b.Y); });
			return bands;
		}

		private Bound Band(string type)
		{
			foreach (Bound b in Bands())
				if (b.Type == type)
					return b;
			return null;
		}

		/// <summary>
		/// The groups from the outer one in: each group header (top to bottom), the column of its
		/// group object, and the summary of the same number (GroupHeader-n with GroupSummary-n).
		/// </summary>
		private List<Group> Groups()
		{
			List<Group> groups = new List<Group>();
			List<Bound> bands = Bands();
			foreach (Bound b in bands)
			{
				if (b.Type != "GroupHeader")
					continue;
				Group gr = new Group();
				gr.Header = b;
				foreach (Drawing d in Elements(b))
					if (d is GroupObjectRect)
						gr.Column = ((IDataSource)d).getDataSource().Name;
				string n = b.Text.Substring(b.Text.LastIndexOf('-') + 1);
				foreach (Bound s in bands)
					if (s.Type == "GroupSummary" && s.Text.Substring(s.Text.LastIndexOf('-') + 1) == n)
						gr.Summary = s;
				if (gr.Column != null && gr.Column != "")
					groups.Add(gr);
			}
			return groups;
		}

		/// <summary>
		/// The elements of a band: those naming it as their parent, else those whose top lies in it.
		/// </summary>
		internal List<Drawing> Elements(Bound band)
		{
			List<Drawing> list = new List<Drawing>();
			foreach (Drawing d in layout.Drawings)
			{
				if (d is Bound || !d.Visible)
					continue;
				if (d.Parent != null && d.Parent != "" ? d.Parent == band.Name : (d.Y >= band.Y && d.Y < band.Y + band.Height))
					list.Add(d);
			}
			list.Sort(delegate(Drawing a, Drawing b) { return a.Z_Order.CompareTo(b.Z_Order); });
			return list;
		}
		#endregion

		#region 分页
		/// <summary>
		/// Lays the report out in pages for the graphics it will be drawn on.
		/// </summary>
		public void Paginate(Graphics g)
		{
			Rect.state = "Runtime";
			pages.Clear();
			Layouter l = new Layouter(this, g);
			if (layout.IReport is IVoucher)
				l.Voucher();
			else
				l.Run();
			foreach (ReportPage p in pages)
				p.Count = pages.Count;
		}

		/// <summary>
		/// Places bands on pages, opening a new page when the next band does not fit.
		/// </summary>
		private class Layouter
		{
			private readonly Report report;
			private readonly Graphics g;
			private readonly PageMargins margins;
			private readonly int pageHeight;
			private readonly Bound pageHeader, pageTitle, pageSummary, pageFooter;
			private ReportPage page;
			private int y;
			private readonly List<DataRow> pageRows = new List<DataRow>();

			public Layouter(Report report, Graphics g)
			{
				this.report = report;
				this.g = g;
				IGeneralReport gr = report.layout.IReport as IGeneralReport;
				margins = gr != null && gr.PageMargins != null ? gr.PageMargins : new PageMargins();
				pageHeight = report.PageSize.Height;
				pageHeader = report.Band("PageHeader");
				pageTitle = report.Band("PageTitle");
				pageSummary = report.Band("PageSummary");
				pageFooter = report.Band("PageFooter");
			}

			public void Run()
			{
				DataRow[] all = report.rows;
				List<Group> groups = report.Groups();
				NewPage();
				Place(report.Band("ReportHeader"), all, Last(all), null);
				Bound detail = report.Band("DetailBand");
				int[] start = new int[groups.Count];
				for (int i = 0; i < all.Length; i++)
				{
					int changed = groups.Count;
					for (int k = 0; k < groups.Count; k++)
						if (i == 0 || !Equals(all[i][groups[k].Column], all[i - 1][groups[k].Column]))
						{
							changed = k;
							break;
						}
					if (i > 0)
						for (int k = groups.Count - 1; k >= changed; k--)
							Place(groups[k].Summary, Slice(all, start[k], i), all[i - 1], null);
					if (i > 0 && changed == 0 && groups.Count > 0 && report.layout.IReport is IGeneralReport && ((IGeneralReport)report.layout.IReport).PageByGroup)
						EndPage(true);
					for (int k = changed; k < groups.Count; k++)
					{
						start[k] = i;
						Place(groups[k].Header, GroupRows(all, i, groups, k), all[i], null);
					}
					Place(detail, new DataRow[] { all[i] }, all[i], all[i]);
				}
				for (int k = groups.Count - 1; k >= 0 && all.Length > 0; k--)
					Place(groups[k].Summary, Slice(all, start[k], all.Length), Last(all), null);
				Place(report.Band("ReportSummary"), all, Last(all), null);
				EndPage(false);
			}

			/// <summary>
			/// A voucher is one page: its form band with the controls over the header row.
			/// </summary>
			public void Voucher()
			{
				NewPage();
				foreach (Bound b in report.Bands())
					Place(b, report.rows, Last(report.rows), null);
				EndPage(false);
			}

			private static DataRow Last(DataRow[] r)
			{
				return r.Length == 0 ? null : r[r.Length - 1];
			}

			private static DataRow[] Slice(DataRow[] all, int from, int to)
			{
				DataRow[] r = new DataRow[to - from];
				Array.Copy(all, from, r, 0, r.Length);
				return r;
			}

			private static DataRow[] GroupRows(DataRow[] all, int from, List<Group> groups, int level)
			{
				int to = from + 1;
				while (to < all.Length)
				{
					bool same = true;
					for (int k = 0; k <= level; k++)
						same &= Equals(all[to][groups[k].Column], all[from][groups[k].Column]);
					if (!same)
						break;
					to++;
				}
				return Slice(all, from, to);
			}

			private int Bottom
			{
				get
				{
					return pageHeight - margins.Bottom - Height(pageFooter) - Height(pageSummary);
				}
			}

			private void NewPage()
			{
				page = new ReportPage(report.pages.Count + 1);
				report.pages.Add(page);
				pageRows.Clear();
				y = margins.Top;
				Put(pageHeader, new DataRow[0], null, null);
				Put(pageTitle, new DataRow[0], null, null);
			}

			private void EndPage(bool more)
			{
				y = Bottom;
				DataRow[] r = pageRows.ToArray();
				Put(pageSummary, r, Last(r), null);
				Put(pageFooter, r, Last(r), null);
				if (more)
					NewPage();
			}

			private void Place(Bound band, DataRow[] scope, DataRow row, DataRow detailRow)
			{
				if (band == null)
					return;
				int h = Height(band, row);
				if (y + h > Bottom && y > margins.Top + Height(pageHeader) + Height(pageTitle))
					EndPage(true);
				if (detailRow != null)
					pageRows.Add(detailRow);
				Put(band, scope, row, detailRow);
			}

			private int Height(Bound band)
			{
				return band == null ? 0 : band.Height;
			}

			/// <summary>
			/// A band's height with the row: grown to its tallest element unless fixed.
			/// </summary>
			private int Height(Bound band, DataRow row)
			{
				int h = band.Height;
				if (band.FixHeight)
					return h;
				foreach (Drawing d in report.Elements(band))
				{
					Drawing c = report.Output(d, band, new DataRow[0], row, null, null);
					h = Math.Max(h, d.Y - band.Y + c.getRuntimeHeight(g));
				}
				return h;
			}

			private void Put(Bound band, DataRow[] scope, DataRow row, DataRow detailRow)
			{
				if (band == null)
					return;
				int h = band.FixHeight ? band.Height : Height(band, row);
				foreach (Drawing d in report.Elements(band))
				{
					Drawing c = report.Output(d, band, scope, row, pageRows.ToArray(), page);
					c.X = d.X + margins.Left;
					c.Y = y + d.Y - band.Y;
					if (c.AutoHeight)
						c.Height = Math.Max(c.Height, c.getRuntimeHeight(g));
					ReportItem item = new ReportItem(c, d, detailRow);
					if (d is SubReportRect)
						item.SubReport = report.SubReport((SubReportRect)d, row, g);
					page.Items.Add(item);
				}
				y += h;
			}
		}
		#endregion

		#region 元素的值
		/// <summary>
		/// A copy of an element with the text it shows for this row and these rows.
		/// </summary>
		internal Drawing Output(Drawing d, Bound band, DataRow[] scope, DataRow row, DataRow[] pageRows, ReportPage page)
		{
			Drawing c = d.Clone();
			if (d is IDataSource && !(d is IGrid))
			{
				string col = ((IDataSource)d).getDataSource().Name;
				object v = row != null && row.Table.Columns.Contains(col) ? row[col] : null;
				if (d is DBImageRect || d is PictureBoxRect)
					c.setText(v is byte[] ? Convert.ToBase64String((byte[])v) : "");
				else if (d is IBoolean)
					((IBoolean)c).Checked = v != null && v != DBNull.Value && Convert.ToBoolean(v);
				else
					c.setText(values.Format(v, d.FormatString, d is IPrecision ? ((IPrecision)d).Precision : PrecisionType.None));
			}
			else if (d is ICusDefineLabel && ((ICusDefineLabel)d).CusDefine != CusDefineType.None)
			{
				string caption = values.User(((ICusDefineLabel)d).CusDefine.ToString());
				if (caption != "")
					c.setText(caption);
			}
			else if (d is IExpression)
				c.setText(Expression((ExpressionRect)d, band, scope, row, pageRows, page));
			if (d is IEvent && script != null)
				script.PreOut(((IEvent)d).PreOutEvent, c, row);
			return c;
		}

		private string Expression(ExpressionRect d, Bound band, DataRow[] scope, DataRow row, DataRow[] pageRows, ReportPage page)
		{
			DataRow[] rows = scope;
			if (d.FuncLevel == FuncLevel.Report)
				rows = this.rows;
			else if (d.FuncLevel == FuncLevel.Row)
				rows = row == null ? new DataRow[0] : new DataRow[] { row };
			else if (band.Type == "PageSummary" || band.Type == "PageFooter" || band.Type == "PageHeader")
				rows = pageRows ?? new DataRow[0];
			string column = d.getUnitColumn().Name != "" ? d.getUnitColumn().Name : d.DataItem;
			object v;
			switch (d.FuncExpression)
			{
				case FuncExpression.Sum:
				case FuncExpression.Avg:
				case FuncExpression.Max:
				case FuncExpression.Min:
				case FuncExpression.Count:
				case FuncExpression.First:
				case FuncExpression.Last:
					v = ReportValues.Aggregate(d.FuncExpression, rows, column);
					break;
				case FuncExpression.Algorithm:
					v = d.Algorithm == "" ? d.Text : ReportValues.Algorithm(d.Algorithm, rows);
					break;
				case FuncExpression.PageIndex:
					return page == null ? "" : page.Number.ToString();
				case FuncExpression.Pages:
					return page == null ? "" : ReportPage.PagesMark;
				case FuncExpression.LogDate: return values.User("LogDate");
				case FuncExpression.User: return values.User("User");
				case FuncExpression.HomeMoneyFlag: return values.User("HomeMoneyFlag");
				case FuncExpression.UnitName: return values.User("Unit Name");
				case FuncExpression.UnitNameInEnglish: return values.User("Unit Name in English");
				case FuncExpression.UnitAddress: return values.User("Unit Address");
				case FuncExpression.UnitAddressInEnglishOne: return values.User("Unit Address in English part one");
				case FuncExpression.UnitAddressInEnglishTwo: return values.User("Unit Address in English part two");
				case FuncExpression.UnitAddressInEnglishThree: return values.User("Unit Address in English part three");
				case FuncExpression.UnitAddressInEnglishFour: return values.User("Unit Address in English part four");
				case FuncExpression.UnitZipCode: return values.User("Unit Zip Code");
				case FuncExpression.UnitTelephone: return values.User("Unit Telephone");
				case FuncExpression.UnitFaxNo: return values.User("Unit Fax Number");
				case FuncExpression.UnitEmail: return values.User("Unit Email");
				case FuncExpression.UnitTaxNo: return values.User("Unit Tax Number");
				case FuncExpression.ConvertMoneyToEnglishFormat:
				case FuncExpression.ConvertMoneyToChineseFormat:
				case FuncExpression.ConvertSumMoneyToEnglishFormat:
				case FuncExpression.ConvertSumMoneyToChineseFormat:
					bool sum = d.FuncExpression == FuncExpression.ConvertSumMoneyToEnglishFormat || d.FuncExpression == FuncExpression.ConvertSumMoneyToChineseFormat;
					object amount = sum ? ReportValues.Aggregate(FuncExpression.Sum, rows, column) : (row != null && row.Table.Columns.Contains(column) ? row[column] : DBNull.Value);
					if (amount == DBNull.Value)
						return "";
					bool english = d.FuncExpression == FuncExpression.ConvertMoneyToEnglishFormat || d.FuncExpression == FuncExpression.ConvertSumMoneyToEnglishFormat;
					return english ? ReportValues.ToEnglish(Convert.ToDecimal(amount)) : ReportValues.ToChinese(Convert.ToDecimal(amount));
				case FuncExpression.ConvertMakerIdToName:
					v = row != null && row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
					return v == DBNull.Value ? "" : SelsaRo.U8.Ex.Filter.IDataDictionary.GetPersonName(v.ToString());
				default:
					return d.Text;
			}
			return values.Format(v, d.FormatString, d.Precision);
		}

		/// <summary>
		/// The sub-report of an element for a row: its layout (kept in the report file, else read by
		/// its view Guid) filled with the rows of its data source that match the row on the map
		/// keys ("mainColumn=subColumn,...") and its filter.
		/// </summary>
		internal Report SubReport(SubReportRect d, DataRow row, Graphics g)
		{
			ISerializeServer sub = (ISerializeServer)subLayouts[(d.Index + 1).ToString()];
			if (sub == null && d.ReportIdentifier != null && d.ReportIdentifier.Guid != Guid.Empty && layout.ConnString != null)
				sub = IBaseSerialize.LoadFromDatabaseByGuid(layout.ConnString, d.ReportIdentifier.Guid);
			if (sub == null)
				return null;
			string source = sub.IReport.DataSource.Name;
			if (!dataSet.Tables.Contains(source))
			{
				sub.ConnString = layout.ConnString;
				sub.AuthString = layout.AuthString;
				Report filled = new Report(sub, d.RowFilter == null ? "" : d.RowFilter.FilterString, null, null, this, d.Index);
				dataSet.Tables.Add(filled.dataSet.Tables[source].Copy());
			}
			StringBuilder filter = new StringBuilder();
			if (d.RowFilter != null && row != null)
				foreach (string pair in (d.RowFilter.MapKeys ?? "").Split(','))
				{
					string[] kv = pair.Split('=');
					string mainCol = kv[0].Trim(), subCol = kv[kv.Length - 1].Trim();
					if (mainCol == "" || !row.Table.Columns.Contains(mainCol))
						continue;
					if (filter.Length > 0)
						filter.Append(" and ");
					filter.Append("[").Append(subCol).Append("] = '").Append(row[mainCol].ToString().Replace("'", "''")).Append("'");
				}
			DataSet ds = new DataSet();
			DataTable t = dataSet.Tables[source].Clone();
			foreach (DataRow r in dataSet.Tables[source].Select(filter.ToString()))
				t.ImportRow(r);
			ds.Tables.Add(t);
			if (dataSet.Tables.Contains(UserInfoTable))
				ds.Tables.Add(dataSet.Tables[UserInfoTable].Copy());
			Hashtable h = new Hashtable();
			h["0"] = sub;
			return new Report(h, ds, g, this, d.Index);
		}
		#endregion

		#region 绘制
		/// <summary>
		/// Draws a page, 1/100 inch to a unit, at the graphics' origin.
		/// </summary>
		public void DrawPage(Graphics g, int pageIndex)
		{
			Rect.state = "Runtime";
			ReportPage p = pages[pageIndex];
			using (SolidBrush back = new SolidBrush(layout.IReport.BackColor))
				g.FillRectangle(back, 0, 0, PageSize.Width, PageSize.Height);
			foreach (ReportItem item in p.Items)
			{
				if (item.Drawing.Text == ReportPage.PagesMark)
					item.Drawing.setText(p.Count.ToString());
				if (item.SubReport != null)
					item.SubReport.DrawBody(g, item.Drawing.getRects());
				else if (item.Drawing is IGrid)
					GridPainter.Draw(g, item.Drawing, dataSet, values);
				else
					item.Drawing.draw(g);
			}
		}

		/// <summary>
		/// Draws a sub-report's first page inside the element's area.
		/// </summary>
		private void DrawBody(Graphics g, Rectangle area)
		{
			if (pages.Count == 0)
				return;
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.SetClip(area);
			g.TranslateTransform(area.X, area.Y);
			foreach (ReportItem item in pages[0].Items)
				item.Drawing.draw(g);
			g.Restore(state);
		}

		/// <summary>
		/// The detail item at a point of a page, or null.
		/// </summary>
		public ReportItem ItemAt(int pageIndex, Point p)
		{
			if (pageIndex < 0 || pageIndex >= pages.Count)
				return null;
			foreach (ReportItem item in pages[pageIndex].Items)
				if (item.Row != null && item.Drawing.getRects().Contains(p))
					return item;
			return null;
		}
		#endregion
	}

	/// <summary>One page of a report: the elements placed on it, with their text.</summary>
	public class ReportPage
	{
		internal const string PagesMark = "\u0001pages";
		private readonly int number;
		private readonly List<ReportItem> items = new List<ReportItem>();

		public ReportPage(int number)
		{
			this.number = number;
		}

		public int Number
		{
			get { return number; }
		}

		/// <summary>The number of pages of the report.</summary>
		public int Count { get; internal set; }

		public IList<ReportItem> Items
		{
			get { return items; }
		}
	}

	/// <summary>An element placed on a page; Row is the detail row it shows.</summary>
	public class ReportItem
	{
		public ReportItem(Drawing drawing, Drawing source, DataRow row)
		{
			Drawing = drawing;
			Source = source;
			Row = row;
		}

		public Drawing Drawing { get; private set; }
		public Drawing Source { get; private set; }
		public DataRow Row { get; private set; }
		public Report SubReport { get; internal set; }

		/// <summary>The column the element shows, "" for none.</summary>
		public string ColumnName
		{
			get { return Source is IDataSource ? ((IDataSource)Source).getDataSource().Name : ""; }
		}
	}
}
