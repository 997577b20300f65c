/*
 * Lists a firm's voucher templates in a paged TableCtl grid and deletes them from per-row buttons.
 * OnInit builds the columns and subscribes the paging and row-command handlers on every request.
 * Page_Load reads the connection string from session and, on first load only, fetches the first
 * page through VoucherTemplateSystem and binds it. Each paging handler fetches one page by
 * zero-based index for the session's firm, recomputes the page count from the returned row count,
 * and rebinds. The current page and page count live only in the grid's navigation bar labels, read
 * and written through CurrentPageNo and PageCount.
 */
using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SELSARO.SYDAFEN.Web.modules.component ;
using SELSARO.SYDAFEN.BusinessFacade ;
using SELSARO.SYDAFEN.Common.Data ;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.VoucherTemplate
{
	public class VoucherTemplateList :PageBase
	{
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtl VoucherTemplateTable;

		/// <summary>
		/// Holds only the page of rows most recently fetched, and it is reloaded before every bind.
		/// </summary>
		private VoucherTemplateData voucherTemplateData;

		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;

		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label2;

		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		private string strCnn = "";
	    private const int ERROR_EDITOPRATIONFORBIDDEN = 2049 ;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			FunctionCode = "VoucherTemplate";
			// Page_Load runs before postback event handlers, so the paging handlers can use strCnn
			// without reading the session again.
			strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);

			// Postbacks skip this fetch, because the paging and delete handlers fetch and rebind
			// on their own.
			if (!IsPostBack)
			{
				VoucherTemplateSystem voucherTemplateSystem = new VoucherTemplateSystem(strCnn);

				int rowCount = 0;

				string firmCode = GetSessionStringValue(SESSION_FIRMCODE);
				
				// Index 0 is the first page. rowCount comes back by ref as the firm's total row
				// count, which InitIndex turns into the page count.
				voucherTemplateData = voucherTemplateSystem.GetVoucherTemplateList(firmCode,ref rowCount,0);
				VoucherTemplateTable.DataSource = voucherTemplateData;
				VoucherTemplateTable.DataMember = "VoucherTemplate";
				InitIndex(rowCount);
				VoucherTemplateTable.DataBind();

			}
			
		}

		private void InitializeTable()
		{
			VoucherTemplateTable.OnPagingFirstHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFirstHandler(First);
			VoucherTemplateTable.OnPagingFrontHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFrontHandler(Front);
			VoucherTemplateTable.OnPagingNextHandler += new  SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingNextHandler(Next);
			VoucherTemplateTable.OnPagingLastHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingLastHandler(Last);
			VoucherTemplateTable.OnPagingTurnToHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingTurnToHandler(GoTo);
			VoucherTemplateTable.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.ItemCommandHandler(ItemCommand);

           

			// The hidden columns carry each row's id and timestamp. ItemCommand looks them up as
			// Label controls by these same names, and the Modify script refers to them through the
			// %VoucherID% and %VoucherTimeStamp% placeholders.
			TemplateColumn tc = VoucherTemplateTable.AddDataColumn("");
            tc.Visible = false;
			((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "VoucherID";

            tc = VoucherTemplateTable.AddDataColumn("");
			tc.Visible = false;
			((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "VoucherTimeStamp";

			// This button asks for confirmation first, and its command name "Delete" is what
			// ItemCommand tests for.
			tc = VoucherTemplateTable.AddImageButtonColumn("../../../image/sydafen/table/delete.gif",resMgr.GetString("Content.Delete"),resMgr.GetString("Info.VoucherTemplateDeleteConfirm"),"Delete");

			// The Modify button opens the edit page in the same window from client script and
			// returns false, so the click does not submit the form and ItemCommand never sees it.
			tc = VoucherTemplateTable.AddImageButtonColumn("../../../image/sydafen/Table/modify.gif",resMgr.GetString("Content.ModiVoucherTemplate"),"Modify");
			((ImageButtonColumnTemplate)tc.ItemTemplate).EventName = "OnClick";
			((ImageButtonColumnTemplate)tc.ItemTemplate).ScriptBlock = "javascript:window.open('EditVoucherTemplate.aspx?TemplateID=%VoucherID%&Stamp=%VoucherTimeStamp%','_self','location=no,menubar=no,toolbar=no,resizable=yes');return false;";

			tc = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.VoucherTemplateCode"));
			((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "VoucherCode";

			tc = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.VoucherTemplateName"));
			((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "VoucherName";

			tc = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.ConsolidateSortCreater"));
			((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "Filler";

			tc = VoucherTemplateTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate"));
			((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "DateFill";

			// TableCtl builds the row double-click argument from this column. For example, an id
			// of 17 gives "?VoucherID=17".
			VoucherTemplateTable.IdentityColumnCaption = "VoucherID";
		}

		/// <summary>
		/// Receives every row command that TableCtl forwards. Both hidden labels are read before
		/// the command name is checked.
		/// </summary>
		private void ItemCommand(object source,DataGridCommandEventArgs e)
		{
			Control ctl = e.Item.FindControl("VoucherID");
			string id = ((Label)ctl).Text;
				
			ctl = e.Item.FindControl("VoucherTimeStamp");
			string stamp = ((Label)ctl).Text;
				
			
			if(e.CommandName == "Delete")
			{
				strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);
				string firmCode = GetSessionStringValue(SESSION_FIRMCODE);

				VoucherTemplateSystem voucherTemplateSystem = new VoucherTemplateSystem(strCnn);
				bool isValid = false;
				// The id text goes through SYDAFENString.ToInt and is sent with the row's
				// timestamp string. The boolean result decides between the success tip and the
				// error box.
				isValid = voucherTemplateSystem.DeleteSingleVoucherTemplate(firmCode,SYDAFENString.ToInt(id),stamp);
				if(isValid)
				{
					// After a delete the grid returns to the first page, or to page 0 if nothing
					// is left, so it never stays on a page that may no longer exist.
					InitializePage();
					VoucherTemplateTable.DataBind();
					SetPageTip("删除成功！");
				}
				else
				{
					// A failure writes a message-box script straight into the response instead of
					// using the page tip.
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Error.DeleteVoucherTemplateFailed")));
				}
			}
		}

		/// <summary>
		/// Loads page index 0 and resets the page count and current page, but does not bind. The
		/// caller must call DataBind afterwards.
		/// </summary>
		private void InitializePage()
		{
			VoucherTemplateSystem bbuscomponent = new VoucherTemplateSystem(strCnn);
			int nRowCounts = 0;

			string firmCode = GetSessionStringValue(SESSION_FIRMCODE);

			voucherTemplateData = bbuscomponent.GetVoucherTemplateList(firmCode,ref nRowCounts,0);

			VoucherTemplateTable.DataSource = voucherTemplateData;
			VoucherTemplateTable.DataMember = "VoucherTemplate";
			InitIndex(nRowCounts);

		}

		/// <summary>
		/// An empty list gives 0 pages and current page 0. Otherwise the grid starts at page 1.
		/// </summary>
		private void InitIndex(int RowCount)
		{
			int nPageCount = SetPageCount(RowCount);
			
			if (nPageCount == 0) 
				SetPageNo(0);
			else
				SetPageNo(1);
		}

		private int SetPageCount(int nRowCount)
		{
			SYDAFENSysParaSystem paraSys = new SYDAFENSysParaSystem(strCnn);
			int PERCOUNT = paraSys.LineNumPerPage;
			// Pages = ceiling(rows / lines per page). For example, 45 rows at 20 per page gives
			// 2.25, which rounds up to 3. The per-page value is read from system parameters on
			// each call.
			int nPageCount = (int)Math.Ceiling((double)nRowCount/(double)PERCOUNT);
			VoucherTemplateTable.PageCount = nPageCount;
			return nPageCount;
		}

		private void SetPageNo(int CurrentNo)
		{
			VoucherTemplateTable.CurrentPageNo = CurrentNo;
		}

		/// <summary>
		/// Table第一页事件
		/// </summary>
		private void First(object sender,System.EventArgs e)
		{
			VoucherTemplateSystem bbuscomponent = new VoucherTemplateSystem(strCnn);
			
			int rowCount = 0;
            string firmCode = GetSessionStringValue(SESSION_FIRMCODE);

            voucherTemplateData = bbuscomponent.GetVoucherTemplateList(firmCode, ref rowCount, 0);
			
			// Recounting pages on every move keeps the navigation labels in step if rows were
			// added or removed since the last fetch.
			SetPageCount(rowCount);
			VoucherTemplateTable.CurrentPageNo = 1;
			VoucherTemplateTable.DataSource = voucherTemplateData;
			VoucherTemplateTable.DataMember = "VoucherTemplate";

			VoucherTemplateTable.DataBind();
		}

		private void Front(object sender,System.EventArgs e)
		{
			// This repeats TableCtl's own check, so a direct call on page 1 does nothing.
			if(VoucherTemplateTable.CurrentPageNo > 1)
			{
				VoucherTemplateSystem bbuscomponent = new VoucherTemplateSystem(strCnn);

				int rowCount = 0;

				string firmCode = GetSessionStringValue(SESSION_FIRMCODE);

				// The prefix decrement writes the new page number into both navigation labels
				// before the fetch. From page 3 it stores 2 and requests zero-based index 1.
				voucherTemplateData = bbuscomponent.GetVoucherTemplateList(firmCode,ref rowCount,--VoucherTemplateTable.CurrentPageNo - 1);
				SetPageCount(rowCount);
				VoucherTemplateTable.DataSource = voucherTemplateData;
				VoucherTemplateTable.DataMember = "VoucherTemplate";

				VoucherTemplateTable.DataBind();
			}
		}

		private void Next(object sender,System.EventArgs e)
		{
			if(VoucherTemplateTable.CurrentPageNo < VoucherTemplateTable.PageCount)
			{
				VoucherTemplateSystem bbuscomponent = new VoucherTemplateSystem(strCnn);

				int rowCount = 0;

				string firmCode = GetSessionStringValue(SESSION_FIRMCODE);

				// The prefix increment stores the new page first. From page 2 of 5 it stores 3 and
				// requests index 2.
				voucherTemplateData = bbuscomponent.GetVoucherTemplateList(firmCode,ref rowCount,++VoucherTemplateTable.CurrentPageNo - 1);
				SetPageCount(rowCount);
				VoucherTemplateTable.DataSource = voucherTemplateData;
				VoucherTemplateTable.DataMember = "VoucherTemplate";

				VoucherTemplateTable.DataBind();
			}
		}

		private void Last(object sender,System.EventArgs e)
		{
			VoucherTemplateSystem bbuscomponent = new VoucherTemplateSystem(strCnn);
			
			int rowCount = 0;
            string firmCode = GetSessionStringValue(SESSION_FIRMCODE);

            // The fetch uses the page count from before the refresh. SetPageCount then updates it
            // from the new row count, and CurrentPageNo takes that updated value.
            voucherTemplateData = bbuscomponent.GetVoucherTemplateList(firmCode, ref rowCount, VoucherTemplateTable.PageCount - 1);

			SetPageCount(rowCount);
			VoucherTemplateTable.CurrentPageNo = VoucherTemplateTable.PageCount;
			VoucherTemplateTable.DataSource = voucherTemplateData;
			VoucherTemplateTable.DataMember = "VoucherTemplate";

			VoucherTemplateTable.DataBind();
		}

		private void GoTo(object sender,System.EventArgs e)
		{
			int topGoIndex = VoucherTemplateTable.NavigationBarTop.GotoIndex;	//顶部导航条转到页中指定页
			int bottomGoIndex = VoucherTemplateTable.NavigationBarButtom.GotoIndex;//底部导航条转到页中指定页

			VoucherTemplateSystem bbuscomponent = new VoucherTemplateSystem(strCnn);
			int rowCount;
			string firmCode;

			// The larger of the two go-to values wins, and a tie, including both zero, uses the
			// bottom bar. For example, top 4 and bottom 0 with 5 pages loads index 3 and shows
			// page 4. Values outside 1..PageCount change nothing.
			if(topGoIndex > bottomGoIndex)
			{
				if (topGoIndex > 0 && topGoIndex <= VoucherTemplateTable.PageCount)
				{
					rowCount = 0;
				
					firmCode = GetSessionStringValue(SESSION_FIRMCODE);

					voucherTemplateData = bbuscomponent.GetVoucherTemplateList(firmCode,ref rowCount,topGoIndex-1);
					SetPageCount(rowCount);
					VoucherTemplateTable.CurrentPageNo = topGoIndex;
					VoucherTemplateTable.DataSource = voucherTemplateData;
					VoucherTemplateTable.DataMember = "VoucherTemplate";
					VoucherTemplateTable.DataBind();
				}
			}
			else
			{
				if (bottomGoIndex > 0 && bottomGoIndex <= VoucherTemplateTable.PageCount)
				{
					rowCount = 0;

					firmCode = GetSessionStringValue(SESSION_FIRMCODE);

					voucherTemplateData = bbuscomponent.GetVoucherTemplateList(firmCode,ref rowCount,bottomGoIndex-1);
					SetPageCount(rowCount);
					VoucherTemplateTable.CurrentPageNo = bottomGoIndex;
					VoucherTemplateTable.DataSource = voucherTemplateData;
					VoucherTemplateTable.DataMember = "VoucherTemplate";

					VoucherTemplateTable.DataBind();
				}
			}
		}
		


		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Runs on every request, postbacks included, so the grid has its columns and handlers
		/// before postback events are raised.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "VoucherTemplate";

			InitializeComponent();
			InitializeTable();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion
	}
}
