using System;
using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 设计器对话框: labelled fields in two columns and OK / Cancel at the bottom. OK applies the dialog's values and
	/// closes it with OK; a value the dialog refuses is reported and the dialog stays open.
	/// </summary>
	public class DialogForm : Form
	{
		protected readonly TableLayoutPanel Fields = new TableLayoutPanel();
		protected readonly Button BtnOk = new Button();
		protected readonly Button BtnCancel = new Button();

		public DialogForm()
		{
			Fields.Dock = DockStyle.Top;
			Fields.AutoSize = true;
			Fields.ColumnCount = 2;
			Fields.Padding = new Padding(6);
			Fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			Fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 34;
			BtnOk.Text = "确定";
			BtnCancel.Text = "取消";
			BtnCancel.DialogResult = DialogResult.Cancel;
			BtnOk.Click += new EventHandler(BtnOk_Click);
			buttons.Controls.Add(BtnCancel);
			buttons.Controls.Add(BtnOk);
			Controls.Add(buttons);
			Controls.Add(Fields);
			AcceptButton = BtnOk;
			CancelButton = BtnCancel;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 240);
		}

		/// <summary>Adds a labelled field; multi-line boxes and lists take the rest of the dialog.</summary>
		protected T AddField<T>(string label, T control) where T : Control
		{
			Label text = new Label();
			text.Text = label;
			text.AutoSize = true;
			text.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			text.Margin = new Padding(3, 6, 3, 3);
			control.Dock = DockStyle.Fill;
			Fields.Controls.Add(text);
			Fields.Controls.Add(control);
			return control;
		}

		protected static ComboBox NewList()
		{
			ComboBox combo = new ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			return combo;
		}

		/// <summary>Writes the dialog's values back; throws with the message to show when a value is refused.</summary>
		protected virtual void Apply()
		{
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
			try
			{
				Apply();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "信息提示框", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}

	/// <summary>
	/// 文本查看窗体: shows a text (a script, a log) to read and copy.
	/// </summary>
	public class TextViewForm : Form
	{
		protected readonly TextBox TxtContent = new TextBox();

		public TextViewForm()
		{
			TxtContent.Multiline = true;
			TxtContent.ReadOnly = true;
			TxtContent.ScrollBars = ScrollBars.Both;
			TxtContent.WordWrap = false;
			TxtContent.Dock = DockStyle.Fill;
			TxtContent.BackColor = SystemColors.Window;
			Controls.Add(TxtContent);
			ClientSize = new Size(640, 420);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
		}
	}

	/// <summary>查看插入脚本: the SQL that puts a metadata element into another database.</summary>
	public class LookInsertSqlForm : TextViewForm
	{
		private string _sql = "";

		public LookInsertSqlForm()
		{
			Text = "插入SQL脚本";
		}

		public string Sql
		{
			get { return _sql; }
			set { _sql = value; }
		}

		public void ShowSqlScript()
		{
			TxtContent.Text = _sql;
		}
	}

	/// <summary>查看日志: the data service's log of the last run.</summary>
	public class LookLogForm : TextViewForm
	{
		public LookLogForm(string logInfo)
		{
			Text = "日志信息";
			TxtContent.Text = logInfo;
		}
	}
}
