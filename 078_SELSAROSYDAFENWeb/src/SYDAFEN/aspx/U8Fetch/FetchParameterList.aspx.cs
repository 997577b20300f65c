/*
 * Lists the fetch-parameter records visible to the current user in a paged table, with a delete
 * button and an edit link on each row. OnInit adds the columns and wires the paging and
 * row-command handlers on every request. Page_Load refreshes the connection string from session
 * and loads page one only on first display. Each paging handler reloads just the requested page
 * and recomputes the page count. The zero-based page index passed to
 * GetFetchParameterListByUserCode and the one-based CurrentPageNo shown by the control are kept in
 * step by subtracting one at each call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.modules.control;
using System.Resources;
using System.Data;

namespace SELSARO.SYDAFEN.Web.SYDAFEN.aspx.U8Fetch
{
    /// <summary>
    /// FetchParameterList 的摘要说明。
    /// </summary>
    public class FetchParameterList : PageBase
    {
        /// <summary>
        /// Header captions for the visible data columns added in InitializeTable; the field each
        /// column shows is set separately through BindColumnCaption.
        /// </summary>
        private const string FIRM_NAME = "所属公司";
        private const string DATA_SOURCE_NAME = "数据源名称";
        private const string APP_SERVER_NAME = "应用服务器";
        private const string ACC_ID = "帐套号";
        private const string ACC_DATE = "帐套日期";

        /// <summary>
        /// Supplies the delete and modify tooltips, the delete confirmation and the delete success
        /// tip.
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Set from session in Page_Load on every request, postbacks included. The paging handlers
        /// and SetPageCount build their business objects from it, which works because ASP.NET runs
        /// postback event handlers after Page_Load.
        /// </summary>
        private string strCnn = "";
        /// <summary>
        /// Holds only the page loaded during the current request; ASP.NET creates a new page object
        /// per request, so this value does not carry over to the next postback.
        /// </summary>
        FetchParameterData fetchParaData;

        protected TableCtl UC_FetchParameterList;
        protected System.Web.UI.WebControls.Button btnConsolidate;
        protected OperateFirmModule Operatefirmmodule1;
        protected Label Label1;



        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            strCnn = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
            // Only the first display loads data here; on postback, loading is left to the paging
            // or delete handler that the event triggers.
            if (! IsPostBack)
            {
                GetInitializeData();
            }
        }

        /// <summary>
        /// Loads the first page for the session user and binds it. It runs on first display and
        /// again after a successful delete, so a delete always returns the view to page one.
        /// </summary>
        public void GetInitializeData()
        {
            string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
            string userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
            string isAdmin = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ISADMIN));
            int rowCount = 0;
            FetchParameterSystem fetchParaSys = new FetchParameterSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            // Page index 0 is the first page. rowCount comes back by ref as the total number of
            // matching records, not the size of this page, and it drives the page count.
            fetchParaData = fetchParaSys.GetFetchParameterListByUserCode(userCode, isAdmin,ref rowCount, 0);



            // Recomputes the page count from that total and sets the current page to 1, or to 0
            // when there are no records.
            InitIndex(rowCount);

            this.UC_FetchParameterList.DataSource = fetchParaData;
            // The control is pointed at the FetchParameter table by name rather than at the data
            // set as a whole.
            this.UC_FetchParameterList.DataMember = "FetchParameter";
            this.UC_FetchParameterList.DataBind();
           
        }

        /// <summary>
        /// Builds the grid's columns and event wiring. Columns added in code must be added again on
        /// each request, so this runs from OnInit every time; the row and paging events need their
        /// columns and handlers in place before they fire.
        /// </summary>
        private void InitializeTable()
        {
            //初始化页码处理
            UC_FetchParameterList.OnPagingFirstHandler +=new TableCtl.PagingFirstHandler(First);
            UC_FetchParameterList.OnPagingFrontHandler +=new TableCtl.PagingFrontHandler(Front);
            UC_FetchParameterList.OnPagingNextHandler +=new TableCtl.PagingNextHandler(Next);
            UC_FetchParameterList.OnPagingLastHandler +=new TableCtl.PagingLastHandler(Last);
            UC_FetchParameterList.OnPagingTurnToHandler +=new TableCtl.PagingTurnToHandler(GoTo);

            // ItemCommand receives the command name of the image button column added next, which
            // is "Delete".
            UC_FetchParameterList.OnItemCommandHandler +=new TableCtl.ItemCommandHandler(ItemCommand);
            
            TemplateColumn col = UC_FetchParameterList.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif", resMgr.GetString("FetchParameter.DeleteTip"),
                resMgr.GetString("FetchParameter.DeleteConfirm"), "Delete");
            
            // Each row's edit link goes to ModifyFetchParameter.aspx carrying the row's
            // FetchParameterID value plus Type=M, and opens in the same window.
            col = UC_FetchParameterList.AddHyperLinkColumn("../../aspx/U8Fetch/ModifyFetchParameter.aspx", "../../../Image/sydafen/Table/Modify.gif",
                resMgr.GetString("FetchParameter.ModifyTip"));
            ((HyperLinkColumnTemplate)col.ItemTemplate).IdentityColumnCaptions = new string[] {"FetchParameterID"};
            ((HyperLinkColumnTemplate)col.ItemTemplate).AppendArgument = "Type=M";
            ((HyperLinkColumnTemplate)col.ItemTemplate).Target="_self";
            col = UC_FetchParameterList.AddDataColumn(FIRM_NAME);
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "FirmName";

            // This hidden column and the next keep FirmCode and FetchParameterID in each row
            // without showing them. ItemCommand looks up a control named FetchParameterID to get
            // the id of the row being deleted.
            col = UC_FetchParameterList.AddDataColumn("");
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "FirmCode";
            col.Visible = false;
            col = UC_FetchParameterList.AddDataColumn("");
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "FetchParameterID";
            col.Visible = false;

            col = UC_FetchParameterList.AddDataColumn(APP_SERVER_NAME);
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "AppServerName";
            col = UC_FetchParameterList.AddDataColumn(DATA_SOURCE_NAME);
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "DataSourceName";
            col = UC_FetchParameterList.AddDataColumn(ACC_ID);
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "AccID";
            col = UC_FetchParameterList.AddDataColumn(ACC_DATE);
            ((DataColumnTemplate)col.ItemTemplate).BindColumnCaption = "AccDate";

            // FetchParameterID is the row key for the table control.
            UC_FetchParameterList.IdentityColumnCaption = "FetchParameterID";
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void ItemCommand ( object source, DataGridCommandEventArgs e )
        {
            // Any other command name is ignored.
            if(e.CommandName == "Delete")
            {
                Label oLabel = (Label)e.Item.FindControl("FetchParameterID");
                // The label text is converted through SYDAFENString.ToInt before being passed to
                // Delete.
                int intFetchParaID = SYDAFENString.ToInt(oLabel.Text);         
                Delete(intFetchParaID);

            }
        }
        /// <summary>
        /// Deletes one record through a new FetchParameterSystem built from the session connection
        /// string, then reports the outcome.
        /// </summary>
        private void Delete ( int intFetchParameterID )
        {     
            FetchParameterSystem fetchParaSys = new FetchParameterSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            bool result = fetchParaSys.DeleteFetchParameter(intFetchParameterID);
            if (result)
            {
                // The list is reloaded before the tip is set, so the deleted row is gone and the
                // paging is recalculated from the new total.
                GetInitializeData();
               SetPageTip(this.resMgr.GetString("Info.DeleteOK"));
            }
            else
            {
                // Unlike the success path, this string goes straight to GetAlertScript without
                // going through resMgr.
                Response.Write(CommonFunction.GetAlertScript("FetchParameter.DeleteFaild"));
            }
        }

        /// <summary>
        /// 重载OnInit方法
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnInit(EventArgs e)
        {
            //取得权限代码
            FunctionCode = "FetchParameter";

            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();
            InitializeTable();

            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }


        #region 翻页处理
        /// <summary>
        /// 初始化页码索引
        /// </summary>
        /// <param name="RowCount">记录数</param>
        private void InitIndex(int RowCount)
        {
            int intPageCount;

            intPageCount = SetPageCount(RowCount);

            // For example, 0 records gives 0 pages and current page 0, while 25 records at 10
            // lines per page gives 3 pages and current page 1.
            if (intPageCount == 0)
                SetPageNo(0);
            else
                SetPageNo(1);
        }

        /// <summary>
        /// 设置页码总数
        /// </summary>
        /// <param name="nRowCount">记录总数</param>
        private int SetPageCount(int nRowCount)
        {
            // Lines per page is read from the system parameters on every call, so a change to that
            // setting takes effect on the next paging action.
            SYDAFENSysParaSystem sydafenSys = new SYDAFENSysParaSystem(strCnn);
            int nLineNumPerPage = sydafenSys.LineNumPerPage;
            // Rounds up so that a partial last page counts as a page: 21 rows at 10 per page is
            // 2.1, which gives 3 pages.
            int nPageCount = (int)Math.Ceiling((double)nRowCount / nLineNumPerPage);
            UC_FetchParameterList.PageCount = nPageCount;
            return nPageCount;
        }

        /// <summary>
        /// 设置当前页码
        /// </summary>
        /// <param name="CurrentNo">页码</param>
        private void SetPageNo(int CurrentNo)
        {
            UC_FetchParameterList.CurrentPageNo = CurrentNo;
        }

        /// <summary>
        /// 首页事件处理
        /// </summary>
        /// <param name="sender">点击的控件对象</param>
        /// <param name="e">附属信息</param>
        private void First(object sender, System.EventArgs e)
        {
            // Each paging handler repeats the same load. It reads the user code and admin flag
            // from session, fetches one page along with the total row count, recomputes the page
            // count, then binds.
            FetchParameterSystem fetchParaSys = new FetchParameterSystem(strCnn);
            int rowCount = 0;
            string userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
            string isAdmin = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ISADMIN));
            fetchParaData = fetchParaSys.GetFetchParameterListByUserCode(userCode, isAdmin,ref rowCount, 0);

            SetPageCount(rowCount);

            // CurrentPageNo is one-based, while the fetch above used index 0.
            this.UC_FetchParameterList.CurrentPageNo = 1;
            this.UC_FetchParameterList.DataSource = this.fetchParaData;
            this.UC_FetchParameterList.DataMember = "FetchParameter";
            this.UC_FetchParameterList.DataBind();
        }

        /// <summary>
        /// 上一页事件处理
        /// </summary>
        /// <param name="sender">点击的控件对象</param>
        /// <param name="e">附属信息</param>
        private void Front(object sender, System.EventArgs e)
        {
            // Does nothing on page 1, since there is no earlier page to fetch.
            if(UC_FetchParameterList.CurrentPageNo>1)
            {
                FetchParameterSystem fetchParaSys = new FetchParameterSystem(strCnn);
                int rowCount = 0;
                string userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
                string isAdmin = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ISADMIN));
                // The prefix decrement lowers CurrentPageNo before the call, and the index passed
                // is one less again. On page 3, CurrentPageNo becomes 2 and index 1 is fetched.
                this.fetchParaData = fetchParaSys.GetFetchParameterListByUserCode(userCode, isAdmin,ref rowCount, --this.UC_FetchParameterList.CurrentPageNo - 1);

                SetPageCount(rowCount);

                this.UC_FetchParameterList.DataSource = this.fetchParaData;
                this.UC_FetchParameterList.DataMember = "FetchParameter";
                this.UC_FetchParameterList.DataBind();
            }
        }

        /// <summary>
        /// 下一页事件处理
        /// </summary>
        /// <param name="sender">点击的控件对象</param>
        /// <param name="e">附属信息</param>
        private void Next(object sender, System.EventArgs e)
        {
            // Does nothing when already on the last page.
            if(UC_FetchParameterList.CurrentPageNo<UC_FetchParameterList.PageCount)
            {
                FetchParameterSystem fetchParaSys = new FetchParameterSystem(strCnn);
                int rowCount = 0;
                string userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
                string isAdmin = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ISADMIN));
                // The prefix increment raises CurrentPageNo first, then one is subtracted to get
                // the zero-based index. From page 2, CurrentPageNo becomes 3 and index 2 is
                // fetched.
                this.fetchParaData = fetchParaSys.GetFetchParameterListByUserCode(userCode, isAdmin,ref rowCount, ++this.UC_FetchParameterList.CurrentPageNo - 1);



                SetPageCount(rowCount);

                this.UC_FetchParameterList.DataSource = this.fetchParaData;
                this.UC_FetchParameterList.DataMember = "FetchParameter";
                this.UC_FetchParameterList.DataBind();
            }
        }

        /// <summary>
        /// 末页事件处理
        /// </summary>
        /// <param name="sender">点击的控件对象</param>
        /// <param name="e">附属信息</param>
        private void Last(object sender, System.EventArgs e)
        {
            FetchParameterSystem fetchParaSys = new FetchParameterSystem(strCnn);
            int rowCount = 0;
            string userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
            string isAdmin = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ISADMIN));
            // The index comes from the page count the control held before this call; SetPageCount
            // then updates that count from the fresh total.
            this.fetchParaData = fetchParaSys.GetFetchParameterListByUserCode(userCode, isAdmin,ref rowCount, UC_FetchParameterList.PageCount - 1);


            SetPageCount(rowCount);

            // CurrentPageNo is taken from the page count just recomputed.
            this.UC_FetchParameterList.CurrentPageNo = this.UC_FetchParameterList.PageCount;
            this.UC_FetchParameterList.DataSource = this.fetchParaData;
            this.UC_FetchParameterList.DataMember = "FetchParameter";
            this.UC_FetchParameterList.DataBind();
        }
        
        /// <summary>
        /// 跳转事件处理
        /// </summary>
        /// <param name="sender">点击的控件对象</param>
        /// <param name="e">附属信息</param>
        private void GoTo(object sender, System.EventArgs e)
        {
            // Reads the page number typed into each of the two navigation bars; the larger of the
            // two values decides which one is used.
            int gotoBottom = this.UC_FetchParameterList.NavigationBarTop.GotoIndex;
            int gotoTop = this.UC_FetchParameterList.NavigationBarButtom.GotoIndex;

            FetchParameterSystem fetchParaSys = new FetchParameterSystem(strCnn);
            int rowCount;

            // The larger number wins. For example, 4 from NavigationBarTop and 0 from
            // NavigationBarButtom loads page 4. When both are equal, the else branch uses gotoTop.
            if (gotoBottom > gotoTop)
            {
                // Numbers below 1 or above the current page count are ignored, and nothing is
                // reloaded.
                if (gotoBottom > 0 && gotoBottom <= UC_FetchParameterList.PageCount)
                {
                    rowCount = 0;
                    string userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
                    string isAdmin = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ISADMIN));
                    // As in the other handlers, the one-based page number typed in is passed as a
                    // zero-based index.
                    this.fetchParaData = fetchParaSys.GetFetchParameterListByUserCode(userCode, isAdmin,ref rowCount, gotoBottom - 1);

                    SetPageCount(rowCount);
                    
                    this.UC_FetchParameterList.CurrentPageNo = gotoBottom;
                    this.UC_FetchParameterList.DataSource = this.fetchParaData;
                    this.UC_FetchParameterList.DataMember = "FetchParameter";
                    this.UC_FetchParameterList.DataBind();
                }
            }
            else
            {
                if (gotoTop > 0 && gotoTop <= UC_FetchParameterList.PageCount)
                {
                    rowCount = 0;
                    string userCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
                    string isAdmin = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ISADMIN));
                    this.fetchParaData = fetchParaSys.GetFetchParameterListByUserCode(userCode, isAdmin,ref rowCount, gotoTop - 1);

                    SetPageCount(rowCount);
                    
                    this.UC_FetchParameterList.CurrentPageNo = gotoTop;
                    this.UC_FetchParameterList.DataSource = this.fetchParaData;
                    this.UC_FetchParameterList.DataMember = "FetchParameter";
                    this.UC_FetchParameterList.DataBind();
                }
            }
        }
        #endregion
    }
}
