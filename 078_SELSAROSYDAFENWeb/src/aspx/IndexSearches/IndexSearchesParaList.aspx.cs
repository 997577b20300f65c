/*
 * Lists the saved index-search parameter sets of the session's firm in a paged table, with links
 * to modify, delete or preview each set. OnInit builds the table's columns and hooks its paging
 * and command events on every request, before base.OnInit. Page_Load fetches and binds the first
 * page only on the first request. Each paging handler fetches the list again for one page, updates
 * PageCount through SetPageCount, sets CurrentPageNo and binds again. The table counts pages from
 * 1, and the fetch call gets that number minus one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Resources;
namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	public class IndexSearchesParaList : PageBase
	{
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label2;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtl IndexSearchesParaTable;


		const int  ERROR_EDITOPRATIONFORBIDDEN=2049 ;  

		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// Holds the most recently fetched page of parameter sets; every handler fetches it again,
		/// since fields do not survive between requests.
		/// </summary>
		private SELSARO.SYDAFEN.Common.Data.IndexSearchesParaData  indexSearchesParaData;
		/// <summary>
		/// Filled at the start of every Page_Load, including postbacks, so the paging and command
		/// handlers that run after Load have the connection string.
		/// </summary>
		private string strCnn = "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置初始化页的用户代码
			this.strCnn=GetSessionStringValue(SESSION_ACCCONNSTR);
			if (!IsPostBack)
			{
				IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
				int RowCount = 0;
				string  strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
				// The last argument is the page to fetch (0 is the first), and RowCount receives
				// the total number of rows that SetPageCount uses.
				indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, 0);     
      
				this.IndexSearchesParaTable.DataSource = indexSearchesParaData; 
				// Selects the "IndexSearchPara" table inside the returned data set for binding.
				this.IndexSearchesParaTable.DataMember = "IndexSearchPara";   
				InitIndex(RowCount);     
				IndexSearchesParaTable.DataBind(); 
			}

		}
		#region 处理消息的程序段

		/// <summary>
		/// Must run on every request, not only the first, so the handlers and template columns
		/// exist when postback events are dispatched. Columns are added in display order: two
		/// hidden key columns, modify, delete, search, then the two name columns.
		/// </summary>
		private void InitializeTable()
		{   
         
			this.IndexSearchesParaTable.OnPagingFirstHandler += new TableCtl.PagingFirstHandler(First);
			this.IndexSearchesParaTable.OnPagingFrontHandler += new TableCtl.PagingFrontHandler(Front);
			this.IndexSearchesParaTable.OnPagingNextHandler += new TableCtl.PagingNextHandler(Next);
			this.IndexSearchesParaTable.OnPagingLastHandler += new TableCtl.PagingLastHandler(Last);
			this.IndexSearchesParaTable.OnPagingTurnToHandler += new TableCtl.PagingTurnToHandler(GoTo);
			this.IndexSearchesParaTable.OnItemCommandHandler += new TableCtl.ItemCommandHandler(ItemCommand);

			// Hidden column holding each row's parameter ID; ItemCommand looks up a control by the
			// same name to learn which row was clicked.
			TemplateColumn IndexSearchesParaIDCol = IndexSearchesParaTable.AddDataColumn("");
			IndexSearchesParaIDCol.Visible = false;
			((DataColumnTemplate)IndexSearchesParaIDCol.ItemTemplate).BindColumnCaption = "IndexSearchesParaID";

			TemplateColumn IndexSearchesParaStampCol = IndexSearchesParaTable.AddDataColumn("");
			IndexSearchesParaStampCol.Visible = false;
			((DataColumnTemplate)IndexSearchesParaStampCol.ItemTemplate).BindColumnCaption = "IndexSearchesParaStamp";
 

			// The modify link passes these five row values to the guide page so it can reopen that
			// parameter set.
			TemplateColumn colModify = IndexSearchesParaTable.AddHyperLinkColumn("../../aspx/IndexSearches/IndexSearchesGuid.aspx", "../../../Image/sydafen/Table/Modify.gif", resMgr.GetString("Info.Modify"));
			((HyperLinkColumnTemplate)colModify.ItemTemplate).IdentityColumnCaptions = new string[] {"IndexSearchesParaID","IndexSearchesType","AnalyType","SearchesTableName","SampleID"};

			TemplateColumn colDelete = IndexSearchesParaTable.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif", resMgr.GetString("Info.Delete"),resMgr.GetString("Info.DeleteInfo"), "Delete");
  
			// The preview button runs a script instead of posting back. %IndexSearchesParaID% is
			// filled from the row, and "return false" cancels the button's own postback, so
			// ItemCommand's "Search" case does nothing.
			TemplateColumn colSearches = IndexSearchesParaTable.AddImageButtonColumn("../../../Image/sydafen/Table/preview.gif", "查询检索结果", "Search");
			((ImageButtonColumnTemplate)colSearches.ItemTemplate).EventName = "OnClick";
			((ImageButtonColumnTemplate)colSearches.ItemTemplate).ScriptBlock = "javascript:window.open('../../aspx/IndexSearches/IndexSearchesRpt.aspx?IndexSearchesParaID=%IndexSearchesParaID%','_blank','fullscreen=0,location=no,menubar=no,toolbar=no,resizable=yes');return false;";
			
			TemplateColumn colSearchType = IndexSearchesParaTable.AddDataColumn("检索表名称");
			((DataColumnTemplate)colSearchType.ItemTemplate).BindColumnCaption = "SearchesTableName";

			TemplateColumn colSampleName= IndexSearchesParaTable.AddDataColumn("样表名称");
			((DataColumnTemplate)colSampleName.ItemTemplate).BindColumnCaption = "SampleName";

			// Tells the table which column identifies a row.
			IndexSearchesParaTable.IdentityColumnCaption = "IndexSearchesParaID";


		}

		/// <summary>
		/// Only "Delete" acts: it deletes the set by the row's ID, fetches the list again from the
		/// first page, binds it and shows the localized confirmation.
		/// </summary>
		private void ItemCommand(object source, DataGridCommandEventArgs e)
		{			
			Label lblSheetID = (Label)e.Item.FindControl("IndexSearchesParaID");
			int nIndexSearchesParaID = SYDAFENString.ToInt(lblSheetID.Text);
			string strSheetID = lblSheetID.Text;
 	
			if(e.CommandName=="Search")
			{
			}
			if(e.CommandName=="Modify")
			{ 
			}
			if(e.CommandName=="Delete")
			{				
				IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
				IndexSearchesSys.DeleteIndexSearchesParaByID(nIndexSearchesParaID);

				int RowCount = 0;
				string  strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
				indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, 0);     
      
				this.IndexSearchesParaTable.DataSource = indexSearchesParaData; 
				this.IndexSearchesParaTable.DataMember = "IndexSearchPara";   
				// After a delete the page count is recalculated and the view returns to page 1, or
				// to 0 if no rows remain.
				InitIndex(RowCount);     
				IndexSearchesParaTable.DataBind();

				this.SetPageTip(resMgr.GetString("Info.DeleteOK"));

			}
		}

		/// <summary>
		/// Fetches the first page and sets the paging state like the first load, but does not call
		/// DataBind.
		/// </summary>
		private void InitializePage()
		{
			
			IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
            int RowCount = 0;
			string  strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
			indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, 0);     
      
			this.IndexSearchesParaTable.DataSource = indexSearchesParaData; 
			this.IndexSearchesParaTable.DataMember = "IndexSearchPara";   
			InitIndex(RowCount);     
          
		}

		/// <summary>
		/// With no rows the current page is 0; otherwise it starts at 1.
		/// </summary>
		private void InitIndex(int RowCount)
		{
			int PageCount = SetPageCount(RowCount); 
			if (PageCount == 0) 
				SetPageNo(0); 
			else 
				SetPageNo(1);
		}
		/// <summary>
		/// Uses the system's rows-per-page setting. For example, 25 rows at 10 per page gives
		/// Ceiling(2.5) = 3; the cast to double prevents integer division, which would give 2.
		/// </summary>
		private int SetPageCount(int nRowCount)
		{
			SYDAFENSysParaSystem SYDAFENSysPara=new SYDAFENSysParaSystem(strCnn);
			int RowCountPerPage= SYDAFENSysPara.LineNumPerPage;
			int nPageCount = (int)Math.Ceiling(nRowCount /((double)RowCountPerPage));   
			this.IndexSearchesParaTable.PageCount = nPageCount;  
			return nPageCount;
		}
		private void SetPageNo(int CurrentNo)
		{
			this.IndexSearchesParaTable.CurrentPageNo = CurrentNo; 
		}
 
		/// <summary>
		/// Always fetches page index 0 and sets the table to page 1.
		/// </summary>
		private void First(object sender, System.EventArgs e)
		{   
			IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
			int RowCount = 0;
			string  strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
			indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, 0);     
      
			int RowSelectedCount = SetPageCount(RowCount); 
			this.IndexSearchesParaTable.CurrentPageNo = 1;
			this.IndexSearchesParaTable.DataSource = indexSearchesParaData;
			this.IndexSearchesParaTable.DataMember = "IndexSearchPara"; 
			this.IndexSearchesParaTable.DataBind();
		}
		/// <summary>
		/// Does nothing on page 1. Otherwise the pre-decrement both moves CurrentPageNo back and
		/// supplies the fetch index: from page 3 it becomes 2 and fetches index 1.
		/// </summary>
		private void Front(object sender, System.EventArgs e)
		{
			
			if (this.IndexSearchesParaTable.CurrentPageNo > 1) 
			{   
		 
				IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
				int RowCount = 0;
				string  strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
				indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, (--this.IndexSearchesParaTable.CurrentPageNo)-1);     
       
				SetPageCount(RowCount);    
				this.IndexSearchesParaTable.DataSource = indexSearchesParaData;
				this.IndexSearchesParaTable.DataMember = "IndexSearchPara"; 
				this.IndexSearchesParaTable.DataBind();
			}
			
		}
		/// <summary>
		/// Does nothing on the last page. From page 2 of 3, the pre-increment sets CurrentPageNo to
		/// 3 and fetches index 2.
		/// </summary>
		private void Next(object sender, System.EventArgs e)
		{
			
			if (this.IndexSearchesParaTable.CurrentPageNo < this.IndexSearchesParaTable.PageCount)
			{
				IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
				int RowCount = 0;
				string  strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
				indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, (++this.IndexSearchesParaTable.CurrentPageNo)-1);     
      
				SetPageCount(RowCount); 
				this.IndexSearchesParaTable.DataSource = indexSearchesParaData; 
				this.IndexSearchesParaTable.DataMember = "IndexSearchPara";
				this.IndexSearchesParaTable.DataBind(); 
			}
			
		}
		/// <summary>
		/// Fetches the page index based on the PageCount before refreshing it, then shows the page
		/// count that SetPageCount has just recalculated.
		/// </summary>
		private void Last(object sender, System.EventArgs e)
		{

			IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
			int RowCount = 0;
			string  strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
			indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, this.IndexSearchesParaTable.PageCount-1);     
      
			SetPageCount(RowCount); 
			this.IndexSearchesParaTable.CurrentPageNo = this.IndexSearchesParaTable.PageCount;
			this.IndexSearchesParaTable.DataSource = indexSearchesParaData; 
			this.IndexSearchesParaTable.DataMember = "IndexSearchPara"; 
			this.IndexSearchesParaTable.DataBind();
		} 
		/// <summary>
		/// Reads the go-to number from both the top and bottom navigation bars. The larger one is
		/// used, with the bottom bar winning ties, and it must lie between 1 and PageCount or
		/// nothing happens. For example, top 4 and bottom 0 show page 4 by fetching index 3.
		/// </summary>
		private void GoTo(object sender, System.EventArgs e)
		{

			int nTopIndex=this.IndexSearchesParaTable.NavigationBarTop.GotoIndex;
			int nButtomIndex=this.IndexSearchesParaTable.NavigationBarButtom.GotoIndex;
			IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(strCnn);
			int RowCount = 0;
			string  strFirmCode;
			if(nTopIndex>nButtomIndex) 
			{
				//以Top的值为目标页
				if((0<nTopIndex) && (nTopIndex<=this.IndexSearchesParaTable.PageCount))
				{
					RowCount = 0;
					strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
					indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, nTopIndex-1);     
       
					SetPageCount(RowCount);
					this.IndexSearchesParaTable.CurrentPageNo = nTopIndex;
					this.IndexSearchesParaTable.DataSource = indexSearchesParaData;
					this.IndexSearchesParaTable.DataMember = "IndexSearchPara";
					this.IndexSearchesParaTable.DataBind(); 
				}
			}
			else
			{
				//以Buttom的值为目标页
				if((0<nButtomIndex) && (nButtomIndex<=this.IndexSearchesParaTable.PageCount)) 
				{
					RowCount = 0;
					strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
					indexSearchesParaData = IndexSearchesSys.GetIndexSearchesParaListByFirmCode(strFirmCode, 0,ref RowCount, nButtomIndex-1);     
       
					SetPageCount(RowCount);
					this.IndexSearchesParaTable.CurrentPageNo = nButtomIndex;
					this.IndexSearchesParaTable.DataSource = indexSearchesParaData;
					this.IndexSearchesParaTable.DataMember = "IndexSearchPara";
					this.IndexSearchesParaTable.DataBind(); 

				} 
			}
			
		} 
		#endregion  
		#region Web 窗体设计器生成的代码

		/// <summary>
		/// Columns and event hooks are created before base.OnInit so they exist for view state and
		/// postback handling.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			InitializeTable();
			FunctionCode = "IndexSearches";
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
