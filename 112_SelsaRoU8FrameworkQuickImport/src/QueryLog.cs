using System;
using System.Data;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 导入日志查询: the rows of the import log, all of them or those a condition picks (QueryToken).
	/// </summary>
	internal class QueryLog : Form
	{
		private DataGridView grid;

		public QueryLog()
		{
			grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			Controls.Add(grid);
			Name = "QueryLog";
			Text = "导入日志查询";
			QueryToken("");
		}

		/// <summary>Shows the log rows that the where clause (such as " where token='..'", "" for all) picks.</summary>
		public void QueryToken(string where)
		{
			try
			{
				DataTable table = new DataTable();
				using (SqliteConnection conn = MDIMain.OpenLog())
				{
					new SqliteDataAdapter("select * from log" + where + " order by 编号", conn).Fill(table);
				}
				grid.DataSource = table;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, Text);
			}
		}
	}
}
