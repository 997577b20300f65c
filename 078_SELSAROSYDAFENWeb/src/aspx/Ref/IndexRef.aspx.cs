/*
 * Shows the basic and complex indexes defined for a sample as a tree and hands a double-clicked
 * leaf back to the window that opened it. Page_Load builds the tree from the index data. The
 * page's PreRender attaches the client double-click script.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using Microsoft.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Web.aspx.Ref
{
	/// <summary>
	/// IndexRef 的摘要说明。
	/// </summary>
	public class IndexRef : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected Microsoft.Web.UI.WebControls.TreeView TreeViewRef;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// SampleID comes from the request and is converted with SYDAFENString.ToInt.
			int sampleID = SYDAFENString.ToInt(Request["SampleID"]);
			string conn = GetSessionStringValue(SESSION_ACCCONNSTR);
			SELSARO.SYDAFEN.BusinessFacade.IndexDefineSystem sys = new IndexDefineSystem(conn);
			IndexData ds = sys.GetDefineIndexNeedDataBySampleID(sampleID, "complex");
			// Each root node is added only when its table has rows; if neither has rows, the
			// message asks the user to define indexes first.
			if (ds.Tables["BasicIndex"].Rows.Count > 0)
			{
				Microsoft.Web.UI.WebControls.TreeNode node = IndexTree.BuildBasicIndexNodes(ds);
				TreeViewRef.Nodes.Add(node);
			}
			if (ds.Tables["ComplexIndex"].Rows.Count > 0)
			{
				Microsoft.Web.UI.WebControls.TreeNode node = IndexTree.BuildComplexIndexNodes(ds);
				TreeViewRef.Nodes.Add(node);
			}
            if (TreeViewRef.Nodes.Count == 0)
            {
                lblMessage.Text = "没有可选择得指标，请先定义指标！";
                lblMessage.Visible = true;
            }
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.PreRender += new System.EventHandler(this.TreeViewRef_PreRender);

		}

		protected void TreeViewRef_PreRender(object sender, System.EventArgs e)
		{
			// With nothing selected, a double-click closes the window. A selected leaf is returned
			// through window.returnValue as Type&NodeData&ID before closing, while a node with
			// children does nothing.
			this.TreeViewRef.Attributes.Add("ondblclick","tv_ondbclick()");
			string javascript="<script language='javascript'>"+
				"function tv_ondbclick()"+
				"{"+
				"var tree = window.document.forms(0).all.item('"+TreeViewRef.ClientID+"');"+
				"if(tree.selectedNodeIndex==''){window.close();return;};"+
				"var node = tree.getTreeNode(tree.selectedNodeIndex);"+
				"if(node.getChildren().length == 0)"+
				"{window.returnValue = node.getAttribute('Type')+'&'+tree.getTreeNode(tree.selectedNodeIndex).getAttribute('NodeData')+'&'+tree.getTreeNode(tree.selectedNodeIndex).getAttribute('ID');window.close()};"+
				"}"+
				"</script>";

			// The key tv_ondbclick keeps the block registered once per page.
			this.Page.RegisterClientScriptBlock("tv_ondbclick",javascript);
		}
	}
}
