/*
 * Wizard page listing the stored business objects; on Next it loads the chosen one into the
 * wizard's RDGContext. OnLoad finds the wizard three parents up and subscribes to its
 * SelectionChanged and NextClick; if the page is not that deep when loaded, nothing is subscribed.
 * The handlers stay subscribed while other pages are shown, so each one first checks that this
 * page is current. ShowData refills the list whenever the page is shown. Next reloads only when
 * the selection differs from the object already in the context.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.IDE.BizDAE;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
	/// <summary>
	/// 选择业务对象: the wizard page that lists the stored business objects (data sources); Next loads the chosen one
	/// into the context as the object to update, its first function preselected. When the context's object is fixed
	/// (imported), the list only shows it.
	/// </summary>
	public class SelBOCtrl : UserControl
	{
		private ListView lvBOs = new ListView();

		public SelBOCtrl()
		{
			lvBOs.Dock = DockStyle.Fill;
			lvBOs.View = View.Details;
			lvBOs.FullRowSelect = true;
			lvBOs.HideSelection = false;
			lvBOs.MultiSelect = false;
			lvBOs.Columns.Add("数据源名称", 200, HorizontalAlignment.Left);
			lvBOs.Columns.Add("描述", 200, HorizontalAlignment.Left);
			lvBOs.Columns.Add("项目编号", 100, HorizontalAlignment.Left);
			lvBOs.Columns.Add("产品编号", 100, HorizontalAlignment.Left);
			lvBOs.ColumnClick += new ColumnClickEventHandler(lvBOs_ColumnClick);
			Controls.Add(lvBOs);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			RDGWizardControl rdgw = GetWizard();
			if (rdgw == null)
				return;
			rdgw.SelectionChanged += new EventHandler(rdgw_SelectionChanged);
			rdgw.NextClick += new CancelEventHandler(rdgw_NextClick);
		}

		private RDGWizardControl GetWizard()
		{
			// this.Parent is the wizard page (see IsCurrentPage), and the wizard sits two levels
			// above it.
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null)
				return null;
			return this.Parent.Parent.Parent as RDGWizardControl;
		}

		private bool IsCurrentPage(RDGWizardControl rdgw)
		{
			return rdgw != null && rdgw.WizardPages[rdgw.SelectedIndex] == this.Parent;
		}

		private void ShowData()
		{
			RDGContext context = GetWizard().Context;
			lvBOs.Items.Clear();
			DataTable bos = BizDAEContext.Current.ConfigProxy.GetAllBOBaseInfo();
			foreach (DataRow row in bos.Rows)
			{
				ListViewItem item = new ListViewItem(new string[] { Convert.ToString(row["Name"]), Convert.ToString(row["Description"]),
					Convert.ToString(row["ProjectNo"]), Convert.ToString(row["SubNo"]) });
				item.Tag = row["MetaID"];
				lvBOs.Items.Add(item);
				// Reselects the context's object, so coming back to the page shows the earlier
				// choice.
				if (context.UpdateBO != null && context.UpdateBO.MetaID == (string)row["MetaID"])
					item.Selected = true;
			}
			// With _forbidNewBO set, the list is disabled and its selection can't be changed.
			lvBOs.Enabled = !context._forbidNewBO;
		}

		private void rdgw_SelectionChanged(object sender, EventArgs e)
		{
			if (IsCurrentPage(GetWizard()))
				ShowData();
		}

		private void rdgw_NextClick(object sender, CancelEventArgs e)
		{
			RDGWizardControl rdgw = GetWizard();
			if (!IsCurrentPage(rdgw))
				return;
			if (lvBOs.SelectedItems.Count == 0)
			{
				MessageBox.Show("请选择报表使用的数据源!");
				e.Cancel = true;
				return;
			}
			RDGContext context = rdgw.Context;
			string boId = (string)lvBOs.SelectedItems[0].Tag;
			// Same object as already loaded: it is kept as is, along with UpdateFuncName, instead
			// of being fetched again.
			if (context.UpdateBO != null && context.UpdateBO.MetaID == boId)
				return;
			context.UpdateBO = BizDAEContext.Current.ConfigProxy.GetBusinessObject(boId);
			// Null means the object no longer exists. Next is cancelled, but UpdateBO stays null.
			if (context.UpdateBO == null)
			{
				MessageBox.Show("该数据源已经被删除!");
				e.Cancel = true;
				return;
			}
			// The first function is preselected, or null when the object has none.
			context.UpdateFuncName = context.UpdateBO.Functions.Count > 0 ? context.UpdateBO.Functions[0].Name : null;
		}

		private void lvBOs_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// A new comparer is made for the clicked column each time. The order toggles on every
			// click whichever column it is, so the first click on a new column may sort
			// descending.
			lvBOs.ListViewItemSorter = new ListViewItemComparer(e.Column);
			lvBOs.Sorting = lvBOs.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			lvBOs.Sort();
		}
	}
}
