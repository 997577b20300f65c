// The tree of a coded archive that a reference shows beside its grid (user control of
// SELSARO.U8.Budget.Web.Budget.UserControl, missing from the repo; written from its caller, the reference
// control): the members of the archive that match the query, with the additional (ancestor) members the
// caller gives, nested by the archive's coding scheme.
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Facade;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Web.Common;
using TreeView = Microsoft.Web.UI.WebControls.TreeView;

namespace SELSARO.U8.Budget.Web.Budget.UserControl
{
	public class SortDataTree : UserControlBase
	{
		protected TreeView trvSortData;

		private ArrayList mSortItems = new ArrayList();
		private ICollection mAddtionalItems;

		/// <summary>
		/// 树上的成员(上次显示的)
		/// </summary>
		public ArrayList SortItems
		{
			get { return mSortItems; }
		}

		/// <summary>
		/// 下次显示时加到树上的成员(如成员的各级上级)
		/// </summary>
		public ICollection AddtionalItems
		{
			get { return mAddtionalItems; }
			set { mAddtionalItems = value; }
		}

		/// <summary>
		/// 显示档案 key 中与查询相符的成员
		/// </summary>
		public void Show(string key, QueryCondition condition)
		{
			ArrayList items = new DataReferenceFacade(GetLoginData()).GetMatchedItems(key, condition);
			CodeRule rule = new CodeRuleFacade(GetLoginData()).GetCodeRule(key);
			ShowSortData(items, rule);
		}

		/// <summary>
		/// 按编码方案显示这些成员(及附加的成员)
		/// </summary>
		public void ShowSortData(ArrayList items, CodeRule rule)
		{
			mSortItems = new ArrayList(items);
			if (mAddtionalItems != null)
			{
				Hashtable codes = new Hashtable();
				foreach (ISortItem item in mSortItems)
					codes[item.SortItemCode] = item;
				foreach (ISortItem item in mAddtionalItems)
				{
					if (!codes.Contains(item.SortItemCode))
						mSortItems.Add(item);
				}
			}
			trvSortData.Nodes.Clear();
			Microsoft.Web.UI.WebControls.TreeNode root = new Microsoft.Web.UI.WebControls.TreeNode();
			root.Text = rule == null ? "" : rule.ObjectName;
			trvSortData.Nodes.Add(root);
			new SortTreeView(root).CreateTree(mSortItems, rule, rule == null ? "" : rule.ObjectKey, "", "");
		}
	}
}
