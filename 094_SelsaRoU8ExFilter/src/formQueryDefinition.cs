/*
 * Builds the query-definition window and holds the layout helpers that the definition dialogs of
 * this namespace share. The window only creates and places controls, and its behaviour comes from
 * the controller made by QueryDefinitionControllerFactory through the FormView base.
 * QueryDefinitionLayout gives each dialog toolbar captions from resource keys, label-and-field
 * rows 28 pixels apart, and an OK/Cancel pair set as the form's accept and cancel buttons.
 */
namespace SelsaRo.U8.Ex.Filter
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.MVCFramework;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// The query-definition window: the queries in a tree, the chosen one's code, name and filter.
	/// QueryDefinitionController does the work.
	/// </summary>
	public class formQueryDefinition : FormView
	{
		protected internal ToolBar toolBar = new ToolBar();
		protected internal ToolBarButton tlbNew = new ToolBarButton();
		protected internal ToolBarButton tlbDelete = new ToolBarButton();
		protected internal ToolBarButton tlbSave = new ToolBarButton();
		protected internal ToolBarButton tlbCancel = new ToolBarButton();
		protected internal ToolBarButton tlbDesign = new ToolBarButton();
		protected internal ToolBarButton tlbHelp = new ToolBarButton();
		protected internal ToolBarButton tlbExit = new ToolBarButton();
		protected internal TreeView tvFilter = new TreeView();
		protected internal TextBox txtCode = new TextBox();
		protected internal TextBox txtName = new TextBox();
		protected internal PropertyEditor cmbSource = new PropertyEditor();
		protected internal Button btnAdd = new Button();

		public formQueryDefinition()
		{
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QueryDefinition");
			ClientSize = new Size(640, 420);
			QueryDefinitionLayout.Toolbar(toolBar, "New,Delete,Save,Cancel,Design,Help,Exit", tlbNew, tlbDelete, tlbSave, tlbCancel, tlbDesign, tlbHelp, tlbExit);
			Panel header = QueryDefinitionLayout.Header(txtName, cmbSource);
			// The code goes on row 2, under name and source, so the header, built 64 pixels tall
			// for two rows, grows by one 28-pixel row.
			QueryDefinitionLayout.Field(header, ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Code"), txtCode, 2);
			header.Height += 28;
			btnAdd.Text = "+";
			// The add button sits 4 pixels right of the source field and matches its top and
			// height; with the bounds Field sets, it starts at x 364, y 34.
			btnAdd.Bounds = new Rectangle(cmbSource.Right + 4, cmbSource.Top, 24, cmbSource.Height);
			header.Controls.Add(btnAdd);
			// The header is set to Fill because this window has no grid, so it takes all the space
			// the tree and toolbar leave.
			header.Dock = DockStyle.Fill;
			tvFilter.Dock = DockStyle.Left;
			tvFilter.Width = 200;
			tvFilter.HideSelection = false;
			Controls.Add(header);
			Controls.Add(tvFilter);
			Controls.Add(toolBar);
		}

		protected override ControllerFactory getControllerFactory()
		{
			return new QueryDefinitionControllerFactory();
		}
	}

	/// <summary>The layout the definition windows share: their toolbar and their name/source fields.</summary>
	internal static class QueryDefinitionLayout
	{
		internal static void Toolbar(ToolBar toolBar, string keys, params ToolBarButton[] buttons)
		{
			// Keys and buttons pair by position, so the third key, Save, captions the third
			// button; keys must have at least as many entries as there are buttons.
			string[] names = keys.Split(',');
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource." + names[i]);
				toolBar.Buttons.Add(buttons[i]);
			}
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.TextAlign = ToolBarTextAlign.Right;
		}

		internal static Panel Header(TextBox txtName, PropertyEditor cmbSource)
		{
			Panel header = new Panel();
			header.Dock = DockStyle.Top;
			header.Height = 64;
			Field(header, ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name"), txtName, 0);
			Field(header, ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSource"), cmbSource, 1);
			return header;
		}

		/// <summary>OK (running onOK) and Cancel buttons at (x, y) of the parent, as the form's accept and cancel buttons.</summary>
		internal static void OkCancel(Form form, Control parent, int x, int y, EventHandler onOK)
		{
			Button btnOK = new Button();
			btnOK.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OK");
			btnOK.Bounds = new Rectangle(x, y, 75, 24);
			btnOK.Click += onOK;
			Button btnCancel = new Button();
			btnCancel.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Cancel");
			// Cancel sits 85 pixels right of OK, which leaves a 10-pixel gap between the two
			// 75-pixel buttons.
			btnCancel.Bounds = new Rectangle(x + 85, y, 75, 24);
			// Cancel closes a modal form through its DialogResult alone, so it needs no handler,
			// while onOK must set DialogResult itself to close the form.
			btnCancel.DialogResult = DialogResult.Cancel;
			parent.Controls.Add(btnOK);
			parent.Controls.Add(btnCancel);
			form.AcceptButton = btnOK;
			form.CancelButton = btnCancel;
		}

		internal static void Field(Panel panel, string caption, Control field, int line)
		{
			Label label = new Label();
			label.Text = caption;
			label.Bounds = new Rectangle(8, 8 + line * 28, 90, 22);
			field.Bounds = new Rectangle(100, 6 + line * 28, 260, 22);
			panel.Controls.Add(label);
			panel.Controls.Add(field);
		}
	}
}
