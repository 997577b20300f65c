/*
 * Runs the page that edits trees of firms: it lists the tree roots in LstRoot, loads nodes into
 * TreeViewFirmSort and lets the user add, save, delete, refresh, re-version and apply them. Client
 * script writes an action name into the hidden EventArgs field and clicks BtnEvent, whose handler
 * sends Save, Del, Add and Refresh to their methods; the version buttons have their own handlers.
 * Save, Del and Add first compare a per-tree stamp, cached by InitRoot through SetAssistantData,
 * with the stored one. They then call FirmSortSystem, patch the tree nodes in place and finish
 * with SetViewState, which rebinds the lists and refills the side panels. Each tree node carries
 * its data as one '&'-separated NodeData string that clsNodeData parses.
 */
using System;
using System.Web;
using System.Data;
using System.Drawing;
using System.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using Microsoft.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Web.aspx.FirmSort 
{
	public class FirmSort : PageBase
	{
		private const int	txtWidth = 140;
		protected System.Web.UI.HtmlControls.HtmlForm Frm;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtCurrentFatherID;
		protected System.Web.UI.HtmlControls.HtmlInputHidden EventArgs;
		protected System.Web.UI.WebControls.Button BtnEvent;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList LstRoot;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected Microsoft.Web.UI.WebControls.TreeView TreeViewFirmSort;
		protected System.Web.UI.WebControls.Label Label0;
		protected System.Web.UI.WebControls.Button btnModifySort;
		protected System.Web.UI.WebControls.Button btnApplySort;
		protected System.Web.UI.WebControls.Label lblFirmSortStatus;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.TextBox TxtCurrentName;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox TxtCurrentCode;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList DropDownFirmListEdit;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.TextBox TxtCurrentFatherName;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.RadioButtonList RadioProperty;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.TextBox TxtAddName;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox TxtAddCode;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.DropDownList DropDownFirmListAdd;
		protected System.Web.UI.WebControls.Label Label9;

		#region 页面定义的资源变量
		/// <summary>
		/// Background for the read-only add-code box in SetViewState: ARGB 0x78D5D5D5 is a light
		/// grey with alpha 0x78.
		/// </summary>
		private System.Drawing.Color txtBackColor		= Color.FromArgb(0x78D5D5D5);
		/// <summary>
		/// Used only by GetPropertyNameByCode to look up display names of node property codes.
		/// </summary>
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		#endregion

	
		#region Event

		/// <summary>
		/// The message label is cleared on every request. Data loads only on the first request,
		/// because postbacks rebuild state through the action handlers and SetViewState.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.MessageLabel.Text		= "";
			if(!Page.IsPostBack)
			{
				//得到请求页的树类型
				string strRootID		= SYDAFENString.ToString(Request.QueryString["RootID"]);
				// With no RootID in the query string, the page falls back to "0", the value of the
				// all-trees entry that InitRoot puts first in LstRoot.
				if (strRootID.Equals(""))
				{
					strRootID	="0";
				}
					
				//初始化页面显示数据
				myInitialize(strRootID);
			}
		}	

		protected override void OnInit(System.EventArgs e)
		{
			// FunctionCode is assigned before base.OnInit runs, so the base handling already sees
			// this page's code.
			FunctionCode				= "FirmSort";

			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnEvent.Click += new System.EventHandler(this.BtnEvent_Click);
			this.LstRoot.SelectedIndexChanged += new System.EventHandler(this.LstRoot_SelectedIndexChanged);
			this.btnModifySort.Click += new System.EventHandler(this.btnModifySort_Click);
			this.btnApplySort.Click += new System.EventHandler(this.btnApplySort_Click);
			this.Load += new System.EventHandler(this.Page_Load);
			this.PreRender += new System.EventHandler(this.Frm_PreRender);

		}
		#endregion

		/// <summary>
		/// The client handlers are attached on every render, postbacks included, so the script
		/// hooks appear on each response.
		/// </summary>
		private void Frm_PreRender(object sender, System.EventArgs e)
		{
			this.RadioProperty.Attributes.Add("onclick","rad_onclick()");
			this.DropDownFirmListAdd.Attributes.Add("onchange","dropdownadd_onclick()");
			this.DropDownFirmListEdit.Attributes.Add("onchange","dropdownedit_onclick()");
			
			this.TreeViewFirmSort.Attributes.Add("onclick","tv_onclick()");
			this.TreeViewFirmSort.Attributes.Add("onkeydown","tv_onkeydown()");

			// The apply and modify buttons carry a client onclick as well as the server Click
			// handlers wired in InitializeComponent.
			this.btnApplySort.Attributes.Add("onclick","btnApplySort_onClick()");
			this.btnModifySort.Attributes.Add("onclick","btnModifySort_onClick()");						
		}

		private void btnModifySort_Click(object sender, System.EventArgs e)
		{				
			this.CreateNewFirmSortVersion();
		}

		/// <summary>
		/// Status 1 moves the tree out of the "0" state. SetModApplyBtnState treats "0" as not
		/// applied and shows the apply button.
		/// </summary>
		private void btnApplySort_Click(object sender, System.EventArgs e)
		{		
			this.UpdateFirmSortSatus(1);			
		}

		/// <summary>
		/// 响应客户端事件
		/// </summary>
		private void BtnEvent_Click(object sender, System.EventArgs e)
		{	
			// EventArgs here is the hidden input control declared above, not System.EventArgs. Its
			// Value is set on the client, and any unlisted value does nothing.
			switch(EventArgs.Value)
			{
				case "Save":
					this.Save();						
					break;	
				case "Del":
					this.Del();						
					break;	
				case "Add":
					this.Add();		
					break;	
				case "Refresh":
					this.RefreshDHBTree();
					break;	
				default:
					break;
			}
		}

		#endregion
		
		/// <summary>
		/// Redirecting with the chosen SortID re-enters the first-load path of Page_Load, so the
		/// root list and tree are rebuilt for that root.
		/// </summary>
		private void LstRoot_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.LstRoot.Items.Count > 0)
			{
				Response.Redirect("FirmSort.aspx?RootID=" + this.LstRoot.SelectedValue);
			}
		}

		/// <summary>
		/// Inserts a row built from the edit panel with sort, version, node and root IDs all 0.
		/// GetFirmSortData turns those zero IDs into DBNull (RootID stays 0). The method then
		/// reloads every tree and reselects the old index string.
		/// </summary>
		private void RefreshDHBTree()
		{	
			TreeNode tnSelectedNode		= this.TreeViewFirmSort.GetNodeFromIndex(this.TreeViewFirmSort.SelectedNodeIndex);			
			string strChangedFirmCode;
			string strChangedFirmName;
			string strChangedFirmFullName;
			string strNodeProperty			= this.RadioProperty.SelectedValue;
			int intSortId					= 0;
			int intVersionID				= 0;
			int intNodeID					= 0;
			int intRootID					= 0;			
							
			strChangedFirmCode							= this.DropDownFirmListEdit.SelectedValue;
			strChangedFirmFullName						= this.DropDownFirmListEdit.SelectedItem.Text;
			strChangedFirmName							= this.TxtCurrentName.Text.Trim();

			FirmSortSystem oFirmSortSystem				= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmSortData oFirmSortData					= this.GetFirmSortData(0,intSortId,intVersionID,
				strChangedFirmCode,strChangedFirmName,intNodeID,intRootID,
				strNodeProperty,0,false);
			oFirmSortSystem.Insert(oFirmSortData);
			this.SetPageTip(SYDAFENString.Trim("刷新大合并树成功！"));

			// The selected index is a position string such as "2.0.1". It is saved before
			// InitTreeView clears the nodes and is applied to the rebuilt tree.
			string strSelectIndex	= this.TreeViewFirmSort.SelectedNodeIndex;
			InitTreeView(0,0);			
			this.TreeViewFirmSort.SelectedNodeIndex	= strSelectIndex;
			this.SetViewState();
		}


		/// <summary>
		/// Asks the backend to create a new version of the sort that the selected node belongs to,
		/// then reloads the tree for the LstRoot root and re-expands and selects the root of the
		/// selection.
		/// </summary>
		private void CreateNewFirmSortVersion()
		{						
			int intRootID						= int.Parse(this.LstRoot.SelectedValue);			
			string strSelectedIndex				= this.TreeViewFirmSort.SelectedNodeIndex;			

			TreeNode tnSeletedNode				= this.TreeViewFirmSort.GetNodeFromIndex(strSelectedIndex);
			// The root is taken from the first segment of the dotted index, as Add does.
			TreeNode tnRoot						= this.TreeViewFirmSort.
				GetNodeFromIndex(this.TreeViewFirmSort.SelectedNodeIndex.Split('.')[0]);			
			// The root index is kept as a string because InitTreeView replaces every node object,
			// so tnRoot must be looked up again afterwards.
			string strRootIndex					= tnRoot.GetNodeIndex();
			clsNodeData odClsNodeData			= new clsNodeData(tnSeletedNode.NodeData);
			
			// Field 4 of NodeData is the SortID. Fields run code, name, property, stamp, sort ID,
			// version ID, status, full name.
			int intSortID						= int.Parse((tnSeletedNode.NodeData).Split('&')[4]);									


			FirmSortSystem oFirmSortSystem				= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			oFirmSortSystem.CreateNewVersionBySortID(intSortID);

			// Version 0 is passed when reloading the selected root.
			InitTreeView(intRootID,0);
			tnRoot								= this.TreeViewFirmSort.GetNodeFromIndex(strRootIndex);
			tnRoot.Expanded						= true;
			this.TreeViewFirmSort.SelectedNodeIndex		= tnRoot.GetNodeIndex();
			this.SetViewState();
		}

		/// <summary>
		/// Sets the status of the selected node's sort through the backend, reloads the LstRoot
		/// tree, and expands and selects the root at its previous index.
		/// </summary>
		private void UpdateFirmSortSatus(int intStatus)
		{
			
			int intRootID						= int.Parse(this.LstRoot.SelectedValue);			
			string strSelectedIndex				= this.TreeViewFirmSort.SelectedNodeIndex;			

			TreeNode tnSeletedNode				= this.TreeViewFirmSort.
			GetNodeFromIndex(strSelectedIndex);
			TreeNode tnRoot						= this.TreeViewFirmSort.
			GetNodeFromIndex(this.TreeViewFirmSort.SelectedNodeIndex.Split('.')[0]);			
			string strRootIndex					= tnRoot.GetNodeIndex();
			clsNodeData odClsNodeData			= new clsNodeData(tnSeletedNode.NodeData);
			int intSortID						= int.Parse((tnSeletedNode.NodeData).Split('&')[4]);						

			FirmSortSystem oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			oFirmSortSystem.UpdateFirmSortSatus(intSortID,intStatus);

			InitTreeView(intRootID,0);
			tnRoot								= this.TreeViewFirmSort.GetNodeFromIndex(strRootIndex);
			tnRoot.Expanded						= true;

			this.TreeViewFirmSort.SelectedNodeIndex		= strRootIndex;
			this.SetViewState();
		}

		/// <summary>
		/// Writes edits from the current-node panel back to the selected node, may move the node
		/// under a new parent, and then updates the node's text, NodeData, icons and, for a root,
		/// its LstRoot entry.
		/// </summary>
		private void Save()
		{
			TreeNode tnSelectedNode			= this.TreeViewFirmSort.GetNodeFromIndex(TreeViewFirmSort.SelectedNodeIndex);
			// The first segment of the dotted selected index is taken as the root index: "12.3"
			// gives "12".
			TreeNode tnRootNode						= this.TreeViewFirmSort.
				GetNodeFromIndex(this.TreeViewFirmSort.SelectedNodeIndex.Split('.')[0]);			
			TreeNode tnNewFatherTreenode			= new TreeNode();	
			// With no selected node nothing is saved.
			if (tnSelectedNode==null) return;

			int intNodeID					= int.Parse(tnSelectedNode.ID);
			int intSortID					= 0;
			int intVersionID				= 0;
			string strNodeCode;
			string strNodeName;
			string strNodeFullName;
			int intNewFatherNodeID;			

			clsNodeData odClsNodeData		= new clsNodeData(tnSelectedNode.NodeData);
			string strNodeProperty			= odClsNodeData.NodeProperty;
			
			strNodeCode						= this.DropDownFirmListEdit.SelectedValue;			
			strNodeFullName				    = this.DropDownFirmListEdit.SelectedItem.Text;
			strNodeName						= this.TxtCurrentName.Text.Trim();

			// A root node gets father ID 0, which GetFirmSortData stores as DBNull.
			if (strNodeProperty.Equals("R")) //如果是树根节点
			{
				intNewFatherNodeID			= 0;
			}
			else
			{
				// TxtCurrentFatherID is filled on the client when a new parent is chosen. Empty
				// means the parent is unchanged and is read from the tree.
				if(!this.TxtCurrentFatherID.Value.Equals(""))// 父节点发生了变化
				{
					intNewFatherNodeID		= int.Parse(this.TxtCurrentFatherID.Value);	
					// The new parent is searched only within the subtree of the selected node's
					// own root, so a parent under another root gives null.
					tnNewFatherTreenode		= this.GetNodebyNodeID(tnRootNode,intNewFatherNodeID.ToString());
				}				
				else
					intNewFatherNodeID		= int.Parse(((TreeNode) tnSelectedNode.Parent).ID);
			}

			int intRootID = int.Parse(tnRootNode.ID);
			// Fields 3 to 6 of NodeData hold stamp, SortID, VersionID and status. For example,
			// "C01&North&S&120&5&2&0&North Co" gives stamp 120, sort 5, version 2 and status "0".
			long lngStamp = Convert.ToInt64((tnSelectedNode.NodeData).Split('&')[3]);
			intSortID = int.Parse((tnSelectedNode.NodeData).Split('&')[4]);
			intVersionID = int.Parse((tnSelectedNode.NodeData).Split('&')[5]);
			int intNodeStatus	= int.Parse((tnSelectedNode.NodeData).Split('&')[6]);
			// The stamp passed in is the one InitRoot cached under "STAMP_FIRM_SORT_" plus the
			// SortID. CanSave writes an alert and returns false on a stamp mismatch or a
			// duplicate.
			if (this.CanSave(intNodeID,intSortID,intVersionID,strNodeCode,strNodeName,strNodeProperty,GetAssistantData("FirmSort","STAMP_FIRM_SORT_"+intSortID)))//保存的条件-不更新数据库
			{
				FirmSortSystem oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// IsUpdate true makes GetFirmSortData mark the row as modified rather than added.
				FirmSortData oFirmSortData			= this.GetFirmSortData(intNodeID,intSortID,intVersionID,
					strNodeCode,strNodeName,intNewFatherNodeID,intRootID,strNodeProperty, lngStamp, true);
				oFirmSortSystem.Update(oFirmSortData);
				this.SetPageTip(SYDAFENString.Trim("保存成功！"));

				DataRow drUpdatedRow	=oFirmSortData.Tables["FirmSort"].Rows[0];
				// The Stamp is read back from the same data set after Update, and the node's
				// NodeData carries that value for later saves.
				lngStamp				=System.Convert.ToInt64(drUpdatedRow["Stamp"]);
															
				// The shown text joins name, a space, code and full name. "North", "C01", "North
				// Co" give "North C01North Co".
				tnSelectedNode.Text		= strNodeName + " " + strNodeCode + strNodeFullName;
				
				// NodeData is rebuilt in the same eight-field order that clsNodeData and the
				// Split('&') reads expect.
				tnSelectedNode.NodeData	= strNodeCode + "&" + strNodeName + "&" + 
					strNodeProperty + 	"&" + lngStamp.ToString() + "&"	+ intSortID + "&" + 
					intVersionID + "&" + intNodeStatus + "&" + strNodeFullName ;
				//若父节点发生了改变？
				if((!this.TxtCurrentFatherID.Value.Equals(""))&&
					(!this.TxtCurrentFatherID.Value.Equals(((TreeNode) tnSelectedNode.Parent).ID))&&
					(tnNewFatherTreenode != null))
				{
					//更新原来的父节点
					TreeNode tnOldFatherTreenode		= (TreeNode)tnSelectedNode.Parent;
					
					clsNodeData odOldFatherClsNodeData			= new clsNodeData(tnOldFatherTreenode.NodeData);
					// The old parent's icon changes only when it is not a root. A sibling count of
					// 1 is taken as the moved node being its only child, so the parent becomes an
					// end node.
					if ((!odOldFatherClsNodeData.NodeProperty.Equals("R")))  // 原来的父节点不是树根
					{ 
						if(tnSelectedNode.GetSiblingNodeCollection().Count == 1)  //若无兄弟节点,设置图片
							tnOldFatherTreenode.ImageUrl = CommonFunction.GetImagePath("E",false);						 
					}
					// The node is detached from its old parent before it is added under the new
					// one.
					tnSelectedNode.Remove();

					//更新新的父节点
					tnNewFatherTreenode.Nodes.Add(tnSelectedNode);
					// A parent that is not a root gets the "S" icon once it has a child.
					if (!((new clsNodeData(tnNewFatherTreenode.NodeData)).NodeProperty).Equals("R"))  // 现在的父节点不是树根
						 tnNewFatherTreenode.ImageUrl = CommonFunction.GetImagePath("S",false);
					tnNewFatherTreenode.Expanded = true;
				}

				//如果是树根。更新下拉列表
				if (strNodeProperty.Equals("R"))
				{			
					// A root's LstRoot item has its SortID as value, so a renamed root is found by
					// that value.
					this.LstRoot.Items.FindByValue(intSortID.ToString()).Text	= strNodeName;
				}
				
				// 清除缓存数据
				this.TxtCurrentFatherID.Value = "";				
			}
			// This runs whether or not CanSave passed, so the panels and lists are refreshed
			// either way.
			this.SetViewState();
		}
		/// <summary>
		/// Deletes the selected node after a stamp check and removes it from the tree, from its
		/// parent's icon state and, for a root, from LstRoot.
		/// </summary>
		private void Del()
		{			
			TreeNode tnSelectedNode			= this.TreeViewFirmSort.GetNodeFromIndex(TreeViewFirmSort.SelectedNodeIndex);
			if (tnSelectedNode==null) return;
			long lngStamp					= Convert.ToInt64((tnSelectedNode.NodeData).Split('&')[3]);
			int intSortID						= int.Parse((tnSelectedNode.NodeData).Split('&')[4]);									

			if(this.CanDelete(intSortID,GetAssistantData("FirmSort","STAMP_FIRM_SORT_"+intSortID)))
			{
				FirmSortSystem oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

				// If the backend reports failure, the method returns without refreshing the tree
				// or panels.
				if (!oFirmSortSystem.Delete(int.Parse(tnSelectedNode.ID), (new clsNodeData(tnSelectedNode.NodeData)).NodeProperty))
					return;
							
				this.SetPageTip(SYDAFENString.Trim("删除成功！"));

				//若是树根节点以外节点，从父节点的下面删除节点
				if(this.TreeViewFirmSort.SelectedNodeIndex.IndexOf('.')>0)
				{ 
					TreeNode tnFatherTreenode		= (TreeNode)tnSelectedNode.Parent;
					clsNodeData odFatherClsNodeData			= new clsNodeData(tnFatherTreenode.NodeData);
					if (!odFatherClsNodeData.NodeProperty.Equals("R")) // 父节点不是树根
					{ 
						if(tnSelectedNode.GetSiblingNodeCollection().Count == 1) //若无兄弟节点,设置图片
							tnFatherTreenode.ImageUrl = CommonFunction.GetImagePath("E",false);						 
					}
					tnFatherTreenode.Nodes.Remove(tnSelectedNode);
				}
				else
				{
					// A top-level node sits in the TreeView's own node collection, not under a
					// parent TreeNode.
					this.TreeViewFirmSort.Nodes.Remove(tnSelectedNode);
				}

				//若是树根节点，更新树根的下拉列表框
				if((new clsNodeData(tnSelectedNode.NodeData)).NodeProperty.Equals("R"))
				{ 
					// When the deleted root is the one on display, the list goes back to its first
					// item, the all-trees entry "0", and every tree is reloaded.
					if(this.LstRoot.SelectedValue.Equals((tnSelectedNode.NodeData).Split('&')[4]))
					{
						// 当前选中显示的是被删除的树根
						this.LstRoot.SelectedIndex	= 0;
						this.InitTreeView(0,0);
					}

					//更新树根的下拉列表框
					System.Web.UI.WebControls.ListItem listItem	= this.LstRoot.Items.FindByValue(intSortID.ToString());
					// The deleted root's entry is removed from LstRoot.
					this.LstRoot.Items.Remove(listItem);

				}
			}
			this.SetViewState();			
		}
		/// <summary>
		/// Adds a node from the add panel: a new root when the property radio is "R", otherwise a
		/// child under the selected node.
		/// </summary>
		private void Add()
		{
			TreeNode tnSelectedNode			= this.TreeViewFirmSort.GetNodeFromIndex(TreeViewFirmSort.SelectedNodeIndex);
			string strNodeCode;
			string strNodeName;
			string strNodeFullName;
			string strNodeProperty			= this.RadioProperty.SelectedValue;
			int intSortID					= 0;
			int intVersionID				= 0;
			int intNodeID;
			int intRootID;
			int intNodeStatus;

			//若加树根，设置相关的树根ID,父节点ID
			if (strNodeProperty.Equals("R")) 
			{ 
				// A new root has no sort, version or father yet. These zeros become DBNull in
				// GetFirmSortData, and CanAdd skips the stamp check for roots.
				intRootID					=0; 
				intNodeID					=0;
				intSortID					=0;
				intVersionID				=0;
				intNodeStatus				=0;
			}
			else // 添加的不是树根节点
			{
				string strIndex				= this.TreeViewFirmSort.SelectedNodeIndex;
				// Example: index "1.4.2" gives root index "1".
				string strIndex0			= strIndex.Split('.')[0];//获得当前选中节点的树根节点
				intRootID					= int.Parse(this.TreeViewFirmSort.GetNodeFromIndex(strIndex0).ID);
				// The selected node's ID becomes the new node's father: it is passed as the
				// fatherID argument of GetFirmSortData.
				intNodeID					= int.Parse(tnSelectedNode.ID);
				// Sort, version and status are taken from the root of the selection, not from the
				// selected node itself.
				intSortID					= int.Parse((this.TreeViewFirmSort.GetNodeFromIndex(strIndex0).NodeData).Split('&')[4]);			
				intVersionID				= int.Parse((this.TreeViewFirmSort.GetNodeFromIndex(strIndex0).NodeData).Split('&')[5]);			
				intNodeStatus				= int.Parse((this.TreeViewFirmSort.GetNodeFromIndex(strIndex0).NodeData).Split('&')[6]);			
			}
		
			strNodeCode						= this.DropDownFirmListAdd.SelectedValue;			
			strNodeFullName					= this.DropDownFirmListAdd.SelectedItem.Text;
			strNodeName						= this.TxtAddName.Text.Trim();


			// Node ID 0 is passed because the node does not exist yet. The stamp key uses the sort
			// ID found above, 0 for a new root.
			if (this.CanAdd(0,intSortID,intVersionID,strNodeCode,strNodeName,strNodeProperty,GetAssistantData("FirmSort","STAMP_FIRM_SORT_"+intSortID)))//保存的条件-不更新数据库
			{			
				FirmSortSystem oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				FirmSortData oFirmSortData			= this.GetFirmSortData(0,intSortID,intVersionID,
					strNodeCode,strNodeName,intNodeID,intRootID,strNodeProperty,0, false);
			
				oFirmSortSystem.Insert(oFirmSortData);
				this.SetPageTip(SYDAFENString.Trim("增加成功！"));


				// A new root with this special name makes the page reload all trees and reselect
				// the old index instead of building the node locally.
				if (strNodeName == "大合并" && strNodeProperty == "R")
				{
					string strSelectIndex	= this.TreeViewFirmSort.SelectedNodeIndex;
					InitTreeView(0,0);
					SetViewState();
					this.TreeViewFirmSort.SelectedNodeIndex	= strSelectIndex;
					return;
				}

				// The row read after Insert supplies the NodeID, SortID, VersionID and Stamp used
				// to build the new tree node.
				DataRow dr								=oFirmSortData.Tables["FirmSort"].Rows[0];					
				string strNodeID						=SYDAFENString.ToString(dr["NodeID"]);
				intSortID								=Convert.ToInt32(dr["SortID"]);
				intVersionID							=Convert.ToInt32(dr["VersionID"]);
				long lngStamp							=Convert.ToInt64(dr["Stamp"]);

				TreeNode tnAddTreenode				= new TreeNode();
				tnAddTreenode.ID					= strNodeID;
				tnAddTreenode.Text					= strNodeName + " " + strNodeCode + strNodeFullName;
				tnAddTreenode.NodeData				= strNodeCode + "&" + strNodeName + "&" + 
					strNodeProperty + "&" + lngStamp + "&" + intSortID + "&" 
					+ intVersionID + "&" + intNodeStatus + "&" + strNodeFullName;
				// The icon is chosen by the property code, the same code used for the "E" and "S"
				// icons elsewhere.
				tnAddTreenode.ImageUrl 				= CommonFunction.GetImagePath(strNodeProperty,false);
				
				// For a new root the page reloads through a redirect to the all-trees view.
				// Response.Redirect(string) ends the current response, so the steps below run only
				// for child nodes.
				if (strNodeProperty.Equals("R"))  //如果新加的是树根
					Response.Redirect("FirmSort.aspx?RootID=0");

				tnSelectedNode.Nodes.Add(tnAddTreenode);
				tnSelectedNode.Expanded				= true;
				// The parent gets the "S" icon unless it is the root itself, found by comparing
				// its ID with the root ID.
				if (!((int.Parse(tnSelectedNode.ID))==intRootID))
					tnSelectedNode.ImageUrl			= CommonFunction.GetImagePath("S",false);

				clsNodeData odClsNodeData			= new clsNodeData(tnAddTreenode.NodeData);
				if(odClsNodeData.NodeProperty.Equals("R"))
				{
					this.LstRoot.Items.Add(new System.Web.UI.WebControls.ListItem(strNodeName,intSortID.ToString()));				
				}
			}
			this.SetViewState();
		}

		/// <summary>
		/// 初始化页面
		/// </summary>
		private void myInitialize(string strRoot)
		{				
			// 初始化树类型列表
			InitRoot(strRoot);

			// 初始化树型菜单
			InitTreeView(int.Parse(strRoot),0);

			// 设置界面
			this.SetViewState();
			
		}

		/// <summary>
		/// Rebuilds LstRoot with the all-trees entry "0" first and then one entry per root (SortID
		/// as value, SortName as text). It also caches each root's Stamp for the later stamp
		/// checks.
		/// </summary>
		private void InitRoot(string strSelectedValue)
		{
			//初始化根列表
			this.LstRoot.Items.Clear();
			System.Web.UI.WebControls.ListItem	listItem	= new System.Web.UI.WebControls.ListItem("所有集团树","0");
			listItem.Selected = true;
			this.LstRoot.Items.Add(listItem);
			FirmSortSystem oFirmSortSystem				= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmSortData oFirmSortData					= oFirmSortSystem.GetAllRoot();

			DataRow dr;
			int intRootNum				= oFirmSortData.Tables["FirmSort"].Rows.Count;
			for (int i=0; i<intRootNum;i++)
			{
				dr						= oFirmSortData.Tables["FirmSort"].Rows[i];
				listItem				= new System.Web.UI.WebControls.ListItem();
				listItem.Value			= SYDAFENString.ToString(dr["SortID"]);
				listItem.Text			= SYDAFENString.ToString(dr["SortName"]);
				LstRoot.Items.Add(listItem);

				this.SetAssistantData("FirmSort","STAMP_FIRM_SORT_"+listItem.Value.ToString(),SYDAFENString.ToString(dr["Stamp"]));
			}
			// The requested value is selected last, after every item has been added.
			LstRoot.SelectedValue					= strSelectedValue;
		}
		
		/// <summary>
		/// 初始化企业列表
		/// </summary>
		private void InitFirmList()
		{
			// Both firm lists are bound to the same result, with the short name as text and the
			// firm code as value.
			FirmSystem oFirmSystem		= new FirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmData odAllFirmData		= oFirmSystem.GetAllFirms();
			this.DropDownFirmListAdd.Items.Clear();			
			this.DropDownFirmListAdd.DataSource				= odAllFirmData;
			this.DropDownFirmListAdd.DataTextField			= "cComAbbName";
			this.DropDownFirmListAdd.DataValueField			= "cComCode";
			this.DropDownFirmListAdd.DataBind();

			this.DropDownFirmListEdit.Items.Clear();		
			this.DropDownFirmListEdit.DataSource			= odAllFirmData;
			this.DropDownFirmListEdit.DataTextField			= "cComAbbName";
			this.DropDownFirmListEdit.DataValueField		= "cComCode";
			this.DropDownFirmListEdit.DataBind();

								
		}

		
		/// <summary>
		/// 初始化树界面
		/// </summary>
		private void InitTreeView(int intSortID, int intVersionID)
		{
			// Clears and reloads the tree. SortID 0 loads nodes of all trees, collapsed to level
			// 0; any other ID loads one root and version, expanded two levels.
			this.TreeViewFirmSort.Nodes.Clear();
			FirmSortSystem  oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmSortData oFirmSortData			= new FirmSortData();

			if(intSortID == 0) //选择了所有集团
			{
				oFirmSortData		= oFirmSortSystem.GetAllNode();
				// 定义树初始化显示状态的层数
				this.TreeViewFirmSort.ExpandLevel			= 0;			
			}
			else
			{
				oFirmSortData		= oFirmSortSystem.GetNodeInOneRoot(intSortID,intVersionID);
				// 定义树初始化显示状态的层数
				this.TreeViewFirmSort.ExpandLevel			= 2;			
			}

			// With no rows the tree stays empty. GetNodeFromIndex then returns null, which
			// SetCurrentNodeInfo and SetModApplyBtnState handle.
			if (oFirmSortData.Tables["FirmSort"].Rows.Count>0)
				FirmSortSystem.GetFirmSortEditTreeViewBuilder(oFirmSortData).Build(this.TreeViewFirmSort);				
		}

		/// <summary>
		/// 设置界面
		/// </summary>
		private void SetViewState()
		{
			// The firm lists are rebound first because SetAddNodeInfo and SetCurrentNodeInfo
			// select items in them afterwards, and rebinding would drop those selections.
			this.InitFirmList();

			// 设置TxtAddCode的初始化状态
			switch(this.RadioProperty.SelectedValue)
			{
				// For "E" the code box is read-only and follows the firm chosen in the add list,
				// when the list has items.
				case "E": //加末级需要选择编码
					this.TxtAddCode.ReadOnly				= true;
					this.TxtAddCode.BackColor				= this.txtBackColor;
					if(this.DropDownFirmListAdd.Items.Count>0)
						this.TxtAddCode.Text				= this.DropDownFirmListAdd.SelectedValue;
					break;
				case "S":
					this.TxtAddCode.ReadOnly				= false;
					this.TxtAddCode.BackColor				= Color.White;
					break;
				case "R":
					this.TxtAddCode.ReadOnly				= true;
					this.TxtAddCode.BackColor				= this.txtBackColor;
					break;

			}

			// 初始化树类型列表
			if(this.Page.IsPostBack)
			{				
				// On the first request myInitialize has already called InitRoot. Postbacks rebuild
				// the list here so names and cached stamps reflect the changes just made.
				this.InitRoot(this.LstRoot.SelectedValue);
			}
		
			//设置右边增加子节点界面的初始化信息。
			this.SetAddNodeInfo();

			// 设置左边树型菜单上的当前节点信息
			this.SetCurrentNodeInfo();

			//设置右边集团树界面“修改”和“应用”按钮的消隐。
			this.SetModApplyBtnState();

		}
		
		/// <summary>
		/// Fills the current-node panel from the selected node's NodeData. With no selection it
		/// blanks the name, code and father fields.
		/// </summary>
		private void SetCurrentNodeInfo()
		{	
			TreeNode tnSelectedNode			= this.TreeViewFirmSort.GetNodeFromIndex(TreeViewFirmSort.SelectedNodeIndex);
			if (tnSelectedNode==null)
			{
				this.TxtCurrentName.Text				= "";
				this.TxtCurrentCode.Text				= "";
				this.TxtCurrentFatherName.Text			= "";
				return ;
			}

			clsNodeData odClsNodeData			= new clsNodeData(tnSelectedNode.NodeData);
			
			// The edit firm list is positioned on the node's code, field 0 of NodeData.
			this.DropDownFirmListEdit.SelectedValue	= odClsNodeData.NodeCode;
			this.TxtCurrentCode.Text				= odClsNodeData.NodeCode;
			this.TxtCurrentName.Text				= odClsNodeData.NodeName;
			

			// A top-level node's Parent is not a TreeNode, so it has no father to show.
			if(tnSelectedNode.Parent is TreeNode)
			{
				TreeNode tnParentNode				= (TreeNode) tnSelectedNode.Parent;
				this.TxtCurrentFatherName.Text		= (new clsNodeData(tnParentNode.NodeData)).NodeName;
				// When the parent has an empty name, its field 7 (company name) is shown instead.
				if(this.TxtCurrentFatherName.Text=="")
					this.TxtCurrentFatherName.Text		= (new clsNodeData(tnParentNode.NodeData)).CompanyName;
				
				this.TxtCurrentName.BackColor		= Color.White; 
				this.TxtCurrentName.ReadOnly		= false; 
			}
			else   // 树根节点不显示父节点信息
			{
				this.TxtCurrentName.BackColor		= Color.White; 
				this.TxtCurrentName.ReadOnly		= false; 
				this.TxtCurrentFatherName.Text		= "";
				// For a top-level node the hidden father ID is cleared so that Save will not try
				// to move it.
				this.TxtCurrentFatherID.Value		= "";
			}			
			
		}
		
		
		private void SetAddNodeInfo()
		{
			// The add panel always starts on the first firm, and the code box shows that firm's
			// code.
			this.DropDownFirmListAdd.SelectedIndex		= 0;
			this.TxtAddCode.Text						= this.DropDownFirmListAdd.SelectedItem.Value;							
		}

		/// <summary>
		/// Shows either the modify or the apply button by setting the other one's width to 0, and
		/// sets the status label from field 6 of the selected node.
		/// </summary>
		private void SetModApplyBtnState()
		{
			TreeNode tnSelectedNode		= this.TreeViewFirmSort.GetNodeFromIndex(TreeViewFirmSort.SelectedNodeIndex);
			if (tnSelectedNode==null)
			{
				this.btnModifySort.Width	= System.Web.UI.WebControls.Unit.Pixel(0);
				this.btnApplySort.Width		= System.Web.UI.WebControls.Unit.Pixel(0);
				this.lblFirmSortStatus.Text	= "集团树不存在或者集团树根节点对应的公司已经被封存！";
				return ;
			}
			clsNodeData odClsNodeData	= new clsNodeData(tnSelectedNode.NodeData);
			// Status "0" shows only the apply button. Any other value shows only the modify
			// button.
			if (odClsNodeData.NodeStatus=="0")
			{
				this.btnModifySort.Width		= System.Web.UI.WebControls.Unit.Pixel(0);
				this.btnApplySort.Width			= System.Web.UI.WebControls.Unit.Pixel(30);
				this.lblFirmSortStatus.Text		= "未应用。";
			}
			else
			{
				this.btnModifySort.Width		= System.Web.UI.WebControls.Unit.Pixel(30);
				this.btnApplySort.Width			= System.Web.UI.WebControls.Unit.Pixel(0);
				this.lblFirmSortStatus.Text		= "已应用。";
			}
		}
		/// <summary>
		/// The stamp check comes first, and a changed tree triggers an alert that refreshes the
		/// page. Then, for roots only, the sort name is checked, and after that the node code and
		/// node name, in "Update" mode. The first failure writes its alert and returns false.
		/// </summary>
		private bool CanSave(int nodeID, int SortID, int VersionID, string nodeCode, string nodeName, string nodeProperty, string strStamp)
		{
			FirmSortSystem	oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));						
			if (oFirmSortSystem.IsFirmSortChanged(SortID,strStamp))
			{
				Response.Write(CommonFunction.AlertByResAndRefresh("FirmSort.Changed"));
				return false;
			}
			else
			{
				//编码规则判断
				if (nodeProperty.Equals("R"))
				{
					if (oFirmSortSystem.IsSortNameRepeated(nodeID,SortID,VersionID,nodeCode,nodeName,"Update"))
					{
						Response.Write(CommonFunction.GetAlertScript("FirmSort.SortNameRepeated"));
						return false;
					}
				}

				if (oFirmSortSystem.IsNodeCodeRepeated(nodeID,SortID,VersionID,nodeCode,nodeName,"Update"))
				{
					Response.Write(CommonFunction.GetAlertScript("FirmSort.NodeCodeRepeated"));
					return false;
				}
				else if (oFirmSortSystem.IsNodeNameRepeated(nodeID,SortID,VersionID,nodeCode,nodeName,"Update"))
				{
					Response.Write(CommonFunction.GetAlertScript("FirmSort.NodeNameRepeated"));
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Deletion is checked only against the cached stamp of the sort.
		/// </summary>
		private bool CanDelete(int SortID, string strStamp)
		{
			FirmSortSystem	oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));						
			if (oFirmSortSystem.IsFirmSortChanged(SortID,strStamp))
			{
				Response.Write(CommonFunction.AlertByResAndRefresh("FirmSort.Changed"));
				return false;
			}
			else return true;

		}

		/// <summary>
		/// A new root is checked only for a repeated sort name, since it has no sort or stamp yet.
		/// A child is checked for a stamp change, then code and name repeats in "Insert" mode,
		/// stopping at the first failure.
		/// </summary>
		private bool CanAdd(int nodeID, int SortId, int VersionID, string nodeCode, string nodeName,string nodeProperty, string strStamp)
		{
			FirmSortSystem	oFirmSortSystem		= new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));						

			if (nodeProperty.Equals("R"))
			{
				if (oFirmSortSystem.IsSortNameRepeated(nodeID,SortId,VersionID,nodeCode,nodeName,"Insert"))
				{
					Response.Write(CommonFunction.GetAlertScript("FirmSort.SortNameRepeated"));
					return false;
				}
			}
			else
			{
				if (oFirmSortSystem.IsFirmSortChanged(SortId,strStamp))
				{
					Response.Write(CommonFunction.AlertByResAndRefresh("FirmSort.Changed"));
					return false;
				}
				//编码规则判断
				else if (oFirmSortSystem.IsNodeCodeRepeated(nodeID,SortId,VersionID,nodeCode,nodeName,"Insert"))
				{
					Response.Write(CommonFunction.GetAlertScript("FirmSort.NodeCodeRepeated"));
					return false;
				}
				else if (oFirmSortSystem.IsNodeNameRepeated(nodeID,SortId,VersionID,nodeCode,nodeName,"Insert"))
				{
					Response.Write(CommonFunction.GetAlertScript("FirmSort.NodeNameRepeated"));
					return false;
				}
					
			}

			return true;
		}

		/// <summary>
		/// Maps the property codes R, S and E to resource strings. Any other code gives an empty
		/// string.
		/// </summary>
		private string GetPropertyNameByCode(string nodeProperty)
		{
			switch(nodeProperty)
			{
				case "R"://树根
					return resMgr.GetString("FirmSort.NodeProperty.R");
				case "S"://小合并
					return resMgr.GetString("FirmSort.NodeProperty.E");
				case "E"://末级
					return resMgr.GetString("FirmSort.NodeProperty.E");
				default:
					return "";
			}

		}
		
		/// <summary>
		/// Builds a one-row FirmSort data set. SortID, VersionID, NodeID and FatherID of 0 become
		/// DBNull, while RootID and Stamp are stored as given. Example: Add for a new root passes
		/// all zeros, so only code, name, property, RootID 0 and Stamp 0 carry values.
		/// </summary>
		private FirmSortData GetFirmSortData(int nodeID, int SortID, int VersionID , 
			string nodeCode, string nodeName, int fatherID, int rootID, string nodeProperty, long stamp, Boolean IsUpdate)
		{
			FirmSortData oFirmSortData			= new FirmSortData();
			DataTable dtFirmSort				= oFirmSortData.Tables["FirmSort"];

			DataRow drNewRow;
			drNewRow							= dtFirmSort.NewRow();

			//给DROW赋值:
			//用于新增
			if (SortID==0)				drNewRow["SortID"]		= DBNull.Value ;
			else				drNewRow["SortID"]		= SortID ;
			
			if (VersionID==0)			drNewRow["VersionID"]	= DBNull.Value ;
			else				drNewRow["VersionID"]	= VersionID ;

			if (nodeID==0)				drNewRow["NodeID"]		= DBNull.Value ;
			else				drNewRow["NodeID"]		= nodeID ;
			
			drNewRow["NodeCode"]					= nodeCode;
			drNewRow["NodeName"]					= nodeName ;
			
			if (fatherID==0)				drNewRow["FatherID"]	= DBNull.Value ;
			else				drNewRow["FatherID"]	= fatherID ;
			
			drNewRow["RootID"]						= rootID ;
			drNewRow["NodeProperty"]				= nodeProperty;
			drNewRow["Stamp"] = stamp;
						
			dtFirmSort.Rows.Add(drNewRow);

			if (IsUpdate)
			{
				// AcceptChanges marks the new row Unchanged. Setting NodeID again afterwards makes
				// its RowState Modified, so the row is treated as an update rather than an insert.
				dtFirmSort.AcceptChanges();

				//更新结束后,便于此后再进行保存操作,上面的赋值:
				drNewRow["NodeID"]						= nodeID;
			}
			

			return oFirmSortData;
		}
		/// <summary>
		/// 根据节点ID在子树中查找节点
		/// </summary>
		private TreeNode GetNodebyNodeID( TreeNode node, string nodeID)
		{
			// Depth-first, pre-order search of the subtree for the first node whose ID equals
			// nodeID. It returns null when none matches.
			if (node.ID.Equals(nodeID))
				return node;
			else 
			{ 
				TreeNode oNode;
				foreach(TreeNode oTreeChild in node.Nodes)
				{
					oNode	= GetNodebyNodeID(oTreeChild,nodeID);
					if (oNode!=null)
						return oNode;
				} 
				return null;
			}
		}

		/// <summary>
		/// Parses a node's NodeData string by splitting on '&amp;'. The string needs at least eight
		/// fields, or indexing field 7 throws.
		/// </summary>
		private class clsNodeData
		{
			private string nodeCode;
			private string nodeName;
            private string companyName;
			private string nodeProperty;
			private string nodeStatus;

			public clsNodeData (string NodeData)
			{
				string[] strArray	= NodeData.Split('&');
				this.nodeCode		= strArray[0];
				this.nodeName		= strArray[1];
				// Field 7 is the full name that Add and Save append last.
				this.companyName	= strArray[7];
				this.nodeProperty	= strArray[2];
				this.nodeStatus		= strArray[6];
			}

			public string NodeCode
			{
				get {return this.nodeCode;}
			}

			public string NodeName
			{
				get {return this.nodeName;}
			}		
			public string CompanyName
			{
				get {return this.companyName;}
			}
			public string NodeProperty
			{
				get {return this.nodeProperty;}
			}
			public string NodeStatus
			{
				get {return this.nodeStatus;}
			}
		}
	}
}
