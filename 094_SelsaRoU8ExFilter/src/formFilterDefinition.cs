/*
 * The filter-definition window only creates and places its controls. All behaviour comes from the
 * controller that FilterDefinitionControllerFactory supplies to the FormView base, and that
 * controller reaches the controls through their protected internal fields.
 */
namespace SelsaRo.U8.Ex.Filter
{
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.MVCFramework;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// The filter-definition window: the definitions in a tree, the chosen one's name, data source
	/// and data items. FilterDefinitionController does the work.
	/// </summary>
	public class formFilterDefinition : FormView
	{
		protected internal ToolBar toolBar = new ToolBar();
		protected internal ToolBarButton tlbNew = new ToolBarButton();
		protected internal ToolBarButton tlbDelete = new ToolBarButton();
		protected internal ToolBarButton tlbSave = new ToolBarButton();
		protected internal ToolBarButton tlbCancel = new ToolBarButton();
		protected internal ToolBarButton tlbHelp = new ToolBarButton();
		protected internal ToolBarButton tlbExit = new ToolBarButton();
		protected internal TreeView tvFilter = new TreeView();
		protected internal TextBox txtName = new TextBox();
		protected internal PropertyEditor cmbSource = new PropertyEditor();
		protected internal DataGrid grid = new BodyGrid();

		public formFilterDefinition()
		{
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FilterDefinition");
			ClientSize = new System.Drawing.Size(760, 520);
			// Button captions come from resource keys built from this comma list, paired with the
			// buttons by position.
			QueryDefinitionLayout.Toolbar(toolBar, "New,Delete,Save,Cancel,Help,Exit", tlbNew, tlbDelete, tlbSave, tlbCancel, tlbHelp, tlbExit);
			Panel header = QueryDefinitionLayout.Header(txtName, cmbSource);
			grid.Dock = DockStyle.Fill;
			tvFilter.Dock = DockStyle.Left;
			tvFilter.Width = 200;
			tvFilter.HideSelection = false;
			// Docked controls are laid out in reverse order of adding: the toolbar takes the top
			// edge, the tree the left edge, the header the top of the rest, and the grid fills
			// what remains, so reordering these calls changes the layout.
			Controls.Add(grid);
			Controls.Add(header);
			Controls.Add(tvFilter);
			Controls.Add(toolBar);
		}

		protected override ControllerFactory getControllerFactory()
		{
			return new FilterDefinitionControllerFactory();
		}
	}
}
