/*
 * Lists a firm's sample templates in a paged TableCtl grid, with delete, rename and edit actions
 * on each row. OnInit builds the columns and hooks the paging and item-command handlers on every
 * request. Page_Load loads the first page on the first request, and each paging handler refetches
 * the page it needs from SampleTemplateSystem, recomputes the page count and rebinds. Page numbers
 * shown to the user start at 1, while the index passed to GetSampleTemplateList is that number
 * minus one. Rows of type "S" get message-box actions instead of editing links.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


using SELSARO.SYDAFEN.Web.common;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.modules.component;

using SELSARO.SYDAFEN.Web.modules.control;

namespace SELSARO.SYDAFEN.Web.aspx.SampleTemplate
{
	/// <summary>
	/// SampleTemplateList 的摘要说明。
	/// </summary>
	public class SampleTemplateList : PageBase
	{
		/// <summary>
		/// Supplies the captions, tooltips, confirmation texts and messages used by the grid and
		/// the handlers.
		/// </summary>
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected OperateFirmModule operateFirm;

		const int ERROR_EDITOPRATIONFORBIDDEN = 2049;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label2;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtl SampleTemplateTable;
		private string strCnn = "";
		/// <summary>
		/// Holds the most recently loaded page of templates; each handler overwrites it before
		/// binding.
		/// </summary>
		private SampleTemplateData sampleTemplateData;
        
		protected void Page_Load(object sender, System.EventArgs e)
		{
			FunctionCode = "SampleTemplate";
			// The connection string is refreshed on every request, postbacks included, because the
			// paging and item-command handlers run after Page_Load and build their
			// SampleTemplateSystem from this field.
			strCnn = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
			if(!IsPostBack)
			{
				SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(strCnn);
				int rowCount = 0;
				string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
				// The first request fetches page index 0. rowCount comes back by ref with the
				// total row count, which drives the page count.
				sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref rowCount, 0);
				SampleTemplateTable.DataSource = sampleTemplateData;
				// DataMember names the table inside the data set that the grid binds to.
				SampleTemplateTable.DataMember = "SampleTemplate";
				InitIndex(rowCount);				
				SampleTemplateTable.DataBind();				
			}
		}

		#region 页面格式初始化相关方法
		/// <summary>
		/// Runs on every request, before base.OnInit, so the grid has the same columns and handlers
		/// when postback events are raised.
		/// </summary>
		private void InitializeTable()
		{
			SampleTemplateTable.OnPagingFirstHandler +=new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFirstHandler(First);
			SampleTemplateTable.OnPagingFrontHandler +=new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFrontHandler(Front);
			SampleTemplateTable.OnPagingNextHandler +=new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingNextHandler(Next);
			SampleTemplateTable.OnPagingLastHandler +=new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingLastHandler(Last);
			SampleTemplateTable.OnPagingTurnToHandler +=new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingTurnToHandler(GoTo);
			SampleTemplateTable.OnItemCommandHandler +=new SELSARO.SYDAFEN.Web.modules.component.TableCtl.ItemCommandHandler(ItemCommand);
			// Hidden columns carry each row's ID and stamp into the grid, so ItemCommand can find
			// them by control ID.
			System.Web.UI.WebControls.TemplateColumn templateIDColumn = SampleTemplateTable.AddDataColumn("");
			templateIDColumn.Visible = false;
			((DataColumnTemplate)templateIDColumn.ItemTemplate).BindColumnCaption = "SampleTemplateID";

            System.Web.UI.WebControls.TemplateColumn templateStampColumn = SampleTemplateTable.AddDataColumn("");
			templateStampColumn.Visible = false;
			((DataColumnTemplate)templateStampColumn.ItemTemplate).BindColumnCaption = "TemplateStamp";

			// The delete column raises the "Delete" command handled in ItemCommand, with the
			// localized confirmation text shown first.
			System.Web.UI.WebControls.TemplateColumn deleteColumn = SampleTemplateTable.AddImageButtonColumn("../../../image/sydafen/table/delete.gif", 
				resMgr.GetString("Content.Delete"), 
				resMgr.GetString("Info.SampleTemplateDeleteConfirm"), "Delete");

			//删除按实例模板还是系统模板而激活 根据类型去判断按钮的启用与禁用 ----类型值修改成 S T
			SELSARO.SYDAFEN.Web.modules.component.State[] states2 = new SELSARO.SYDAFEN.Web.modules.component.State[2];
			states2[0].Value = "T";
			states2[0].Enabled = true;
			states2[0].ToolTip = resMgr.GetString("Content.ModiSampleTemplate");
			states2[0].ImageUrl = "../../../image/sydafen/table/modify.gif";
			states2[0].EventName = "OnClick";
			states2[0].ScriptBlock = "javascript:window.open('AddSampleTemplate.aspx?TemplateID=%SampleTemplateID%&TemplateName=%TName%&Stamp=%TemplateStamp%','_self','location=no,menubar=no,toolbar=no,resizable=yes');return false;";

			states2[1].Value = "S";
			states2[1].Enabled = true;
			states2[1].ToolTip = resMgr.GetString("Content.ModiSampleTemplate");
			states2[1].ImageUrl = "../../../image/sydafen/table/modify.gif";
			states2[1].EventName = "OnClick";
			states2[1].ScriptBlock = "{WinMsgBox('" + resMgr.GetString("Content.EditSystemSampleTemplate") + "');return false;}";
		

			System.Web.UI.WebControls.TemplateColumn modImg2 = SampleTemplateTable.AddMultiState2Column(states2, "Edit");
			((MultiStateColumnTemplate2)modImg2.ItemTemplate).BindColumnCaption = "Type";


			// The second set of states does the same for editing content. "T" rows open
			// EditSampleTemplate in a new window with only the ID, and "S" rows get the same
			// message box.
			SELSARO.SYDAFEN.Web.modules.component.State[] states = new SELSARO.SYDAFEN.Web.modules.component.State[2];

			states[0].Value = "T";
			states[0].Enabled = true;
			states[0].ToolTip = resMgr.GetString("Content.EditSampleTemplate");
			states[0].ImageUrl = "../../../image/sydafen/table/edit.gif";
			states[0].EventName = "OnClick";
			states[0].ScriptBlock = "javascript:window.open('EditSampleTemplate.aspx?TemplateID=%SampleTemplateID%','_blank','location=no,menubar=no,toolbar=no,resizable=yes');return false;";

			states[1].Value = "S";
			states[1].Enabled = true;
			states[1].ToolTip = resMgr.GetString("Content.EditSampleTemplate");
			states[1].ImageUrl = "../../../image/sydafen/table/edit.gif";
			states[1].EventName = "OnClick";
			states[1].ScriptBlock = "{WinMsgBox('" + resMgr.GetString("Content.EditSystemSampleTemplate") + "');return false;}";
			

			System.Web.UI.WebControls.TemplateColumn modImg = SampleTemplateTable.AddMultiState2Column(states, "Edit");
			((MultiStateColumnTemplate2)modImg.ItemTemplate).BindColumnCaption = "Type";

			System.Web.UI.WebControls.TemplateColumn templateNameColumn = SampleTemplateTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderName"));
			((DataColumnTemplate)templateNameColumn.ItemTemplate).BindColumnCaption = "TName";

			// Pairs of stored value and displayed text for the type column: "S" shows the
			// localized system-template label and "T" shows nothing.
			string[] type = new string[4];
			type[0] = "S";
			type[1] = resMgr.GetString("Content.SystemSampleTemplate");
			type[2] = "T";
			type[3] = "";

			System.Web.UI.WebControls.TemplateColumn templateTypeColumn = SampleTemplateTable.AddDataColumn(resMgr.GetString("Content.SampleTemplateType"),type);
			((DataColumnTemplate)templateTypeColumn.ItemTemplate).BindColumnCaption = "Type";

			System.Web.UI.WebControls.TemplateColumn templateCreateTimeColumn = SampleTemplateTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate"));
			((DataColumnTemplate)templateCreateTimeColumn.ItemTemplate).BindColumnCaption = "CreateTime";


			SampleTemplateTable.IdentityColumnCaption = "SampleTemplateID";
		}
		#endregion
		
		/// <summary>
		/// Reads the hidden ID, stamp and Type labels of the clicked row. A Type text equal to the
		/// localized system-template label, which is what the type column shows for "S", blocks the
		/// delete with a message box. Otherwise the template is deleted by ID and stamp. In both
		/// cases the list is reloaded and rebound, and the success tip appears only when the delete
		/// returned true.
		/// </summary>
		private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			System.Web.UI.Control control = e.Item.FindControl("SampleTemplateID");
			string sampleTemplateID = ((Label)control).Text;

			control = e.Item.FindControl("TemplateStamp");
			string stamp = ((Label)control).Text;

			control = e.Item.FindControl("Type");
			string sampleTemplateType = ((Label)control).Text;
			if(e.CommandName == "Delete")
			{
				bool success = false;
				//判断是否是系统模板
				if(resMgr.GetString("Content.SystemSampleTemplate") == sampleTemplateType)
				{
					string confirmScript  = resMgr.GetString("Content.DeleteSystemSampleTemplate");
					Response.Write(CommonFunction.WinMsgBox(confirmScript));

				}
				else
				{
					SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
					success = sampleTemplateSystem.DeleteSampleTemplateByID(SYDAFENString.ToInt(sampleTemplateID),stamp);
				}
				// InitializePage sets the current page to 1, or 0 when no rows remain, so the grid
				// returns to the first page after a delete attempt.
				InitializePage();
				SampleTemplateTable.DataBind();
				if(success)
					SetPageTip(resMgr.GetString("Info.DeleteOK"));
			}
		}


		/// <summary>
		/// Reloads page index 0 and resets the page count and current page without binding; the
		/// caller binds afterwards.
		/// </summary>
		private void InitializePage()
		{
			SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(strCnn);
			int rowCount = 0;
			string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
			sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref rowCount, 0);
			SampleTemplateTable.DataSource = sampleTemplateData;
			SampleTemplateTable.DataMember = "SampleTemplate";
			InitIndex(rowCount);				
		}


		#region 翻页
		/// <summary>
		/// An empty list gives zero pages and page number 0; any rows give page 1.
		/// </summary>
		private void InitIndex(int RowCount)
		{
			int PageCount = this.SetPageCount(RowCount);
			
			if(PageCount == 0)
				this.SetPageNo(0);
			else 
				this.SetPageNo(1);
		}

		/// <summary>
		/// Rounds up: 25 rows at 10 lines per page gives 2.5, so 3 pages, while 0 rows gives 0
		/// pages. The lines-per-page value is read from the system parameters on each call.
		/// </summary>
		private int SetPageCount(int nRowCount)
		{
			int lineNumPerpage = new SYDAFENSysParaSystem(strCnn).LineNumPerPage;
			int iCount = (int) Math.Ceiling((double) nRowCount / lineNumPerpage);
			SampleTemplateTable.PageCount = iCount;
			return iCount;
		}

		private void SetPageNo(int CurrentNo)
		{
			SampleTemplateTable.CurrentPageNo = CurrentNo;
		}

		/// <summary>
		/// Jumps to page 1 by fetching index 0 and recomputing the page count from the returned
		/// total.
		/// </summary>
		private void First(object sender, System.EventArgs e)
		{
			SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(strCnn);
			int count = 0;
			string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
			sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref count, 0);
			SetPageCount(count);
			SampleTemplateTable.CurrentPageNo = 1;
			SampleTemplateTable.DataSource = sampleTemplateData;
			SampleTemplateTable.DataMember = "SampleTemplate";
			SampleTemplateTable.DataBind();				
		}

		/// <summary>
		/// Does nothing on page 1. The pre-decrement changes CurrentPageNo first, so from page 3 it
		/// becomes 2 and index 1 is fetched.
		/// </summary>
		private void Front(object sender, System.EventArgs e)
		{
			if(SampleTemplateTable.CurrentPageNo > 1)
			{
				SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(strCnn);
				int count = 0;
				string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
				sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref count, 
					--SampleTemplateTable.CurrentPageNo - 1);
				SetPageCount(count);
				SampleTemplateTable.DataSource = sampleTemplateData;
				SampleTemplateTable.DataMember = "SampleTemplate";
				SampleTemplateTable.DataBind();				
			}
		}

		/// <summary>
		/// Does nothing on the last page. From page 2 of 3, CurrentPageNo becomes 3 and index 2 is
		/// fetched.
		/// </summary>
		private void Next(object sender, System.EventArgs e)
		{
			if(SampleTemplateTable.CurrentPageNo < SampleTemplateTable.PageCount)
			{
				SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(strCnn);
				int count = 0;
				string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
				sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref count, 
					++SampleTemplateTable.CurrentPageNo - 1);
				SetPageCount(count);
				SampleTemplateTable.DataSource = sampleTemplateData;
				SampleTemplateTable.DataMember = "SampleTemplate";
				SampleTemplateTable.DataBind();				
			}
		}

		/// <summary>
		/// Fetches using the page count known before this call, then recomputes it and moves to the
		/// new last page. With 3 pages, index 2 is fetched and CurrentPageNo becomes 3.
		/// </summary>
		private void Last(object sender, System.EventArgs e)
		{
			SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(strCnn);
			int count = 0;
			string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
			sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref count, 
				SampleTemplateTable.PageCount - 1);
			SetPageCount(count);
			SampleTemplateTable.CurrentPageNo = SampleTemplateTable.PageCount;
			SampleTemplateTable.DataSource = sampleTemplateData;
			SampleTemplateTable.DataMember = "SampleTemplate";
			SampleTemplateTable.DataBind();				
		}

		/// <summary>
		/// The top and bottom navigation bars each have their own go-to value. The larger of the
		/// two is used, and a tie goes to the bottom one. A chosen value of 0 or above the page
		/// count is ignored and nothing is rebound.
		/// </summary>
		private void GoTo(object sender, System.EventArgs e)
		{
			int topIndex = SampleTemplateTable.NavigationBarTop.GotoIndex;
			int bottomIndex = SampleTemplateTable.NavigationBarButtom.GotoIndex;
			SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(strCnn);

            if(topIndex > bottomIndex)
			{
                if(topIndex > 0 && topIndex <= SampleTemplateTable.PageCount)//输入的是正确的页码
				{
					int count = 0;
					string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
					sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref count, topIndex-1);
				    SetPageCount(count);
					SampleTemplateTable.CurrentPageNo = topIndex;
					SampleTemplateTable.DataSource = sampleTemplateData;
					SampleTemplateTable.DataMember = "SampleTemplate";
					SampleTemplateTable.DataBind();				
				}
            }
			else
			{
				if(bottomIndex > 0 && bottomIndex <= SampleTemplateTable.PageCount)//输入的是正确的页码
				{
					int count = 0;
					string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);				
					sampleTemplateData = sampleTemplateSystem.GetSampleTemplateList(firmCode, ref count, bottomIndex-1);
				    SetPageCount(count);
					SampleTemplateTable.CurrentPageNo = bottomIndex;
					SampleTemplateTable.DataSource = sampleTemplateData;
					SampleTemplateTable.DataMember = "SampleTemplate";
					SampleTemplateTable.DataBind();				
				}	
			}
		}
		#endregion
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			InitializeTable();
			FunctionCode = "SampleTemplate";
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion
	}
}
