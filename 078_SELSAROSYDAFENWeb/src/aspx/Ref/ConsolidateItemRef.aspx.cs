/*
 * Fills a tree control with consolidation items for the user to pick from. Page_Load reads Type,
 * Status, SelectType and SampleBelongFirmCode from the query string, with defaults of "A", "1",
 * RefTree and the session firm. It loads the matching items through ConsolidateItemSystem and
 * binds them to ConsolidateItemRefTree, using FatherCode as the parent link and RateName as each
 * node's custom value. Everything is rebuilt on every request, postbacks included.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Ref
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using static SELSARO.SYDAFEN.Common.Enum.CommonEnum;

	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Web.modules.component;

	public class ConsolidateItemRef : PageBase
	{
		protected System.Web.UI.WebControls.Label lblMessage;
		protected SELSARO.SYDAFEN.Web.modules.component.WebTreeViewCtrl ConsolidateItemRefTree;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			FunctionCode="ConsolidateItemRef";
			string Type="A";
			string Status = "1";
			string tempSelectType="REFTREE";
			// Absent parameters keep the defaults set just above; present ones are used as given.
			if (Request.QueryString["Type"]!= null)
			{
				Type = Request.QueryString["Type"];
			}
			if (Request.QueryString["Status"]!= null)
			{
				Status = Request.QueryString["Status"];
			}
			if (Request.QueryString["SelectType"] != null)
			{
				// Upper-casing makes SelectType case-insensitive; an unknown value falls back to
				// RefTree.
				tempSelectType=Request.QueryString["SelectType"].ToUpper();
			}
			WebTreeViewCtrl.TreeType tempTreeType;
			switch (tempSelectType)
			{
				case "LEAFTREE":
					tempTreeType = WebTreeViewCtrl.TreeType.LeafTree;
					break;
				case "REFTREE":
					tempTreeType = WebTreeViewCtrl.TreeType.RefTree;
					break;
				case "UNLEAFTREE":
					tempTreeType = WebTreeViewCtrl.TreeType.UnLeafTree;
					break;
				case "URLTREE":
					tempTreeType = WebTreeViewCtrl.TreeType.UrlTree;
					break;
				default:
					tempTreeType = WebTreeViewCtrl.TreeType.RefTree;
					break;
			}
			string SampleBelongFirmCode;
			if (Request.QueryString["SampleBelongFirmCode"] != null)
			{
				// A firm code from the query string is upper-cased before use; the session value
				// is used as stored.
				SampleBelongFirmCode = Request.QueryString["SampleBelongFirmCode"].ToUpper();
			}
			else
			{
				SampleBelongFirmCode= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_FIRMCODE));
			}

			ConsolidateItemSystem bfConsItem = new ConsolidateItemSystem(SampleBelongFirmCode,GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			//合并科目表
			ConsolidateItemData dataConsItem = new ConsolidateItemData();
			dataConsItem = bfConsItem.RetrieveConsolidateItemByType(Type,Status);
			// An empty result shows a notice, but the tree is still bound to the empty table
			// below.
			if (dataConsItem.Tables["ConsolidateItem"].Rows.Count==0)
			{
				lblMessage.Visible=true;
				lblMessage.Text="对不起，您没有可以选择的合并科目！";
			}
			// Column names here must match those returned by RetrieveConsolidateItemByType.
			ConsolidateItemRefTree.DT=dataConsItem.Tables["ConsolidateItem"];
			ConsolidateItemRefTree.NodeIdColumn = "ConsolidateItemCode";
			ConsolidateItemRefTree.NodeNameColumn = "ConsolidateItemName";
			ConsolidateItemRefTree.ParentNodeIdColumn = "FatherCode";
			ConsolidateItemRefTree.CustomValueColumn =  "RateName";
			ConsolidateItemRefTree.RootTag = null;
			ConsolidateItemRefTree.Type=tempTreeType;
			ConsolidateItemRefTree.ShowType=WebTreeViewCtrl.TreeShowType.ShowCodeName;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
