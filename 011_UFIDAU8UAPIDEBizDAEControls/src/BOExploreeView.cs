/*
 * A ListView that follows the selection in a BOExploreeTree. When the tree selects a BOTreeNode it
 * lists the functions under the tree's top node, and when it selects a FunctionTreeNode it lists
 * that function's query settings. Both columns and items are cleared and rebuilt on every change.
 * Enter, double-click and the context menu open an edit dialog picked by the type of the selected
 * setting, and the list is rebuilt after OK. The context menu can also delete a setting after a
 * confirmation and a project check.
 */
using System; 
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls 
{
	/// <summary>
	/// Business Object explore view control
	/// </summary>
	public class BOExploreeView : System.Windows.Forms.ListView                   
	{
		/// <summary>
		/// custom columns for explore view
		/// </summary>
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chDescription;
		private System.Windows.Forms.ContextMenu contextMenu1;
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set once in the constructor; its AfterSelect event decides which rows this view shows.
		/// </summary>
		private BOExploreeTree _exploreeTree = null;       

		#region overrite method and delegate method

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 这个方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chDescription = new System.Windows.Forms.ColumnHeader();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			// 
			// chName
			//
			this.chName.Text = "名称"; 
			this.chName.Width = 150;
			// 
			// chDescription
			//
			this.chDescription.Text = "描述信息";
			this.chDescription.Width = 250;

			// 
			// contextMenu1
			// 
			this.contextMenu1.Popup+=new EventHandler(this.contextMenu1_Popup);
			this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{
							  this.chName,
							  this.chDescription});
			this.ContextMenu = this.contextMenu1;
			this.View = System.Windows.Forms.View.Details;
		}
		#endregion

		#endregion

		#region Public Attribute Member
		public BOExploreeTree ExploreeTree
		{
			get
			{
				return _exploreeTree;
			}
		}
		#endregion

		#region Constructor Function

		public BOExploreeView(BOExploreeTree exploreeTree)
		{
			// Must run first, because contextMenu1 is created here and the next lines add the
			// update and delete items to it.
			InitializeComponent();
			_exploreeTree = exploreeTree;

			BindingEvent();
			this.contextMenu1.MenuItems.Add("修改查询...",new EventHandler(UpdateQuery_Click));
			this.contextMenu1.MenuItems.Add("删除查询",new EventHandler(DeleteQuery_Click));
		}
		#endregion

		#region Event Binding Method
		private void BindingEvent()
		{
			ExploreeTree.AfterSelect+=new TreeViewEventHandler(ExploreeTree_AfterSelect);
		}
		#endregion

		#region Show Views

		/// <summary>
		/// Each child of the top node is cast to FunctionTreeNode by the foreach, so all of them
		/// are expected to be that type; each row's Tag holds its tree node so OnUpdateProcess can
		/// select it in the tree.
		/// </summary>
		private void ShowBOInfos()
		{
			BusinessObject bo = this.ExploreeTree.BO;
			this.Columns.Add("功能名称",150,HorizontalAlignment.Left);
			this.Columns.Add("功能描述信息（简体）",300,HorizontalAlignment.Left);
			this.Columns.Add("功能描述信息（繁體）",300,HorizontalAlignment.Left);
			this.Columns.Add("功能描述信息（English）",300,HorizontalAlignment.Left);
			foreach(FunctionTreeNode node in this.ExploreeTree.TopNode.Nodes)
			{
				System.Windows.Forms.ListViewItem item = new ListViewItem(node.Function.Name);
				item.SubItems.Add(node.Function.DescriptionCN);
				item.SubItems.Add(node.Function.DescriptionTW);
				item.SubItems.Add(node.Function.DescriptionUS);
				item.Tag = node;
				Items.Add(item);
			}
		}

		private void ShowFunctionInfos()
		{
			ShowQueristInfos();
		}

		private void ShowQueristInfos()
		{
			// Reads the tree's current selection rather than a parameter, so the refreshes after
			// editing or deleting show the settings of whichever FunctionTreeNode is still
			// selected.
			FunctionTreeNode node = this.ExploreeTree.SelectedNode as FunctionTreeNode;
			this.Columns.Add("数据查询名称",150,HorizontalAlignment.Left);
			this.Columns.Add("查询器名称",150,HorizontalAlignment.Left);
			this.Columns.Add("描述信息（简体）",300,HorizontalAlignment.Left);
			this.Columns.Add("描述信息（繁體）",300,HorizontalAlignment.Left);
			this.Columns.Add("描述信息(English)",300,HorizontalAlignment.Left);
			QueryFunction qf = node.Function;
			foreach(QuerySetting qs in qf.QuerySettings)
			{
				System.Windows.Forms.ListViewItem item = new ListViewItem(qs.Name);
				item.SubItems.Add(qs.QueristName);
				item.SubItems.Add(qs.DescriptionCN);
				item.SubItems.Add(qs.DescriptionTW);
				item.SubItems.Add(qs.DescriptionUS);
				// The setting object is stored on the row so the context menu handlers and
				// OnUpdateProcess can act on it directly.
				item.Tag = qs;
				Items.Add(item);
			}
		}

		#endregion

		#region Control Specific Event

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if(e.KeyCode == Keys.Return)
			{
				OnUpdateProcess();
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			this.OnUpdateProcess();
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick (e);
			// A new comparer is built for the clicked column index, and Sorting flips on every
			// header click, even when the column differs from the last one clicked.
			this.ListViewItemSorter=new ListViewItemComparer(e.Column);
			if(this.Sorting==SortOrder.Ascending)
				this.Sorting=SortOrder.Descending;
			else
				this.Sorting=SortOrder.Ascending;
			Sort();
		}

		#endregion

		#region Private Method
		/// <summary>
		/// Acts on the first selected row only and shows any exception in a message box.
		/// </summary>
		private void OnUpdateProcess()
		{	
			try
			{
				if(SelectedItems.Count == 0)
				{
					return;
				}
				object item = this.SelectedItems[0].Tag;
				TreeNode treeNode = item as TreeNode;
				if(treeNode != null)
				{
					// Selecting the node raises AfterSelect, which rebuilds this view for that
					// function.
					treeNode.TreeView.SelectedNode = treeNode;
				}
				else
				{
					Form queryForm;
					QuerySetting  node = item as QuerySetting;
					if(node is ERQuerySetting)
					{
						queryForm = new ERQueryForm(node as ERQuerySetting);
						if(queryForm.ShowDialog()== DialogResult.OK)
						{
							this.Items.Clear();
							this.Columns.Clear();
							ShowQueristInfos();
						}
					}
					else if(node is SQLQuerySetting)
					{
						queryForm = new SQLQueryForm(node as SQLQuerySetting);
						if(queryForm.ShowDialog()== DialogResult.OK)
						{
							// The SQL dialog returns a separate setting object; removing the old
							// one and adding the new one moves the edited query to the end of the
							// function's list.
							QuerySetting newNode = ((SQLQueryForm)queryForm).Query;
							QueryFunction function = node.Function;
							function.QuerySettings.Remove(node);
							function.QuerySettings.Add(newNode);
							this.Items.Clear();
							this.Columns.Clear();
							ShowQueristInfos();
						}
					}
					else
					{
						// Any setting that is neither ER nor SQL is cast to CustomQuerySetting
						// here.
						queryForm = new CustomQueryForm(node as CustomQuerySetting);
						if(queryForm.ShowDialog()== DialogResult.OK)
						{
							this.Items.Clear();
							this.Columns.Clear();
							ShowQueristInfos();
						}
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		#endregion

		#region TreeView Event Handling

		private void ExploreeTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.Items.Clear();
			// Columns are cleared too, because each Show method adds its own column set; node
			// types other than the two below leave the view empty.
			this.Columns.Clear();		
			if(e.Node is BOTreeNode)
			{
				ShowBOInfos();
				return;
			}
			if(e.Node is FunctionTreeNode)
			{
				ShowFunctionInfos();
				return;
			}
		}
		#endregion

		#region ContextMenu Event Handling
		/// <summary>
		/// Unlike OnUpdateProcess, it never replaces the setting in the collection; after OK it
		/// only rebuilds the list.
		/// </summary>
		private void UpdateQuery_Click(object sender, EventArgs args)
		{
			if(this.SelectedItems.Count == 0)
			{
				MessageBox.Show("请选择需要删除或者修改的查询信息！");
				return;
			}

			QuerySetting node = this.SelectedItems[0].Tag as QuerySetting;
			Form queryForm = null;
			if(node is ERQuerySetting)
			{
				queryForm = new ERQueryForm((ERQuerySetting)node);
			}
			else if(node is SQLQuerySetting)
			{
				queryForm = new SQLQueryForm((SQLQuerySetting)node);
			}
			else if(node is CustomQuerySetting)
			{
				queryForm = new CustomQueryForm((CustomQuerySetting)node);
			}
			if(queryForm.ShowDialog() == DialogResult.OK)
			{
				this.Items.Clear();
				this.Columns.Clear();
				ShowQueristInfos();
			}
		}

		private void DeleteQuery_Click(object sender, EventArgs args)
		{
			if(this.SelectedItems.Count == 0)
			{
				MessageBox.Show("请选择需要删除或者修改的查询信息！");
				return;
			}
			DialogResult result = MessageBox.Show("确认删除吗？","确认框",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
			if(result == DialogResult.Cancel)
			{
				return;
			}
			QuerySetting node = this.SelectedItems[0].Tag as QuerySetting;
			// Deletion stops with a message unless the context reports that the setting belongs to
			// the current project.
			if(!BizDAEContext.Current.BeCurrentProject(node))
			{
				MessageBox.Show(string.Format("查询'{0}'不允许在当前项目中被删除！",node.Name),"信息提示框",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}
			// The setting removes itself through its own Function, so the row disappears on the
			// next ShowQueristInfos.
			node.Function.QuerySettings.Remove(node);
			this.Items.Clear();
			this.Columns.Clear();
			ShowQueristInfos();
		}

		private void contextMenu1_Popup(object sender, EventArgs e)
		{
			if(this.SelectedItems.Count == 0)
			{
				SetContextMenuState(false);
				return;
			}
			// Rows from the function list carry tree nodes, not settings, so both menu items stay
			// disabled there.
			QuerySetting node = this.SelectedItems[0].Tag as QuerySetting;
			if ( node == null)
			{
				SetContextMenuState(false);
				return;
			}
			SetContextMenuState(true);
		}

		/// <summary>
		/// Turns on or off every item together, which means update and delete are always available
		/// or unavailable as a pair.
		/// </summary>
		private void SetContextMenuState(bool enable)
		{
			foreach(MenuItem item in this.contextMenu1.MenuItems)
			{
				item.Enabled = enable;
			}
		}

		#endregion
	}
}
