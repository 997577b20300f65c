/*
 * Builds the print template window: a toolbar, a left tree, a splitter and a right panel with a
 * three-line header over the layouts grid. Each control is a protected internal field, so other
 * code in the assembly can reach it. The controller comes from PrintTemplateControllerFactory, and
 * the constructor wires no events.
 */
namespace SelsaRo.U8.Report.Designer
{
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.MVCFramework;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// The print template window: categories and their templates in a tree, the chosen
	/// template's code, name, data source, category and description, and its layouts in a grid.
	/// PrintTemplateController does the work.
	/// </summary>
	public class PrintTemplate : FormView
	{
		protected internal TextBox txtHidden = new TextBox();
		protected internal TextBox txtCode = new TextBox();
		protected internal TextBox txtName = new TextBox();
		protected internal TextBox txtDescription = new TextBox();
		/// <summary>
		/// Unlike the other header fields it is not placed by Field; it is added to the header with
		/// no caption and no bounds set in this constructor.
		/// </summary>
		protected internal TextBox lblID = new TextBox();
		protected internal PropertyEditor cmbSource = new PropertyEditor();
		protected internal PropertyEditor CategoryEditor = new PropertyEditor();
		protected internal BodyGrid grid = new BodyGrid();
		protected internal TreeView tvFilter = new TreeView();
		protected internal ToolTip toolTip = new ToolTip();
		protected internal ToolBar toolBar = new ToolBar();
		/// <summary>
		/// Six buttons, captioned by position from the key list in the constructor, so keys and
		/// arguments must keep the same order and count; there is no authorization button here.
		/// </summary>
		protected internal ToolBarButton tlbNew = new ToolBarButton();
		protected internal ToolBarButton tlbDelete = new ToolBarButton();
		protected internal ToolBarButton tlbSave = new ToolBarButton();
		protected internal ToolBarButton tlbCancel = new ToolBarButton();
		protected internal ToolBarButton tlbDesign = new ToolBarButton();
		protected internal ToolBarButton tlbHelp = new ToolBarButton();

		public PrintTemplate()
		{
			Text = ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Print");
			ClientSize = new Size(880, 560);
			StartPosition = FormStartPosition.CenterScreen;
			DefinitionLayout.Toolbar(toolBar, "Add,Delete,Save,Cancel,Design,Help", tlbNew, tlbDelete, tlbSave, tlbCancel, tlbDesign, tlbHelp);
			Panel header = new Panel();
			header.Dock = DockStyle.Top;
			header.Height = 98;
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Code", txtCode, 0, 0);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Name", txtName, 0, 1);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.DataSource", cmbSource, 1, 0);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Category", CategoryEditor, 1, 1);
			DefinitionLayout.Field(header, "SelsaRo.U8.Ex.Resource.Designer.Description", txtDescription, 2, 0);
			txtDescription.Width = 640;
			header.Controls.Add(DefinitionLayout.Hidden(txtHidden));
			header.Controls.Add(lblID);
			grid.Dock = DockStyle.Fill;
			grid.CaptionText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.TemplateName");
			Panel right = new Panel();
			right.Dock = DockStyle.Fill;
			right.Controls.Add(grid);
			// Docking works from the last-added control, so the header takes the top 98 pixels and
			// the grid fills the rest.
			right.Controls.Add(header);
			Controls.Add(right);
			Splitter splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			Controls.Add(splitter);
			Controls.Add(DefinitionLayout.Tree(tvFilter));
			// Added last, the toolbar is docked first across the full width, then the tree on the
			// left, the splitter beside it, and the right panel in what remains.
			Controls.Add(toolBar);
		}

		protected override ControllerFactory getControllerFactory()
		{
			return new PrintTemplateControllerFactory();
		}
	}
}
