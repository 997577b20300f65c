// The organ tree user control (class of part 023/041/084's assembly SELSARO.U8.Budget.WebUserControl,
// missing from the repo; written from its caller, the summary search page): the budget organs nested by
// the organ coding scheme.
using System;
using Microsoft.Web.UI.WebControls;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Facade;
using SELSARO.U8.Budget.Web.Common;

namespace SELSARO.U8.Budget.Web.UserControl
{
	public class Migrated_OrganTree : UserControlBase
	{
		protected TreeView trvOrgans;

		public CssCollection SelectedStyle
		{
			get { return trvOrgans.SelectedStyle; }
			set { trvOrgans.SelectedStyle = value; }
		}

		/// <summary>
		/// 显示全部预算机构；bCheckBoxNeeded 时每个机构带勾选框
		/// </summary>
		public void ShowTree(bool bCheckBoxNeeded)
		{
			trvOrgans.Nodes.Clear();
			TreeNode root = new TreeNode();
			root.Text = "预算机构";
			trvOrgans.Nodes.Add(root);
			OrganCollection organs = new OrganFacade(GetLoginData()).GetOrgans();
			CodeRule rule = new CodeRuleFacade(GetLoginData()).GetCodeRule("Organ");
			foreach (TreeNode node in new SortTreeView(root).CreateTree(organs.Values, rule, "Organ", "", ""))
				node.CheckBox = bCheckBoxNeeded;
		}
	}
}
