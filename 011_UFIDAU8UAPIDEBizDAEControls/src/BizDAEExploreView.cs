/*
 * Shows, in list form, whatever is selected in the companion BizDAEExploreTree, and lets the user
 * edit or delete the physical tables, entities, business objects and entity relations listed
 * there. The constructor links the tree back to this view and subscribes to the tree's
 * AfterSelect, so each tree selection rebuilds the columns and items through ShowItems. Each
 * item's Tag holds a TreeNode for navigation, a DataRowView for a record, or an EntityRelation.
 * The add and update methods unhook AfterSelect while they reselect nodes and items, then hook it
 * again. The delete methods check every selected row before changing anything, then delete locally
 * and through the config proxy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using System.Collections;
using System.Data.Common;


namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
    public class BizDAEExploreView : System.Windows.Forms.ListView
	{
		/// <summary>
		/// The tree whose selection drives this list; it also supplies the image list and the
		/// category nodes (table, entity, business object, entity relation).
		/// </summary>
		private BizDAEExploreTree _exploreTree;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The tree is told about this view and shares its image list before AfterSelect is hooked,
		/// so the first selection change already finds a fully set up list.
		/// </summary>
		public BizDAEExploreView(BizDAEExploreTree exploreeTree)
		{
			_exploreTree = exploreeTree;
			_exploreTree.ExploreView = this;
			this.LargeImageList = ExploreTree.ImageList;
			this.SmallImageList = ExploreTree.ImageList;
			InitializeComponent();
			BindingEvent();
		}

		public BizDAEExploreTree ExploreTree
		{
			get{return _exploreTree;}
			set{_exploreTree = value;}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 自动生成代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.contextMenu1	= new System.Windows.Forms.ContextMenu();
			//
			// contextMenu1
			//
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			//
			// listView1
			//
            this.ContextMenu = this.contextMenu1;
			this.HideSelection = false;
            this.View = System.Windows.Forms.View.Details;
		}
		#endregion

		private void BindingEvent()
		{
			ExploreTree.AfterSelect+=new TreeViewEventHandler(this.ExploreTree_AfterSelect);
		}
		/// <summary>
		/// Removing works because a new delegate for the same instance method compares equal to the
		/// one added in BindingEvent. Callers unhook so that setting SelectedNode in code does not
		/// rebuild the list for each intermediate node; SelectItem then rebuilds it once itself.
		/// </summary>
		private void UnBindingEvent()
		{
			ExploreTree.AfterSelect-=new TreeViewEventHandler(this.ExploreTree_AfterSelect);
		}

		/// <summary>
		/// Enter runs the same action as a double click.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if(e.KeyCode == Keys.Return)
			{
				this.OnUpdateProcess ();
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			this.OnUpdateProcess ();
		}

		/// <summary>
		/// The first click, with Sorting still None, sorts ascending; each later click flips the
		/// order. A new comparer for the clicked column is installed each time before sorting.
		/// </summary>
		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick (e);
			ListViewItemSorter = new ListViewItemComparer(e.Column);
			if (this.Sorting == SortOrder.Ascending )
				Sorting = SortOrder.Descending;
			else 
				Sorting = SortOrder.Ascending;
			this.Sort ();
		}

		/// <summary>
		/// 双击后进行相应的动作
		/// </summary>
		private void OnUpdateProcess()
		{
			// Dispatch depends on what is shown. An item tagged with a TreeNode selects that node
			// in its tree, which raises AfterSelect and redraws this list one level down.
			// Otherwise the items are records: relations when the ER node is selected, or table,
			// entity or business object rows when a product node is selected, found through its
			// parent category node. Any exception ends up in a message box.
			try
			{
				if (this.SelectedItems.Count == 0)
				{
					return;
				}

				ListViewItem item = this.SelectedItems[0];
				TreeNode node = item.Tag as TreeNode;
				if (node != null)
				{
					node.TreeView.SelectedNode = node;
					return;
				}
				else if (this.ExploreTree.SelectedNode == this.ExploreTree.ERExploreNode)
				{
					UpdateER();
					return;
				}
				node = this.ExploreTree.SelectedNode.Parent;
				if (node == this.ExploreTree.TableExploreNode)
				{//对物理表进行查看
					UpdateTable();
				}
				else if (node == this.ExploreTree.EntityExploreNode)
				{//对实体进行查看
					UpdateEntity();
				}
				else if (node == this.ExploreTree.BOExploreNode)
				{//对业务对象进行查看
					UpdateBO();
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show (e.ToString ());
			}
		}

		#region operation on table
		/// <summary>
		/// After the dialog closes with OK, the table category is reloaded and selected, and
		/// SelectItem opens the product subNo; the empty metaId means no table row is normally
		/// selected.
		/// </summary>
		public void AddTable(string subNo)
		{
			AddTablesForm form = new AddTablesForm();
			form.ProductNo = subNo;
			if (form.ShowDialog() ==System.Windows.Forms.DialogResult.OK)
			{
				this.UnBindingEvent();
				this.ExploreTree.TableExploreNode.RefreshInfo ();
				this.ExploreTree.SelectedNode = this.ExploreTree.TableExploreNode;
				this.SelectItem (subNo,"");
				this.BindingEvent();
			}
		}

		/// <summary>
		/// Edits the first selected table only. Its MetaId comes from the row behind the item, and
		/// the dialog receives the config proxy and the data connection string. When the dialog
		/// returns no table, no product node is reselected after the refresh.
		/// </summary>
		public void UpdateTable()
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要修改的物理表！");
				return;
			}
			DataRowView rowView = (DataRowView)this.SelectedItems[0].Tag;
			string metaId = (string)rowView.Row["MetaId"];
			
			UpdateTableForm form = new UpdateTableForm(BizDAEContext.Current.ConfigProxy,metaId,BizDAEContext.Current.UFDataDBConnStr);
			if (form.ShowDialog() == DialogResult.OK)
			{
				PhysicsTable table = form.GetUpdatedTable ();
				this.UnBindingEvent();
				this.ExploreTree.TableExploreNode.RefreshInfo ();
				this.ExploreTree.SelectedNode = this.ExploreTree.TableExploreNode;
				if (table != null)
					this.SelectItem (table.SubNo,table.MetaID);
				this.BindingEvent();
			}
		}

		/// <summary>
		/// Two passes: the first checks that every selected table belongs to the current project
		/// and stops on the first one that does not, before anything is removed; the second
		/// deletes. Items and rows are gathered into lists first, so that removing items does not
		/// change SelectedItems while it is being enumerated.
		/// </summary>
		public void DeleteTable()
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要删除的物理表！");
				return;
			}	
			DialogResult result = System.Windows.Forms.MessageBox.Show("确认删除吗？","确认框" , MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
			if ( result == DialogResult.Cancel)
			{
				return;
			}

			System.Collections.ArrayList arrItems = new ArrayList();
			System.Collections.ArrayList arrRows = new ArrayList();
			// One slot per selected item; i fills them in selection order.
			string[] metaIds = new string[this.SelectedItems.Count];
			int i=0;
			foreach(ListViewItem item in this.SelectedItems)
			{
				DataRowView rowView = item.Tag as DataRowView ;
				
				// DataRowVersion.Default reads the current value of a row that has not been
				// deleted.
				string metaID = (string)rowView.Row["MetaID", DataRowVersion.Default];
				string name = (string)rowView.Row["Name", DataRowVersion.Default];
				string projectNo = (string)rowView.Row["ProjectNo", DataRowVersion.Default];

				if (!BizDAEContext.Current.BeCurrentProject(projectNo))
				{
					System.Windows.Forms.MessageBox.Show(string.Format("物理表'{0}'不属于当前登录项目'{1}',禁止删除！",name,BizDAEContext.Current.ProjectID),"提示框" , MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				metaIds[i++] = metaID;
				arrItems.Add(item);
				arrRows.Add(rowView.Row);
			}
			
			// Rows are marked deleted in the DataTable behind the view, then the list items are
			// removed, and only then are the ids sent to the config proxy, all in one call.
			foreach(DataRow row in arrRows)	////移除所选的行
			{
				row.Delete ();
			}
			foreach(ListViewItem it in arrItems)	//移除选中的项
			{
				this.Items.Remove (it);       
			}

			BizDAEContext.Current.ConfigProxy.DeleteTables(metaIds);
		}
		#endregion

		#region operation on entity
		
		/// <summary>
		/// A fresh GUID string becomes the metaId of the new entity in product subNo; after OK the
		/// entity category is reloaded and the new entity is selected in its product's list.
		/// </summary>
		public void AddEntity(string subNo)
		{
			EntityForm form = new EntityForm(Guid.NewGuid().ToString(),subNo);
			if (form.ShowDialog() == DialogResult.OK)
			{
				Entity entity = form.GetUpdatedEntity();
				this.UnBindingEvent();
				this.ExploreTree.EntityExploreNode.RefreshInfo ();
				this.ExploreTree.SelectedNode = this.ExploreTree.EntityExploreNode;
				this.SelectItem (entity.SubNo,entity.MetaID);
				this.BindingEvent();
			}		
		}

		/// <summary>
		/// Same flow as UpdateTable, with the entity dialog loaded by metaId and centred on its
		/// parent; the returned entity's SubNo and MetaID choose which product and row are selected
		/// afterwards.
		/// </summary>
		public void UpdateEntity()
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要修改的实体！");
				return;
			}
			DataRowView rowView = (DataRowView)this.SelectedItems[0].Tag;
			string metaId = (string)rowView.Row["MetaId"];
			
			EntityForm form = new EntityForm(metaId);
			form.StartPosition = FormStartPosition.CenterParent;
			if (form.ShowDialog() == DialogResult.OK)
			{
				Entity entity = form.GetUpdatedEntity();
				this.UnBindingEvent();
				this.ExploreTree.EntityExploreNode.RefreshInfo ();
				this.ExploreTree.SelectedNode = this.ExploreTree.EntityExploreNode;
				this.SelectItem (entity.SubNo,entity.MetaID);
				this.BindingEvent();
			}
		}


		/// <summary>
		/// Same two-pass pattern as DeleteTable: project ownership is checked for every selected
		/// entity before any row or item is removed, and the ids go to DeleteEntities last.
		/// </summary>
		public void DeleteEntity()
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要删除的实体！");
				return;
			}
			DialogResult result = System.Windows.Forms.MessageBox.Show("确认删除吗？","确认框" , MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
			if ( result == DialogResult.Cancel)
			{
				return;
			}
			System.Collections.ArrayList arrItems = new ArrayList();
			System.Collections.ArrayList arrRows = new ArrayList();
			string[] metaIds = new string[this.SelectedItems.Count];
			int i=0;
			foreach(ListViewItem item in this.SelectedItems)
			{
				DataRowView rowView = item.Tag as DataRowView ;
				
				string metaID = (string)rowView.Row["MetaID", DataRowVersion.Default];
				string name = (string)rowView.Row["Name", DataRowVersion.Default];
				string projectNo = (string)rowView.Row["ProjectNo", DataRowVersion.Default];

				if (!BizDAEContext.Current.BeCurrentProject(projectNo))
				{
					System.Windows.Forms.MessageBox.Show(string.Format("实体'{0}'不属于当前登录项目'{1}',禁止删除！",name,BizDAEContext.Current.ProjectID),"提示框" , MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				metaIds[i++] = metaID;
				arrItems.Add(item);
				arrRows.Add(rowView.Row);
			}
			
			foreach(DataRow row in arrRows)	////移除所选的行
			{
				row.Delete ();

			}
			foreach(ListViewItem it in arrItems)	//移除选中的项
			{
				this.Items.Remove (it);       
			}

			//删除的实体
			BizDAEContext.Current.ConfigProxy.DeleteEntities(metaIds);
		}
		#endregion

		#region operation on BO
		
		/// <summary>
		/// Same as AddEntity, but for a business object with a fresh GUID metaId in product subNo.
		/// </summary>
		public void AddBO(string subNo)
		{
			BOForm form = new BOForm(Guid.NewGuid().ToString(),subNo);
			if (form.ShowDialog() == DialogResult.OK)
			{
				BusinessObject entity = form.GetUpdatedBO();
				this.UnBindingEvent();
				this.ExploreTree.BOExploreNode.RefreshInfo ();
				this.ExploreTree.SelectedNode = this.ExploreTree.BOExploreNode;
				this.SelectItem (entity.SubNo,entity.MetaID);
				this.BindingEvent();
			}		
		}

		private void UpdateBO()
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要修改的业务对象！");
				return;
			}
			DataRowView rowView = (DataRowView)this.SelectedItems[0].Tag;
			// Reads MetaId through the DataRowView indexer rather than its Row; both reach the
			// same column of the same row.
			string metaId = (string)rowView["MetaId"];

			BOForm form = new BOForm(metaId);
			if (form.ShowDialog() == DialogResult.OK)
			{
				BusinessObject bo = form.GetUpdatedBO();
				this.UnBindingEvent();
				this.ExploreTree.BOExploreNode.RefreshInfo ();
				this.ExploreTree.SelectedNode = this.ExploreTree.BOExploreNode;
				this.SelectItem (bo.SubNo,bo.MetaID);
				this.BindingEvent();
			}
		}

		/// <summary>
		/// Same two-pass pattern as DeleteTable, ending with DeleteBusinessObjects.
		/// </summary>
		private void DeleteBO()
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要删除的业务对象！");
				return;
			}
			DialogResult result = System.Windows.Forms.MessageBox.Show("确认删除吗？","确认框" , MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
			if ( result == DialogResult.Cancel)
			{
				return;
			}
			System.Collections.ArrayList arrItems = new ArrayList();
			System.Collections.ArrayList arrRows = new ArrayList();
			string[] metaIds = new string[this.SelectedItems.Count];
			int i=0;
			foreach(ListViewItem item in this.SelectedItems)
			{
				DataRowView rowView = item.Tag as DataRowView ;
				
				string metaID = (string)rowView.Row["MetaID", DataRowVersion.Default];
				string name = (string)rowView.Row["Name", DataRowVersion.Default];
				string projectNo = (string)rowView.Row["ProjectNo", DataRowVersion.Default];

				if (!BizDAEContext.Current.BeCurrentProject(projectNo))
				{
					System.Windows.Forms.MessageBox.Show(string.Format("业务对象'{0}'不属于当前登录项目'{1}',禁止删除！",name,BizDAEContext.Current.ProjectID),"提示框" , MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				metaIds[i++] = metaID;
				arrItems.Add(item);
				arrRows.Add(rowView.Row);
			}
			
			foreach(DataRow row in arrRows)	////移除所选的行
			{
				row.Delete ();
			}
			foreach(ListViewItem it in arrItems)	//移除选中的项
			{
				this.Items.Remove (it);       
			}
			BizDAEContext.Current.ConfigProxy.DeleteBusinessObjects(metaIds);
		}
		#endregion

		#region operation on entity relation
		private void UpdateER()
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要修改的实体关系对象！");
				return;
			}
			// The cast holds only while the ER node is selected, because ShowItems tags relation
			// items with the EntityRelation itself.
			EntityRelation relation = (EntityRelation)this.SelectedItems[0].Tag;
			
			ERForm form = new ERForm(BizDAEContext.Current.ConfigProxy,relation,true);
			if (form.ShowDialog() == DialogResult.OK)
			{
				// After OK the ER node reloads its relations; AfterSelect is not unhooked here, as
				// this method does not change the tree's selection.
				this.ExploreTree.ERExploreNode.InnerShowER();
			}
		}

		#endregion

		/// <summary>
		/// Always clears items and columns first, so an empty selection leaves an empty list. A
		/// product node lists the records of its category filtered to that product; the ER node
		/// lists every relation; any other node lists its child nodes for navigation.
		/// </summary>
		private void ShowItems()
		{
			this.Items.Clear();
			this.Columns.Clear();
			TreeNode node = this.ExploreTree.SelectedNode ;
			if (node == null)
			{
				return;
			}
			if (node is ProductTreeNode)
			{
				ProductTreeNode productNode = (ProductTreeNode)node;
                DataView view = new DataView();
				int imgIndex=0;
                // The category is chosen by the product node's parent; any parent other than the
                // table or entity node falls through to business objects.
                if (productNode.Parent == this.ExploreTree.TableExploreNode)
                {
                    view.Table = this.ExploreTree.TableExploreNode.TableBaseInfos;
                    imgIndex = this.ExploreTree.TableExploreNode.ImageIndex;
                    this.Columns.Add("物理表名称", 200, HorizontalAlignment.Left);
                }
                else if (productNode.Parent == this.ExploreTree.EntityExploreNode)
                {
					view.Table=this.ExploreTree.EntityExploreNode.EntityBaseInfos;
					imgIndex = this.ExploreTree.EntityExploreNode.ImageIndex;
                    this.Columns.Add("实体名称", 200, HorizontalAlignment.Left);
                }
                else
                {
					view.Table=this.ExploreTree.BOExploreNode.BOBaseInfos;
					imgIndex = this.ExploreTree.BOExploreNode.ImageIndex;
                    this.Columns.Add("业务对象名称", 200, HorizontalAlignment.Left);
                }
                
				// For example, a product node whose SubProductNo is AA gives the filter SubNo =
				// 'AA', which keeps only that product's rows.
				view.RowFilter = string.Format("SubNo = '{0}'",productNode.SubProductNo );
				this.Columns.Add("描述", 150, HorizontalAlignment.Left);
				this.Columns.Add ("项目编号",150,HorizontalAlignment.Left);
                this.Columns.Add ("产品编号",150,HorizontalAlignment.Left);
				// A DBNull in Name, Description or ProjectNo makes the string cast throw. The
				// fourth column repeats the product number from the node instead of reading it
				// from the row.
				foreach(DataRowView rowView in view)
				{
					ListViewItem item = new ListViewItem();
					item.Text = (string)rowView["Name"];
					item.SubItems.Add((string)rowView["Description"]);
					item.SubItems.Add((string)rowView["ProjectNo"]);
					item.SubItems.Add(productNode.SubProductNo);
					item.ImageIndex=imgIndex;
					item.Tag=rowView;
					this.Items.Add(item);
				}
			}
			else if (node == this.ExploreTree.ERExploreNode)
			{
				this.Columns.Add("实体名称", 150, HorizontalAlignment.Left);
				this.Columns.Add ("属性名称",150,HorizontalAlignment.Left);
				this.Columns.Add("引用实体名称", 150, HorizontalAlignment.Left);
				this.Columns.Add ("引用属性名称",150,HorizontalAlignment.Left);
				this.Columns.Add ("项目编号",100,HorizontalAlignment.Left);

				foreach(EntityRelation relation in this.ExploreTree.ERExploreNode.ERs)
				{
					ListViewItem item = new ListViewItem(relation.EntityName);
					item.SubItems.Add(relation.PropertyName);
					item.SubItems.Add(relation.RefEntityName);
					item.SubItems.Add(relation.RefPropertyName);
					item.SubItems.Add(relation.ProjectNo);
					item.ImageIndex = this.ExploreTree.ERExploreNode.ImageIndex;
					item.Tag = relation;
					this.Items.Add(item);
				}
			}
			else
			{
				// The top node gets a name column and the three category nodes get a product
				// number column; product children also add their SubProductNo as a second cell.
				if (node == this.ExploreTree.TopNode)
				{
					this.Columns.Add("项名称",150,HorizontalAlignment.Left);
				}
				else if(node == this.ExploreTree.EntityExploreNode ||
					node == this.ExploreTree.TableExploreNode||
					node == this.ExploreTree.BOExploreNode )
				{
					this.Columns.Add("产品编号",150,HorizontalAlignment.Left);
				}
				foreach(TreeNode n in node.Nodes)
				{
					ListViewItem item  = new ListViewItem(n.Text);
					ProductTreeNode fNode = n as ProductTreeNode;
					if (fNode !=null)
					{
						item.SubItems.Add(fNode.SubProductNo);
					}					
					item.ImageIndex = n.ImageIndex;
					// Tagging with the node is what lets OnUpdateProcess navigate into it.
					item.Tag = n ;
					this.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Expects SelectedNode to be a category node whose children are all ProductTreeNode, or
		/// the foreach cast throws. It selects the first child whose SubProductNo equals subNo; if
		/// none matches, the category stays selected. ShowItems is then called directly, since
		/// callers have unhooked AfterSelect.
		/// </summary>
		private void SelectItem(string subNo, string metaId)
		{
			foreach (ProductTreeNode node in this.ExploreTree.SelectedNode.Nodes)
			{
				if (node.SubProductNo == subNo)
				{
					this.ExploreTree.SelectedNode = node;
					break;
				}
			}
			this.ShowItems();
			// The first item not backed by a DataRowView ends the search, because then the list
			// shows tree nodes rather than records. Only the first row whose MetaID equals metaId
			// is selected.
			foreach(ListViewItem item in this.Items)
			{
				DataRowView rowView = item.Tag as DataRowView;
				if (rowView == null)
				{
					return;
				}
				if ((string)rowView["MetaID"] == metaId)
				{
					item.Selected = true;
					break;
				}
			}
		}

		private void ExploreTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ShowItems();
		}

		/// <summary>
		/// The menu is rebuilt each time it opens. Nothing is offered when no node or a root node
		/// is selected. Table, entity and business object menus depend on the selected product
		/// node's parent, while the relation menu depends on the ER node itself being selected.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			try
			{
				this.contextMenu1.MenuItems.Clear();
				
				if (ExploreTree.SelectedNode == null || ExploreTree.SelectedNode.Parent == null)
					return;
				
				TreeNode node = ExploreTree.SelectedNode.Parent;

				if (node == this.ExploreTree.TableExploreNode)
				{
					MenuItem item = new MenuItem("修改...");
					item.Click +=new EventHandler(this.UpdateTableItem_Click);
					this.contextMenu1.MenuItems.Add (item);
					item = new MenuItem("删除");
					item.Click += new EventHandler(this.DeleteTableItem_Click);
					this.contextMenu1.MenuItems.Add (item);
				}
				else if (node == this.ExploreTree.EntityExploreNode)
				{
					MenuItem item = new MenuItem("修改...");
					item.Click +=new EventHandler(this.UpdateEntityItem_Click);
					this.contextMenu1.MenuItems.Add (item);
					item = new MenuItem("删除");
					item.Click += new EventHandler(this.DeleteEntityItem_Click);
					this.contextMenu1.MenuItems.Add (item);
				}
				else if (node == this.ExploreTree.BOExploreNode)
				{
					MenuItem item = new MenuItem("修改...");
					item.Click +=new EventHandler(this.UpdateBOItem_Click);
					this.contextMenu1.MenuItems.Add (item);
					item = new MenuItem("删除");
					item.Click += new EventHandler(this.DeleteBOItem_Click);
					this.contextMenu1.MenuItems.Add (item);
				}
				else if (this.ExploreTree.SelectedNode == this.ExploreTree.ERExploreNode)
				{
					MenuItem item = new MenuItem("修改...");
					item.Click +=new EventHandler(this.UpdateERItem_Click);
					this.contextMenu1.MenuItems.Add (item);
					item = new MenuItem("删除");
					item.Click += new EventHandler(this.DeleteERItem_Click);
					this.contextMenu1.MenuItems.Add (item);
				}
			}
			catch(Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.ToString ());
			}			
		}

		private void DeleteTableItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Exceptions from deleting tables are shown in a message box.
				this.DeleteTable ();
			}
			catch(Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.ToString ());
			}
		}

		private void UpdateTableItem_Click(object sender, System.EventArgs e)
		{
			this.UpdateTable ();
		}

		private void DeleteEntityItem_Click(object sender, System.EventArgs e)
		{
			this.DeleteEntity ();
		}

		private void UpdateEntityItem_Click(object sender, System.EventArgs e)
		{
			this.UpdateEntity ();
		}

		private void DeleteBOItem_Click(object sender, System.EventArgs e)
		{
			this.DeleteBO ();
		}

		private void UpdateBOItem_Click(object sender, System.EventArgs e)
		{
			this.UpdateBO ();
		}

		/// <summary>
		/// Deletes only the first selected relation, by its RelationID, through the ER node; no
		/// confirmation is asked here.
		/// </summary>
		private void DeleteERItem_Click(object sender, System.EventArgs e)
		{
			if (this.SelectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("请选择需要删除的实体！");
				return;
			}
			EntityRelation relation = (EntityRelation)this.SelectedItems[0].Tag;
			this.ExploreTree.ERExploreNode.DeleteER(relation.RelationID);
		}

		private void UpdateERItem_Click(object sender, System.EventArgs e)
		{
			this.UpdateER();			
		}

	}
}
