/*
 * Tree nodes for an explorer view: a base node that supplies an empty context menu, and a top node
 * that keeps the list of entity relations read from the config proxy. Its add and delete methods
 * update the service and the local list, then reselect the node so the tree registers a new
 * selection.
 */
using System;
using System.Windows.Forms;
using System.Collections ;
using System.Xml.Serialization;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	public class ExploreTreeNode : TreeNode
	{
		public ExploreTreeNode() : base()
		{
		}

		public ExploreTreeNode(string text) : base(text)
		{
		}

		public virtual ContextMenu GetContextMenu()
		{
			return new ContextMenu();
		}
	}

	// 实体关系树
	/// <summary>
	/// 实体关系树
	/// </summary>
	public class ERExploreTopNode : ExploreTreeNode
	{
		#region 
		private ArrayList _alERs;
		/// <summary>
		/// ERs
		/// </summary>
		public ArrayList ERs
		{
			get{return _alERs;}
		}

		
		/// <summary>
		/// 构造函数
		/// </summary>
		public ERExploreTopNode(ConfigureServiceProxy proxy)
			: base("实体关系")
		{
			_alERs = new ArrayList();
						
			ImageIndex = 6;
			SelectedImageIndex = 6;
			RefreshInfo();
		}

		/// <summary>
		/// 刷新实体关系信息
		/// </summary>
		public void RefreshInfo()
		{
			// Replaces the list's contents; a null or empty result from the proxy leaves it empty.
			_alERs.Clear();
			EntityRelation[] ers = BizDAEContext.Current.ConfigProxy.GetAllEntityRelations();
			if(ers!=null && ers.Length>0)
				_alERs.AddRange(ers);
		}
		/// <summary>
		/// 删除指定实体关系
		/// </summary>
		public void DeleteER(string metaID)
		{
			DialogResult dr = MessageBox.Show( "确认删除吗？", "确认框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			// Only Cancel stops; the relation is deleted on the service first, then dropped from
			// the local list if found.
			if( dr == DialogResult.Cancel)
				return;
			BizDAEContext.Current.ConfigProxy.DeleteEntityRelation(metaID);
			EntityRelation er = GetER(metaID);
			if(er!=null)
			{
				ERs.Remove( er );
			}
			InnerShowER();
		}

		/// <summary>
		/// 增加实体关系
		/// </summary>
		/// <param name="projectNo"></param>
		public void AddER(string projectNo)
		{
			EntityRelation er = new EntityRelation();
			er.ProjectNo = projectNo;
			// Each new relation gets a fresh GUID as its ID before the edit dialog opens; it is
			// added to the list only if the dialog returns OK.
			er.RelationID = System.Guid.NewGuid().ToString();
			BizDAEExploreTree tree =(BizDAEExploreTree)TreeView;
			ERForm oProfile =new ERForm(BizDAEContext.Current.ConfigProxy,er,false);
			DialogResult drProfile = oProfile.ShowDialog();
			if( drProfile == DialogResult.OK)
			{
				ERs.Add(oProfile.ER);
				InnerShowER();
			}
	
		}
		#endregion


		private EntityRelation GetER(string metaID)
		{
			foreach(EntityRelation er in this.ERs)
			{
				if(er.RelationID==metaID)
					return er;
			}
			return null;
		}

		internal void InnerShowER()
		{
			// Selecting another node first (the top node, or none when this is the top node) makes
			// the reselect count as a change even if this node was already selected.
			TreeView.SelectedNode = TreeView.TopNode != this ? TreeView.TopNode : null;
			TreeView.SelectedNode = this;
		}

		public override ContextMenu GetContextMenu()
		{
			ContextMenu pContextMenu = new ContextMenu();
			MenuItem AddERItem = new MenuItem("添加实体关系...");
			AddERItem.Click += new System.EventHandler(this.AddERItem_Click); 
			pContextMenu.MenuItems.Add(AddERItem);
			return pContextMenu;
		}

		#region 右键菜单回调函数
		private void AddERItem_Click(object sender,System.EventArgs e)
		{
			// The menu item passes an empty project number.
			AddER("");
		}
		#endregion
	}
}
