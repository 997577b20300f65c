using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// Reads an Excel workbook (.xls, .xlsx): the sheet named after the archive, else the first one, so that one workbook
	/// can hold an archive and its child (unitgroup and unit).
	/// </summary>
	public class ExcelToXml : DataToXml
	{
		private IWorkbook workbook;
		private ISheet sheet;
		private List<int> rowNums = new List<int>();
		private int width;

		protected override List<string[]> ReadRows(string id, string filename)
		{
			using (FileStream file = File.OpenRead(filename))
			{
				workbook = WorkbookFactory.Create(file);
			}
			sheet = workbook.GetSheet(id) ?? workbook.GetSheetAt(0);
			DataFormatter formatter = new DataFormatter();
			List<string[]> rows = new List<string[]>();
			rowNums.Clear();
			for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r);
				if (row == null || row.LastCellNum <= 0)
					continue;
				string[] cells = new string[row.LastCellNum];
				for (int c = 0; c < cells.Length; c++)
					cells[c] = formatter.FormatCellValue(row.GetCell(c)).Trim();
				if (Array.Exists(cells, cell => cell != ""))
				{
					rows.Add(cells);
					rowNums.Add(r);
				}
			}
			width = rows.Count > 0 ? rows[0].Length : 0;
			return rows;
		}

		/// <summary>Writes the workbook read, each record's result (the header row the column name) in the column after the header's last.</summary>
		public override void logWrite(string logfilename, string[,] strLog, string[] rxmlstr, string id, string procType)
		{
			for (int i = 0; i < rowNums.Count && i < strLog.GetLength(0); i++)
				sheet.GetRow(rowNums[i]).CreateCell(width).SetCellValue(strLog[i, 0]);
			using (FileStream file = File.Create(logfilename))
			{
				workbook.Write(file);
			}
		}
	}
}
