/*
 * Builds a WinForms window by hand. It turns the installed-part boxes and the server fields into a
 * Category mask and a SystemChecks object, runs the local checks first and the SystemChecks ones
 * after, and lists each result as it finishes. Every result goes through AddResult, which is
 * called directly and also serves as the CheckCompleteEvent handler, so the list and the progress
 * bar share one path. The server names are saved in Settings after a run and reloaded on the next
 * start. Version comparison and repair are separate buttons, each ending in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UFida.U8.PUB.DetectorTool.Properties;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 环境检测窗口：选择本机安装的部分并填写各服务器，检测后列出每个检测项目的结果并生成检测报告；
	/// 另可比较客户端与应用服务器的版本（需应用服务器的管理员口令）和修复 64 位系统上的安装。
	/// </summary>
	public class DetectorForm : Form
	{
		/// <summary>
		/// Kept for the life of the window; CheckAll copies the three part boxes into it on each
		/// run.
		/// </summary>
		private U8ProdCheck prod = new U8ProdCheck();
		private CheckBox chkClient = new CheckBox();
		private CheckBox chkAppSrv = new CheckBox();
		private CheckBox chkDataSrv = new CheckBox();
		private TextBox txtAppSrv = new TextBox();
		private TextBox txtDbSrv = new TextBox();
		private TextBox txtDbPwd = new TextBox();
		private TextBox txtAuth = new TextBox();
		private TextBox txtFS = new TextBox();
		private TextBox txtPop3 = new TextBox();
		private TextBox txtSmtp = new TextBox();
		private ListView listResult = new ListView();
		private TextBox txtReport = new TextBox();
		private ProgressBar progress = new ProgressBar();

		public DetectorForm()
		{
			Text = ResourceAccess.GetString("U8环境检测工具");
			ClientSize = new Size(720, 560);
			StartPosition = FormStartPosition.CenterScreen;

			GroupBox grpProd = new GroupBox();
			grpProd.Text = ResourceAccess.GetString("本机安装");
			grpProd.SetBounds(8, 8, 704, 48);
			AddCheck(grpProd, chkClient, "客户端", 16);
			AddCheck(grpProd, chkAppSrv, "应用服务器", 200);
			AddCheck(grpProd, chkDataSrv, "数据库服务器", 384);
			chkClient.Checked = true;
			Controls.Add(grpProd);

			AddField(txtAppSrv, "应用服务器", 0, 64);
			AddField(txtDbSrv, "数据库服务器", 1, 64);
			AddField(txtDbPwd, "sa口令", 2, 64);
			AddField(txtAuth, "加密服务器", 0, 92);
			AddField(txtFS, "文件服务器", 1, 92);
			AddField(txtPop3, "POP3服务器", 2, 92);
			AddField(txtSmtp, "SMTP服务器", 0, 120);
			txtDbPwd.PasswordChar = '*';
			// Restores the server names saved at the end of the last run.
			txtAppSrv.Text = Settings.Default.AppSrvHostName;
			txtDbSrv.Text = Settings.Default.DataBaseSrvHostName;

			AddButton("检测", 248, 120, btnCheck_Click);
			AddButton("版本比较", 364, 120, btnVersion_Click);
			AddButton("修复", 480, 120, btnRepair_Click);
			AddButton("关闭", 596, 120, delegate { Close(); });

			progress.SetBounds(8, 152, 704, 12);
			Controls.Add(progress);

			listResult.View = View.Details;
			listResult.FullRowSelect = true;
			listResult.SetBounds(8, 172, 704, 220);
			listResult.Columns.Add(ResourceAccess.GetString("检测项目"), 140);
			listResult.Columns.Add(ResourceAccess.GetString("检测结果"), 260);
			listResult.Columns.Add(ResourceAccess.GetString("说明"), 300);
			Controls.Add(listResult);

			txtReport.Multiline = true;
			txtReport.ReadOnly = true;
			txtReport.ScrollBars = ScrollBars.Both;
			txtReport.WordWrap = false;
			txtReport.Font = new Font(FontFamily.GenericMonospace, 9);
			txtReport.SetBounds(8, 400, 704, 152);
			Controls.Add(txtReport);
		}

		private static void AddCheck(GroupBox group, CheckBox box, string text, int x)
		{
			box.Text = ResourceAccess.GetString(text);
			box.SetBounds(x, 18, 160, 24);
			group.Controls.Add(box);
		}

		private void AddField(TextBox box, string text, int column, int y)
		{
			Label label = new Label();
			label.Text = ResourceAccess.GetString(text);
			// There are three columns 236 pixels apart. Column 2 puts the label at 480 and the box
			// at 572, so the box ends at 708, inside the 720-wide client area.
			label.SetBounds(8 + column * 236, y + 3, 90, 20);
			box.SetBounds(100 + column * 236, y, 136, 20);
			Controls.Add(label);
			Controls.Add(box);
		}

		private void AddButton(string text, int x, int y, EventHandler click)
		{
			Button button = new Button();
			button.Text = ResourceAccess.GetString(text);
			button.SetBounds(x, y, 108, 24);
			button.Click += click;
			Controls.Add(button);
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			// The checks run on the UI thread, so the cursor is restored in finally even when
			// CheckAll throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				CheckAll();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 先检测本机的操作系统、浏览器、数据库和 SCM COM+ 组件，再按所填服务器执行 SystemChecks 的各项检测，
		/// 每完成一项就在列表中加一行，最后显示检测报告。
		/// </summary>
		private void CheckAll()
		{
			prod.IsExClient = chkClient.Checked;
			prod.IsExAppServ = chkAppSrv.Checked;
			prod.IsExDBServ = chkDataSrv.Checked;
			// The flags are ORed together: with client and application server ticked the mask is
			// Client|AppSrv, which IsToBeDone tests against each check's own category.
			Category installed = Category.None;
			if (prod.IsExClient)
				installed |= Category.Client;
			if (prod.IsExAppServ)
				installed |= Category.AppSrv;
			if (prod.IsExDBServ)
				installed |= Category.DataSrv;

			SystemChecks checks = new SystemChecks();
			checks.HostName = System.Net.Dns.GetHostName();
			checks.AppSrvHostName = txtAppSrv.Text.Trim();
			checks.DataBaseSrvHostName = txtDbSrv.Text.Trim();
			// The password is taken as typed, not trimmed like the host names.
			checks.DataBaseSrvPassword = txtDbPwd.Text;
			checks.AuthHostname = txtAuth.Text.Trim();
			checks.FSHostname = txtFS.Text.Trim();
			checks.Pop3Hostname = txtPop3.Text.Trim();
			checks.SMTPHostname = txtSmtp.Text.Trim();
			checks.SetInstalledCateCategory(installed);
			List<ICheck> todo = checks.GetTodoList();

			List<ICheck> local = new List<ICheck>();
			// The four local checks are created fresh on each run and kept only when their
			// category meets the installed mask.
			foreach (ICheck check in new ICheck[] { new OSCheck(), new IECheck(), new SQLCheck(), new SCMComPlusCheck() })
			{
				if (check.IsToBeDone(installed))
					local.Add(check);
			}

			listResult.Items.Clear();
			txtReport.Text = string.Empty;
			// The maximum is at least 1, so the bar has a valid range even when no check is due;
			// AddResult stops incrementing at the maximum.
			progress.Maximum = Math.Max(1, local.Count + todo.Count);
			progress.Value = 0;
			foreach (ICheck check in local)
			{
				// A local check that throws is logged and still listed, with whatever fields it
				// had set before the exception.
				try
				{
					check.Check();
				}
				catch (Exception ex)
				{
					log.Error(check.Title + ": " + ex.Message);
				}
				AddResult(check, EventArgs.Empty);
			}
			// The handler is attached to the SystemChecks created in this run, so handlers do not
			// pile up over repeated clicks.
			checks.CheckCompleteEvent += new CheckCompleteEventDeleagte(AddResult);
			checks.CheckAll();
			txtReport.Text = checks.GetReportText();

			// The trimmed names are saved and become the defaults the next time the window opens.
			Settings.Default.AppSrvHostName = checks.AppSrvHostName;
			Settings.Default.DataBaseSrvHostName = checks.DataBaseSrvHostName;
			Settings.Default.Save();
		}

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DetectorForm));

		private void AddResult(object sender, EventArgs e)
		{
			// The sender must be an ICheck, as the local loop passes it; any other sender throws
			// InvalidCastException.
			ICheck check = (ICheck)sender;
			ListViewItem item = listResult.Items.Add(check.Title);
			item.SubItems.Add(check.ResultString);
			// The to-do text is shown only for failed checks, which are also drawn in red.
			item.SubItems.Add(check.IsConform ? string.Empty : check.TodoString);
			if (!check.IsConform)
				item.ForeColor = Color.Red;
			if (progress.Value < progress.Maximum)
				progress.Value++;
			// Lets the window repaint between checks, because the whole run blocks the UI thread.
			Application.DoEvents();
		}

		/// <summary>
		/// 以输入的应用服务器管理员身份读应用服务器安装的版本，与本机比较。
		/// </summary>
		private void btnVersion_Click(object sender, EventArgs e)
		{
			if (txtAppSrv.Text.Trim() == string.Empty)
			{
				MessageBox.Show(this, ResourceAccess.GetString("没有指定应用服务器"), Text);
				return;
			}
			using (AuthForm auth = new AuthForm())
			{
				// Any result other than OK ends the comparison without a message.
				if (auth.ShowDialog(this) != DialogResult.OK)
					return;
				string message;
				try
				{
					U8Version local = U8Version.GetCurrentInstalledVersion();
					// Reads the server's install key remotely with the credentials from AuthForm.
					// A failure in either read lands in the catch, which shows the exception's
					// type and text.
					U8Version server = U8Version.GetInstalledVersion(txtAppSrv.Text.Trim(), auth.UserName, auth.Password);
					message = local.Version == server.Version
						? ResourceAccess.GetString("客户端与应用服务器的版本一致")
						: string.Format(ResourceAccess.GetString("客户端版本{0}与应用服务器版本{1}不一致"), local.Version, server.Version);
				}
				catch (Exception ex)
				{
					message = ResourceAccess.GetString("无法比较版本") + ": " + ex.GetType().Name + " " + ex.Message;
				}
				MessageBox.Show(this, message, Text);
			}
		}

		/// <summary>
		/// 只在 64 位系统上修复。
		/// </summary>
		private void btnRepair_Click(object sender, EventArgs e)
		{
			string message;
			try
			{
				// Repair runs only when IsProcessor64 reports a 64-bit system. Any exception,
				// including one from that test, becomes the failure message.
				if (RepairProcessor.IsProcessor64())
				{
					new RepairProcessor().Repair();
					message = ResourceAccess.GetString("修复完成");
				}
				else
				{
					message = ResourceAccess.GetString("不是64位系统，不需要修复");
				}
			}
			catch (Exception ex)
			{
				message = ResourceAccess.GetString("修复失败") + ": " + ex.GetType().Name + " " + ex.Message;
			}
			MessageBox.Show(this, message, Text);
		}
	}
}
