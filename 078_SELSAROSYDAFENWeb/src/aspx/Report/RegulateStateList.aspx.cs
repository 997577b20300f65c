/*
 * Lists each reporting firm's report state for one report sample and period, and lets the user
 * delete a firm's filled data or switch it between forced and cancelled submission. OnInit builds
 * the grid columns through InitializeTable on every request, Page_Load drops two columns when the
 * session sets IsDevolve to 1, and GetInitializeData loads and binds the rows for the sample named
 * by the SampleID query value. Grid clicks reach ItemCommand, which reads the row's hidden
 * SurfaceID and STimeStamp labels and its displayed state text, calls the report services and then
 * reloads the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.Report
{
    /// <summary>
    /// 调整状态列表
    /// </summary>
    public class RegulateStateList : PageBase
    {

        #region 资源控制
        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Tips shown by ItemCommand after a successful delete or state change.
        /// </summary>
        private const string DELETEOK = "删除成功！";
        private const string MODIFYOK = "更改成功！";
        private const string DELETE = "删除";
        private const string NOT_DELETE = "不能删除！";
        private const string STATEDEAL = "状态处理";
        private const string REPORTFIMR = "填报公司";
        private const string STATE = "状态";
        private const string HURRYREPORT = "催报";
        private const string FORCEREPORT = "强制上报";
        private const string DELETE_AFFIRM = "确定要删除吗？";
        private const string NOT_DELETE_AFFIRM = "对不起，此状态下的填报数据不能删除！";
        /// <summary>
        /// The texts IS_ASSIGN through NOTMOVE are the grid's display text for state codes 0 to 7
        /// (code 5 uses a literal equal to FORCE), and ItemCommand matches the State label against
        /// them, so editing one changes which rows can be deleted or switched.
        /// </summary>
        private const string IS_ASSIGN = "未填报";	//资料的状态值
        private const string REPORT = "已填报"; //资料的状态值
        private const string NO_PASS = "审核未通过";   //资料的状态值
        private const string PASS = "已上报";  //资料的状态值
        private const string CANCEL = "取消上报";//资料的状态值
        private const string FORCE = "强制上报"; //资料的状态值
        private const string APPLYCANCEL = "申请取消上报";  //资料的状态值
        private const string NOTMOVE = "已封账";  //资料的状态值
        private const string CANCEL_AFFIRM = "您确定要取消上报吗？";//取消上报提示信息
        private const string FORCE_AFFIRM = "您确定要强制上报吗？";	//强制上报提示信息
        private const string NO_AFFIRM = "不能更改状态！";
        #endregion

        #region 定义控件
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label lblSampleValue;
        protected System.Web.UI.WebControls.Label lblSampleType;
        protected System.Web.UI.WebControls.Label lblSampleClass;
        protected System.Web.UI.WebControls.Label lblPeriod;
        protected System.Web.UI.WebControls.Label StateSelect;
        protected System.Web.UI.WebControls.DropDownList DDLStateSelect;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnBack;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_RegulateStateList;
        #endregion

        #region 页面载入
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Replaces the SampleStateList code that OnInit set before base.OnInit ran.
            FunctionCode = "RegulateStateList";
            MessageLabel.Text = "";
            // Convert.ToInt32 turns a missing session value into 0, so every column stays unless
            // IsDevolve is 1.
            if (Convert.ToInt32(Session["IsDevolve"]) == 1)
            {
                // Index 2 goes first so that removing it does not shift the column at index 1; in
                // the order InitializeTable adds them, these are the Delete and States columns.
                UC_RegulateStateList.Columns.RemoveAt(2);
                UC_RegulateStateList.Columns.RemoveAt(1);
            }
            // Later loads come from the search button, the state drop-down and ItemCommand, each
            // passing the period currently in periodCtrl.
            if (!IsPostBack)
            {
                // Passing null lets the period come from the Period query value or from periodCtrl
                // itself.
                GetInitializeData(null);
            }
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// Loads the sample's name and type, settles which period to show, fetches the firms'
        /// report states for that sample, period and state choice, and binds them to the grid. A
        /// missing or non-numeric SampleID makes int.Parse throw, and a sample with no SampleAttrib
        /// row fails on Rows[0].
        /// </summary>
        private void GetInitializeData(string period)
        {
            string SampleID = SYDAFENString.Trim(Request["SampleID"]);
            string SelfFirmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
            SampleAttribSystem SampleManageSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SampleAttribData SampleAttribData = new SampleAttribData();
            SampleAttribData = SampleManageSystem.GetSampleAttribByID(int.Parse(SampleID));
            string SampleName = SYDAFENString.ToString(SampleAttribData.Tables["SampleAttrib"].Rows[0]["SName"]);
            string SampleType = SYDAFENString.ToString(SampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);
            periodCtrl.SampleType = SampleType;
            // Period precedence: the argument, then a non-empty Period query value, then whatever
            // periodCtrl already holds.
            if (period != null)
            {
                periodCtrl.CurrentTime = period;
            }
            else if (!SYDAFENString.ToString(Request["Period"]).Equals(""))
                periodCtrl.CurrentTime = SYDAFENString.ToString(Request["Period"]);

            // A period that is set must pass IsRightYear; if it fails, a message is shown and the
            // method returns before binding, leaving the grid as it was. With no period,
            // periodCtrl.Refresh() is called instead.
            if (periodCtrl.CurrentTime != null)
            {
                if (!periodCtrl.IsRightYear())
                {
                    MessageLabel.Text = "请输入正确的年份！";
                    return;
                }
            }
            else
            {
                periodCtrl.Refresh();
            }
            lblSampleValue.Text = SampleName;
            lblSampleClass.Text = periodCtrl.SampleTypeName;

            ReportStateData ReportStateListDataSet = new ReportStateData();
            ReportStateSystem ReportStateSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

            // Convert.ToInt32 throws if the drop-down value is not a whole number.
            int ReturnValue = Convert.ToInt32(DDLStateSelect.SelectedValue);

            // Value 8 calls the overload without a state argument; any other value, such as 3, is
            // passed on as the string "3".
            switch (ReturnValue)
            {
                case 8:
                    ReportStateListDataSet = ReportStateSystem.RetrieveFirmReportStateListByFirmCode(SampleID, SelfFirmCode, periodCtrl.ReturnPeriod, 1);
                    break;

                default:
                    ReportStateListDataSet = ReportStateSystem.RetrieveFirmReportStateListByFirmCode(SampleID, SelfFirmCode, periodCtrl.ReturnPeriod, Convert.ToString(ReturnValue), 1);
                    break;
            }
            UC_RegulateStateList.DataSource = ReportStateListDataSet;
            UC_RegulateStateList.DataMember = "ReportState";
            UC_RegulateStateList.DataBind();

            // SampleID and SampleClass are kept under the RegulateStateList key so that
            // ItemCommand can read the sample on later postbacks.
            SetAssistantData("RegulateStateList", "SampleID", SampleID);
            SetAssistantData("RegulateStateList", "SampleClass", SampleType);

        }
        #endregion

        #region 初始化列表格
        /// <summary>
        /// Adds every grid column in code and wires ItemCommand; because OnInit calls it on each
        /// request, the columns exist again before Page_Load and event handling. Column order:
        /// hidden SurfaceID, Delete icons, States icons, firm link, state text, hidden STimeStamp.
        /// </summary>
        private void InitializeTable()
        {
            //==================== 有两个页面使用本页面，根据参数 "SampleID"为查询数据的表样标识
            string SampleID = SYDAFENString.Trim(Request["SampleID"]);

            SampleAttribData SampleAttribData = new SampleAttribData();
            SampleAttribSystem SampleManageSystem =
                new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SampleAttribData = SampleManageSystem.GetSampleAttribByID(int.Parse(SampleID));
            string SampleClass = SampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"].ToString();

            // The handler is attached again on each request because the page and its grid are
            // created anew for every request.
            UC_RegulateStateList.OnItemCommandHandler += new TableCtlNoNavi.ItemCommandHandler(this.ItemCommand);

            // Hidden column bound to SurfaceID; ItemCommand finds its label to learn which row was
            // clicked.
            TemplateColumn tc = UC_RegulateStateList.AddDataColumn("");
            ((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "SurfaceID";
            tc.Visible = false;

            // The Delete column picks one of these eight entries by the row's State value, 0 to 7.
            // State 0 shows a message and returns false, which stops the postback; state 7 carries
            // the same script but no EventName; states 1 to 6 post the Delete command only after
            // the user confirms.
            State[] states1 = new State[8];
            states1[0].Value = "0";
            states1[0].Enabled = true;
            states1[0].ToolTip = NOT_DELETE;
            states1[0].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[0].EventName = "OnClick";
            states1[0].ScriptBlock = "javascript:WinMsgBox('对不起，此状态下的填报数据不能删除！');return false;";

            states1[1].Value = "1";
            states1[1].Enabled = true;
            states1[1].ToolTip = DELETE;
            states1[1].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[1].EventName = "OnClick";
            states1[1].ScriptBlock = "javascript:return WinConfirmBox('确定要删除吗？');";

            states1[2].Value = "2";
            states1[2].Enabled = true;
            states1[2].ToolTip = DELETE;
            states1[2].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[2].EventName = "OnClick";
            states1[2].ScriptBlock = "javascript:return WinConfirmBox('确定要删除吗？');";

            states1[3].Value = "3";
            states1[3].Enabled = true;
            states1[3].ToolTip = DELETE;
            states1[3].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[3].EventName = "OnClick";
            states1[3].ScriptBlock = "javascript:return WinConfirmBox('确定要删除吗？');";

            states1[4].Value = "4";
            states1[4].Enabled = true;
            states1[4].ToolTip = DELETE;
            states1[4].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[4].EventName = "OnClick";
            states1[4].ScriptBlock = "javascript:return WinConfirmBox('确定要删除吗？');";

            states1[5].Value = "5";
            states1[5].Enabled = true;
            states1[5].ToolTip = DELETE;
            states1[5].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[5].EventName = "OnClick";
            states1[5].ScriptBlock = "javascript:return WinConfirmBox('确定要删除吗？');";

            states1[6].Value = "6";
            states1[6].Enabled = true;
            states1[6].ToolTip = DELETE;
            states1[6].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[6].EventName = "OnClick";
            states1[6].ScriptBlock = "javascript:return WinConfirmBox('确定要删除吗？');";

            states1[7].Value = "7";
            states1[7].Enabled = true;
            states1[7].ToolTip = NOT_DELETE;
            states1[7].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            states1[7].ScriptBlock = "javascript:WinMsgBox('对不起，此状态下的填报数据不能删除！');return false;";

            // Delete is the command name that ItemCommand checks for.
            tc = UC_RegulateStateList.AddMultiState2Column(states1, "Delete");
            ((MultiStateColumnTemplate2)tc.ItemTemplate).BindColumnCaption = "State";

            // States column: code 0 shows a no-change message and returns false, and code 7 has
            // only its tooltip and image. Codes 1, 2 and 4 offer forcing, and codes 3, 5 and 6
            // offer cancelling, which matches how ItemCommand maps the displayed state to a new
            // code.
            State[] states2 = new State[8];
            states2[0].Value = "0";
            states2[0].Enabled = true;
            states2[0].ToolTip = NO_AFFIRM;
            states2[0].ImageUrl = "../../../image/sydafen/table/Cease.gif";
            states2[0].EventName = "OnClick";
            states2[0].ScriptBlock = "javascript:WinMsgBox('" + NO_AFFIRM + "');return false;";

            states2[1].Value = "1";
            states2[1].Enabled = true;
            states2[1].ToolTip = FORCE;
            states2[1].ImageUrl = "../../../image/sydafen/table/Constraint.gif";
            states2[1].EventName = "OnClick";
            states2[1].ScriptBlock = "javascript:return WinConfirmBox('" + FORCE_AFFIRM + "');";

            states2[2].Value = "2";
            states2[2].Enabled = true;
            states2[2].ToolTip = FORCE;
            states2[2].ImageUrl = "../../../image/sydafen/table/Constraint.gif";
            states2[2].EventName = "OnClick";
            states2[2].ScriptBlock = "javascript:return WinConfirmBox('" + FORCE_AFFIRM + "');";

            states2[3].Value = "3";
            states2[3].Enabled = true;
            states2[3].ToolTip = CANCEL;
            states2[3].ImageUrl = "../../../image/sydafen/table/Cancel.gif";
            states2[3].EventName = "OnClick";
            states2[3].ScriptBlock = "javascript:return WinConfirmBox('" + CANCEL_AFFIRM + "');";

            states2[4].Value = "4";
            states2[4].Enabled = true;
            states2[4].ToolTip = FORCE;
            states2[4].ImageUrl = "../../../image/sydafen/table/Constraint.gif";
            states2[4].EventName = "OnClick";
            states2[4].ScriptBlock = "javascript:return WinConfirmBox('" + FORCE_AFFIRM + "');";

            states2[5].Value = "5";
            states2[5].Enabled = true;
            states2[5].ToolTip = CANCEL;
            states2[5].ImageUrl = "../../../image/sydafen/table/Cancel.gif";
            states2[5].EventName = "OnClick";
            states2[5].ScriptBlock = "javascript:return WinConfirmBox('" + CANCEL_AFFIRM + "');";

            states2[6].Value = "6";
            states2[6].Enabled = true;
            states2[6].ToolTip = CANCEL;
            states2[6].ImageUrl = "../../../image/sydafen/table/Cancel.gif";
            states2[6].EventName = "OnClick";
            states2[6].ScriptBlock = "javascript:return WinConfirmBox('" + CANCEL_AFFIRM + "');return false;";

            states2[7].Value = "7";
            states2[7].Enabled = true;
            states2[7].ToolTip = NO_AFFIRM;
            states2[7].ImageUrl = "../../../image/sydafen/table/Cease.gif";

            // States is the command name that ItemCommand handles for state changes.
            tc = UC_RegulateStateList.AddMultiState2Column(states2, "States");
            ((MultiStateColumnTemplate2)tc.ItemTemplate).BindColumnCaption = "State";

            // Each firm name links to ReportListToAnalyse.aspx with the row's ReportFirmCode and
            // TypeValue plus the fixed arguments below; the page's raw URL is URL-encoded so that
            // its own query string stays a single url value.
            tc = UC_RegulateStateList.AddHyperLinkDataColumn(REPORTFIMR, "../../aspx/Report/ReportListToAnalyse.aspx");
            ((HyperLinkDataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "ReportFirmName";
            ((HyperLinkDataColumnTemplate)tc.ItemTemplate).IdentityColumnCaptions = new string[] { "ReportFirmCode", "TypeValue" };
            ((HyperLinkDataColumnTemplate)tc.ItemTemplate).AppendArgument = "SampleID="+SampleID+"&version=1&SampleClass="+SampleClass+"&url="+HttpUtility.UrlEncode(Request.RawUrl);

            // Shows the state code as text: 0 IS_ASSIGN, 1 REPORT, 2 NO_PASS, 3 PASS, 4 CANCEL, 5
            // the force text, 6 APPLYCANCEL, 7 NOTMOVE. ItemCommand reads this text back, so it
            // must stay equal to the constants it compares with.
            tc = UC_RegulateStateList.AddDataColumn(STATE, new string[] { "0", IS_ASSIGN, "1", REPORT, "2", 
																			NO_PASS, "3",PASS,
																			"4", CANCEL, "5", "强制上报", "6", 
																			APPLYCANCEL, "7", NOTMOVE });
            ((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "State";

            // Hidden STimeStamp column; its value is sent with each delete and each state change.
            tc = UC_RegulateStateList.AddDataColumn("");
            ((DataColumnTemplate)tc.ItemTemplate).BindColumnCaption = "STimeStamp";
            tc.Visible = false;

            UC_RegulateStateList.IdentityColumnCaption = "SurfaceID";
        }
        #endregion

        #region 列表格事件
        /// <summary>
        /// Handles the Delete and States icon commands for one grid row, using the row's hidden
        /// SurfaceID and STimeStamp labels, its State label text, and the SampleID saved by
        /// GetInitializeData.
        /// </summary>
        private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            bool flag = false;
            if (e.CommandName == "Delete")
            {
                System.Web.UI.Control tmpsurfaceid = e.Item.FindControl("SurfaceID");
                string SurfaceID = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)(tmpsurfaceid)).Text);
                string STimeStamp = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("STimeStamp")).Text);
                string State = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("State")).Text);
                ReportSystem ReportSystem = new ReportSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));

                // Rows still IS_ASSIGN or NOTMOVE are not deleted; the list is only reloaded.
                if (State.Equals(IS_ASSIGN) || State.Equals(NOTMOVE))
                {
                    GetInitializeData(this.periodCtrl.ReturnPeriod);
                    return;
                }
                string SampleID = GetAssistantData("RegulateStateList", "SampleID");
                // If this returns false, no tip appears and the grid is not reloaded.
                flag = ReportSystem.DeleteSampleData(SampleID, SurfaceID, STimeStamp);
                if (flag)
                {
                    SetPageTip(SYDAFENString.Trim(DELETEOK));
                    GetInitializeData(this.periodCtrl.ReturnPeriod);
                }
            }
            if (e.CommandName == "States")
            {
                System.Web.UI.Control tmpsurfaceid = e.Item.FindControl("SurfaceID");
                string SurfaceID = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)(tmpsurfaceid)).Text);
                string STimeStamp = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("STimeStamp")).Text);
                string SampleID = GetAssistantData("RegulateStateList", "SampleID");
                string State = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("State")).Text);

                ReportStateSystem ReportStateSystem = new ReportStateSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));

                //强制
                if (State.Equals(PASS) || State.Equals(FORCE) || State.Equals(APPLYCANCEL))
                {
                    // Forced, applied-to-cancel and filed rows go to code 4, which the state
                    // column shows as CANCEL. Example: a row stored as 3 shows PASS; its States
                    // icon, with tooltip CANCEL, posts States, and this branch sets 4.
                    State = "4";
                    flag = ReportStateSystem.setState(SampleID, SurfaceID, State, STimeStamp);
                }
                //取消
                else if (State.Equals(REPORT) || State.Equals(NO_PASS) || State.Equals(CANCEL))
                {
                    // Reported, failed-review and cancelled rows go to code 5, shown as the force
                    // text. IS_ASSIGN and NOTMOVE rows match neither branch, so flag stays false
                    // and nothing changes.
                    State = "5";
                    flag = ReportStateSystem.setState(SampleID, SurfaceID, State, STimeStamp);
                }

                if (flag)
                {
                    SetPageTip(SYDAFENString.Trim(MODIFYOK));
                    GetInitializeData(this.periodCtrl.ReturnPeriod);
                }
            }
        }
        #endregion

        #region 加载状态

        /// <summary>
        /// InitializeTable runs before base.OnInit so that the grid columns exist before view state
        /// and postback events are handled.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            FunctionCode = "SampleStateList";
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
        #endregion

        /// <summary>
        /// The search button and a change of state filter both reload the list with the period now
        /// in periodCtrl.
        /// </summary>
        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            GetInitializeData(this.periodCtrl.ReturnPeriod);
        }

        protected void DDLStateSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            GetInitializeData(this.periodCtrl.ReturnPeriod);
        }

    }
}
