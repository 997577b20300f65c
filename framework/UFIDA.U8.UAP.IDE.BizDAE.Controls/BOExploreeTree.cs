using System;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 业务对象浏览树: the business object with one node per query function; their context menus add functions and
	/// queries and remove functions.
	/// </summary>
	public class BOExploreeTree : ExploreTree
	{
		private BusinessObject _bo;
		private BOTreeNode _topNode;

		public BOExploreeTree(BusinessObject bo)
		{
			_bo = bo;
			_topNode = new BOTreeNode(bo);
			Nodes.Add(_topNode);
			foreach (Function function in bo.Functions)
			{
				QueryFunction queryFunction = function as QueryFunction;
				if (queryFunction != null)
					_topNode.Nodes.Add(new FunctionTreeNode(queryFunction));
			}
			_topNode.Expand();
		}

		public BusinessObject BO
		{
			get { return _bo; }
		}

		/// <summary>业务对象节点</summary>
		public new BOTreeNode TopNode
		{
			get { return _topNode; }
		}
	}

	/// <summary>业务对象节点: adds query functions.</summary>
	public class BOTreeNode : ExploreTreeNode
	{
		private BusinessObject _bo;

		public BOTreeNode(BusinessObject bo) : base(bo.Name)
		{
			_bo = bo;
			ImageIndex = 3;
			SelectedImageIndex = 3;
		}

		public override ContextMenu GetContextMenu()
		{
			ContextMenu menu = new ContextMenu();
			if (BizDAEContext.Current.BeCurrentProject(_bo))
				menu.MenuItems.Add("添加查询功能", new EventHandler(AddFunction_Click));
			return menu;
		}

		/// <summary>The new function is named Function1, Function2, ... after the first free number.</summary>
		private void AddFunction_Click(object sender, EventArgs e)
		{
			int i = 1;
			while (_bo.Functions["Function" + i] != null)
				i++;
			QueryFunction function = new QueryFunction("Function" + i, "查询功能");
			_bo.Functions.Add(function, BizDAEContext.Current.ProjectID);
			FunctionTreeNode node = new FunctionTreeNode(function);
			Nodes.Add(node);
			TreeView.SelectedNode = node;
		}
	}

	/// <summary>查询功能节点: adds entity-relation, SQL and custom queries through their dialogs, and removes the
	/// function.</summary>
	public class FunctionTreeNode : ExploreTreeNode
	{
		private QueryFunction _function;

		public FunctionTreeNode(QueryFunction function) : base(function.Name)
		{
			_function = function;
			ImageIndex = 4;
			SelectedImageIndex = 4;
		}

		public QueryFunction Function
		{
			get { return _function; }
		}

		public override ContextMenu GetContextMenu()
		{
			ContextMenu menu = new ContextMenu();
			if (!BizDAEContext.Current.BeCurrentProject(_function))
				return menu;
			menu.MenuItems.Add("添加实体关系查询...", new EventHandler(AddERQuery_Click));
			menu.MenuItems.Add("添加SQL查询...", new EventHandler(AddSQLQuery_Click));
			menu.MenuItems.Add("添加自定义查询...", new EventHandler(AddCustomQuery_Click));
			menu.MenuItems.Add("-");
			menu.MenuItems.Add("删除功能", new EventHandler(DeleteFunction_Click));
			return menu;
		}

		private string NewQueryName(string prefix)
		{
			int i = 1;
			while (_function.QuerySettings[prefix + i] != null)
				i++;
			return prefix + i;
		}

		/// <summary>The query joins the function while its dialog is open (the editors read its function) and stays
		/// only if the dialog ends with OK.</summary>
		private void AddQuery(QuerySetting query)
		{
			query.QueryResultTable.Name = "DataTable1";
			_function.QuerySettings.Add(query, BizDAEContext.Current.ProjectID);
			Form form;
			if (query is ERQuerySetting)
				form = new ERQueryForm((ERQuerySetting)query);
			else if (query is SQLQuerySetting)
				form = new SQLQueryForm((SQLQuerySetting)query);
			else
				form = new CustomQueryForm((CustomQuerySetting)query);
			if (form.ShowDialog() != DialogResult.OK)
				_function.QuerySettings.Remove(query);
			// the function's list shows the queries again
			TreeView.SelectedNode = Parent;
			TreeView.SelectedNode = this;
		}

		private void AddERQuery_Click(object sender, EventArgs e)
		{
			AddQuery(new ERQuerySetting(NewQueryName("ERQuery"), "实体关系查询"));
		}

		private void AddSQLQuery_Click(object sender, EventArgs e)
		{
			AddQuery(new SQLQuerySetting(NewQueryName("SQLQuery"), new SQLScript(), "直接输入SQL脚本进行数据查询处理!"));
		}

		private void AddCustomQuery_Click(object sender, EventArgs e)
		{
			AddQuery(new CustomQuerySetting(NewQueryName("CustomQuery"), "Com", "", "设置自定义数据查询服务信息!"));
		}

		private void DeleteFunction_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确认删除吗？", "确认框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				return;
			_function.BusinessObject.Functions.Remove(_function);
			Remove();
		}
	}
}
