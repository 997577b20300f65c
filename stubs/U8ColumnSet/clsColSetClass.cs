// Stand-in for the column-set COM class (the component and its store cannot be had here). A column set is the XML
// <U8ColSet cName bLock><Data><ColSet cFld cCaption iColWidth iAlign cOrder bNeedSum bDisp iColPos bFixed/>..</Data>
// </U8ColSet>: the definition is ColSet/<id>.xml beside the program, a user's own copy (after setCol) is
// U8ColSet/<id>.<user>.xml in the local application data folder. The SQL parts list the set's fields (as #FN[field]
// for the data engine when ReturnDAEString), sums of the bNeedSum ones, the others as the grouping, and the order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace U8ColumnSet
{
	public partial class clsColSetClass : clsColSet
	{
		private string userID = "";
		private string colSetID = "";
		private XmlDocument colSet;

		public bool ReturnDAEString { get; set; }

		/// <summary>Whether the column dialog offers the list's title.</summary>
		public bool isShowTitle { get; set; }

		public void Init(string connString, string userID)
		{
			this.userID = userID ?? "";
		}

		/// <summary>Takes the column set of an id: the user's copy, else the definition.</summary>
		public void setColMode(string colSetID, int mode, string reserved)
		{
			this.colSetID = colSetID;
			string file = File.Exists(UserFile) ? UserFile : Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ColSet"), colSetID + ".xml");
			colSet = new XmlDocument();
			colSet.Load(file);
		}

		private string UserFile
		{
			get
			{
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "U8ColSet");
				return Path.Combine(folder, colSetID + "." + userID + ".xml");
			}
		}

		public string getColInfo()
		{
			return colSet == null ? "" : colSet.OuterXml;
		}

		/// <summary>Lets the user choose the shown columns; keeps the choice as the user's copy.</summary>
		public void setCol()
		{
			if (colSet == null)
				return;
			using (Form dialog = new Form())
			{
				CheckedListBox list = new CheckedListBox();
				list.Dock = DockStyle.Fill;
				list.CheckOnClick = true;
				List<XmlElement> columns = Columns();
				foreach (XmlElement column in columns)
					list.Items.Add(column.GetAttribute("cCaption"), Flag(column, "bDisp"));
				Button ok = new Button();
				ok.Text = "确定";
				ok.Dock = DockStyle.Bottom;
				ok.DialogResult = DialogResult.OK;
				dialog.Text = "栏目设置";
				dialog.Controls.Add(list);
				dialog.Controls.Add(ok);
				dialog.AcceptButton = ok;
				dialog.StartPosition = FormStartPosition.CenterParent;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				for (int i = 0; i < columns.Count; i++)
					columns[i].SetAttribute("bDisp", list.GetItemChecked(i) ? "1" : "0");
			}
			Directory.CreateDirectory(Path.GetDirectoryName(UserFile));
			colSet.Save(UserFile);
		}

		private List<XmlElement> Columns()
		{
			List<XmlElement> columns = new List<XmlElement>();
			if (colSet != null)
			{
				foreach (XmlElement column in colSet.SelectNodes("//U8ColSet/Data/ColSet"))
				{
					if (column.GetAttribute("cFld").Trim().ToLower() != "selcol")
						columns.Add(column);
				}
			}
			return columns;
		}

		private static bool Flag(XmlElement column, string name)
		{
			string value = column.GetAttribute(name).Trim().ToLower();
			return value == "1" || value == "true";
		}

		private string Field(XmlElement column)
		{
			string field = column.GetAttribute("cFld");
			return ReturnDAEString ? "#FN[" + field + "]" : field;
		}

		private string Join(bool sums, bool others, bool asSum)
		{
			List<string> parts = new List<string>();
			foreach (XmlElement column in Columns())
			{
				bool sum = Flag(column, "bNeedSum");
				if (sum && sums)
					parts.Add(asSum ? "SUM(" + Field(column) + ") AS " + column.GetAttribute("cFld") : Field(column));
				else if (!sum && others)
					parts.Add(Field(column));
			}
			return string.Join(",", parts.ToArray());
		}

		public string GetSqlString()
		{
			return Join(true, true, false);
		}

		public string GetSqlSumString()
		{
			return Join(true, true, true);
		}

		public string GetSqlGroupString()
		{
			string group = Join(false, true, false);
			return group == "" ? "" : "GROUP BY " + group;
		}

		public string GetSumString()
		{
			return Join(true, false, true);
		}

		public string GetOrderString()
		{
			List<string> parts = new List<string>();
			foreach (XmlElement column in Columns())
			{
				string order = column.GetAttribute("cOrder").Trim().ToUpper();
				if (order == "ASC" || order == "DESC")
					parts.Add(Field(column) + " " + order);
			}
			return string.Join(",", parts.ToArray());
		}
	}
}
