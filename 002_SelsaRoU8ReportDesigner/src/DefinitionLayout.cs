namespace SelsaRo.U8.Report.Designer
{
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// Builds the parts the definition windows share: a toolbar of captioned buttons, captioned
	/// fields, the tree on the left.
	/// </summary>
	internal static class DefinitionLayout
	{
		/// <summary>Buttons captioned "SelsaRo.U8.Ex.Resource.Designer." + key, in order.</summary>
		internal static void Toolbar(ToolBar toolBar, string keys, params ToolBarButton[] buttons)
		{
			string[] names = keys.Split(',');
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer." + names[i]);
				toolBar.Buttons.Add(buttons[i]);
			}
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.TextAlign = ToolBarTextAlign.Right;
			toolBar.Dock = DockStyle.Top;
		}

		/// <summary>A caption and its field on a line of a panel (28 pixels a line), in one of two columns.</summary>
		internal static void Field(Control panel, string key, Control field, int line, int column)
		{
			Label label = new Label();
			label.Text = ResourceHelper.GetString(key);
			label.Bounds = new Rectangle(8 + column * 380, 10 + line * 28, 90, 22);
			label.TextAlign = ContentAlignment.MiddleLeft;
			field.Bounds = new Rectangle(100 + column * 380, 8 + line * 28, 260, 22);
			panel.Controls.Add(label);
			panel.Controls.Add(field);
		}

		internal static TreeView Tree(TreeView tree)
		{
			tree.Dock = DockStyle.Left;
			tree.Width = 220;
			tree.HideSelection = false;
			return tree;
		}

		/// <summary>Takes the focus so that edits of the bound fields are committed; out of sight.</summary>
		internal static TextBox Hidden(TextBox txtHidden)
		{
			txtHidden.Bounds = new Rectangle(-100, -100, 10, 10);
			txtHidden.TabStop = false;
			return txtHidden;
		}
	}
}
