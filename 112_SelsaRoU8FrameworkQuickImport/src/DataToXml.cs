using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// Turns the table of a data file into the document the import takes: &lt;ufinterface roottag="id" proc=".."&gt; with
	/// one &lt;id&gt; element per record and in it one element per column, named by the file's first (header) row. proc is
	/// the operation of the strategy's type: 1 add, 2 edit, 3 delete, 4 empty. The readers (TxtToXml, ExcelToXml) give
	/// the rows and write the import's results back into the log copy of the file.
	/// </summary>
	public abstract class DataToXml : IDataImport
	{
		private static readonly string[] Procs = { "", "add", "edit", "delete", "empty" };
		private bool archIsEmpty;

		public event InitialRows InitSetup;
		public event SetValue ValueSet;

		public bool ArchIsEmpty
		{
			get { return archIsEmpty; }
		}

		/// <summary>The non-blank rows of the file for archive id: the header row first, then one row per record.</summary>
		protected abstract List<string[]> ReadRows(string id, string filename);

		public abstract void logWrite(string logfilename, string[,] strLog, string[] rxmlstr, string id, string procType);

		public string[] transform(string type, string filename, string proctype)
		{
			List<string[]> rows = ReadRows(type, filename);
			archIsEmpty = rows.Count < 2;
			if (archIsEmpty)
				return new string[0];
			if (InitSetup != null)
				InitSetup(rows.Count - 1, Path.GetFileNameWithoutExtension(filename));

			int proc;
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("ufinterface");
			root.SetAttribute("roottag", type);
			root.SetAttribute("proc", int.TryParse(proctype, out proc) && proc > 0 && proc < Procs.Length ? Procs[proc] : "");
			doc.AppendChild(root);
			string[] header = rows[0];
			for (int i = 1; i < rows.Count; i++)
			{
				XmlElement record = doc.CreateElement(type);
				for (int j = 0; j < header.Length; j++)
				{
					if (header[j] != "")
						record.AppendChild(doc.CreateElement(XmlConvert.EncodeLocalName(header[j]))).InnerText = j < rows[i].Length ? rows[i][j] : "";
				}
				root.AppendChild(record);
				if (ValueSet != null)
					ValueSet(i);
			}
			return new string[] { doc.OuterXml };
		}
	}
}
