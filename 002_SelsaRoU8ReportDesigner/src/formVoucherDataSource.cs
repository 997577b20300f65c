namespace SelsaRo.U8.Report.Designer
{
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.MVCFramework;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// The data source window of a custom voucher: its tables (header, body, list), the root
	/// tables each is built on and the vouchers it refers to, the columns of the chosen root and
	/// the voucher's own columns. DataSourceController does the work; the voucher definition
	/// saves its own row through DataSourcePersist inside the same transaction.
	/// </summary>
	public class formVoucherDataSource : FormView
	{
		protected internal ToolTip toolTip = new ToolTip();
		protected internal ToolBar toolBar = new ToolBar();
		protected internal ToolBarButton tlbSave = new ToolBarButton();
		protected internal ToolBarButton tlbCancel = new ToolBarButton();
		protected internal ToolBarButton tlbHelp = new ToolBarButton();
		protected internal ToolBarButton tlbExit = new ToolBarButton();
		protected internal TextBox txtName = new TextBox();
		protected internal CheckBox cbShowSysColumn = new CheckBox();
		protected internal BodyGrid gridBase = new BodyGrid();
		protected internal BodyGrid gridSource = new BodyGrid();
		protected internal BodyGrid gridSourceVoucher = new BodyGrid();
		protected internal BodyGrid gridSourceColumn = new BodyGrid();
		protected internal BodyGrid gridColumn = new BodyGrid();
		protected internal Button btnAdd = new Button();
		protected internal Button btnDel = new Button();
		protected internal Button btnAddTo = new Button();
		protected internal Button btnAddColumn = new Button();
		protected internal Button btnDelColumn = new Button();
		protected internal Button btnSelectColumns = new Button();
		protected internal Button btnSearch = new Button();
		protected internal TextBox txtSearch = new TextBox();

		private bool dataSourceHasChanged;
		private bool dataSourceHasSaved;

		/// <summary>Raised inside the transaction that saves the data source.</summary>
		public event DataSourcePersistedEventHandler DataSourcePersist;

		public formVoucherDataSource()
		{
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DataSource");
			ClientSize = new Size(960, 640);
			StartPosition = FormStartPosition.CenterScreen;
			DefinitionLayout.Toolbar(toolBar, "Save,Cancel,Help,Exit", tlbSave, tlbCancel, tlbHelp, tlbExit);

			Panel top = new Panel();
			top.Dock = DockStyle.Top;
			top.Height = 36;
			DefinitionLayout.Field(top, "SelsaRo.U8.Ex.Resource.Designer.Name", txtName, 0, 0);
			cbShowSysColumn.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.ShowSysColumn");
			cbShowSysColumn.Bounds = new Rectangle(380, 8, 200, 22);
			top.Controls.Add(cbShowSysColumn);

			Panel tables = new Panel();
			tables.Dock = DockStyle.Top;
			tables.Height = 220;
			Control voucher = Box("SelsaRo.U8.Ex.Resource.Designer.SourceVoucher", gridSourceVoucher);
			voucher.Dock = DockStyle.Right;
			voucher.Width = 260;
			Control source = Box("SelsaRo.U8.Ex.Resource.Designer.SourceTable", gridSource);
			source.Dock = DockStyle.Right;
			source.Width = 300;
			Control subSource = Box("SelsaRo.U8.Ex.Resource.Designer.SubSource", gridBase, btnAdd, "Add", btnDel, "Delete");
			tables.Controls.Add(subSource);
			tables.Controls.Add(source);
			tables.Controls.Add(voucher);

			Panel columns = new Panel();
			columns.Dock = DockStyle.Fill;
			Control available = Box("SelsaRo.U8.Ex.Resource.Designer.SourceColumn", gridSourceColumn, btnSearch, "Search", btnSelectColumns, "SelectColumns");
			available.Dock = DockStyle.Left;
			available.Width = 360;
			txtSearch.Dock = DockStyle.Top;
			available.Controls.Add(txtSearch);
			Panel middle = new Panel();
			middle.Dock = DockStyle.Left;
			middle.Width = 50;
			btnAddTo.Text = ">>";
			btnAddTo.Bounds = new Rectangle(6, 80, 38, 26);
			middle.Controls.Add(btnAddTo);
			Control selected = Box("SelsaRo.U8.Ex.Resource.Designer.Column", gridColumn, btnAddColumn, "Add", btnDelColumn, "Delete");
			columns.Controls.Add(selected);
			columns.Controls.Add(middle);
			columns.Controls.Add(available);

			Controls.Add(columns);
			Controls.Add(tables);
			Controls.Add(top);
			Controls.Add(toolBar);
		}

		/// <summary>A captioned box filling with a grid, with buttons (control, caption key) under it.</summary>
		private static Control Box(string key, BodyGrid grid, params object[] buttons)
		{
			GroupBox box = new GroupBox();
			box.Text = ResourceHelper.GetString(key);
			box.Dock = DockStyle.Fill;
			grid.Dock = DockStyle.Fill;
			grid.CaptionVisible = false;
			box.Controls.Add(grid);
			if (buttons.Length > 0)
			{
				FlowLayoutPanel bar = new FlowLayoutPanel();
				bar.Dock = DockStyle.Bottom;
				bar.Height = 32;
				for (int i = 0; i < buttons.Length; i += 2)
				{
					Button b = (Button)buttons[i];
					b.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer." + buttons[i + 1]);
					bar.Controls.Add(b);
				}
				box.Controls.Add(bar);
			}
			return box;
		}

		/// <summary>Whether the data source was changed (and saved) in this window.</summary>
		public bool DataSourceHasChanged
		{
			get { return dataSourceHasChanged; }
			set { dataSourceHasChanged = value; }
		}

		/// <summary>Whether the data source was saved in this window.</summary>
		public bool DataSourceHasSaved
		{
			get { return dataSourceHasSaved; }
			set { dataSourceHasSaved = value; }
		}

		/// <summary>Lets the voucher definition write its row in the data source's transaction.</summary>
		public void AfterDataSourceSaved(SqlConnection conn, SqlTransaction tran, bool bNew)
		{
			if (DataSourcePersist != null)
				DataSourcePersist(conn, tran, bNew);
		}

		protected override ControllerFactory getControllerFactory()
		{
			return new DataSourceControllerFactory();
		}
	}
}
