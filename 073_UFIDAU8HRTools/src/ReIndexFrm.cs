/*
 * Fills the list on load with each table name that DBAccess.GetAllTable returns. On the button
 * click it walks that list in order and calls IsFinish once per table, advancing the progress bar.
 * Names for which IsFinish returns false are collected and shown when the loop ends. If loading
 * throws, the exception message replaces the count and the rebuild button is disabled, so a
 * rebuild cannot start.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.HR.Tools.Biz;

namespace UFIDA.U8.HR.Tools
{
	/// <summary>
	/// 数据库优化: rebuilds the indexes of the HR and wage tables, one table after another.
	/// </summary>
	public class ReIndexFrm : UFIDA.U8.HR.Win.Common.BaseForm
	{
		private ListBox lst_Table;
		private ProgressBar pgb_Index;
		private Label lbl_State;
		private Button btn_ReIndex;
		private Button btn_Close;

		public ReIndexFrm()
		{
			this.lst_Table = new ListBox();
			this.pgb_Index = new ProgressBar();
			this.lbl_State = new Label();
			this.btn_ReIndex = new Button();
			this.btn_Close = new Button();
			this.lst_Table.Location = new Point(12, 12);
			this.lst_Table.Size = new Size(360, 200);
			this.lst_Table.Name = "lst_Table";
			this.pgb_Index.Location = new Point(12, 220);
			this.pgb_Index.Size = new Size(360, 18);
			this.lbl_State.Location = new Point(12, 244);
			this.lbl_State.Size = new Size(360, 40);
			this.lbl_State.Name = "lbl_State";
			this.btn_ReIndex.Location = new Point(216, 290);
			this.btn_ReIndex.Size = new Size(75, 23);
			this.btn_ReIndex.Text = "优化";
			this.btn_ReIndex.Name = "btn_ReIndex";
			this.btn_ReIndex.Click += new EventHandler(this.btn_ReIndex_Click);
			this.btn_Close.Location = new Point(297, 290);
			this.btn_Close.Size = new Size(75, 23);
			this.btn_Close.Text = "关闭";
			this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
			this.ClientSize = new Size(384, 325);
			this.Controls.AddRange(new Control[] { this.lst_Table, this.pgb_Index, this.lbl_State, this.btn_ReIndex, this.btn_Close });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "数据库优化";
			this.Load += new EventHandler(this.ReIndexFrm_Load);
		}

		private void ReIndexFrm_Load(object sender, EventArgs e)
		{
			try
			{
				DataTable dt = new DBAccess(this.WinContext.UserSession).GetAllTable();
				foreach (DataRow row in dt.Rows)
				{
					// The returned table must carry a "name" column, or this indexer throws and
					// the catch below takes over.
					this.lst_Table.Items.Add(row["name"].ToString());
				}
				this.lbl_State.Text = string.Format("共{0}张表", dt.Rows.Count);
			}
			catch (Exception ex)
			{
				this.lbl_State.Text = ex.Message;
				this.btn_ReIndex.Enabled = false;
			}
		}

		/// <summary>
		/// Rebuilds each listed table's indexes and names the tables that failed.
		/// </summary>
		private void btn_ReIndex_Click(object sender, EventArgs e)
		{
			DBAccess da = new DBAccess(this.WinContext.UserSession);
			string failed = "";
			// With Maximum equal to the item count, one Value++ per table ends exactly at Maximum;
			// with zero tables the loop never runs and Value stays 0.
			this.pgb_Index.Maximum = this.lst_Table.Items.Count;
			this.pgb_Index.Value = 0;
			foreach (string table in this.lst_Table.Items)
			{
				this.lbl_State.Text = "正在优化" + table;
				// The loop runs on the UI thread without pumping messages, so only this forced
				// repaint makes the current table name visible.
				this.lbl_State.Refresh();
				if (!da.IsFinish(table))
				{
					failed += table + " ";
				}
				this.pgb_Index.Value++;
			}
			// An empty string means every call succeeded; with failing tables A and B it ends "A B
			// ".
			this.lbl_State.Text = failed == "" ? "优化完成！" : "优化完成，以下表未能优化：" + failed;
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
