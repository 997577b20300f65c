/*
 * Lists the current firm's purchase requests in a paged TableCtl and handles delete, apply, edit
 * and page navigation on it. OnInit builds the columns and attaches every handler on each request,
 * before Page_Load, so that postback events can reach them. The firm ID and connection string are
 * read from session on each load and shared by all handlers. Each handler builds a new
 * PurchaseSystem, fetches one page by passing a zero-based index (one less than CurrentPageNo),
 * recalculates PageCount through SetPageCount, then sets DataSource and DataMember and calls
 * DataBind. Row commands identify the record through hidden PurchaseID, TimeStamp and State cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.aspx.Purchase;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Resources;
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Web.aspx.Purchase
{
    public class PurchaseList : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtl TableControl;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label lblLabel2;
        /// <summary>
        /// Supplies the headers, tooltips, confirmation texts and result tips used below.
        /// </summary>
        ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Session firm code; every query and count below is filtered by it.
        /// </summary>
        public string FirmID;//操作单位
        private string ACCCONNSTR;//用户帐套数据库连接串
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Expires = 0 makes the response expire at once, so the browser refetches the list
            // instead of showing a cached copy after a change.
            Response.Expires = 0;
            FunctionCode = "PurchaseList";
            FirmID = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_FIRMCODE);
            ACCCONNSTR = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR);
            if (!IsPostBack)
            {
                PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
                // Page index 0 is the first page.
                PurchaseData purData = purchase.GetPurchases(FirmID, 0);
                Label2.Text = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_FIRMNAME);
                // With no data, only the page counters are set and nothing is bound.
                if (purData == null)
                {
                    InitIndex();
                }
                else
                {
                    TableControl.DataSource = purData;
                    // InitIndex runs before DataBind so PageCount and CurrentPageNo are in place
                    // when the table renders.
                    TableControl.DataMember = purData.Tables["PurchaseInfo"].TableName;
                    InitIndex();
                    TableControl.DataBind();
                }
            }
        }

        /// <summary>
        /// Deletes one record, then reloads the first page through InitializePage and rebinds, so
        /// the view returns to page 1 after any delete.
        /// </summary>
        private void Delete(string rowID)
        {
            PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
            int purchaseid = SYDAFENString.GetInt(rowID);
            purchase.Delete(purchaseid);
            InitializePage();
            TableControl.DataBind();
            SetPageTip(resMgr.GetString("Info.RoleDeleteSuccess"));
        }

        /// <summary>
        /// Applies one record and shows the success tip only when ApplyPurchase returns true. The
        /// list is reloaded to page 1 either way.
        /// </summary>
        private void Apply(string rowID, string state)
        {
            int purchaseid = SYDAFENString.GetInt(rowID);
            PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
            if (purchase.ApplyPurchase(purchaseid))
            {
                SetPageTip(resMgr.GetString("Info.RoleCheckInSuccess"));  //应用成功
            }
            InitializePage();
            TableControl.DataBind();
        }

        /// <summary>
        /// Loads page index 0 and resets the paging through InitIndex, but does not bind, so
        /// callers must call DataBind afterwards.
        /// </summary>
        private void InitializePage()
        {
            PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
            PurchaseData purData = purchase.GetPurchases(FirmID, 0);
            InitIndex();
            TableControl.DataSource = purData;
            TableControl.DataMember = "PurchaseInfo";
        }
        private void InitializeTable()
        {
            // These handlers are attached on every request because OnInit calls this method each
            // time.
            TableControl.OnPagingFirstHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFirstHandler(First);
            TableControl.OnPagingFrontHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFrontHandler(Front);
            TableControl.OnPagingNextHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingNextHandler(Next);
            TableControl.OnPagingLastHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingLastHandler(Last);
            TableControl.OnPagingTurnToHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingTurnToHandler(GoTo);
            TableControl.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.ItemCommandHandler(ItemCommand);
            //----------ID---------------------  
            System.Web.UI.WebControls.TemplateColumn c = TableControl.AddDataColumn("");
            c.Visible = false;
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "PurchaseID";

            // Each State pairs a raw value of the bound "State" field with how the Delete button
            // looks. For "True", the click only runs a client-side message box. For "False", a
            // confirmation is asked before the Delete command is posted.
            SELSARO.SYDAFEN.Web.modules.component.State[] states = new SELSARO.SYDAFEN.Web.modules.component.State[2];
            states[0].Value = "True";
            states[0].Enabled = true;
            states[0].ImageUrl = "../../../Image/sydafen/Table/delete.gif";
            states[0].ToolTip = "不能删除";
            states[0].EventName = "OnClick";
            states[0].ScriptBlock = "javascript:WinMsgBox('数据已应用，不能进行删除操作！');";
            states[1].Value = "False";
            states[1].Enabled = true;
            states[1].ToolTip = resMgr.GetString("ConsItem.DeleteReport");
            states[1].ImageUrl = "../../../Image/sydafen/Table/delete.gif";
            states[1].ConfirmMsg = resMgr.GetString("Info.TableDeleteConfirm");
            //----------Delete---------------
            c = TableControl.AddMultiState2Column(states, "Delete");
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.MultiStateColumnTemplate2).BindColumnCaption = "State";

            //----------Update---------------
            SELSARO.SYDAFEN.Web.modules.component.State[] states1 = new SELSARO.SYDAFEN.Web.modules.component.State[2];
            // The same two-state pattern is used for Update. The "True" entry shows a message box,
            // and the "False" entry uses the modify image and has no confirmation.
            states1[0].Value = "True";
            states1[0].Enabled = true;
            states1[0].ImageUrl = "../../../Image/sydafen/Table/edit.gif";
            states1[0].ToolTip = "不能更改";
            states1[0].EventName = "OnClick";
            states1[0].ScriptBlock = "javascript:WinMsgBox('数据已应用，不能进行更改操作！');";
            states1[1].Value = "False";
            states1[1].Enabled = true;
            states1[1].ToolTip = resMgr.GetString("ConsItem.ModifyReport");
            states1[1].ImageUrl = "../../../Image/sydafen/Table/modify.gif";
            c = TableControl.AddMultiState2Column(states1, "Update");
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.MultiStateColumnTemplate2).BindColumnCaption = "State";

            //----------States---------------
            SELSARO.SYDAFEN.Web.modules.component.State[] states2 = new SELSARO.SYDAFEN.Web.modules.component.State[2];
            // When State is "True" the apply button is shown disabled with the Cease image, so an
            // applied record cannot be applied again from the list.
            states2[0].Value = "True";
            states2[0].Enabled = false;
            states2[0].ImageUrl = "../../../Image/sydafen/Table/Cease.gif";
            states2[1].ToolTip = resMgr.GetString("Content.SampleApply");

            // When State is "False" the apply button is active and asks Info.PUseConfirm first.
            // Its command name "States" routes to Apply.
            states2[1].Value = "False";
            states2[1].Enabled = true;
            states2[1].ToolTip = resMgr.GetString("Content.SampleApply");
            states2[1].ImageUrl = "../../../Image/sydafen/Table/Checkout.gif";
            states2[1].ConfirmMsg = resMgr.GetString("Info.PUseConfirm");
            c = TableControl.AddMultiState2Column(states2, "States");
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.MultiStateColumnTemplate2).BindColumnCaption = "State";
          
            //----------PurchaseDate-----------
            c = TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderDate"));
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "PurchaseDate";

            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).Formater = "{0:yyyy-MM-dd}";
            //----------mCapitalization--------
            c = TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderCapitalization"));
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "mCapitalization";
            // The four amount columns are right-aligned and use "{0:#,#.00}". For example, 1234.5
            // is shown as "1,234.50", with no currency symbol.
            c.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;

            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).Formater = "{0:#,#.00}";
            //----------mCapital---------------
            c = TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderCapital"));
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "mCapital";
            c.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;

            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).Formater = "{0:#,#.00}";
            //----------mSurplus---------------
            c = TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderSurplus"));
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "mSurplus";
            c.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;

            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).Formater = "{0:#,#.00}";
            //----------mAllot---------------
            c = TableControl.AddDataColumn(resMgr.GetString("Content.PHeaderAllot"));
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "mAllot";
            c.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;

            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).Formater = "{0:#,#.00}";
            //----------State---------------
            string[] states3 = new string[4];
            states3[0] = "True";
            states3[1] = resMgr.GetString("Content.SampleStateUsed");
            states3[2] = "False";
            states3[3] = resMgr.GetString("Content.SampleStateUnUsed");
            c = TableControl.AddDataColumn(resMgr.GetString("Content.SampleHeaderApplyState"), states3);
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "State";

            //----------TimeStamp------------
            c = TableControl.AddDataColumn("");
            // This cell is hidden; ItemCommand reads it and passes it to PurchaseModify.aspx.
            c.Visible = false;
            (c.ItemTemplate as SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate).BindColumnCaption = "TimeStamp";
            // This names the column the table uses as its row identity; it matches the hidden
            // first column.
            TableControl.IdentityColumnCaption = "PurchaseID";
        }
        /// <summary>
        /// InitializeTable runs before base.OnInit, so the columns and handlers exist before
        /// Page_Load and before postback events are raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            FunctionCode = "PurchaseList"; 
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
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
            this.ID = "PageBase";
        }
        /// <summary>
        /// Reads the PurchaseID, TimeStamp and State cell texts from the clicked row and dispatches
        /// on CommandName. Delete and Update are skipped when the State text equals "应用", while
        /// "States" always goes to Apply.
        /// </summary>
        private void ItemCommand(object source, DataGridCommandEventArgs e)
        {
            Control c;
            c = e.Item.FindControl("PurchaseID");
            string purchaseid = (c as Label).Text.ToString();
            c = e.Item.FindControl("TimeStamp");
            string timestamp = (c as Label).Text.ToString();
            c = e.Item.FindControl("State");
            string state = (c as Label).Text.ToString();
            //删除操作
            if (e.CommandName == "Delete")
            {
                if (!state.Equals("应用")) 
                Delete(purchaseid);
            }

            //审核操作
            if (e.CommandName == "States")
            {
                Apply(purchaseid,state);
            }

            //修改操作
            if (e.CommandName == "Update")
            {
                // Passes the ID and timestamp in the query string; PurchaseModify.aspx receives
                // the TimeStamp of the row as last shown.
                if (!state.Equals("应用")) 
                    Response.Redirect("PurchaseModify.aspx?PurchaseID=" + purchaseid + "&TimeStamp=" + timestamp);
            }
        }
        #region  分页操作
        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void First(object sender, System.EventArgs e)
        {
            // Always loads page index 0 and sets the current page to 1, whatever the previous page
            // was.
            PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
            PurchaseData purData = purchase.GetPurchases(FirmID, 0);

            SetPageCount();
            TableControl.CurrentPageNo = 1;
            TableControl.DataSource = purData;
            TableControl.DataMember = "PurchaseInfo";
            TableControl.DataBind();
        }

        /// <summary>
        /// 前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Front(object sender, System.EventArgs e)
        {
            if (TableControl.CurrentPageNo > 1)
            {
                PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
                // The prefix decrement lowers CurrentPageNo first, and the lower value minus one
                // is the index. For example, from page 3 it becomes 2 and index 1 is fetched.
                PurchaseData purData = purchase.GetPurchases(FirmID, --TableControl.CurrentPageNo - 1);

                SetPageCount();
                TableControl.DataSource = purData;
                TableControl.DataMember = "PurchaseInfo";
                TableControl.DataBind();
            }
        }

        /// <summary>
        /// 后页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Next(object sender, System.EventArgs e)
        {
            // Uses the PageCount stored from the last SetPageCount, and only then advances.
            if (TableControl.CurrentPageNo < TableControl.PageCount)
            {
                PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
                // From page 2 of 5, CurrentPageNo becomes 3 and index 2 is fetched.
                PurchaseData purData = purchase.GetPurchases(FirmID, ++TableControl.CurrentPageNo - 1);

                SetPageCount();
                TableControl.DataSource = purData;
                TableControl.DataMember = "PurchaseInfo";
                TableControl.DataBind();
            }
        }

        /// <summary>
        /// 末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Last(object sender, System.EventArgs e)
        {
            PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
            // The index comes from the PageCount held before SetPageCount recalculates it on the
            // next line.
            PurchaseData purData = purchase.GetPurchases(FirmID, TableControl.PageCount - 1);

            SetPageCount();
            TableControl.CurrentPageNo = TableControl.PageCount;
            TableControl.DataSource = purData;
            TableControl.DataMember = "PurchaseInfo";
            TableControl.DataBind();
        }

        /// <summary>
        /// 转页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoTo(object sender, System.EventArgs e)
        {
            // The page has a top and a bottom navigation bar, each with its own goto box. The
            // larger of the two values is used, and when they are equal the bottom one is used.
            // For example, top 4 and bottom 0 means page 4 is loaded.
            int topGoIndex = TableControl.NavigationBarTop.GotoIndex;
            int bottonGoIndex = TableControl.NavigationBarButtom.GotoIndex;

            PurchaseSystem purchase = new PurchaseSystem(ACCCONNSTR);
            PurchaseData purData = null;

            if (topGoIndex > bottonGoIndex)
            {
                // A value outside 1..PageCount leaves the table as it is, with no reload or bind.
                if (topGoIndex > 0 && topGoIndex <= TableControl.PageCount)
                {
                    purData = purchase.GetPurchases(FirmID, topGoIndex - 1);

                    SetPageCount();
                    TableControl.CurrentPageNo = topGoIndex;
                    TableControl.DataSource = purData;
                    TableControl.DataMember = "PurchaseInfo";
                    TableControl.DataBind();
                }
            }
            else
            {
                if (bottonGoIndex > 0 && bottonGoIndex <= TableControl.PageCount)
                {
                    purData = purchase.GetPurchases(FirmID, bottonGoIndex - 1);

                    SetPageCount();
                    TableControl.CurrentPageNo = bottonGoIndex;
                    TableControl.DataSource = purData;
                    TableControl.DataMember = "PurchaseInfo";
                    TableControl.DataBind();
                }
            }
        }
        #endregion
        #region 初始化首页
        /// <summary>
        /// 初始化首页
        /// </summary>
        /// <returns></returns>
        private void InitIndex()
        {
            // With no records the current page is 0; otherwise it is 1.
            int PageCount = SetPageCount();
            if (PageCount == 0) SetPageNo(0);
            else
                SetPageNo(1);
        }
        #endregion
        #region 设置总页数
        /// <summary>
        /// 设置总页数
        /// </summary>
        /// <returns></returns>
        private int SetPageCount()
        {
            // The total is the record count for the firm, and the page size is the LineNumPerPage
            // system parameter.
            int places = new SELSARO.SYDAFEN.BusinessFacade.PurchaseSystem(ACCCONNSTR).GetPurchaseCount(FirmID);
            int scrollRowsNum = new SYDAFENSysParaSystem(ACCCONNSTR).LineNumPerPage;
            // Rounds up so a partial last page counts. For example, 25 records at 10 per page
            // gives Ceiling(2.5) = 3, and 0 records gives 0.
            int pageCount = (int)(Math.Ceiling((double)places / (double)scrollRowsNum));

            TableControl.PageCount = pageCount;
            return pageCount;
        }
        #endregion

        #region 设置当前页
        /// <summary>
        /// 设置当前页
        /// </summary>
        /// <returns></returns>
        private void SetPageNo(int CurrentNo)
        {
            // Only stores the number; callers bind the data separately.
            TableControl.CurrentPageNo = CurrentNo;
        }
        #endregion

    }
}
