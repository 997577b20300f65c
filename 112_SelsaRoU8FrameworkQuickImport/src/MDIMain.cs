using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Mono.Data.Sqlite;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// The tool's shared settings: install folder, login, current import strategy and import log. clsImport sets them
	/// when a menu item opens.
	/// </summary>
	internal class MDIMain
	{
		public static string g_InstallPath = "";
		public static object U8login;

		/// <summary>
		/// Reads the current strategy, as DataImportDesign saves it: the one marked default in StrategyList.xml (import by
		/// strategy), else DefaultImportStrategy.xml (import by single items). With withParameter the import options that
		/// ImportParam saves (type, logfilepath, alerttype of ImportParameter.xml) are set on its import node. A file that
		/// cannot be read is shown and gives null.
		/// </summary>
		public static XmlDocument ReadStrategy(bool withParameter)
		{
			try
			{
				XmlDocument list = new XmlDocument();
				list.Load(g_InstallPath + "\\ImportStrategy\\StrategyList.xml");
				XmlNode current = list.SelectSingleNode("//menu[@default='true']");
				string name = current == null ? "DefaultImportStrategy" : current.Attributes["id"].Value;

				XmlDocument doc = new XmlDocument();
				doc.Load(g_InstallPath + "\\ImportStrategy\\" + name + ".xml");
				if (withParameter)
				{
					XmlDocument paraDoc = new XmlDocument();
					paraDoc.Load(g_InstallPath + "\\ImportStrategy\\ImportParameter.xml");
					XmlElement import = (XmlElement)doc.SelectSingleNode("/data/import");
					foreach (XmlAttribute para in paraDoc.SelectSingleNode("//import").Attributes)
					{
						import.SetAttribute(para.Name, para.Value);
					}
				}
				return doc;
			}
			catch (Exception e)
			{
				MessageBox.Show("读取导入方案失败：" + e.Message);
				return null;
			}
		}

		/// <summary>
		/// Opens the import log, table log in log\loglist.db (made from log\loglist.sql on first use). The log is a SQLite
		/// file: Mono has no OLE DB, so a Jet .mdb cannot be opened.
		/// </summary>
		public static SqliteConnection OpenLog()
		{
			string dir = (g_InstallPath + "\\log\\").Replace('\\', Path.DirectorySeparatorChar);
			SqliteConnection conn = new SqliteConnection("Data Source=" + dir + "loglist.db");
			conn.Open();
			new SqliteCommand(File.ReadAllText(dir + "loglist.sql"), conn).ExecuteNonQuery();
			return conn;
		}
	}
}
