/*
 * Draws a grid element as a table inside its rectangle: fill and border, an optional caption line,
 * then a header row of column captions followed by fixed-height data rows. The rows come from the
 * data set table named by the element's data source, and values are formatted through
 * ReportValues.
 */
using System;
using System.Data;
using System.Drawing;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// Draws a grid element with its data: the column captions, then a line per row of the grid's
	/// table, as many as fit in the element.
	/// </summary>
	internal static class GridPainter
	{
		private const int RowHeight = 20;

		public static void Draw(Graphics g, Drawing d, DataSet ds, ReportValues values)
		{
			IGrid grid = (IGrid)d;
			Rectangle r = d.getRects();
			using (SolidBrush back = new SolidBrush(d.BackColor))
			using (SolidBrush fore = new SolidBrush(d.ForeColor))
			using (Pen pen = new Pen(d.ForeColor))
			{
				g.FillRectangle(back, r);
				g.DrawRectangle(pen, r);
				int top = r.Y;
				if (grid.CaptionVisible)
				{
					g.DrawString(d.Text, d.Font, fore, r.X + 1, top + 1);
					top += (int)g.MeasureString(d.Text, d.Font).Height + 2;
					g.DrawLine(pen, r.X, top, r.Right, top);
				}
				Columns cols = grid.getColumns();
				string table = ((IDataSource)d).getDataSource().Name;
				DataTable t = table != null && ds.Tables.Contains(table) ? ds.Tables[table] : null;
				StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
				sf.LineAlignment = StringAlignment.Center;
				sf.Trimming = StringTrimming.EllipsisCharacter;
				// Rows that fit below the header row, e.g. 95 pixels left gives (95 - 20) / 20 =
				// 3, capped by the table's row count; none when the table is missing.
				int rowsShown = t == null ? 0 : Math.Min(t.Rows.Count, Math.Max(0, (r.Bottom - top - RowHeight) / RowHeight));
				// Line -1 is the header row of captions; data rows start at 0.
				for (int line = -1; line < rowsShown; line++)
				{
					int x = r.X;
					int y = top + (line + 1) * RowHeight;
					// Columns past the right edge are skipped; the last visible one is narrowed to
					// fit.
					for (int i = 0; i < cols.Count && x < r.Right; i++)
					{
						Column c = cols[i];
						int w = Math.Min(c.GetWidth(), r.Right - x);
						string text;
						if (line < 0)
							text = c.Caption;
						else
						{
							string name = c.getMapName().Name;
							text = t.Columns.Contains(name) ? values.Format(t.Rows[line][name], c.FormatString, c.Precision) : "";
						}
						sf.Alignment = line >= 0 && c.RightToLeft ? StringAlignment.Far : StringAlignment.Near;
						g.DrawString(text, d.Font, fore, new RectangleF(x + 2, y, w - 4, RowHeight), sf);
						// A divider goes left of every column but the first, from the grid top
						// down to this row's bottom.
						if (i > 0)
							g.DrawLine(pen, x, top, x, y + RowHeight);
						// Advances by the full column width rather than the clipped w.
						x += c.GetWidth();
					}
					g.DrawLine(pen, r.X, y + RowHeight, r.Right, y + RowHeight);
				}
			}
		}
	}
}
