using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.HR.Tools
{
	/// <summary>
	/// 进度提示: a small window that tells which step of a long database job runs now.
	/// </summary>
	public class ProcessBox : Form
	{
		private Label lbl_Message;

		public ProcessBox()
		{
			this.lbl_Message = new Label();
			this.lbl_Message.Dock = DockStyle.Fill;
			this.lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
			this.ClientSize = new Size(300, 60);
			this.Controls.Add(this.lbl_Message);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.Text = "HR实施工具";
		}

		/// <summary>
		/// Shows the message, opening the window if it is not open yet.
		/// </summary>
		public void Show(string message)
		{
			this.lbl_Message.Text = message;
			if (!this.Visible)
			{
				this.Show();
			}
			this.Refresh();
			Application.DoEvents();
		}
	}
}
