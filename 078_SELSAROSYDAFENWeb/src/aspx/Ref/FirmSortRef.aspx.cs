/*
 * Serves a picker page that shows consolidation category trees in TreeView1 and a firm list in
 * TreeView2, configured entirely from query-string values. Page_Load reads those values with
 * defaults, sizes or hides the two views according to ShowType, and fills them according to Func.
 * It then records both client IDs as assistant data. If ShowType is not T and the firm list is
 * empty, the response is replaced with a message and ended. Otherwise Frm_PreRender, hooked in
 * InitializeComponent, attaches the radio and double-click scripts, reading SelectRule after
 * Page_Load has had the chance to override it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Web.UI.WebControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.Ref
{
	/// <summary>
	/// FirmSortRef 的摘要说明。
	/// </summary>
	public class FirmSortRef : PageBase
	{		
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected System.Web.UI.WebControls.RadioButton RadLS;
		protected System.Web.UI.WebControls.RadioButton RadTV;
		protected Microsoft.Web.UI.WebControls.TreeView TreeView1;
		protected Microsoft.Web.UI.WebControls.TreeView TreeView2;

		/// <summary>
		/// Default tree selection rule; a SelectRule query value replaces it in Page_Load before
		/// Frm_PreRender passes it to the tree script.
		/// </summary>
		private string SelectRule = "RSE";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Defaults used when the matching query value is absent: Func A, ShowType TL, and zero
			// for node and level.
			string func="A";
			string showType="TL";
			int nodeID=0,levelCount=0;
			string sampleID = "";
			string FatherFirmCode = "";
			string firmSortID = "";
			string firmSortVersionID = "";
			SELSARO.SYDAFEN.BusinessFacade.FirmSortSystem system;
			SELSARO.SYDAFEN.BusinessFacade.FirmSystem fsystem;
			SELSARO.SYDAFEN.Common.Data.FirmSortData fsdata;

			if( Request.QueryString["Func"] != null )
			{
				// Func, SelectRule and ShowType are upper-cased so any letter case matches; the
				// other values are used as given.
				func = Request.QueryString["Func"].ToUpper();
			}
			if( Request.QueryString["SelectRule"] != null )
			{
				SelectRule = Request.QueryString["SelectRule"].ToUpper();
			}
			if( Request.QueryString["ShowType"] != null )
			{
				showType = Request.QueryString["ShowType"].ToUpper();
			}
			if( Request.QueryString["NodeID"] != null )
			{
				// int.Parse throws when the value is present but not numeric, so NodeID=x fails
				// the request.
				nodeID = int.Parse(Request.QueryString["NodeID"]);
			}
			if( Request.QueryString["LevelCount"] != null )
			{
				levelCount = int.Parse(Request.QueryString["LevelCount"]);
			}
			
			
			if (Request.QueryString["sampleID"] != null)
			{
				sampleID = Request.QueryString["sampleID"];
			}
			if (Request.QueryString["fatherFirmCode"] != null)
			{
				FatherFirmCode = Request.QueryString["fatherFirmCode"];
			}

			if (Request.QueryString["firmSortID"] != null)
			{
				firmSortID = Request.QueryString["firmSortID"];
			}
			if (Request.QueryString["firmSortVersionID"] != null)
			{
				firmSortVersionID = Request.QueryString["firmSortVersionID"];
			}
			// A view is hidden by shrinking it to zero width and height rather than by removing
			// it. TL and LT keep the radio buttons and choose the visible view, T and L hide the
			// radios, and any other value leaves both views full size.
			switch (showType)
			{
					
				case("TL"):
					this.RadTV.Checked = true;
					this.TreeView2.Width=new Unit(0);
					this.TreeView2.Height=new Unit(0);
					break;
				case("LT"):
					this.RadLS.Checked = true;
					this.TreeView1.Width=new Unit(0);
					this.TreeView1.Height=new Unit(0);
					break;
				case("T"):
					this.RadTV.Visible=false;
					this.RadLS.Visible=false;
					this.TreeView2.Width=new Unit(0);
					this.TreeView2.Height=new Unit(0);
					break;
				case("L"):
					this.RadTV.Visible=false;
					this.RadLS.Visible=false;
					this.TreeView1.Width=new Unit(0);
					this.TreeView1.Height=new Unit(0);
					break;
				default:
					break;
			}

			system = new SELSARO.SYDAFEN.BusinessFacade.FirmSortSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			fsystem = new SELSARO.SYDAFEN.BusinessFacade.FirmSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			
			switch( func ) 
			{
				// A and the default branch do the same thing: every category node in TreeView1,
				// and every firm in TreeView2.
				case	("A")	:
						fsdata = system.GetAllNode();
						FirmData ffsdata2 = fsystem.GetAllFirms();
						(new TreeViewBuilderList(ffsdata2.Tables["Company"],"cComCode","cComAbbName")).Build(TreeView2);
						break;
				case	("F")	:
						// F, C and B add no nodes to TreeView2 in this code, so the empty-list
						// check at the end applies to them unless ShowType is T.
						fsdata = system.GetFatherNode(nodeID,levelCount);
						break;
				case	("AL")	:
						fsdata = system.GetAllNodeIncludeOtherFirmList();
						SELSARO.SYDAFEN.Common.Data.FirmData fdata2 = fsystem.GetAllFirms();
						(new TreeViewBuilderList(fdata2.Tables["Company"],"cComCode","cComAbbName")).Build(TreeView2);
						break;
				case	("INDEX")	:

					// INDEX needs a numeric sampleID, since int.Parse of the empty default throws.
					// The firms for that sample and the session firm also restrict which applied
					// trees are kept.
					FirmData ifdata = (new IndexSearchesSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR))).GetFirmExactDataBySampleID(int.Parse(sampleID), GetSessionStringValue(PageBase.SESSION_FIRMCODE));
					FirmSortData iAllTrees = system.GetAllApplyedNode();
					
					fsdata = system.GetNodeInList(iAllTrees,ifdata,"cComCode");
					(new TreeViewBuilderList(ifdata.Tables["Company"],"cComCode","cComAbbName")).Build(TreeView2);
					break;

				case 	("C"):
					// C and B require numeric firmSortID and firmSortVersionID; the empty defaults
					// make int.Parse throw.
					fsdata = system.GetChildNodesByFirm (
							int.Parse(firmSortID),
							int.Parse(firmSortVersionID),
							FatherFirmCode);
					break;
				case	("B"):
					fsdata = system.GetBranchNodes (
							int.Parse(firmSortID),
							int.Parse(firmSortVersionID),
							FatherFirmCode);
					break;
				case	("O"):

					SELSARO.SYDAFEN.BusinessFacade.OperateFirmSelectSystem ofsSystem = new SELSARO.SYDAFEN.BusinessFacade.OperateFirmSelectSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
					
					SELSARO.SYDAFEN.Common.Data.OperateFirmSelectData ofs = 
						ofsSystem.GetFirmListByUserCode(GetSessionStringValue(PageBase.SESSION_USERCODE),GetSessionStringValue(PageBase.SESSION_ISADMIN));
					SELSARO.SYDAFEN.Common.Data.FirmData fdata4 = new SELSARO.SYDAFEN.Common.Data.FirmData();
					
					//往本地公司列表添加组织单元权限范围公司列表
					DataTable dtLocation = fdata4.Tables["Company"];

					// Copies each permitted firm into a Company table, mapping FirmCode to
					// cComCode and FirmName to cComAbbName, so the same list builder and tree
					// filter as the other branches can use it.
					foreach(DataRow row in ofs.Tables[0].Rows)
					{
						DataRow newRow = dtLocation.NewRow();
						
						newRow["cComCode"] = row["FirmCode"];
						newRow["cComAbbName"] = row["FirmName"];

						fdata4.Tables[0].Rows.Add(newRow);
					}

					(new TreeViewBuilderList(fdata4.Tables["Company"],"cComCode","cComAbbName")).Build(TreeView2);

					SELSARO.SYDAFEN.Common.Data.FirmSortData AllTrees = system.GetAllApplyedNode();
					//过滤出公司列表中存在的合并树
					fsdata = system.GetNodeInList(AllTrees,fdata4,"cComCode");					
					break;
				default	:
						fsdata = system.GetAllNode();
						SELSARO.SYDAFEN.Common.Data.FirmData ffsdata6 = fsystem.GetAllFirms();
						(new TreeViewBuilderList(ffsdata6.Tables["Company"],"cComCode","cComAbbName")).Build(TreeView2);
						break;
			}

			// Collapses the tree to the top level, then builds it from whichever node set the
			// chosen branch produced.
			this.TreeView1.ExpandLevel = 0;
			FirmSortSystem.GetFirmSortEditTreeViewBuilder( fsdata ).Build(TreeView1);

			// Stored under FirmSortRef so both trees' client IDs can be read back through the
			// assistant data.
			this.SetAssistantData("FirmSortRef","TreeView1ID",TreeView1.ClientID);
			this.SetAssistantData("FirmSortRef","TreeView2ID",TreeView2.ClientID);

			if( !showType.Equals("T") && this.TreeView2.Nodes.Count == 0 )
			{
				// Response.End stops the page here, so PreRender does not run when the firm list
				// is empty.
				Response.Clear();
				Response.Write("<font size='2'>对不起，您没有可以选择的公司！</font>");
				Response.End();
			}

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
			this.PreRender+=new EventHandler(Frm_PreRender);
		}

		#endregion

		/// <summary>
		/// Runs after Page_Load, so SelectRule already holds any query override.
		/// </summary>
		protected void Frm_PreRender(object sender, EventArgs e)
		{
			//设置单选框事件
			this.RadTV.Attributes.Add("onclick","rad_onclick()");
			this.RadLS.Attributes.Add("onclick","rad_onclick()");

			//设置树1双击事件
			string treeScript =  
				(new ScriptlTreeFirmSort(SelectRule,this.TreeView1.ClientID)).GetScript();
			// Double-click handling is attached only when the builder returns a script. The
			// registration key is the tree's client ID plus _ondbclick, and ASP.NET registers each
			// key only once per page.
			if( treeScript != null )
			{
				this.TreeView1.Attributes.Add("ondblclick","tv_ondbclick()");
				this.Page.RegisterClientScriptBlock(this.TreeView1.ClientID + "_ondbclick",treeScript);
			}
					
			//设置树2单击事件
			treeScript =  
				(new ScriptTreeGeneral("REF",this.TreeView2.ClientID)).GetScript();
			if( treeScript != null )
			{
				// Appends tv2_ondbclick, which forwards to a function named after TreeView2's
				// client ID. Example: with client ID TreeView2, it calls TreeView2_ondbclick().
				treeScript = treeScript + "<script language='JavaScript'>"
					+"function tv2_ondbclick(){ "+this.TreeView2.ClientID + "_ondbclick();}</Script>";
				this.TreeView2.Attributes.Add("ondblclick","tv2_ondbclick()");
				this.Page.RegisterClientScriptBlock(this.TreeView2.ClientID + "_ondbclick",treeScript);
			}
		}
	}
}
