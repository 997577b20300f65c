/*
 * A fixed-size dialog that takes a name and a caption for a new data-dictionary object of the kind
 * given, then saves it through ReportDefManager in one serializable transaction on a connection of
 * its own. The OK handler checks both fields, saves and commits, and sets DialogResult.OK only
 * when the save went through. On an exception it rolls back, shows the message and stays open. The
 * caller can read TableName and Caption afterwards, both trimmed.
 */
namespace SelsaRo.U8.Ex.Filter
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// Adds a data-dictionary object of the chosen kind (Table, View, ...): its name and caption are
	/// asked, and the definition is saved (a Table is created too) by ReportDefManager.
	/// </summary>
	public class formAddNew : Form
	{
		private readonly string type;
		private readonly string connstring;
		private readonly TextBox txtTableName = new TextBox();
		private readonly TextBox txtCaption = new TextBox();

		public formAddNew(string type, string connstring)
		{
			this.type = type;
			this.connstring = connstring;
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.New");
			ClientSize = new Size(320, 104);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			AddField(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name"), txtTableName, 0);
			AddField(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Caption"), txtCaption, 1);
			QueryDefinitionLayout.OkCancel(this, this, 150, 72, new EventHandler(btnOK_Click));
		}

		public string TableName
		{
			get { return txtTableName.Text.Trim(); }
		}

		public string Caption
		{
			get { return txtCaption.Text.Trim(); }
		}

		/// <summary>
		/// Places a label and its box on row line, each row 28 pixels below the one before; row 1
		/// puts the label at y 40 and the box at y 38.
		/// </summary>
		private void AddField(string caption, TextBox box, int line)
		{
			Label label = new Label();
			label.Text = caption;
			label.Bounds = new Rectangle(10, 12 + line * 28, 80, 22);
			box.Bounds = new Rectangle(95, 10 + line * 28, 215, 22);
			Controls.Add(label);
			Controls.Add(box);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (TableName == "" || Caption == "")
			{
				UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.NameCanNotBeEmpty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			using (SqlConnection conn = new SqlConnection(connstring))
			{
				conn.Open();
				// Serializable isolation keeps the locks that Save takes until the commit or the
				// rollback below.
				SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);
				try
				{
					ReportDefManager rddm = new ReportDefManager(connstring);
					rddm.op = 0;
					rddm.TableName = TableName;
					rddm.ChnName = Caption;
					rddm.Type = type;
					rddm.Save(conn, tran);
					tran.Commit();
				}
				catch (Exception ex)
				{
					tran.Rollback();
					UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
