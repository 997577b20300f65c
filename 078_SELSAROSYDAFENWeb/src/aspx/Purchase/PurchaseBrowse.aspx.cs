/*
 * Lists purchase records for a company chosen from a drop-down, one page at a time, in a table
 * control whose columns and handlers are built in code. OnInit builds the columns and wires the
 * paging and row-command handlers on every request. Page_Load fills the company list and the first
 * page only on the first request. Each paging, selection and row action fetches one zero-based
 * page of the selected company's rows, recounts pages through SetPageCount, sets the one-based
 * CurrentPageNo and rebinds. Row commands read the hidden PurchaseID cell to delete, apply or open
 * a record for editing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.control;
using SELSARO.SYDAFEN.Web.modules.component;

namespace SELSARO.SYDAFEN.Web.aspx.Purchase
{
	/// <summary>
	/// PurchaseBrowse 的摘要说明。
	/// </summary>
	public class PurchaseBrowse : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblSampleName;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Label lblLabel2;

		/// <summary>
		/// Firm code that InitializePage passes to GetPurchases after a delete or apply; unlike the
		/// other loaders, it is not read from the drop-down.
		/// </summary>
		public string FirmID;
		protected TableCtl TableControl;
		/// <summary>
		/// Connection string read from session in Page_Load; postback event handlers run after
		/// Page_Load, so they see it already set.
		/// </summary>
		private string ACCCONNSTR;
		private System.Resources.ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Page_Load runs after OnInit, so this value replaces the FunctionCode set there for
			// the rest of the request.
			this.FunctionCode="PurchaseList";
			ACCCONNSTR=GetSessionStringValue(SESSION_ACCCONNSTR);
			if(!IsPostBack)
			{
				FirmSortSystem sys1=new FirmSortSystem(ACCCONNSTR);
				// Each company item shows cComAbbName and carries cComCode, which every later
				// query uses as the company filter.
				FirmData da=sys1.GetAllNodeByFirmCode(GetSessionStringValue(SESSION_FIRMCODE),true);
				DropDownList1.DataSource=da;
				DropDownList1.DataTextField="cComAbbName";
				DropDownList1.DataValueField="cComCode";
				DropDownList1.DataBind();
				da.Dispose();
				da=null;

				PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);

				// With no companies listed, "0" is passed as the company code; the same fallback
				// is repeated wherever the selected code is read.
				string compCode=DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0";
				
				PurchaseData data = system.GetPurchases(compCode ,0);			
			
				// Even with no data, InitIndex still sets the page count and page number for the
				// pager.
				if( data == null)
				{
					this.InitIndex();
				}
				else
				{
					TableControl.DataSource=data;
					TableControl.DataMember=data.Tables["PurchaseInfo"].TableName;
					this.InitIndex();
					TableControl.DataBind();
				}
			}
		}

		private void Delete(string rowID)
		{
			// InitializePage sets the data source without binding, so the DataBind after it is
			// what redraws the table.
			PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
			int purchaseID=SYDAFENString.GetInt(rowID);
			system.Delete(purchaseID);

			InitializePage();

			TableControl.DataBind();
		}

		private void Apply(string rowID, string state)
		{
			int id = SYDAFENString.GetInt(rowID);
			PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
			// A true result makes the page write a script alert with the ConsItem.NoUse resource
			// text, and the list is then reloaded.
			if(system.ApplyPurchase(id)==true)
			{
				Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("ConsItem.NoUse")));
			}

			InitializePage();

			TableControl.DataBind();
		}

		//初始化当前页面的数据		
		private void InitializePage()	
		{		
			// Returns to the first page (through InitIndex) of FirmID's rows; the caller must
			// bind.
			PurchaseSystem sys=new PurchaseSystem(ACCCONNSTR);
			PurchaseData data=sys.GetPurchases(FirmID,0);
			this.InitIndex();
			TableControl.DataSource=data;
			TableControl.DataMember="PurchaseInfo";
		}

			
		//创建表格
		private void InitializeTable()
		{
			// Handlers are attached on every request so the table control can raise paging and row
			// events on postback.
			TableControl.OnPagingFirstHandler+=new TableCtl.PagingFirstHandler(First);
			TableControl.OnPagingFrontHandler+=new TableCtl.PagingFrontHandler(Front);
			TableControl.OnPagingNextHandler+=new TableCtl.PagingNextHandler(Next);
			TableControl.OnPagingLastHandler+=new TableCtl.PagingLastHandler(Last);
			TableControl.OnPagingTurnToHandler+=new TableCtl.PagingTurnToHandler(this.GoTo);
			TableControl.OnItemCommandHandler+=new TableCtl.ItemCommandHandler(this.ItemCommand);


			// This hidden first column holds each row's PurchaseID; ItemCommand finds a Label by
			// that name to learn which record a command targets.
			TemplateColumn col =TableControl.AddDataColumn("");
			col.Visible = false;
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="PurchaseID";

			col =TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderDate"));
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="PurchaseDate";
			((DataColumnTemplate)col.ItemTemplate).Formater="{0:yyyy-MM-dd}";

			// "{0:#,#.00}" groups thousands and keeps two decimals, so 1234.5 shows as 1,234.50.
			col =TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderCapitalization"));
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="mCapitalization";
			col.ItemStyle.HorizontalAlign=HorizontalAlign.Right;
			((DataColumnTemplate)col.ItemTemplate).Formater="{0:#,#.00}";

			col =TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderCapital"));
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="mCapital";
			col.ItemStyle.HorizontalAlign=HorizontalAlign.Right;
			((DataColumnTemplate)col.ItemTemplate).Formater="{0:#,#.00}";

			col =TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderSurplus"));
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="mSurplus";
			col.ItemStyle.HorizontalAlign=HorizontalAlign.Right;
			((DataColumnTemplate)col.ItemTemplate).Formater="{0:#,#.00}";

			col =TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderAllot"));
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="mAllot";
			col.ItemStyle.HorizontalAlign=HorizontalAlign.Right;
			((DataColumnTemplate)col.ItemTemplate).Formater="{0:#,#.00}";

			// The array alternates a raw State value with its display text: "True" shows the used
			// text and "False" the unused text.
			String[] myState=new String[4]{"True",resMgr.GetString("Content.SampleStateUsed"),"False",resMgr.GetString("Content.SampleStateUnUsed")};
			col =TableControl.AddDataColumn(resMgr.GetString("Content.SampleHeaderApplyState"),myState);
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="State";

			//设置主键列的列名,供操作
			TableControl.IdentityColumnCaption="PurchaseID";

		}


		protected override void OnInit(EventArgs e)
		{
			this.FunctionCode="PurchaseBrowse";
			InitializeComponent();
			// Columns and handlers are added in code and not persisted, so they are rebuilt on
			// every request, before base.OnInit runs.
			InitializeTable();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID="PageBase";

		}

		//表格命令回发
		private void ItemCommand(object source, DataGridCommandEventArgs e)
		{
			Control ctl=e.Item.FindControl("PurchaseID");
			string rowID=((Label)ctl).Text;
			if(e.CommandName=="Delete")
			{
				Delete(rowID);
			}
			if(e.CommandName=="States")
			{
				string state=((Label)e.Item.FindControl("State")).Text;
				Apply(rowID, state);
			}
			if (e.CommandName=="Update")
			{
				// Update leaves this page; PurchaseModify.aspx receives the row's ID in its
				// PurchaseID query parameter.
				Response.Redirect("PurchaseModify.aspx?PurchaseID="+rowID);
			}
		}

		//首记录
		private void First(object sender, System.EventArgs e)
		{
			PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
			string compCode=DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0";	
			PurchaseData data = system.GetPurchases(compCode,0);			
			this.SetPageCount();
			// Shown page numbers are one-based while GetPurchases takes a zero-based index, so
			// page 1 is fetched as index 0.
			TableControl.CurrentPageNo=1;			
			TableControl.DataSource=data;
			TableControl.DataMember="PurchaseInfo";
			TableControl.DataBind();
		}

		//上一页
		private void Front(object sender, System.EventArgs e)
		{
			if (TableControl.CurrentPageNo>1)
			{
				PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
				string compCode=DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0";
				// The pre-decrement moves CurrentPageNo back first and one more is subtracted for
				// the index: from page 3 it becomes 2 and index 1 is fetched.
				PurchaseData data = system.GetPurchases(compCode,--TableControl.CurrentPageNo-1);
				this.SetPageCount();
				TableControl.DataSource=data;
				TableControl.DataMember="PurchaseInfo";
				TableControl.DataBind();
			}
		}

		//下一页
		private void Next(object sender, System.EventArgs e)
		{
			if (TableControl.CurrentPageNo<TableControl.PageCount)
			{
				PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
				string compCode=DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0";
				// From page 2 of 5, CurrentPageNo becomes 3 and index 2 is fetched; the guard
				// stops at PageCount.
				PurchaseData data = system.GetPurchases(compCode,++TableControl.CurrentPageNo-1);
				this.SetPageCount();
				TableControl.DataSource=data;
				TableControl.DataMember="PurchaseInfo";
				TableControl.DataBind();
			}
		}
	
		//末页
		private void Last(object sender, System.EventArgs e)
		{
			PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
			string compCode=DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0";
			// The index is PageCount minus one, so index 3 for four pages; SetPageCount then
			// recounts and CurrentPageNo takes the result.
			PurchaseData data = system.GetPurchases(compCode,(TableControl.PageCount-1));
			this.SetPageCount();
			TableControl.CurrentPageNo=TableControl.PageCount;
			TableControl.DataSource=data;
			TableControl.DataMember="PurchaseInfo";
			TableControl.DataBind();
		}

		private void GoTo(object sender,System.EventArgs e)
		{
			// Both navigation bars carry a go-to value. The larger is used, ties go to the bottom
			// bar, and a value outside 1..PageCount leaves the table unchanged. For example, top 0
			// and bottom 4 with 5 pages fetches index 3 and shows page 4.
			int top = TableControl.NavigationBarTop.GotoIndex;
			int buttom =TableControl.NavigationBarButtom.GotoIndex;

			PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
			PurchaseData data=null;
			if(top>buttom)
			{
				if(top>0 && top<=TableControl.PageCount)
				{
					string compCode=DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0";
					data = system.GetPurchases(compCode,(top-1));
					this.SetPageCount();
					TableControl.CurrentPageNo=top;
					TableControl.DataSource=data;
					TableControl.DataMember="PurchaseInfo";
					TableControl.DataBind();

				}
			}
			else
			{
				if(buttom>0 && buttom<=TableControl.PageCount)
				{
					string compCode=DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0";
					data = system.GetPurchases(compCode,(buttom-1));
					this.SetPageCount();
					TableControl.CurrentPageNo=buttom;
					TableControl.DataSource=data;
					TableControl.DataMember="PurchaseInfo";
					TableControl.DataBind();
				}
			}
		}

		private void InitIndex()
		{
			// With no rows the current page is 0, otherwise 1.
			int PageCount=this.SetPageCount();
			if(PageCount==0)
				this.SetPageNo(0);
			else
				this.SetPageNo(1);
		}

		private int  SetPageCount()
		{			
			PurchaseSystem sort=new PurchaseSystem(ACCCONNSTR);
			int purchaseCount=sort.GetPurchaseCount(DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0");
			SYDAFENSysParaSystem sys=new SYDAFENSysParaSystem(ACCCONNSTR);
			// Rows per page come from the system parameters, read again on each call.
			int lineNumPerPage=sys.LineNumPerPage;
			// The ceiling keeps a partial last page: 23 rows at 10 per page gives 3 pages, and 0
			// rows gives 0.
			int pageCount=(int)Math.Ceiling((double)purchaseCount/(double)lineNumPerPage);
			TableControl.PageCount=pageCount;
			return pageCount;
		}

		private void SetPageNo(int CurrentNo)
		{
			TableControl.CurrentPageNo=CurrentNo;
		}

		protected void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
					
			PurchaseData data = new PurchaseData();

			// Switching company reloads from index 0; InitIndex then recounts pages for the new
			// company and resets to page 1, or 0 with no rows.
			data = system.GetPurchases(DropDownList1.Items.Count>0?DropDownList1.SelectedItem.Value:"0" ,0);
			
			TableControl.DataSource=data;
			TableControl.DataMember=data.Tables["PurchaseInfo"].TableName;
			this.InitIndex();

			TableControl.DataBind();
		}
	
	}
}
