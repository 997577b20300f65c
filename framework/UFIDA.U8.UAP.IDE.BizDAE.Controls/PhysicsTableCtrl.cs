/*
 * Builds the editor in code: a four-column header of label and text box pairs, a grid of the
 * table's columns, and a row of buttons. Assigning Table binds the boxes and the grid to that
 * object and decides what may be edited. Refresh swaps in the columns read from the database,
 * carrying descriptions over by column name. OK saves through the configuration proxy and then
 * closes the parent form; both report errors in a message box and leave the form open.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 物理表控件: shows a physics table's metadata and lets the descriptions, data types and keys of its columns be
	/// edited; Refresh re-reads the columns from the application database (descriptions kept), OK saves the table
	/// through the configuration service and closes the form with OK.
	/// </summary>
	public class PhysicsTableCtrl : UserControl
	{
		/// <summary>
		/// Edited in place: the text boxes bind straight to its properties, and the grid rows are
		/// its own column objects.
		/// </summary>
		private PhysicsTable _table;
		private TextBox txtName = new TextBox();
		private TextBox txtProjectNo = new TextBox();
		private TextBox txtSubNo = new TextBox();
		private TextBox txtDescription = new TextBox();
		private TextBox txtDescriptionTW = new TextBox();
		private TextBox txtDescriptionUS = new TextBox();
		private DataGridView dgColumns = new DataGridView();
		private Button btnRefresh = new Button();
		private Button btnOk = new Button();
		private Button btnCancel = new Button();

		public PhysicsTableCtrl()
		{
			TableLayoutPanel head = new TableLayoutPanel();
			head.Dock = DockStyle.Top;
			// Four columns hold two label and box pairs per row; the two 50 percent columns split
			// the spare width evenly between the boxes.
			head.ColumnCount = 4;
			head.AutoSize = true;
			head.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			head.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			head.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			head.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			AddField(head, "物理表名称", txtName);
			AddField(head, "项目编号", txtProjectNo);
			AddField(head, "子产品编号", txtSubNo);
			AddField(head, "描述信息（简体）", txtDescription);
			AddField(head, "描述信息（繁體）", txtDescriptionTW);
			AddField(head, "描述信息(English)", txtDescriptionUS);
			txtName.ReadOnly = true;
			txtProjectNo.ReadOnly = true;

			dgColumns.Dock = DockStyle.Fill;
			dgColumns.AutoGenerateColumns = false;
			dgColumns.AllowUserToAddRows = false;
			dgColumns.AllowUserToDeleteRows = false;
			dgColumns.RowHeadersWidth = 30;
			dgColumns.Columns.Add(TextColumn("列名称", "Name", 120, true));
			DataGridViewComboBoxColumn typeColumn = new DataGridViewComboBoxColumn();
			typeColumn.HeaderText = "数据类型";
			typeColumn.DataPropertyName = "DataType";
			typeColumn.DataSource = Enum.GetValues(typeof(DataTypeEnum));
			typeColumn.Width = 80;
			dgColumns.Columns.Add(typeColumn);
			DataGridViewCheckBoxColumn keyColumn = new DataGridViewCheckBoxColumn();
			keyColumn.HeaderText = "主键";
			keyColumn.DataPropertyName = "BePrimaryKey";
			keyColumn.Width = 40;
			dgColumns.Columns.Add(keyColumn);
			dgColumns.Columns.Add(TextColumn("描述信息（简体）", "DescriptionCN", 160, false));
			dgColumns.Columns.Add(TextColumn("描述信息（繁體）", "DescriptionTW", 160, false));
			dgColumns.Columns.Add(TextColumn("描述信息(English)", "DescriptionUS", 160, false));

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			// Right-to-left flow puts Cancel, added first, at the far right, then OK, then
			// Refresh.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 32;
			btnCancel.Text = "取消";
			btnOk.Text = "确定";
			btnRefresh.Text = "刷新";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnRefresh.Click += new EventHandler(btnRefresh_Click);
			buttons.Controls.AddRange(new Control[] { btnCancel, btnOk, btnRefresh });

			// Docking lays out the last-added control first, so the header and the button row take
			// their edges and the grid fills what is left.
			Controls.Add(dgColumns);
			Controls.Add(buttons);
			Controls.Add(head);
		}

		private static void AddField(TableLayoutPanel panel, string text, TextBox box)
		{
			Label label = new Label();
			label.Text = text;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			// The box fills its cell, so it widens with its percent column.
			box.Dock = DockStyle.Fill;
			panel.Controls.Add(label);
			panel.Controls.Add(box);
		}

		private static DataGridViewTextBoxColumn TextColumn(string header, string property, int width, bool readOnly)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = header;
			column.DataPropertyName = property;
			column.Width = width;
			column.ReadOnly = readOnly;
			return column;
		}

		/// <summary>物理表; edits go straight into the object shown.</summary>
		public PhysicsTable Table
		{
			get { return _table; }
			set
			{
				_table = value;
				ShowTable();
			}
		}

		private void ShowTable()
		{
			// Old bindings are cleared first, because binding Text a second time on the same box
			// throws.
			foreach (TextBox box in new TextBox[] { txtName, txtProjectNo, txtSubNo, txtDescription, txtDescriptionTW, txtDescriptionUS })
				box.DataBindings.Clear();
			dgColumns.DataSource = null;
			// A null table disables the whole control and leaves it empty.
			Enabled = _table != null;
			if (_table == null)
				return;
			txtName.DataBindings.Add("Text", _table, "Name");
			txtProjectNo.DataBindings.Add("Text", _table, "ProjectNo");
			txtSubNo.DataBindings.Add("Text", _table, "SubNo");
			txtDescription.DataBindings.Add("Text", _table, "DescriptionCN");
			txtDescriptionTW.DataBindings.Add("Text", _table, "DescriptionTW");
			txtDescriptionUS.DataBindings.Add("Text", _table, "DescriptionUS");
			// ArrayList copies the list of column references: grid edits reach the table's column
			// objects, but a replaced column list shows only after ShowTable runs again.
			dgColumns.DataSource = new ArrayList(_table.Columns);
			// only the current project's tables may change
			bool editable = BizDAEContext.Current.BeCurrentProject(_table.ProjectNo);
			txtSubNo.ReadOnly = !editable;
			txtDescription.ReadOnly = !editable;
			txtDescriptionTW.ReadOnly = !editable;
			txtDescriptionUS.ReadOnly = !editable;
			dgColumns.ReadOnly = !editable;
			// Names stay read-only even for an editable table; Refresh matches old and new columns
			// by name.
			dgColumns.Columns[0].ReadOnly = true;
			btnOk.Enabled = editable;
			btnRefresh.Enabled = editable;
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			try
			{
				PhysicsTableColumn[] columns = SQLSvrHelper.GetColumns(BizDAEContext.Current.UFDataDBConnStr, _table.Name);
				// An empty result is taken to mean the table is missing from the database and
				// changes nothing.
				if (columns.Length == 0)
				{
					MessageBox.Show(string.Format("数据库中没有表'{0}'！", _table.Name));
					return;
				}
				foreach (PhysicsTableColumn column in columns)
				{
					// Columns are matched by name: a database column that is new gets no
					// descriptions, and a stored column no longer in the database is dropped by
					// the Clear below. E.g. stored A, B and database A, C leave A with its
					// descriptions and C without.
					TableColumn old = _table.Columns[column.Name];
					if (old == null)
						continue;
					column.DescriptionCN = old.DescriptionCN;
					column.DescriptionTW = old.DescriptionTW;
					column.DescriptionUS = old.DescriptionUS;
					column.Description = old.Description;
				}
				_table.Columns.Clear();
				_table.Columns.AddRange(columns);
				// Rebinds so the grid shows the new column list.
				ShowTable();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Commits a cell still being edited into its column object before the save.
				dgColumns.EndEdit();
				// The plain Description is set from the simplified-Chinese text.
				_table.Description = _table.DescriptionCN;
				BizDAEContext.Current.ConfigProxy.UpdateTable(_table);
				// Goes through ParentForm, so the control must sit on a form; the form closes only
				// after the save has returned.
				ParentForm.DialogResult = DialogResult.OK;
				ParentForm.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			ParentForm.DialogResult = DialogResult.Cancel;
			ParentForm.Close();
		}
	}
}
