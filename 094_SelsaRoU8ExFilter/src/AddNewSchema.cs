/*
 * A modal dialog that edits the name of the QuerySchema passed in. The box starts with the
 * schema's current name, and OK writes the trimmed text back to that same object before closing
 * with DialogResult.OK, so the caller reads the new name from the object it handed over.
 */
namespace SelsaRo.U8.Ex.Filter
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>Asks the name of a new query schema (or of its copy); OK gives the schema that name.</summary>
	public class AddNewSchema : Form
	{
		private readonly QuerySchema schema;
		private readonly TextBox txtName = new TextBox();

		public AddNewSchema(QuerySchema schema)
		{
			this.schema = schema;
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SchemaName");
			ClientSize = new Size(300, 76);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			txtName.Bounds = new Rectangle(10, 10, 280, 22);
			txtName.Text = schema.Name;
			Controls.Add(txtName);
			QueryDefinitionLayout.OkCancel(this, this, 130, 42, new EventHandler(btnOK_Click));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A name of only spaces counts as empty; the warning keeps the dialog open and leaves
			// the schema unchanged.
			if (txtName.Text.Trim() == "")
			{
				UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.NameCanNotBeEmpty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			schema.Name = txtName.Text.Trim();
			DialogResult = DialogResult.OK;
		}
	}
}
