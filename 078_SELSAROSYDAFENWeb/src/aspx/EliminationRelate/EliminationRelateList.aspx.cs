/*
 * Lists the session firm's elimination relations in a paged TableCtl grid whose columns and event
 * handlers are built in OnInit, and lets the user delete, edit or change the state of each row.
 * Every handler creates a fresh EliminationRelateSystem from the firm code and connection string
 * that Page_Load reads from session. It then fetches one page by zero-based index, recomputes the
 * page count and rebinds. Row commands carry the row's ID, state code and timestamp, and state
 * codes 0, 1 and 2 drive both the button images and the allowed transitions. Two handlers export
 * the full list to Excel after removing internal columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common;
using System.Resources;
using System.Data.SqlClient;

namespace SELSARO.SYDAFEN.Web.aspx.EliminationRelate
{
    /// <summary>
    /// EliminationRelateList 的摘要说明。
    /// </summary>
    public class EliminationRelateList : PageBase
    {
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtl TableControl;
        protected System.Web.UI.WebControls.Button btnExpert;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblElimRelateList;

        #region +++页面加载时初始化+++
        /// <summary>
        /// Supplies the localized tooltips, a column header and the delete-success tip.
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Set from session on every Page_Load, postbacks included, so the paging and command
        /// handlers that run after Load can use it.
        /// </summary>
        private string myFirmID;
        /// <summary>
        /// Connection string passed to every EliminationRelateSystem and to SYDAFENSysParaSystem;
        /// like myFirmID, it is read from session again on each request.
        /// </summary>
        private string ACCCONNSTR;
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Makes the response expire at once, so the browser fetches the list again instead of
            // showing a cached copy after a delete or state change.
            Response.Expires = 0;
            this.FunctionCode = "EliminationRelateList";
            this.myFirmID = this.GetSessionStringValue(SESSION_FIRMCODE);
            this.ACCCONNSTR = GetSessionStringValue(SESSION_ACCCONNSTR);
            if (!this.IsPostBack)
            {
                EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
                // Index 0 is the first page. The list method takes zero-based page indexes, while
                // TableCtl.CurrentPageNo is one-based.
                EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(0);
                // With no data nothing is bound, but InitIndex still sets the page count and page
                // number.
                if (data == null)
                {
                    this.InitIndex();
                }
                else
                {
                    this.TableControl.DataSource = data;
                    this.TableControl.DataMember = "EliminationRelate";
                    // InitIndex runs before DataBind, so PageCount and CurrentPageNo are already
                    // set when the grid binds.
                    this.InitIndex();
                    this.TableControl.DataBind();
                }
            }
        }
        #endregion

        #region +++进行删除操作+++
        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="rowID"></param>
        private void Delete(string rowID, string state, string stamp)
        {
            // Stays false unless Delete returns true, so the success tip appears only then; the
            // list is refreshed in every case.
            bool deleteMark = false;
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
            int tempRowID = SYDAFENString.GetInt(rowID);

            // For state 0, a SqlException from Delete leaves the handler. For states 1 and 2 it is
            // caught, deleteMark stays false, and the page reloads without a tip.
            if (state.Equals("0"))
                deleteMark = eliminationRelateSystem.Delete(tempRowID, stamp);
            else
            {
                try
                {
                    deleteMark = eliminationRelateSystem.Delete(tempRowID, stamp);
                }
                catch (SqlException)
                {
                }
            }
            if (deleteMark)
            {
                this.SetPageTip(SYDAFENString.Trim(resMgr.GetString("Report.DeleteOK")));
            }
            // InitializePage reloads page index 0 and resets the page number, so after a delete
            // the grid goes back to its first page.
            this.InitializePage();
            this.TableControl.DataBind();
        }
        #endregion

        /// <summary>
        /// 操作
        /// </summary>
        /// <param name="rowID"></param>
        private void Apply(string rowID, string state, string stamp)
        {
            //检测是否全部已启用

            int tempRowID = SYDAFENString.GetInt(rowID);
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID, ACCCONNSTR);

            // State changes: 0 goes to 1 and 2 goes to 1, each only when AllIsApplyingInER is true
            // for the row; 1 goes to 2 with no check; any other code changes nothing. For example,
            // a row in state 2 whose related items are not all applied gets an alert box and stays
            // in state 2.
            if (state.Equals("0"))
            {
                if (eliminationRelateSystem.AllIsApplyingInER(tempRowID))
                {
                    eliminationRelateSystem.SetState(tempRowID, 1, stamp);
                    this.SetPageTip("应用成功！");
                }
                else
                {
                    // Writes the alert script straight into the response rather than going through
                    // SetPageTip.
                    Response.Write(CommonFunction.WinMsgBox("此抵销关系不能启用，因为相关的科目没有完全启用"));
                }

            }
            else if (state.Equals("1"))
            {
                eliminationRelateSystem.SetState(tempRowID, 2, stamp);
                this.SetPageTip("停用成功！");
            }
            else if (state.Equals("2"))
            {
                if (eliminationRelateSystem.AllIsApplyingInER(tempRowID))
                {
                    eliminationRelateSystem.SetState(tempRowID, 1, stamp);
                    this.SetPageTip("启用成功！");
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox("此抵销关系不能启用，因为相关的科目没有完全启用"));
                }

            }

            // Runs after every branch, so the grid is rebuilt from the first page even when no
            // state changed.
            this.InitializePage();
            this.TableControl.DataBind();
        }

        #region +++点击表格按钮发生调用的方法+++
        /// <summary>
        /// 不同状态下编辑或删除报表样式
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void ItemCommand(object source, DataGridCommandEventArgs e)
        {

            // Each lookup is cast to Label. A control missing from the row gives null and .Text
            // then throws, and a control of another type throws InvalidCastException.
            Control control = e.Item.FindControl("EliminationRelateID");
            Label label = (Label)control;
            string EliminationRelateID = label.Text;

            control = e.Item.FindControl("TimeStamp");
            label = (Label)control;
            string timeStamp = label.Text;

            control = e.Item.FindControl("State");
            label = (Label)control;
            string state = label.Text;

            // These command names match the ones passed to AddMultiState2Column in
            // InitializeTable: Delete, States and Update.
            if (e.CommandName == "Delete")
            {
                this.Delete(EliminationRelateID, state, timeStamp);
            }
            else if (e.CommandName == "States")
            {
                this.Apply(EliminationRelateID, state, timeStamp);
            }
            else if (e.CommandName == "Update")
            {
                // Leaves for the edit form, passing the ID, state and timestamp in the query
                // string together with Flag=edit.
                Response.Redirect("UpdateEliminationRelate.aspx?EliminationRelateID=" + EliminationRelateID
                                    + "&State=" + state + 
                                    "&Flag=edit&TimeStamp=" + timeStamp);
            }
        }
        #endregion

        #region+++表格的按钮点击操作+++
        /// <summary>
        /// Loads index 0 and sets CurrentPageNo to 1 without checking how many pages exist.
        /// </summary>
        private void First(object sender, System.EventArgs e)
        {
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
            EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(0);
            this.SetPageCount();
            this.TableControl.CurrentPageNo = 1;
            this.TableControl.DataSource = data;
            this.TableControl.DataMember = "EliminationRelate";
            this.TableControl.DataBind();
        }

        private void Front(object sender, System.EventArgs e)
        {
            // Does nothing on page 1 or below.
            if (this.TableControl.CurrentPageNo > 1)
            {
                EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
                // The pre-decrement changes CurrentPageNo before the call: from page 3 it becomes
                // 2, and index 1 is fetched.
                EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(--this.TableControl.CurrentPageNo - 1);
                this.SetPageCount();
                this.TableControl.DataSource = data;
                this.TableControl.DataMember = "EliminationRelate";
                this.TableControl.DataBind();
            }
        }

        private void Next(object sender, System.EventArgs e)
        {
            if (this.TableControl.CurrentPageNo < this.TableControl.PageCount)
            {
                EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
                // From page 2 of 5, CurrentPageNo becomes 3 and index 2 is fetched; the guard
                // above stops movement at PageCount.
                EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(++this.TableControl.CurrentPageNo - 1);
                this.SetPageCount();
                this.TableControl.DataSource = data;
                this.TableControl.DataMember = "EliminationRelate";
                this.TableControl.DataBind();
            }
        }

        private void Last(object sender, System.EventArgs e)
        {
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
            // The index comes from the PageCount already stored on the control. SetPageCount then
            // recomputes it from the current row count before CurrentPageNo is set to it. With 4
            // pages, index 3 is fetched and the page number becomes 4.
            EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(this.TableControl.PageCount - 1);
            this.SetPageCount();
            this.TableControl.CurrentPageNo = this.TableControl.PageCount;
            this.TableControl.DataSource = data;
            this.TableControl.DataMember = "EliminationRelate";
            this.TableControl.DataBind();
        }

        private void GoTo(object sender, System.EventArgs e)
        {
            // The grid has two navigation bars, each with its own go-to box. The larger index wins
            // and a tie goes to the bottom bar; for example, top 0 and bottom 3 fetch index 2 and
            // show page 3.
            int topIndex = this.TableControl.NavigationBarTop.GotoIndex;
            int buttomIndex = this.TableControl.NavigationBarButtom.GotoIndex;
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
            EliminationRelateData data = null;
            if (topIndex > buttomIndex)
            {
                // An index outside 1..PageCount leaves the grid unchanged.
                if (topIndex > 0 && topIndex <= this.TableControl.PageCount)
                {
                    data = eliminationRelateSystem.RetrieveEliminationRelateList(topIndex - 1);
                    this.SetPageCount();
                    this.TableControl.CurrentPageNo = topIndex;
                    this.TableControl.DataSource = data;
                    this.TableControl.DataMember = "EliminationRelate";
                    this.TableControl.DataBind();
                }
            }
            else
            {
                if (buttomIndex > 0 && buttomIndex <= this.TableControl.PageCount)
                {
                    data = eliminationRelateSystem.RetrieveEliminationRelateList(buttomIndex - 1);
                    this.SetPageCount();
                    this.TableControl.CurrentPageNo = buttomIndex;
                    this.TableControl.DataSource = data;
                    this.TableControl.DataMember = "EliminationRelate";
                    this.TableControl.DataBind();
                }
            }
        }
        #endregion

        /// <summary>
        /// 更新页码
        /// </summary>
        private void InitIndex()
        {
            // Zero pages gives page number 0; otherwise the grid starts at page 1.
            int count = this.SetPageCount();
            if (count == 0)
                this.SetPageNo(0);
            else
                this.SetPageNo(1);
        }

        /// <summary>
        /// 设置表格的总页数，得到设置页数
        /// </summary>
        /// <returns></returns>
        private int SetPageCount()
        {
            // Queries the total row count and the per-page line setting on every call, so each
            // paging action works from current data.
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
            int sum = eliminationRelateSystem.GetCount();
            SYDAFENSysParaSystem sydafenSysParaSystem = new SYDAFENSysParaSystem(ACCCONNSTR);
            int ppn = sydafenSysParaSystem.LineNumPerPage;

            // Rounds up so a partial last page counts: 45 rows at 20 per page give 2.25, then 3
            // pages, and no rows give 0.
            int pageCount = (int)Math.Ceiling((double)sum / ppn);
            this.TableControl.PageCount = pageCount;
            return pageCount;
        }

        private void SetPageNo(int CurrentNo)
        {
            this.TableControl.CurrentPageNo = CurrentNo;
        }
    

        #region +++控件创建和初始化代码+++
          /// <summary>
        /// 初始化基本属性
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            this.FunctionCode = "EliminationRelateList";
            // InitializeTable runs on every request, postbacks included, because the columns and
            // handler delegates are added in code and must exist again before the grid raises its
            // events.
            this.InitializeComponent();
            this.InitializeTable();
            base.OnInit(e);

        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.ID = "PageBase";
        }

        /// <summary>
        /// 初始化页面上的控件，其中datagrid要设置分页功能
        /// </summary>
        private void InitializePage()
        {
            // Sets the data source and page numbers but does not bind; Delete and Apply call
            // DataBind right after it.
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
            EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(0);
            this.InitIndex();
            this.TableControl.DataSource = data;

            this.TableControl.DataMember = "EliminationRelate";
        
        }

        /// <summary>
        /// 初始化表格对象事件以及表格样式
        /// </summary>
        private void InitializeTable()
        {
            // Routes each paging button of the grid to the matching handler above, and the row
            // buttons to ItemCommand.
            this.TableControl.OnPagingFirstHandler  += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFirstHandler(this.First);
            this.TableControl.OnPagingFrontHandler  += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingFrontHandler(this.Front);
            this.TableControl.OnPagingNextHandler   += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingNextHandler(this.Next);
            this.TableControl.OnPagingLastHandler   += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingLastHandler(this.Last);
            this.TableControl.OnPagingTurnToHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.PagingTurnToHandler(this.GoTo);
            this.TableControl.OnItemCommandHandler  += new SELSARO.SYDAFEN.Web.modules.component.TableCtl.ItemCommandHandler(this.ItemCommand);

            // 隐藏EliminationRelateID
            TemplateColumn col = this.TableControl.AddDataColumn("");
            // Hidden, so the ID is part of each row without being displayed.
            col.Visible = false;
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "EliminationRelateID";

            // 删除按钮列
            State[] deletestates = new State[3];

            // 未应用状态
            deletestates[0].Value = "0";
            // All three delete states are enabled. The confirm text for states 1 and 2 warns that
            // the elimination entries generated from the relation are deleted as well.
            deletestates[0].Enabled = true;
            deletestates[0].ToolTip = resMgr.GetString("ConsItem.DeleteReport");
            deletestates[0].ImageUrl = "../../../Image/sydafen/Table/delete.gif";
            deletestates[0].ConfirmMsg = "确认要删除此抵销关系么？";

            // 已应用状态
            deletestates[1].Value = "1";
            deletestates[1].Enabled = true;
            deletestates[1].ToolTip = resMgr.GetString("ConsItem.DeleteReport");
            deletestates[1].ImageUrl = "../../../Image/sydafen/Table/delete.gif";
            deletestates[1].ConfirmMsg = "删除已应用的抵销关系，将删除根据该抵销关系生成的抵销分录，请确认是否删除！";

            deletestates[2].Value = "2";
            deletestates[2].Enabled = true;
            deletestates[2].ToolTip = resMgr.GetString("ConsItem.DeleteReport");
            deletestates[2].ImageUrl = "../../../Image/sydafen/Table/delete.gif";
            deletestates[2].ConfirmMsg = "删除已应用的抵销关系，将删除根据该抵销关系生成的抵销分录，请确认是否删除！";

            // Delete is the command name ItemCommand dispatches on. The column is bound to State,
            // whose codes match the entries' Value fields.
            col = this.TableControl.AddMultiState2Column(deletestates, "Delete");
            ((MultiStateColumnTemplate2)(col.ItemTemplate)).BindColumnCaption = "State";

            // 修改按钮列
            State[] updatestates = new State[3];

            // 未应用状态
            updatestates[0].Value = "0";
            updatestates[0].Enabled = true;
            updatestates[0].ImageUrl = "../../../Image/sydafen/Table/modify.gif";
            updatestates[0].ToolTip = resMgr.GetString("ConsItem.ModifyReport");

            // 已应用状态
            updatestates[1].Value = "1";
            updatestates[1].Enabled = true;
            updatestates[1].ToolTip = resMgr.GetString("ConsItem.ModifyReport");
            updatestates[1].ImageUrl = "../../../Image/sydafen/Table/modify.gif";

            updatestates[2].Value = "2";
            updatestates[2].Enabled = true;
            updatestates[2].ToolTip = resMgr.GetString("ConsItem.ModifyReport");
            updatestates[2].ImageUrl = "../../../Image/sydafen/Table/modify.gif";
            // Update rows redirect to the edit page. The three entries differ only in Value, so
            // every state shows the same modify icon.
            col = this.TableControl.AddMultiState2Column(updatestates, "Update");
            ((MultiStateColumnTemplate2)(col.ItemTemplate)).BindColumnCaption = "State";

            // 应用、启用、停用列
            State[] states = new State[3];

            // "0"表示未启用
            states[0].Value = "0";
            // The tooltips follow the transitions in Apply: state 0 offers apply, 1 offers stop
            // and 2 offers start again.
            states[0].Enabled = true;
            states[0].ToolTip = "应用";
            states[0].ImageUrl = "../../../Image/sydafen/Table/Checkout.gif";
            states[0].ConfirmMsg = "确定要应用此抵销关系么？";

            // "1"表示已启用
            states[1].Value = "1";
            states[1].Enabled = true;
            states[1].ToolTip = "停用";
            states[1].ImageUrl = "../../../Image/sydafen/Table/Employ.gif";
            states[1].ConfirmMsg = "确定要停用此抵销关系么？";

            states[2].Value = "2";
            states[2].Enabled = true;
            states[2].ToolTip = "启用";
            states[2].ImageUrl = "../../../Image/sydafen/Table/Stop.gif";
            states[2].ConfirmMsg = "确定要启用此抵销关系么？";

            // States is the command that ItemCommand passes on to Apply.
            col = this.TableControl.AddMultiState2Column(states, "States");
            ((MultiStateColumnTemplate2)(col.ItemTemplate)).BindColumnCaption = "State";

            // EliminationRelateName列
            col = this.TableControl.AddDataColumn(resMgr.GetString("Content.SampleHeaderName"));
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "EliminationRelateName";

            // DebtorItemCode列
            col = this.TableControl.AddDataColumn("借方科目编码");
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "DebtorItemCode";

            // DebtorItemName列
            col = this.TableControl.AddDataColumn("借方科目名称");
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "DebtorItemName";

            // LenderItemCode列
            col = this.TableControl.AddDataColumn("贷方科目编码");
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "LenderItemCode";

            // LenderItemName列
            col = this.TableControl.AddDataColumn("贷方科目名称");
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "LenderItemName";

            // 状态列
            col = this.TableControl.AddDataColumn("状态");
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "StateName";

            // 隐藏TimeStamp
            col = this.TableControl.AddDataColumn("");
            // TimeStamp and State are added last and hidden; ItemCommand looks up controls with
            // these names in each row.
            col.Visible = false;
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "TimeStamp";

            //隐藏State
            col = this.TableControl.AddDataColumn("");
            col.Visible = false;
            ((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "State";
        }
        #endregion

        private void btnExportExcel_ServerClick(object sender, EventArgs e)
        {
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID, ACCCONNSTR);
            // Requests the list with the argument -3 rather than a page index, then removes six
            // columns by name. Columns.Remove throws if any of them is missing from the table.
            EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(-3);

            DataTable dv = data.Tables["EliminationRelate"];
            dv.Columns.Remove("EliminationRelateID");
            dv.Columns.Remove("BanlanceDeal");
            dv.Columns.Remove("IsInclude");
            dv.Columns.Remove("ChildID");
            dv.Columns.Remove("State");
            dv.Columns.Remove("TimeStamp");


            // The header captions are matched by position to the columns that remain.
            ExcelHelper helper = new ExcelHelper(new string[] { "名称", "借方科目编码", "贷方科目编码", "借方科目名称", "贷方科目名称", "状态" }, dv);
            // The title line holds the firm name, the firm code and the server date in its short
            // format, separated by non-breaking space entities.
            helper.TitleHead = "公司名称：" + GetSessionStringValue(PageBase.SESSION_FIRMNAME) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;编码：" + GetSessionStringValue(PageBase.SESSION_FIRMCODE)
                                + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;日期：" + DateTime.Now.ToShortDateString();
            // Caps the export at 2000 records.
            helper.MaxRecords = 2000;
            string windowstring = helper.Export();
            
        }
        protected void btnExpert_Click(object sender, EventArgs e)
        {
            // Sets a session flag before exporting and disables the button on the server-side
            // control.
            Session["NoClearSession"] = "true";
            btnExpert.Enabled = false;
            EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(myFirmID, ACCCONNSTR);
            // Same fetch, column removal and export as btnExportExcel_ServerClick.
            EliminationRelateData data = eliminationRelateSystem.RetrieveEliminationRelateList(-3);

            DataTable dv = data.Tables["EliminationRelate"];
            dv.Columns.Remove("EliminationRelateID");
            dv.Columns.Remove("BanlanceDeal");
            dv.Columns.Remove("IsInclude");
            dv.Columns.Remove("ChildID");
            dv.Columns.Remove("State");
            dv.Columns.Remove("TimeStamp");


            ExcelHelper helper = new ExcelHelper(new string[] { "名称", "借方科目编码", "贷方科目编码", "借方科目名称", "贷方科目名称", "状态" }, dv);
            helper.TitleHead = "公司名称：" + GetSessionStringValue(PageBase.SESSION_FIRMNAME) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;编码：" + GetSessionStringValue(PageBase.SESSION_FIRMCODE)
                                + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;日期：" + DateTime.Now.ToShortDateString();
            helper.MaxRecords = 2000;
            string windowstring = helper.Export();
        }

    }
}
