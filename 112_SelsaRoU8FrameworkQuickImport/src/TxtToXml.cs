using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// Reads a delimited text file (.txt, .csv): the delimiter is the Format line of Txt\Schema.ini (TabDelimited,
	/// CSVDelimited or Delimited(x)), as ImportParam writes it. A text file holds one table, so an archive that
	/// ChildArch.xml lists as a child is read from the file named there (FomrTxtChildArc).
	/// </summary>
	public class TxtToXml : DataToXml
	{
		private char delimiter = ',';
		private string[] lines = new string[0];

		protected override List<string[]> ReadRows(string id, string filename)
		{
			delimiter = ReadDelimiter();
			XmlDocument childArch = new XmlDocument();
			childArch.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\ChildArch.xml");
			XmlElement child = (XmlElement)childArch.SelectSingleNode("//child[@id='" + id + "']");
			if (child != null && child.GetAttribute("filename") != "")
				filename = child.GetAttribute("filename");

			lines = File.ReadAllLines(filename);
			List<string[]> rows = new List<string[]>();
			foreach (string line in lines)
			{
				if (line.Trim() != "")
					rows.Add(Array.ConvertAll(line.Split(delimiter), cell => cell.Trim()));
			}
			return rows;
		}

		/// <summary>Writes the lines read, each non-blank one with its result (the header with the column name) appended,
		/// on the same line.</summary>
		public override void logWrite(string logfilename, string[,] strLog, string[] rxmlstr, string id, string procType)
		{
			List<string> log = new List<string>();
			int n = 0;
			foreach (string line in lines)
			{
				if (line.Trim() != "" && n < strLog.GetLength(0))
					log.Add(line + delimiter + (strLog[n++, 0] ?? "").Replace("\r", "").Replace('\n', ' '));
				else
					log.Add(line);
			}
			File.WriteAllLines(logfilename, log.ToArray());
		}

		private static char ReadDelimiter()
		{
			foreach (string line in File.ReadAllLines(MDIMain.g_InstallPath + "\\Txt\\Schema.ini"))
			{
				if (!line.StartsWith("Format=", StringComparison.OrdinalIgnoreCase))
					continue;
				string format = line.Substring(7).Trim();
				if (format == "TabDelimited")
					return '\t';
				if (format.StartsWith("Delimited(") && format.Length > 10)
					return format[10];
			}
			return ',';
		}
	}
}
