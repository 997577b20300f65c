using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// BizDAE 元数据浏览树: physics tables, entities and business objects, each grouped by sub-product, and the
	/// entity relations, read through the context's configuration service.
	/// </summary>
	public class BizDAEExploreTree : ExploreTree
	{
		private ExploreTreeNode _topNode;
		private TableExploreTopNode _tableNode;
		private EntityExploreTopNode _entityNode;
		private BOExploreTopNode _boNode;
		private ERExploreTopNode _erNode;
		private BizDAEExploreView _exploreView;

		public BizDAEExploreTree()
		{
			ConfigureServiceProxy proxy = BizDAEContext.Current.ConfigProxy;
			_topNode = new ExploreTreeNode("业务对象模型");
			_tableNode = new TableExploreTopNode();
			_entityNode = new EntityExploreTopNode();
			_boNode = new BOExploreTopNode();
			_erNode = new ERExploreTopNode(proxy);
			_topNode.Nodes.AddRange(new TreeNode[] { _tableNode, _entityNode, _boNode, _erNode });
			Nodes.Add(_topNode);
			_topNode.Expand();
		}

		/// <summary>根节点</summary>
		public new ExploreTreeNode TopNode
		{
			get { return _topNode; }
		}

		public TableExploreTopNode TableExploreNode
		{
			get { return _tableNode; }
		}

		public EntityExploreTopNode EntityExploreNode
		{
			get { return _entityNode; }
		}

		public BOExploreTopNode BOExploreNode
		{
			get { return _boNode; }
		}

		public ERExploreTopNode ERExploreNode
		{
			get { return _erNode; }
		}

		/// <summary>The list that shows the selected node's items.</summary>
		public BizDAEExploreView ExploreView
		{
			get { return _exploreView; }
			set { _exploreView = value; }
		}
	}

	/// <summary>
	/// 按子产品分组的元数据节点: holds the base information (MetaID, Name, ProjectNo, SubNo, Description) of one
	/// kind of metadata and one ProductTreeNode per sub-product in it.
	/// </summary>
	public abstract class ProductGroupNode : ExploreTreeNode
	{
		private DataTable _baseInfos;

		protected ProductGroupNode(string text, int imageIndex) : base(text)
		{
			ImageIndex = imageIndex;
			SelectedImageIndex = imageIndex;
			RefreshInfo();
		}

		protected DataTable BaseInfos
		{
			get { return _baseInfos; }
		}

		protected abstract DataTable ReadBaseInfos();

		/// <summary>The menu item that adds an element of this kind; its sub-product is given in the element's dialog.</summary>
		protected abstract string AddText { get; }

		protected abstract void Add(BizDAEExploreView view);

		public override ContextMenu GetContextMenu()
		{
			ContextMenu menu = new ContextMenu();
			menu.MenuItems.Add(AddText, delegate { Add(((BizDAEExploreTree)TreeView).ExploreView); });
			return menu;
		}

		/// <summary>重新读取: the base information again, and the sub-product nodes from it.</summary>
		public void RefreshInfo()
		{
			_baseInfos = ReadBaseInfos();
			Nodes.Clear();
			DataView view = new DataView(_baseInfos);
			view.Sort = "SubNo";
			string last = null;
			foreach (DataRowView row in view)
			{
				string subNo = row["SubNo"] as string ?? "";
				if (subNo == last)
					continue;
				last = subNo;
				Nodes.Add(new ProductTreeNode(subNo));
			}
		}
	}

	/// <summary>物理表节点</summary>
	public class TableExploreTopNode : ProductGroupNode
	{
		public TableExploreTopNode() : base("物理表", 1)
		{
		}

		public DataTable TableBaseInfos
		{
			get { return BaseInfos; }
		}

		protected override DataTable ReadBaseInfos()
		{
			return BizDAEContext.Current.ConfigProxy.GetAllTableBaseInfo();
		}

		protected override string AddText
		{
			get { return "添加物理表..."; }
		}

		protected override void Add(BizDAEExploreView view)
		{
			view.AddTable("");
		}
	}

	/// <summary>实体节点</summary>
	public class EntityExploreTopNode : ProductGroupNode
	{
		public EntityExploreTopNode() : base("实体", 2)
		{
		}

		public DataTable EntityBaseInfos
		{
			get { return BaseInfos; }
		}

		protected override DataTable ReadBaseInfos()
		{
			return BizDAEContext.Current.ConfigProxy.GetAllEntityBaseInfo();
		}

		protected override string AddText
		{
			get { return "添加实体..."; }
		}

		protected override void Add(BizDAEExploreView view)
		{
			view.AddEntity("");
		}
	}

	/// <summary>业务对象节点</summary>
	public class BOExploreTopNode : ProductGroupNode
	{
		public BOExploreTopNode() : base("业务对象", 3)
		{
		}

		public DataTable BOBaseInfos
		{
			get { return BaseInfos; }
		}

		protected override DataTable ReadBaseInfos()
		{
			return BizDAEContext.Current.ConfigProxy.GetAllBOBaseInfo();
		}

		protected override string AddText
		{
			get { return "添加业务对象..."; }
		}

		protected override void Add(BizDAEExploreView view)
		{
			view.AddBO("");
		}
	}
}
