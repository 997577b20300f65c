/*
 * Builds the my-reports window: a toolbar, a left tree, a splitter and a right panel with a
 * three-line header over a grid. Each control is a protected internal field, so other code in the
 * assembly can reach it. The controller comes from MyReportsControllerFactory, and the constructor
 * wires no events.
 */
namespace SelsaRo.U8.Report.Designer
{
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.MVCFramework;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// The "my reports" window: the reports in a tree, the chosen one's code, name, data source,
	/// filter and description, and its views in a grid. MyReportsController does the work.
	/// </summary>
	public class MyReports : FormView
	{
		protected internal TextBox txtHidden = new TextBox();
		protected internal TextBox txtCode = new TextBox();
		protected internal TextBox txtName = new TextBox();
		protected internal TextBox txtDescription = new TextBox();
		protected internal PropertyEditor cmbSource = new PropertyEditor();
		protected internal PropertyEditor cmbQuery = new PropertyEditor();
		protected internal BodyGrid grid = new BodyGrid();
		protected internal TreeView tvFilter = new TreeView();
		protected internal ToolTip toolTip = new ToolTip();
		protected internal ToolBar toolBar = new ToolBar();
		/// <summary>
		/// These buttons are captioned by position from the key list in the constructor's Toolbar
		/// call, so the keys and the button arguments must stay in the same order and count.
		/// </summary>
		protected internal ToolBarButton tlbNew = new ToolBarButton();
		protected internal ToolBarButton tlbDelete = new ToolBarButton();
		protected internal ToolBarButton tlbSave = new ToolBarButton();
		protected internal ToolBarButton tlbCancel = new ToolBarButton();
		protected internal ToolBarButton tlbDesign = new ToolBarButton();
		protected internal ToolBarButton tlbAuth = new ToolBarButton();
		protected internal ToolBarButton tlbHelp = new ToolBarButton();

		public MyReports()
		{
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.MyReport");
			ClientSize = new Size(880, 560);
			StartPosition = FormStartPosition.CenterScreen;
			DefinitionLayout.Toolbar(toolBar, "Add,Delete,Save,Cancel,Design,Auth,Help", tlbNew, tlbDelete, tlbSave, tlbCancel, tlbDesign, tlbAuth, tlbHelp);
			Panel header = new Panel();
			header.Dock = DockStyle.Top;
			header.Height = 98;
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Code", txtCode, 0, 0);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Name", txtName, 0, 1);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.DataSource", cmbSource, 1, 0);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Filter", cmbQuery, 1, 1);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Description", txtDescription, 2, 0);
			// Fields start at x 100 and are 260 wide; 640 stretches the description to x 740, the
			// right edge of the second column's field (480 + 260).
			txtDescription.Width = 640;
			header.Controls.Add(DefinitionLayout.Hidden(txtHidden));
			grid.Dock = DockStyle.Fill;
			grid.CaptionText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ViewName");
			Panel right = new Panel();
			right.Dock = DockStyle.Fill;
			right.Controls.Add(grid);
			// Docking works from the last-added control, so the header takes the top 98 pixels
			// first and the grid fills the rest.
			right.Controls.Add(header);
			Controls.Add(right);
			Splitter splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			Controls.Add(splitter);
			Controls.Add(DefinitionLayout.Tree(tvFilter));
			// Added last, the toolbar is docked first across the full width; then the 220-pixel
			// tree takes the left, the splitter sits beside it, and the right panel fills what is
			// left.
			Controls.Add(toolBar);
		}

		protected override ControllerFactory getControllerFactory()
		{
			return new MyReportsControllerFactory();
		}
	}
}
