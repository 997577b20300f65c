using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 打开模板: the templates of the archives in ModelList.xml (Model\), to fill in with data; one is opened with the
	/// program the system has for its type.
	/// </summary>
	internal class ChoseModel : Form
	{
		private ListView list;

		public ChoseModel()
		{
			list = new ListView();
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.FullRowSelect = true;
			list.Columns.Add("数据项", 160);
			list.Columns.Add("模板", 400);
			list.ItemActivate += new EventHandler(list_ItemActivate);
			Controls.Add(list);
			Name = "ChoseModel";
			Text = "打开模板";
			try
			{
				XmlDocument modelList = new XmlDocument();
				modelList.Load(MDIMain.g_InstallPath + "\\ModelList.xml");
				foreach (XmlElement menu in modelList.SelectNodes("//menu"))
				{
					list.Items.Add(new ListViewItem(new string[] { menu.GetAttribute("name"),
						MDIMain.g_InstallPath + "\\Model\\" + menu.GetAttribute("filename") }));
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, Text);
			}
		}

		/// <summary>Asks for a template in Model\ and opens it.</summary>
		public void OpenFile()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = MDIMain.g_InstallPath + "\\Model";
			dlg.Filter = "电子表格文档(*.xls)|*.xls|所有文档(*.*)|*.*";
			if (dlg.ShowDialog() == DialogResult.OK)
				Open(dlg.FileName);
		}

		private void list_ItemActivate(object sender, EventArgs e)
		{
			Open(list.SelectedItems[0].SubItems[1].Text);
		}

		private void Open(string file)
		{
			try
			{
				Process.Start(file);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, Text);
			}
		}
	}
}
