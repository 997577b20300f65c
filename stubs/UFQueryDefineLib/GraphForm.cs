// Stand-in for the graphical SQL query designer's dialog: instead of drawing tables and joins it shows the statement
// for the record (business object) being designed in a text box; OK stores the edited statement in the document,
// Cancel leaves the document as it was.
using System.Drawing;
using System.Windows.Forms;

namespace UFQueryDefineLib
{
	public partial class GraphForm : Form
	{
		private readonly TextBox txtSql = new TextBox();

		public GraphForm(ClsDocumentClass document, string recName, string sql)
		{
			Text = "查询设计器 - " + recName;
			ClientSize = new Size(560, 320);
			StartPosition = FormStartPosition.CenterParent;
			txtSql.Multiline = true;
			txtSql.ScrollBars = ScrollBars.Both;
			txtSql.Dock = DockStyle.Fill;
			txtSql.Text = sql == null || sql.Trim() == "" ? document.SQLString : sql;
			Button btnOk = new Button();
			btnOk.Text = "确定";
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Click += delegate { document.SQLString = txtSql.Text.Trim(); };
			Button btnCancel = new Button();
			btnCancel.Text = "取消";
			btnCancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 32;
			buttons.Controls.Add(btnCancel);
			buttons.Controls.Add(btnOk);
			Controls.Add(txtSql);
			Controls.Add(buttons);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
		}
	}
}
