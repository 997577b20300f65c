using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 子档案文件: a text file holds one table, so for an archive with child archives (ChildArch.xml) the text file of
	/// each child is named here; TxtToXml reads the child from it. A child not named yet is proposed beside the
	/// archive's file, under the child's id.
	/// </summary>
	internal class FomrTxtChildArc : Form
	{
		private XmlDocument childArch = new XmlDocument();
		private List<TextBox> boxes = new List<TextBox>();

		public FomrTxtChildArc(string id, string filePath)
		{
			childArch.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\ChildArch.xml");
			int top = 16;
			foreach (XmlElement child in childArch.SelectNodes("//arch[@id='" + id + "']/child"))
			{
				Label lbl = new Label();
				lbl.Text = child.GetAttribute("name");
				lbl.SetBounds(16, top + 4, 90, 20);
				TextBox box = new TextBox();
				box.SetBounds(110, top, 340, 21);
				box.Text = child.GetAttribute("filename") != "" ? child.GetAttribute("filename")
					: Path.Combine(Path.GetDirectoryName(filePath), child.GetAttribute("id") + Path.GetExtension(filePath));
				box.Tag = child;
				boxes.Add(box);
				Controls.Add(lbl);
				Controls.Add(box);
				top += 30;
			}
			Button btnOK = new Button();
			btnOK.Text = "确认";
			btnOK.SetBounds(294, top + 8, 75, 23);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "取消";
			btnCancel.SetBounds(375, top + 8, 75, 23);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(466, top + 44);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "子档案文件";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			foreach (TextBox box in boxes)
				((XmlElement)box.Tag).SetAttribute("filename", box.Text.Trim());
			childArch.Save(MDIMain.g_InstallPath + "\\ImportStrategy\\ChildArch.xml");
			DialogResult = DialogResult.OK;
		}
	}
}
