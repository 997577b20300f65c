/*
 * Hosts a ReportControl under a toolbar and rebuilds the shown report when the user picks another
 * view or filters again. Both rebuilds create a new Report and assign it to the control's Report
 * property, which repaginates and raises PageChanged, which in turn refreshes the page label.
 * Print, preview, page setup and output each build a new PrintComponent from whatever report is
 * shown at that moment. Rebuild work goes through Run, which turns any exception into a warning
 * message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// The window a report runs in: its pages, with commands to filter again (ReportFilter),
	/// switch view, print, preview, set up the page, output to a file and turn pages.
	/// </summary>
	public class RunForm : Form
	{
		private readonly ReportControl reportControl;
		private readonly ToolStrip toolStrip = new ToolStrip();
		private readonly ToolStripComboBox cmbView = new ToolStripComboBox();
		private readonly ToolStripComboBox cmbZoom = new ToolStripComboBox();
		private readonly ToolStripLabel lblPage = new ToolStripLabel();
		private ToolStripButton btnFilter;
		private string queryCode = "";
		private bool loadingViews;

		public event ReportFilterHandler ReportFilter;

		public RunForm(ReportControl reportControl)
		{
			this.reportControl = reportControl;
			Text = reportControl.Report == null ? "" : reportControl.Report.Text;
			Size = new Size(900, 680);
			StartPosition = FormStartPosition.CenterScreen;
			WindowState = FormWindowState.Maximized;
			reportControl.Dock = DockStyle.Fill;
			// Keeps the page label in step with every page change, including the reset to page 1
			// when a new report is assigned.
			reportControl.PageChanged += delegate { ShowPage(); };

			btnFilter = Button("SelsaRo.U8.Ex.Resource.Run.Filter", new EventHandler(OnFilter));
			// Stays disabled until QueryCode is set to a non-empty value.
			btnFilter.Enabled = false;
			toolStrip.Items.Add(btnFilter);
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.Print", delegate { Printer().Print(); }));
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.Preview", delegate { Printer().PrintPreview(); }));
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.PageSetup", delegate { Printer().PageSetup(); }));
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.Output", delegate { Printer().OutPut(); }));
			toolStrip.Items.Add(new ToolStripSeparator());
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.First", delegate { reportControl.CurrentPage = 0; }));
			// Previous and Next rely on CurrentPage clamping, so they do nothing past either end;
			// Last on an empty report is ignored by the setter.
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.Previous", delegate { reportControl.CurrentPage--; }));
			toolStrip.Items.Add(lblPage);
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.Next", delegate { reportControl.CurrentPage++; }));
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.Last", delegate { reportControl.CurrentPage = reportControl.PageCount - 1; }));
			toolStrip.Items.Add(new ToolStripSeparator());
			cmbZoom.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbZoom.Items.AddRange(new object[] { "50%", "75%", "100%", "150%", "200%" });
			// Selected before the handler is attached, so 100% matches the control's starting zoom
			// without raising a change; picking "150%" sets Zoom to 150 / 100F = 1.5.
			cmbZoom.SelectedIndex = 2;
			cmbZoom.SelectedIndexChanged += delegate { reportControl.Zoom = int.Parse(cmbZoom.Text.TrimEnd('%')) / 100F; };
			toolStrip.Items.Add(cmbZoom);
			cmbView.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbView.Width = 160;
			cmbView.SelectedIndexChanged += new EventHandler(OnViewChanged);
			toolStrip.Items.Add(cmbView);
			toolStrip.Items.Add(new ToolStripSeparator());
			toolStrip.Items.Add(Button("SelsaRo.U8.Ex.Resource.Run.Close", delegate { Close(); }));

			// The fill control is added before the toolbar so that docking lays out the toolbar's
			// strip first and the pages are not hidden beneath it.
			Controls.Add(reportControl);
			Controls.Add(toolStrip);
			LoadViews();
			ShowPage();
		}

		/// <summary>
		/// The query the report was filtered with; Filter offers it again.
		/// </summary>
		public string QueryCode
		{
			get { return queryCode; }
			set
			{
				queryCode = value ?? "";
				btnFilter.Enabled = queryCode != "";
			}
		}

		public ReportControl ReportControl
		{
			get { return reportControl; }
		}

		private static ToolStripButton Button(string key, EventHandler click)
		{
			ToolStripButton b = new ToolStripButton(ResourceHelper.GetString(key));
			b.Click += click;
			return b;
		}

		private PrintComponent Printer()
		{
			PrintComponent pc = new PrintComponent();
			pc.Initialize(reportControl.Report);
			return pc;
		}

		private void ShowPage()
		{
			lblPage.Text = reportControl.PageCount == 0 ? "0/0" : (reportControl.CurrentPage + 1) + "/" + reportControl.PageCount;
		}

		private void LoadViews()
		{
			DataTable views = reportControl.Views;
			// The view picker shows only when there is more than one view to switch to.
			cmbView.Visible = views != null && views.Rows.Count > 1;
			if (views == null)
				return;
			// Selecting the current view while filling the list would otherwise raise
			// OnViewChanged and reload the same layout.
			loadingViews = true;
			foreach (DataRow r in views.Rows)
			{
				int i = cmbView.Items.Add(r["Caption"].ToString());
				if (reportControl.Report != null && r["Guid"] is Guid && (Guid)r["Guid"] == reportControl.Report.IReport.Guid)
					cmbView.SelectedIndex = i;
			}
			loadingViews = false;
		}

		/// <summary>
		/// Shows the same data with the layout of another view.
		/// </summary>
		private void OnViewChanged(object sender, EventArgs e)
		{
			if (loadingViews || cmbView.SelectedIndex < 0)
				return;
			Run(delegate
			{
				Report old = reportControl.Report;
				// Items were added in row order, so the selected index is also the view's row.
				Guid guid = (Guid)reportControl.Views.Rows[cmbView.SelectedIndex]["Guid"];
				ISerializeServer iss = IBaseSerialize.LoadFromDatabaseByGuid(old.Layout.ConnString, guid);
				// The new layout keeps the old data permission condition and reuses the data set
				// already read, so no query runs again.
				iss.AuthString = old.Layout.AuthString;
				Report r = new Report(iss, old.DataSet, null);
				r.Code = old.Code;
				reportControl.Report = r;
			});
		}

		/// <summary>
		/// Asks the handler of ReportFilter for a new filter and reads the report again with it.
		/// </summary>
		private void OnFilter(object sender, EventArgs e)
		{
			if (ReportFilter == null || reportControl.Report == null)
				return;
			Report old = reportControl.Report;
			ReportFilterArgs args = new ReportFilterArgs();
			args.QueryCode = queryCode;
			ReportFilter(old.Code, args);
			if (args.bCanceled)
				return;
			Run(delegate
			{
				// The user table is carried over so user values and precisions still apply after
				// filtering.
				DataTable userInfo = old.DataSet.Tables.Contains(Report.UserInfoTable) ? old.DataSet.Tables[Report.UserInfoTable] : null;
				Report r;
				if (args.HasSub)
					r = new Report(old.Layout, args.SubParameters, userInfo, null, null, -1);
				else if (args.bProc)
				{
					System.Collections.Hashtable h = new System.Collections.Hashtable();
					// Stored-procedure parameters become a table from each key to its value.
					for (int i = 0; i < args.ProcParameters.Count; i++)
						h[args.ProcParameters[i].Key] = args.ProcParameters[i].NetValue;
					r = new Report(old.Layout, h, userInfo, null, null, -1);
				}
				else
					r = new Report(old.Layout, args.FilterString, userInfo, null, null, -1);
				r.Code = old.Code;
				// Assigned last, so if building the report throws, the old report stays shown.
				reportControl.Report = r;
			});
		}

		private void Run(MethodInvoker work)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				work();
			}
			catch (Exception ex)
			{
				// Errors are shown as a warning instead of propagating, leaving the form open.
				UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
	}
}
