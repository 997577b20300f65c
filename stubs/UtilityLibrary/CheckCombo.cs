// Stand-in for UtilityLibrary.Combos.CheckCombo (third-party WinForms control): a combo box whose drop-down is a tree of
// check boxes. Only the members the project's forms use: a read-only text showing Value, a button that raises Click and
// then drops TreeDropDown down (DropDownShown), and ValueChanged whenever a node is checked or unchecked.
using System;
using System.Windows.Forms;

namespace UtilityLibrary.Combos
{
	public partial class CheckCombo : UserControl
	{
		private readonly TextBox text = new TextBox();
		private readonly Button button = new Button();
		private readonly TreeView tree = new TreeView();
		private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
		private int dropDownHeigth = 100;

		public event EventHandler DropDownShown;
		public event EventHandler ValueChanged;

		public CheckCombo()
		{
			text.Dock = DockStyle.Fill;
			button.Dock = DockStyle.Right;
			button.Width = 18;
			button.Text = "v";
			tree.CheckBoxes = true;
			tree.BorderStyle = BorderStyle.None;
			tree.AfterCheck += delegate { if (ValueChanged != null) ValueChanged(this, EventArgs.Empty); };
			dropDown.Padding = Padding.Empty;
			dropDown.Items.Add(new ToolStripControlHost(tree) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
			text.Click += delegate { OpenDropDown(); };
			button.Click += delegate { OpenDropDown(); };
			Controls.Add(text);
			Controls.Add(button);
			Height = text.PreferredHeight;
		}

		public TreeView TreeDropDown
		{
			get { return tree; }
		}

		public string Value
		{
			get { return text.Text; }
			set { text.Text = value; }
		}

		public int DropDownHeigth
		{
			get { return dropDownHeigth; }
			set { dropDownHeigth = value; }
		}

		public bool ReadOnly
		{
			get { return text.ReadOnly; }
			set { text.ReadOnly = value; }
		}

		public ImageList TreeImageList
		{
			get { return tree.ImageList; }
			set { tree.ImageList = value; }
		}

		private void OpenDropDown()
		{
			OnClick(EventArgs.Empty);
			dropDown.Items[0].Size = new System.Drawing.Size(Width, dropDownHeigth);
			dropDown.Show(this, 0, Height);
			if (DropDownShown != null)
			{
				DropDownShown(this, EventArgs.Empty);
			}
		}
	}
}
