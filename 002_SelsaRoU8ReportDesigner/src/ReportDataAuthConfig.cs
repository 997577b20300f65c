/*
 * Edits the rows of VQD_Rpt_DataAuthConfig for one code. The constructor reads the stored column
 * and kind pairs into an in-memory table. It works out whose columns may be chosen and binds the
 * table to a grid with two drop-down columns. Nothing is written until OK, which replaces every
 * stored row for the code inside one transaction; Cancel or Esc leaves the database as it was.
 */
namespace SelsaRo.U8.Report.Designer
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.Filter;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// The data permissions of a report or voucher (VQD_Rpt_DataAuthConfig): which columns of its
	/// data source are limited to the values a user is granted, and by which kind of object
	/// (DataAuthObject). A voucher's columns are those of its header table.
	/// </summary>
	public class ReportDataAuthConfig : Form
	{
		private readonly string code;
		private readonly DataTable config = new DataTable("DataAuthConfig");
		private readonly BodyGrid grid = new BodyGrid();

		/// <summary>
		/// With an empty type the data source name is used as given.
		/// </summary>
		public ReportDataAuthConfig(string code, string datasource) : this(code, datasource, "")
		{
		}

		public ReportDataAuthConfig(string code, string datasource, string type)
		{
			this.code = code;
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Auth");
			ClientSize = new Size(460, 340);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;

			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				conn.Open();
				SqlCommand cmd = new SqlCommand("select ColName, AuthType from VQD_Rpt_DataAuthConfig where Code = @code", conn);
				cmd.Parameters.Add(new SqlParameter("@code", code));
				// The table takes its two columns from the select, and their names match the
				// grid's mapping names below.
				new SqlDataAdapter(cmd).Fill(config);
				if (type == "Voucher")
				{
					cmd = new SqlCommand("select Source from VQD_SubSource where SourceID = @source and Type = 'Header'", conn);
					cmd.Parameters.Add(new SqlParameter("@source", datasource));
					object header = cmd.ExecuteScalar();
					// A source with no header row leaves an empty name.
					datasource = header == null ? "" : header.ToString();
				}
			}

			System.Text.StringBuilder columns = new System.Text.StringBuilder();
			// The separator is added only after the first name: columns A, B and C give "A,B,C",
			// the drop-down's choices.
			foreach (DictionaryDesp c in IDataDictionary.getColumnsOfTV(datasource))
				columns.Append(columns.Length > 0 ? "," : "").Append(c.Name);
			DataGridTableStyle style = new DataGridTableStyle();
			// The style applies only because this equals the table's name, "DataAuthConfig".
			style.MappingName = config.TableName;
			DataGridPropertyEditorColumn col = new DataGridPropertyEditorColumn();
			col.MappingName = "ColName";
			col.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Column");
			col.PropertyType = typeof(enumClass);
			col.StandardValues = columns.ToString();
			col.Width = 200;
			style.GridColumnStyles.Add(col);
			col = new DataGridPropertyEditorColumn();
			col.MappingName = "AuthType";
			col.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.AuthType");
			col.PropertyType = typeof(enumClass);
			col.StandardValues = string.Join(",", Enum.GetNames(typeof(DataAuthObject)));
			col.Width = 200;
			style.GridColumnStyles.Add(col);
			grid.TableStyles.Add(style);
			grid.DataSource = config;
			grid.Dock = DockStyle.Fill;
			grid.AddingRow += delegate { config.Rows.Add(config.NewRow()); };
			grid.DeletingRow += delegate
			{
				// Acts only when the grid's current index lies inside the table's rows. Delete
				// marks a loaded row Deleted, which the save skips.
				if (grid.CurrentRowIndex >= 0 && grid.CurrentRowIndex < config.Rows.Count)
					config.Rows[grid.CurrentRowIndex].Delete();
			};

			FlowLayoutPanel bar = new FlowLayoutPanel();
			bar.Dock = DockStyle.Bottom;
			// Right-to-left flow puts Cancel, added first, at the right edge and OK to its left.
			bar.FlowDirection = FlowDirection.RightToLeft;
			bar.Height = 34;
			Button btnCancel = new Button();
			btnCancel.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			Button btnOK = new Button();
			btnOK.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OK");
			btnOK.Click += new EventHandler(btnOK_Click);
			bar.Controls.Add(btnCancel);
			bar.Controls.Add(btnOK);
			// Esc clicks Cancel, whose DialogResult closes a dialog shown with ShowDialog without
			// saving.
			CancelButton = btnCancel;
			Controls.Add(grid);
			Controls.Add(bar);
		}

		/// <summary>
		/// Replaces the report's restricted columns with those in the grid; a row without a
		/// column or a kind is left out.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Commits a cell still being edited into its row, so the save sees it.
				BindingContext[config].EndCurrentEdit();
				using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
				{
					conn.Open();
					SqlTransaction tran = conn.BeginTransaction();
					try
					{
						// Delete-then-insert: stored X and Y, with the grid keeping Y and adding
						// Z, become Y and Z; any failure rolls back to X and Y.
						SqlCommand cmd = new SqlCommand("delete from VQD_Rpt_DataAuthConfig where Code = @code", conn, tran);
						cmd.Parameters.Add(new SqlParameter("@code", code));
						cmd.ExecuteNonQuery();
						foreach (DataRow r in config.Rows)
						{
							// The RowState test comes first because reading a column of a Deleted
							// row throws; rows missing a column or a kind are skipped.
							if (r.RowState == DataRowState.Deleted || r["ColName"].ToString() == "" || r["AuthType"].ToString() == "")
								continue;
							cmd = new SqlCommand("insert into VQD_Rpt_DataAuthConfig (Code, ColName, AuthType) values (@code, @col, @type)", conn, tran);
							cmd.Parameters.Add(new SqlParameter("@code", code));
							cmd.Parameters.Add(new SqlParameter("@col", r["ColName"].ToString()));
							cmd.Parameters.Add(new SqlParameter("@type", r["AuthType"].ToString()));
							cmd.ExecuteNonQuery();
						}
						tran.Commit();
					}
					catch
					{
						tran.Rollback();
						// Rethrown so the outer catch shows the message.
						throw;
					}
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// On failure the window stays open with the grid as it was, so the user can retry
				// or cancel.
				UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
