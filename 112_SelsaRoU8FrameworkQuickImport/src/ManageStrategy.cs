/*
 * Shows the strategy ids of StrategyList.xml in a drop-down list. Edit and Delete write "2" or "1"
 * into the hidden txtType and close the dialog with OK, so the caller reads both that text and
 * cboStrategy's selection after it returns. Cancel closes with DialogResult.Cancel and leaves
 * txtType empty.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 方案管理: picks a saved strategy (StrategyList.xml) and what to do with it, in txtType: "2" edit it in the strategy
	/// window, "1" delete it.
	/// </summary>
	internal class ManageStrategy : Form
	{
		public ComboBox cboStrategy;
		public TextBox txtType;

		public ManageStrategy()
		{
			Label lbl = new Label();
			lbl.Text = "方案名称";
			lbl.SetBounds(16, 20, 70, 20);
			cboStrategy = new ComboBox();
			cboStrategy.DropDownStyle = ComboBoxStyle.DropDownList;
			cboStrategy.SetBounds(90, 16, 220, 20);
			txtType = new TextBox();
			txtType.Visible = false;
			Button btnEdit = new Button();
			btnEdit.Text = "修改";
			btnEdit.SetBounds(70, 56, 75, 23);
			btnEdit.Click += delegate { Choose("2"); };
			Button btnDelete = new Button();
			btnDelete.Text = "删除";
			btnDelete.SetBounds(152, 56, 75, 23);
			btnDelete.Click += delegate { Choose("1"); };
			Button btnCancel = new Button();
			btnCancel.Text = "取消";
			btnCancel.SetBounds(234, 56, 75, 23);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lbl, cboStrategy, txtType, btnEdit, btnDelete, btnCancel });
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(330, 96);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "ManageStrategy";
			Text = "方案管理";

			XmlDocument list = new XmlDocument();
			list.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\StrategyList.xml");
			// Each menu element adds its id; the first is selected, so a choice exists whenever
			// the list is not empty.
			foreach (XmlElement menu in list.SelectNodes("//menu"))
				cboStrategy.Items.Add(menu.GetAttribute("id"));
			if (cboStrategy.Items.Count > 0)
				cboStrategy.SelectedIndex = 0;
		}

		/// <summary>
		/// Refuses without a selection; txtType is set before DialogResult because setting
		/// DialogResult on a modal form closes it.
		/// </summary>
		private void Choose(string type)
		{
			if (cboStrategy.SelectedItem == null)
			{
				MessageBox.Show(this, "请选择方案", Text);
				return;
			}
			txtType.Text = type;
			DialogResult = DialogResult.OK;
		}
	}
}
