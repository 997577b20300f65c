// Host stand-in for the BizDAE IDE shell's main window: a menu for the explorer, the function test, the visual entity
// designer and the report-data wizard; the explorer is the tree and the list of the selected node's items side by
// side. A tool that fails (no database, say) shows its error in the window.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.UAP.IDE.BizDAE;
using UFIDA.U8.UAP.IDE.BizDAE.Controls;
using UFIDA.U8.UAP.IDE.ReportDataGuide;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace BizDAEIDE
{
	class IdeWindow : Form
	{
		private readonly Panel workspace = new Panel();
		private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
		private readonly string tool;
		private BizDAEExploreTree tree;
		private BizDAEExploreView view;

		public IdeWindow(string tool)
		{
			this.tool = tool;
			Text = string.Format("BizDAE IDE - {0} [{1}]", BizDAEContext.Current.AppServer, BizDAEContext.Current.ProjectID);
			ClientSize = new Size(900, 600);
			MenuStrip menu = new MenuStrip();
			menu.Items.Add("浏览器", null, delegate { Run(ShowExplorer); });
			menu.Items.Add("测试功能", null, delegate { Run(ShowTest); });
			menu.Items.Add("实体可视化设计", null, delegate { Run(ShowEntityDesigner); });
			menu.Items.Add("报表数据向导", null, delegate { Run(ShowWizard); });
			StatusStrip bar = new StatusStrip();
			bar.Items.Add(status);
			workspace.Dock = DockStyle.Fill;
			Controls.Add(workspace);
			Controls.Add(bar);
			Controls.Add(menu);
			MainMenuStrip = menu;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (tool == "test")
				Run(ShowTest);
			else if (tool == "wizard")
				Run(ShowWizard);
			else
				Run(ShowExplorer);
		}

		private void Run(MethodInvoker action)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				action();
			}
			catch (Exception ex)
			{
				status.Text = ex.Message;
				Console.Error.WriteLine(ex);
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void ShowExplorer()
		{
			workspace.Controls.Clear();
			tree = null;
			view = null;
			status.Text = "读取元数据...";
			BizDAEExploreTree newTree = new BizDAEExploreTree();
			BizDAEExploreView newView = new BizDAEExploreView(newTree);
			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			split.SplitterDistance = 240;
			newTree.Dock = DockStyle.Fill;
			newView.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(newTree);
			split.Panel2.Controls.Add(newView);
			workspace.Controls.Add(split);
			newTree.SelectedNode = newTree.TopNode;
			tree = newTree;
			view = newView;
			status.Text = "就绪";
		}

		private void ShowTest()
		{
			BOTestCtrl test = new BOTestCtrl();
			Form form = ToolForm("测试功能", test);
			ToolStrip strip = new ToolStrip();
			strip.Items.Add("查询", null, delegate { test.Query(); });
			strip.Items.Add("日志", null, delegate { test.ShowLogInfo(); });
			form.Controls.Add(strip);
			form.Show(this);
		}

		/// <summary>The entity selected in the explorer's list, in the designer of its tables, columns and relations.</summary>
		private void ShowEntityDesigner()
		{
			DataRowView row = view == null || view.SelectedItems.Count == 0 ? null : view.SelectedItems[0].Tag as DataRowView;
			if (row == null || tree.SelectedNode == null || tree.SelectedNode.Parent != tree.EntityExploreNode)
			{
				MessageBox.Show(this, "请在浏览器中选择一个实体！", Text);
				return;
			}
			Entity entity = BizDAEContext.Current.ConfigProxy.GetEntity((string)row["MetaID"]);
			if (entity == null)
				throw new Exception("实体不存在，可能已经被删除！");
			EntityCtrl2 designer = new EntityCtrl2();
			designer.Proxy = BizDAEContext.Current.ConfigProxy;
			designer.AppDBConnStr = BizDAEContext.Current.UFDataDBConnStr;
			designer.Entity = entity;
			Form form = ToolForm("实体可视化设计:" + entity.Name, designer);
			ToolStrip strip = new ToolStrip();
			strip.Items.Add("保存", null, delegate
			{
				try
				{
					BizDAEContext.Current.ConfigProxy.UpdateEntity(entity);
				}
				catch (Exception ex)
				{
					MessageBox.Show(form, ex.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			});
			strip.Enabled = BizDAEContext.Current.BeCurrentProject(entity.ProjectNo);
			form.Controls.Add(strip);
			designer.ShowEntityInfo();
			form.Show(this);
		}

		private void ShowWizard()
		{
			ReportDataGuideForm wizard = new ReportDataGuideForm();
			BizDAEContext context = BizDAEContext.Current;
			wizard.Context.DBServer = context.AppServer;
			wizard.Context.AppDBConnStr = context.UFDataDBConnStr;
			wizard.Context.MetaDBConnStr = context.UFMetaDBConnStr;
			wizard.Context.ProjectNo = context.ProjectID;
			wizard.Context.UserID = context.UserID;
			if (wizard.ShowDialog(this) == DialogResult.OK)
				status.Text = "数据源已保存：" + wizard.Context.GetBusinessObject().Name;
		}

		private Form ToolForm(string title, Control content)
		{
			Form form = new Form();
			form.Text = title;
			form.ClientSize = new Size(760, 560);
			form.StartPosition = FormStartPosition.CenterParent;
			content.Dock = DockStyle.Fill;
			form.Controls.Add(content);
			return form;
		}
	}
}
