// Stand-in for the print ActiveX control (a COM control; cannot be created here). It takes a print job as data XML
// (<数据><任务><标题/><表体><表体头><单元/>..</表体头><表体行>..</表体行><表体尾>..</表体尾></表体><页脚/></任务></数据>) and a
// style XML (column widths in mm: 表体/@列宽), and prints it (the default printer), previews it, or exports its rows
// to a file the user chooses (an Excel XML workbook). %PAGE_SUM_F%[] in a footer cell is the sum of that column on
// the page; %p and %P are the page number and the page count. It has no print settings dialog, so SettingChanged is
// never raised.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AxPRINTCONTROLLib
{
	public partial class AxPrintControl : Control, ISupportInitialize
	{
		private string title = "";
		private string pageFooter = "";
		private List<string[]> header = new List<string[]>();
		private List<string[]> body = new List<string[]>();
		private List<string[]> tail = new List<string[]>();
		private int[] widths = new int[0];
		private int rowIndex;
		private int pageNumber;
		private int pageCount;

		public event _DPrintControlEvents_SettingChangedEventHandler SettingChanged;

		/// <summary>
		/// OcxState is only kept here, and BeginInit and EndInit do nothing, where a wrapper
		/// derived from AxHost applies the saved state to the ActiveX control it creates.
		/// </summary>
		public AxHost.State OcxState { get; set; }

		/// <summary>Whether print settings that the user changes are saved.</summary>
		public bool EnableSave { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void SetDataStyleXML(string dataXml, bool dataIsFile, string styleXml, bool styleIsFile, string styleName)
		{
			XmlDocument data = new XmlDocument();
			data.LoadXml(dataXml);
			title = Text(data, "//标题");
			pageFooter = Text(data, "//页脚");
			header = Rows(data, "//表体头");
			body = Rows(data, "//表体行");
			tail = Rows(data, "//表体尾");
			XmlDocument style = new XmlDocument();
			style.LoadXml(styleXml);
			XmlElement table = (XmlElement)style.SelectSingleNode("//表体");
			List<int> mm = new List<int>();
			if (table != null && table.GetAttribute("列宽") != "")
			{
				foreach (string width in table.GetAttribute("列宽").Split(','))
					mm.Add((int)(double.Parse(width, CultureInfo.InvariantCulture) * 100 / 25.4));
			}
			widths = mm.ToArray();
		}

		private static string Text(XmlDocument doc, string xpath)
		{
			XmlNode node = doc.SelectSingleNode(xpath);
			return node == null ? "" : node.InnerText;
		}

		private static List<string[]> Rows(XmlDocument doc, string xpath)
		{
			List<string[]> rows = new List<string[]>();
			foreach (XmlNode row in doc.SelectNodes(xpath))
			{
				List<string> cells = new List<string>();
				foreach (XmlNode cell in row.SelectNodes("单元"))
					cells.Add(cell.InnerText);
				rows.Add(cells.ToArray());
			}
			return rows;
		}

		public void DoPrint()
		{
			using (PrintDocument document = CreateDocument())
				document.Print();
		}

		public void PrintPreview()
		{
			using (PrintDocument document = CreateDocument())
			using (PrintPreviewDialog preview = new PrintPreviewDialog())
			{
				preview.Document = document;
				preview.ShowDialog();
			}
		}

		/// <summary>Writes the rows to a workbook file the user chooses: 0 when written, -1 when the user cancels.</summary>
		public int ExportToFileEx(int fileType, string typeList, string sizeList, string labelList, string fileName)
		{
			if (fileName == "")
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Filter = "Excel (*.xls)|*.xls";
					if (dialog.ShowDialog() != DialogResult.OK)
						return -1;
					fileName = dialog.FileName;
				}
			}
			string[] types = typeList.Split(',');
			using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
			{
				const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
				writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				writer.WriteStartElement("Workbook", ss);
				writer.WriteStartElement("Worksheet", ss);
				writer.WriteAttributeString("Name", ss, "Sheet1");
				writer.WriteStartElement("Table", ss);
				List<string[]> rows = new List<string[]>();
				rows.Add(labelList.Split(','));
				rows.AddRange(body);
				for (int r = 0; r < rows.Count; r++)
				{
					writer.WriteStartElement("Row", ss);
					for (int c = 0; c < rows[r].Length; c++)
					{
						double number;
						bool isNumber = r > 0 && c < types.Length && types[c] != "10" && types[c] != "8"
							&& double.TryParse(rows[r][c], NumberStyles.Any, CultureInfo.InvariantCulture, out number);
						writer.WriteStartElement("Cell", ss);
						writer.WriteStartElement("Data", ss);
						writer.WriteAttributeString("Type", ss, isNumber ? "Number" : "String");
						writer.WriteString(rows[r][c]);
						writer.WriteEndElement();
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			return 0;
		}

		private PrintDocument CreateDocument()
		{
			PrintDocument document = new PrintDocument();
			document.DocumentName = title;
			document.BeginPrint += delegate
			{
				rowIndex = 0;
				pageNumber = 0;
				pageCount = 0;
			};
			document.PrintPage += PrintPage;
			return document;
		}

		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			using (Font titleFont = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold))
			using (Font font = new Font(FontFamily.GenericSansSerif, 9))
			{
				Rectangle area = e.MarginBounds;
				int lineHeight = font.Height + 6;
				int rowsPerPage = Math.Max(1, (area.Height - titleFont.Height - lineHeight * (header.Count + tail.Count + 2)) / lineHeight);
				if (pageCount == 0)
					pageCount = Math.Max(1, (body.Count + rowsPerPage - 1) / rowsPerPage);
				pageNumber++;

				float y = area.Top;
				e.Graphics.DrawString(title, titleFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, titleFont.Height),
					new StringFormat { Alignment = StringAlignment.Center });
				y += titleFont.Height + lineHeight / 2;
				foreach (string[] row in header)
					y = DrawRow(e.Graphics, font, row, area.Left, y, lineHeight);
				int first = rowIndex;
				for (; rowIndex < body.Count && rowIndex - first < rowsPerPage; rowIndex++)
					y = DrawRow(e.Graphics, font, body[rowIndex], area.Left, y, lineHeight);
				foreach (string[] row in tail)
				{
					string[] cells = (string[])row.Clone();
					for (int c = 0; c < cells.Length; c++)
						cells[c] = cells[c].Replace("%PAGE_SUM_F%[]", PageSum(c, first, rowIndex));
					y = DrawRow(e.Graphics, font, cells, area.Left, y, lineHeight);
				}
				string footer = pageFooter.Replace("%p", pageNumber.ToString()).Replace("%P", pageCount.ToString());
				e.Graphics.DrawString(footer, font, Brushes.Black, area.Right - e.Graphics.MeasureString(footer, font).Width, area.Bottom);
				e.HasMorePages = rowIndex < body.Count;
			}
		}

		private string PageSum(int column, int from, int to)
		{
			decimal sum = 0;
			for (int r = from; r < to; r++)
			{
				decimal value;
				if (column < body[r].Length && decimal.TryParse(body[r][column], NumberStyles.Any, CultureInfo.InvariantCulture, out value))
					sum += value;
			}
			return sum.ToString(CultureInfo.InvariantCulture);
		}

		private float DrawRow(Graphics g, Font font, string[] cells, float x, float y, int height)
		{
			for (int c = 0; c < cells.Length; c++)
			{
				int width = c < widths.Length ? widths[c] : 100;
				g.DrawRectangle(Pens.Black, x, y, width, height);
				g.DrawString(cells[c], font, Brushes.Black, new RectangleF(x + 2, y + 3, width - 4, height - 3));
				x += width;
			}
			return y + height;
		}
	}
}
