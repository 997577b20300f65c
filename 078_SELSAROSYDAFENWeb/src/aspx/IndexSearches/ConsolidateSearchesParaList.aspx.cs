/*
 * Lists the saved search parameter sets of the session's firm in a paged grid, with a modify link,
 * a delete button and a button that opens the search result report in a new window. Every data
 * load calls GetIndexSearchesParaListByFirmCode with the session firm code, a fixed 1, a ref row
 * count and a zero-based page index, and the returned count resizes the pager through
 * SetPageCount. The first non-postback load and a delete both load index 0, while the paging
 * handlers load the page the navigation asks for and update CurrentPageNo. The connection string
 * field is set in Page_Load, which runs before the grid's event handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Resources;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// 检索参数列表Web窗体类
	/// </summary>
	public class ConsolidateSearchesParaList : SELSARO.SYDAFEN.Web.common.PageBase
	{
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.HtmlControls.HtmlForm IndexSearchesParaList;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label2;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtl IndexSearchesParaTable;

		private const int ERROR_EDITOPRATIONFORBIDDEN = 2049;

		/// <summary>
		/// Holds the data set from the latest load in this request; every handler refills it before
		/// binding.
		/// </summary>
		private SELSARO.SYDAFEN.Common.Data.IndexSearchesParaData indexSearchesParaData;
		/// <summary>
		/// Every IndexSearchesSystem built on this page uses this value, so it must be filled
		/// before any load or delete runs.
		/// </summary>
		string strCnn = "";

		#region 页面事件

		/// <summary>
		/// 页面Load事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// OnInit sets FunctionCode before this line runs, and the same value is kept here
			// once the page has loaded.
			FunctionCode = "ConsolidateSearches";

			// It is read on postbacks too, because the paging and row command handlers need it.
			strCnn = this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);

			if (!IsPostBack)
			{
				IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
				int rowCount = 0;
				string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
				// Index 0 is the first page, and rowCount comes back as the total that sizes the
				// pager.
				indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode(firmCode, 1, ref rowCount, 0);

				IndexSearchesParaTable.DataSource = indexSearchesParaData;
				IndexSearchesParaTable.DataMember = "IndexSearchPara";
				// Paging is set up from the row count before DataBind.
				InitIndex(rowCount);
				IndexSearchesParaTable.DataBind();
			}


		}

		#endregion

		#region 内部函数

		/// <summary>
		/// 初始化列表
		/// </summary>
		private void InitializeTable()
		{
			// Handlers are attached in init on each request, so a postback from the pager or a row
			// button reaches the methods below.
			IndexSearchesParaTable.OnPagingFirstHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFirstHandler(First);
			IndexSearchesParaTable.OnPagingFrontHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFrontHandler(Front);
			IndexSearchesParaTable.OnPagingNextHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingNextHandler(Next);
			IndexSearchesParaTable.OnPagingLastHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingLastHandler(Last);
			IndexSearchesParaTable.OnPagingTurnToHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingTurnToHandler(GoTo);
			IndexSearchesParaTable.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.ItemCommandHandler(ItemCommand);

			System.Web.UI.WebControls.TemplateColumn templateColumn;

			//Column0
			templateColumn = IndexSearchesParaTable.AddDataColumn("");
			// The hidden columns carry the row's ID and stamp; ItemCommand finds the ID by looking
			// for a control named IndexSearchesParaID.
			templateColumn.Visible = false;
			((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "IndexSearchesParaID";

			//Column1
			templateColumn = IndexSearchesParaTable.AddDataColumn("");
			templateColumn.Visible = false;
			((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "IndexSearchesParaStamp";

			//Column2 - 修改
			templateColumn = IndexSearchesParaTable.AddHyperLinkColumn("../../aspx/IndexSearches/ConsolidateSearchesGuid.aspx", "../../../Image/sydafen/Table/Modify.gif", resMgr.GetString("Info.Modify"));
			((HyperLinkColumnTemplate)templateColumn.ItemTemplate).IdentityColumnCaptions = new string[] { "IndexSearchesParaID", "IndexSearchesType", "AnalyType", "SearchesTableName", "FirmSortID", "SampleID" };

			//Column3 - 删除
			templateColumn = IndexSearchesParaTable.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif", resMgr.GetString("Info.Delete"), resMgr.GetString("Info.DeleteInfo"), "Delete");

			//Column4  -  查询
            templateColumn = IndexSearchesParaTable.AddImageButtonColumn("../../../Image/sydafen/Table/preview.gif", "查询检索结果", "Search");
			((ImageButtonColumnTemplate)templateColumn.ItemTemplate).EventName = "OnClick";
            ((ImageButtonColumnTemplate)templateColumn.ItemTemplate).ScriptBlock = "javascript:window.open('../../aspx/IndexSearches/ConsolidateSearchesRpt.aspx?IndexSearchesParaID=%IndexSearchesParaID%','_blank','fullscreen=0,location=no,menubar=no,toolbar=no,resizable=yes');return false;";

			//Column5
			templateColumn = IndexSearchesParaTable.AddDataColumn("检索表名称");
			((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "SearchesTableName";

			//Column6
			templateColumn = IndexSearchesParaTable.AddDataColumn("样表名称");
			((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "SampleName";

			//set the identity column
            IndexSearchesParaTable.IdentityColumnCaption = "IndexSearchesParaID";
		}

		/// <summary>
		/// 处理列表操作（修改删除）
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

			// The row's ID is read from the control in the hidden column, and the cast throws if
			// that control is not a Label.
			Control idControl = e.Item.FindControl("IndexSearchesParaID");   //检索参数Id
			int iIndexSearchesParaID = SYDAFENString.ToInt(((Label)idControl).Text);
			string strInstanceID = ((Label)idControl).Text;

			if (e.CommandName == "Search")
			{
			}

			if (e.CommandName == "Modify")
			{
			}

			// Delete removes the record by ID and then reloads index 0 with a fresh row count, so
			// the grid returns to the first page whatever page was showing.
			if (e.CommandName == "Delete")
			{
				IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
				s.DeleteIndexSearchesParaByID(iIndexSearchesParaID);

				int rowCount = 0;
				string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
				indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode(firmCode, 1, ref rowCount, 0);
				IndexSearchesParaTable.DataSource = indexSearchesParaData;
				IndexSearchesParaTable.DataMember = "IndexSearchPara";
				InitIndex(rowCount);
				IndexSearchesParaTable.DataBind();
				// The resource delete-success text is shown as the page tip after the rebind.
				this.SetPageTip(resMgr.GetString("Info.DeleteOK"));
			}
		}

		/// <summary>
		/// 初始化页面
		/// </summary>
		private void InitializePage()
		{
			// This repeats the first page load from Page_Load but stops before DataBind.
			IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
			int rowCount = 0;
			string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode(firmCode, 1, ref rowCount, 0);

			IndexSearchesParaTable.DataSource = indexSearchesParaData;
			IndexSearchesParaTable.DataMember = "IndexSearchPara";
			InitIndex(rowCount);
		}

		/// <summary>
		/// 初始化分页组建
		/// </summary>
		/// <param name="RowCount"></param>
		private void InitIndex(int RowCount)
		{
			// With 0 rows there are 0 pages and the page number is set to 0; with one or more rows
			// it starts on page 1.
			int total = SetPageCount(RowCount);
			if (total == 0)
				SetPageNo(0);
			else
				SetPageNo(1);
		}

		/// <summary>
		/// 设置表单
		/// </summary>
		/// <param name="nRowCount"></param>
		private int SetPageCount(int nRowCount)
		{
			int pageLine = new SYDAFENSysParaSystem(strCnn).LineNumPerPage;
			// The page count is rows divided by the system's lines per page, rounded up: at 10 per
			// page, 25 or 30 rows give 3 pages and 31 rows give 4.
			int nPageCount = (int)Math.Ceiling((double)nRowCount / (double)pageLine);
			// The count is stored on the grid, where Next, Last and GoTo check against it.
			IndexSearchesParaTable.PageCount = nPageCount;
			return nPageCount;
		}

		/// <summary>
		/// Sets the one-based page number shown by the grid.
		/// </summary>
		private void SetPageNo(int CurrentNo)
		{
			IndexSearchesParaTable.CurrentPageNo = CurrentNo;
		}
		#endregion

		#region Table事件实现

		/// <summary>
		/// Loads index 0 and sets the page number to 1, whatever page was current.
		/// </summary>
		private void First(object sender, System.EventArgs e)
		{

			IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
			int rowCount = 0;
			string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode(firmCode, 1, ref rowCount, 0);

			SetPageCount(rowCount);
			IndexSearchesParaTable.CurrentPageNo = 1;
			IndexSearchesParaTable.DataSource = indexSearchesParaData;
			IndexSearchesParaTable.DataMember = "IndexSearchPara";
			IndexSearchesParaTable.DataBind();
		}

		private void Front(object sender, System.EventArgs e)
		{
			// Does nothing on page 1 or lower.
			if (IndexSearchesParaTable.CurrentPageNo > 1)
			{
				IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
				int rowCount = 0;
				string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
                // The prefix decrement moves CurrentPageNo back first, and the extra minus one
                // turns it into a zero-based index: from page 3 the grid shows page 2 and index 1
                // is loaded.
                this.indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode( firmCode, 1, ref rowCount, --IndexSearchesParaTable.CurrentPageNo - 1);

				SetPageCount(rowCount);
				IndexSearchesParaTable.DataSource = indexSearchesParaData;
				IndexSearchesParaTable.DataMember = "IndexSearchPara";
				IndexSearchesParaTable.DataBind();
			}
		}

		private void Next(object sender, System.EventArgs e)
		{
			// Does nothing once the current page has reached PageCount.
			if (IndexSearchesParaTable.CurrentPageNo < IndexSearchesParaTable.PageCount)
			{

				IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
				int rowCount = 0;
				string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
                // The prefix increment runs before the minus one: from page 2, CurrentPageNo
                // becomes 3 and index 2 is loaded.
                this.indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode( firmCode, 1, ref rowCount, ++IndexSearchesParaTable.CurrentPageNo - 1);

				SetPageCount(rowCount);
				IndexSearchesParaTable.DataSource = indexSearchesParaData;
                IndexSearchesParaTable.DataMember = "IndexSearchPara";
				IndexSearchesParaTable.DataBind();
			}
		}

		private void Last(object sender, System.EventArgs e)
		{

			IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
			int rowCount = 0;
			string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			// The index comes from the page count stored before this load, while CurrentPageNo
			// below is set after SetPageCount has refreshed it from the new row count.
			indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode(firmCode, 1, ref rowCount, IndexSearchesParaTable.PageCount - 1);

			SetPageCount(rowCount);
			IndexSearchesParaTable.CurrentPageNo = IndexSearchesParaTable.PageCount;
			IndexSearchesParaTable.DataSource = indexSearchesParaData;
			IndexSearchesParaTable.DataMember = "IndexSearchPara";
			IndexSearchesParaTable.DataBind();
		}

		private void GoTo(object sender, System.EventArgs e)
		{
			// Both navigation bars report a goto index and the larger one is taken: with top 4 and
			// bottom 0 the top value is used, and on a tie the bottom one is.
			int CurrentPageIndexOfTop = IndexSearchesParaTable.NavigationBarTop.GotoIndex;
			int CurrentPageIndexOfBottum = IndexSearchesParaTable.NavigationBarButtom.GotoIndex;

			IndexSearchesSystem s = new IndexSearchesSystem(strCnn);
			if (CurrentPageIndexOfTop > CurrentPageIndexOfBottum)
			{
				// A target outside 1 to PageCount leaves the grid as it is and loads nothing.
				if (CurrentPageIndexOfTop > 0 && CurrentPageIndexOfTop <= IndexSearchesParaTable.PageCount)
				{

					int rowCount = 0;
					string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
					indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode(firmCode, 1, ref rowCount, CurrentPageIndexOfTop - 1);

					SetPageCount(rowCount);
					IndexSearchesParaTable.CurrentPageNo = CurrentPageIndexOfTop;
					IndexSearchesParaTable.DataSource = indexSearchesParaData;
					IndexSearchesParaTable.DataMember = "IndexSearchPara";
					IndexSearchesParaTable.DataBind();
				}
			}
			else
			{
				if (CurrentPageIndexOfBottum > 0 && CurrentPageIndexOfBottum <= IndexSearchesParaTable.PageCount)
				{

					int rowCount = 0;
					string firmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
					indexSearchesParaData = s.GetIndexSearchesParaListByFirmCode(firmCode, 1, ref rowCount, CurrentPageIndexOfBottum - 1);


					SetPageCount(rowCount);
					IndexSearchesParaTable.CurrentPageNo = CurrentPageIndexOfBottum;
					IndexSearchesParaTable.DataSource = indexSearchesParaData;
					IndexSearchesParaTable.DataMember = "IndexSearchPara";
					IndexSearchesParaTable.DataBind();
				}
			}
		}

		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Columns and handlers are built, then FunctionCode is set, before base init runs.
			InitializeTable();
			FunctionCode = "ConsolidateSearches";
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
