/*
 * A modal dialog for editing one multi-line text: the caller assigns String, shows the form, and
 * reads String back when the result is OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// The StringEditor's dialog: a multi-line text (script, filter, validation) with OK and
	/// Cancel.
	/// </summary>
	public class StringEditorForm : Form
	{
		private TextBox txtString;
		private Button btnOK;
		private Button btnCancel;

		public StringEditorForm()
		{
			txtString = new TextBox();
			txtString.Multiline = true;
			// Enter and Tab are typed into the text instead of moving focus or pressing a button.
			txtString.AcceptsReturn = true;
			txtString.AcceptsTab = true;
			txtString.ScrollBars = ScrollBars.Both;
			txtString.WordWrap = false;
			txtString.Font = new Font(FontFamily.GenericMonospace, 9F);
			txtString.Location = new Point(8, 8);
			txtString.Size = new Size(416, 240);
			txtString.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			btnOK = new Button();
			btnOK.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(268, 256);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			btnCancel = new Button();
			btnCancel.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(349, 256);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			ClientSize = new Size(432, 288);
			Controls.Add(txtString);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			// There is no accept button, so Enter adds a line rather than closing the dialog;
			// Escape still cancels through CancelButton.
			AcceptButton = null;
			CancelButton = btnCancel;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.StringEditor");
		}

		public string String
		{
			// Reads the text box directly, so it holds whatever was typed even after Cancel; the
			// dialog result decides whether to use it.
			get { return txtString.Text; }
			set { txtString.Text = value; }
		}
	}
}
