/*
 * Lists the log rows whose DeleteTag is 0 in a grid with a leading checkbox column. The delete
 * button turns the ticked rows into a data/import/class document, with import type 3 and one menu
 * per row carrying its type, name, filename and number. It hands that document to
 * clsImport.mainObj.DeleteData and then reloads the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Mono.Data.Sqlite;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 导入删除: the imports of the log not deleted yet; the checked ones are deleted from the product again, each from
	/// its log copy of the data file, through clsImport.DeleteData (a strategy of type 3, delete, with the log number
	/// of each file).
	/// </summary>
	internal class DeleteData : Form
	{
		private DataGridView grid;
		private DataTable table;

		public DeleteData()
		{
			grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			Button btnDelete = new Button();
			btnDelete.Text = "删除";
			btnDelete.Dock = DockStyle.Bottom;
			btnDelete.Click += new EventHandler(btnDelete_Click);
			Controls.Add(grid);
			Controls.Add(btnDelete);
			Text = "导入删除";
			LoadLog();
		}

		private void LoadLog()
		{
			try
			{
				table = new DataTable();
				// Added before Fill so it becomes the first grid column; the false default fills
				// every loaded row, so the (bool) cast in btnDelete_Click does not meet DBNull.
				table.Columns.Add("选择", typeof(bool)).DefaultValue = false;
				using (SqliteConnection conn = MDIMain.OpenLog())
				{
					new SqliteDataAdapter("select * from log where DeleteTag = 0 order by 编号", conn).Fill(table);
				}
				grid.DataSource = table;
				foreach (DataGridViewColumn column in grid.Columns)
					column.ReadOnly = column.Name != "选择";
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, Text);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Commits the cell being edited, so a box just ticked reaches the table before the
			// rows are read.
			grid.EndEdit();
			XmlDocument para = new XmlDocument();
			para.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\ImportParameter.xml");
			XmlDocument doc = new XmlDocument();
			XmlElement data = doc.CreateElement("data");
			doc.AppendChild(data);
			// A shallow import copies the import element with its attributes but not its children;
			// its type attribute is then overwritten with 3.
			XmlElement import = (XmlElement)data.AppendChild(doc.ImportNode(para.SelectSingleNode("//import"), false));
			import.SetAttribute("type", "3");
			XmlElement cls = (XmlElement)data.AppendChild(doc.CreateElement("class"));
			foreach (DataRow row in table.Rows)
			{
				if (!(bool)row["选择"])
					continue;
				XmlElement menu = (XmlElement)cls.AppendChild(doc.CreateElement("menu"));
				menu.SetAttribute("id", row["type"].ToString());
				menu.SetAttribute("name", row["name"].ToString());
				menu.SetAttribute("filename", row["filename"].ToString());
				menu.SetAttribute("number", row["编号"].ToString());
			}
			// With nothing ticked, no call is made and the list stays as it is.
			if (!cls.HasChildNodes)
			{
				MessageBox.Show(this, "请选择要删除的导入", Text);
				return;
			}
			clsImport.mainObj.DeleteData(doc.OuterXml);
			LoadLog();
		}
	}
}
