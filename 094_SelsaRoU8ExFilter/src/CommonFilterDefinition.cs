namespace SelsaRo.U8.Ex.Filter
{
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.MVCFramework;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// The dialog that defines a new filter from a query definition: its name, data source and
	/// data items. CommonFilterController does the work; OK closes it once the filter is saved.
	/// </summary>
	public class CommonFilterDefinition : FormView
	{
		protected internal TextBox txtName = new TextBox();
		protected internal PropertyEditor cmbSource = new PropertyEditor();
		protected internal DataGrid grid = new BodyGrid();
		protected internal Button btnOK = new Button();
		protected internal Button btnCancel = new Button();

		public CommonFilterDefinition()
		{
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FilterDefinition");
			ClientSize = new Size(600, 420);
			StartPosition = FormStartPosition.CenterParent;
			Panel header = QueryDefinitionLayout.Header(txtName, cmbSource);
			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 36;
			btnOK.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OK");
			btnCancel.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Cancel");
			btnOK.Bounds = new Rectangle(420, 6, 80, 24);
			btnCancel.Bounds = new Rectangle(508, 6, 80, 24);
			buttons.Controls.Add(btnOK);
			buttons.Controls.Add(btnCancel);
			grid.Dock = DockStyle.Fill;
			Controls.Add(grid);
			Controls.Add(header);
			Controls.Add(buttons);
		}

		protected override ControllerFactory getControllerFactory()
		{
			return new CommonFilterControllerFactory();
		}
	}
}
