/*
 * Lists the report records of one sample, chosen by the SampleID query value, in a grid with one
 * row per reporting firm, filtered by report period and state. OnInit rebuilds the grid's columns
 * and hooks ItemCommand on every request. Page_Load binds data only on the first request. After
 * that, the search button, the state dropdown and each successful row action rebind through
 * GetInitializeData. A row action either deletes the record or moves its state to code "4" or "5",
 * chosen from the state text shown in that row. The sample ID is saved as assistant data while
 * binding and read back when a row command arrives.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Resources;
using System.Resources;
namespace SELSARO.SYDAFEN.Web.aspx.Report
{
    /// <summary>
    ///报表填报数据查看的首页面。该页面显示用户权限下的目标表数据所有相关的信息，并且可以调用出其它
    ///页面有关目标表填报数据和分析的统计操作
    /// </summary>
    public class ReportStateList : PageBase
    {
        /// <summary>
        /// Resource manager taken from the shared resource holder when the page object is built.
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        /// <summary>
        /// Tip texts passed to SetPageTip once a delete or a state change succeeds.
        /// </summary>
        private const string DELETEOK = "删除成功！";  //删除成功提示语函数名称
        private const string MODIFYOK = "更改成功！";  //更改成功提示语函数名称

        private const string DELETE = "删除";  //删除字段
        private const string NOT_DELETE = "不能删除！";  //不能删除提示语
        private const string STATEDEAL = "状态处理";  //状态处理字段
        private const string REPORTFIMR = "填报公司"; //填报公司字段
        private const string STATE = "状态"; //状态字段

        private const string HURRYREPORT = "催报"; //催报字段
        private const string FORCEREPORT = "强制上报"; //强制上报字段

        private const string DELETE_AFFIRM = "确定要删除吗？"; //确定删除提示语
        private const string NOT_DELETE_AFFIRM = "对不起，此状态下的填报数据不能删除！";//不能删除的提示语

        /// <summary>
        /// The eight texts shown in the State column for codes 0 to 7, in that order. ItemCommand
        /// compares the row label against these exact strings, so editing one changes both what is
        /// shown and what is matched.
        /// </summary>
        private const string IS_ASSIGN = "未填报";
        private const string REPORT = "已填报";
        private const string NO_PASS = "审核未通过";
        private const string PASS = "已上报";
        private const string CANCEL = "取消上报";
        private const string FORCE = "强制上报";
        private const string APPLYCANCEL = "申请取消上报";
        private const string NOTMOVE = "已封账";

        /// <summary>
        /// Confirmation and refusal texts put inside JavaScript string literals in the action
        /// columns' client scripts.
        /// </summary>
        private const string CANCEL_AFFIRM = "您确定要取消上报吗？"; //确定取消上报的提示语
        private const string FORCE_AFFIRM = "您确定要强制上报吗？"; //确定强制上报的提示语
        private const string NO_AFFIRM = "不能更改状态！"; //不能更改状态的提示语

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
        /// <summary>
        /// Period control: it resolves the sample type and current period into ReturnPeriod, which
        /// every rebind passes back in.
        /// </summary>
        protected PeriodCtrl periodCtrl;
        /// <summary>
        /// Grid whose columns InitializeTable builds and whose rows ItemCommand handles.
        /// </summary>
        protected TableCtlNoNavi UC_ReportStateList;


        /// <summary>
        /// 页面加载事件，用于获得用户信息等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // OnInit sets FunctionCode to another value; this assignment replaces it on each
            // request.
            FunctionCode = "ReportStateList";
            // Cleared on every request so that an earlier period error does not stay on screen.
            MessageLabel.Text = "";

            // Convert.ToInt32 turns a missing session value into 0, so columns are removed only
            // when the flag is exactly 1. Index 2 goes before index 1, so that index 1 still names
            // the column it held before the first removal.
            if (Convert.ToInt32(Session["IsDevolve"]) == 1)
            {
                UC_ReportStateList.Columns.RemoveAt(2);
                UC_ReportStateList.Columns.RemoveAt(1);
            }
            if (!IsPostBack)
            {
                //获得该页面初始化信息，并且填充页面控件
                this.GetInitializeData(null);
            }
        }
        /// <summary>
        /// Columns and the row-command handler are rebuilt here on every request, postbacks
        /// included, so that they exist before ASP.NET restores view state and raises grid events.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            FunctionCode = "SampleStateList";
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();

            InitializeTable();  //初始化表样统计结果列表

            base.OnInit(e);
        }

        #region//获得页面初始化信息
        /// <summary>
        /// 获得该页面初始化化信息，并且填充页面控件
        /// </summary>
        /// <param name="period"></param>
        private void GetInitializeData(string period)
        {

            //表样ID
            string sampleID = SYDAFENString.Trim(Request["SampleID"]);
            // Firm code from the session limits the list to what that firm may see.
            string firmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));

            SampleAttribSystem sampleSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SampleAttribData data = new SampleAttribData();
            // int.Parse throws unless SampleID holds an integer, and Rows[0] below throws if no
            // attribute row comes back for that ID.
            data = sampleSystem.GetSampleAttribByID(int.Parse(sampleID));

            //表样名称
            string sNameValue = SYDAFENString.ToString(data.Tables["SampleAttrib"].Rows[0]["SName"]);
            //表样类型
            string sSystemValue = SYDAFENString.ToString(data.Tables["SampleAttrib"].Rows[0]["SType"]);
            //指定当前表样类型，以使正确获得报告期参照类
            periodCtrl.SampleType = sSystemValue;

            // Order of precedence for the period: an explicit argument first, which every postback
            // handler passes, then the Period query value, and otherwise whatever the control
            // already holds.
            if (period != null)
            {
                periodCtrl.CurrentTime = period;
            }
            else if (!SYDAFENString.ToString(Request["Period"]).Equals(""))
                periodCtrl.CurrentTime = SYDAFENString.ToString(Request["Period"]);
            
            // An invalid year returns before any binding, so the grid keeps its previous rows and
            // the sample ID is not saved again.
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
                // With no period set, the control works out its own default.
                periodCtrl.Refresh();
            }

            //设置页面标题
            this.lblSampleValue.Text = sNameValue;

            //表样类别
            this.lblSampleClass.Text = periodCtrl.SampleTypeName;

            // The empty instance is always replaced by one of the two switch branches.
            ReportStateData reportsourcedata = new ReportStateData();

            // Convert.ToInt32 throws if the dropdown value is not numeric. Values 0 to 7 match the
            // state codes used in the columns.
            int i = Convert.ToInt32(DDLStateSelect.SelectedValue);
            switch (i)
            {
                   
                // Value 8 lies outside the state codes and calls the overload that takes no state
                // argument.
                case 8:
                    reportsourcedata = (new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR)))
                        .RetrieveFirmReportStateListByFirmCode(sampleID, firmCode, periodCtrl.ReturnPeriod, 0);
                    break;
                // Any other value is passed as its string. For example, selecting 3 requests only
                // rows whose state code is "3".
                default:
                    reportsourcedata = (new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR)))
                        .RetrieveFirmReportStateListByFirmCode(sampleID, firmCode, periodCtrl.ReturnPeriod, Convert.ToString(i), 0);
                    break;
            }


            // The grid reads the "ReportState" table from the returned data set.
            this.UC_ReportStateList.DataSource = reportsourcedata;
            this.UC_ReportStateList.DataMember = "ReportState";
            this.UC_ReportStateList.DataBind();

            // Saved under this page's key so that a later row command can read the sample ID back
            // without the query string.
            SetAssistantData("ReportStateList", "SampleID", sampleID);
            SetAssistantData("ReportStateList", "SampleClass", sSystemValue);

        }
        #endregion

        #region//初始化表样统计结果列表
        /// <summary>
        ///  初始化表样统计结果列表
        /// </summary>
        private void InitializeTable()
        {
            // The same sample lookup as in GetInitializeData. It runs during OnInit, so a bad
            // SampleID fails before Page_Load.
            string sampleId = SYDAFENString.Trim(Request["SampleID"]);
            //根据表样ID判断权限及类别
            SampleAttribSystem sampleSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SampleAttribData data = new SampleAttribData();
            data = sampleSystem.GetSampleAttribByID(int.Parse(sampleId));

            //获得表样类型
            string sampleClass = data.Tables["SampleAttrib"].Rows[0]["SType"].ToString();

            // Each row button's command reaches ItemCommand through this handler.
            this.UC_ReportStateList.OnItemCommandHandler += new TableCtlNoNavi.ItemCommandHandler(ItemCommand);

            // Hidden column whose "SurfaceID" label ItemCommand reads to identify the row.
            TemplateColumn templateHiddenLabelColumn = this.UC_ReportStateList.AddDataColumn("");
            ((DataColumnTemplate)templateHiddenLabelColumn.ItemTemplate).BindColumnCaption = "SurfaceID";
            templateHiddenLabelColumn.Visible = false;

            //作缓冲
            State[] m_State = new State[8];
            //没分配
            m_State[0].Value = "0";
            // State is a value type: elements of the new array can be assigned field by field
            // without being created first. Each array index equals the state code it displays.
            m_State[0].Enabled = true;
            // Codes 0 and 7 get a script that shows a message and returns false, so the click
            // never posts back. The other codes ask for confirmation, and the postback happens
            // only when the user confirms.
            m_State[0].ToolTip = NOT_DELETE;
            m_State[0].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[0].EventName = "OnClick";
            m_State[0].ScriptBlock = "javascript:WinMsgBox('" + NOT_DELETE_AFFIRM + "');return false;";

            //已填报
            m_State[1].Value = "1";
            m_State[1].Enabled = true;
            m_State[1].ToolTip = DELETE;
            m_State[1].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[1].EventName = "OnClick";
            m_State[1].ScriptBlock = "javascript:return WinConfirmBox('" + DELETE_AFFIRM + "');";

            //审核未通过
            m_State[2].Value = "2";
            m_State[2].Enabled = true;
            m_State[2].ToolTip = DELETE;
            m_State[2].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[2].EventName = "OnClick";
            m_State[2].ScriptBlock = "javascript:return WinConfirmBox('" + DELETE_AFFIRM + "');";

            //已上报
            m_State[3].Value = "3";
            m_State[3].Enabled = true;
            m_State[3].ToolTip = DELETE;
            m_State[3].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[3].EventName = "OnClick";
            m_State[3].ScriptBlock = "javascript:return WinConfirmBox('" + DELETE_AFFIRM + "');";

            //取消上报
            m_State[4].Value = "4";
            m_State[4].Enabled = true;
            m_State[4].ToolTip = DELETE;
            m_State[4].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[4].EventName = "OnClick";
            m_State[4].ScriptBlock = "javascript:return WinConfirmBox('" + DELETE_AFFIRM + "');";

            //强制上报
            m_State[5].Value = "5";
            m_State[5].Enabled = true;
            m_State[5].ToolTip = DELETE;
            m_State[5].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[5].EventName = "OnClick";
            m_State[5].ScriptBlock = "javascript:return WinConfirmBox('" + DELETE_AFFIRM + "');";

            //申请取消上报
            m_State[6].Value = "6";
            m_State[6].Enabled = true;
            m_State[6].ToolTip = DELETE;
            m_State[6].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[6].EventName = "OnClick";
            m_State[6].ScriptBlock = "javascript:return WinConfirmBox('" + DELETE_AFFIRM + "');";

            //封帐
            m_State[7].Value = "7";
            m_State[7].Enabled = true;
            m_State[7].ToolTip = NOT_DELETE;
            m_State[7].ImageUrl = "../../../image/sydafen/table/DELETE.gif";
            m_State[7].ScriptBlock = "javascript:WinMsgBox('" + NOT_DELETE_AFFIRM + "');return false;";


            // Delete column. The row's "State" value picks which of the eight entries is drawn,
            // and a click raises the "Delete" command.
            TemplateColumn templateDeleteColumn = this.UC_ReportStateList.AddMultiState2Column(m_State, "Delete");
            ((MultiStateColumnTemplate2)templateDeleteColumn.ItemTemplate).BindColumnCaption = "State";

            /************************撤消，设置为正常状态对应的操作类型****************************/

            //作缓冲
            m_State = new State[8];

            //未填报          
            m_State[0].Value = "0";
            // Second action column. Codes 0 and 7 cannot be changed. Codes 1, 2 and 4 offer the
            // force-report action, and codes 3, 5 and 6 offer the cancel action. ItemCommand
            // applies the same split.
            m_State[0].Enabled = true;
            m_State[0].ToolTip = NO_AFFIRM;
            m_State[0].ImageUrl = "../../../image/sydafen/table/Cease.gif";
            m_State[0].EventName = "OnClick";
            m_State[0].ScriptBlock = "javascript:WinMsgBox('" + NO_AFFIRM + "');return false;";

            //已填报
            m_State[1].Value = "1";
            m_State[1].Enabled = true;
            m_State[1].ToolTip = FORCEREPORT;
            m_State[1].ImageUrl = "../../../image/sydafen/table/Constraint.gif";
            m_State[1].EventName = "OnClick";
            m_State[1].ScriptBlock = "javascript:return WinConfirmBox('" + FORCE_AFFIRM + "');";

            //审核未通过
            m_State[2].Value = "2";
            m_State[2].Enabled = true;
            m_State[2].ToolTip = FORCEREPORT;
            m_State[2].ImageUrl = "../../../image/sydafen/table/Constraint.gif";
            m_State[2].EventName = "OnClick";
            m_State[2].ScriptBlock = "javascript:return WinConfirmBox('" + FORCE_AFFIRM + "');";

            //已上报
            m_State[3].Value = "3";
            m_State[3].Enabled = true;
            m_State[3].ToolTip = CANCEL;
            m_State[3].ImageUrl = "../../../image/sydafen/table/Cancel.gif";
            m_State[3].EventName = "OnClick";
            m_State[3].ScriptBlock = "javascript:return WinConfirmBox('" + CANCEL_AFFIRM + "');";

            //取消上报
            m_State[4].Value = "4";
            m_State[4].Enabled = true;
            m_State[4].ToolTip = FORCEREPORT;
            m_State[4].ImageUrl = "../../../image/sydafen/table/Constraint.gif";
            m_State[4].EventName = "OnClick";
            m_State[4].ScriptBlock = "javascript:return WinConfirmBox('" + FORCE_AFFIRM + "');";

            //强制上报
            m_State[5].Value = "5";
            m_State[5].Enabled = true;
            m_State[5].ToolTip = CANCEL;
            m_State[5].ImageUrl = "../../../image/sydafen/table/Cancel.gif";
            m_State[5].EventName = "OnClick";
            m_State[5].ScriptBlock = "javascript:return WinConfirmBox('" + CANCEL_AFFIRM + "');";

            //申请取消上报
            m_State[6].Value = "6";
            m_State[6].Enabled = true;
            m_State[6].ToolTip = CANCEL;
            m_State[6].ImageUrl = "../../../image/sydafen/table/Cancel.gif";
            m_State[6].EventName = "OnClick";
            m_State[6].ScriptBlock = "javascript:return WinConfirmBox('" + CANCEL_AFFIRM + "');return false;";

            //已封账
            m_State[7].Value = "7";
            m_State[7].Enabled = true;
            m_State[7].ToolTip = NO_AFFIRM;
            m_State[7].ImageUrl = "../../../image/sydafen/table/Cease.gif";

            // The "States" command raised here is handled by the second branch of ItemCommand.
            TemplateColumn templateStateColumn = this.UC_ReportStateList.AddMultiState2Column(m_State, "States");
            ((MultiStateColumnTemplate2)templateStateColumn.ItemTemplate).BindColumnCaption = "State";





            //填报公司
            TemplateColumn templateHyper = this.UC_ReportStateList.AddHyperLinkDataColumn(REPORTFIMR, "../../aspx/Report/ReportListToAnalyse.aspx");
            ((HyperLinkDataColumnTemplate)templateHyper.ItemTemplate).BindColumnCaption = "ReportFirmName";
            ((HyperLinkDataColumnTemplate)templateHyper.ItemTemplate).IdentityColumnCaptions = new string[2] { "ReportFirmCode", "TypeValue" };
            ((HyperLinkDataColumnTemplate)templateHyper.ItemTemplate).AppendArgument = "SampleID=" + sampleId
                    + "&version=0"
                    + "&SampleClass=" + sampleClass
                    + "&url=" + Server.UrlEncode(Request.RawUrl);


            //状态类字符串
            string[] s = new string[16];
            //未填报
            s[0] = "0";
            // The array holds code and text pairs: an even index is the stored code, and the next
            // odd index is the text shown. ItemCommand compares the label's displayed text with
            // the same state constants, so the texts shown and the texts compared are one.
            s[1] = IS_ASSIGN;
            //已填报
            s[2] = "1";
            // For example, a row with State "1" shows the text for filled-in, and that text is
            // what ItemCommand later finds in the label.
            s[3] = REPORT;
            //审核未通过
            s[4] = "2";
            s[5] = NO_PASS;
            //已上报
            s[6] = "3";
            s[7] = PASS;
            //取消上报
            s[8] = "4";
            s[9] = CANCEL;
            //强制上报
            s[10] = "5";
            s[11] = FORCE;
            //申请取消上报
            s[12] = "6";
            s[13] = APPLYCANCEL;
            //已封账
            s[14] = "7";
            s[15] = NOTMOVE;

            // Text column bound to "State". It uses control ID "State", which ItemCommand looks
            // up.
            TemplateColumn templateDataColumn = this.UC_ReportStateList.AddDataColumn(STATE, s);
            ((DataColumnTemplate)templateDataColumn.ItemTemplate).BindColumnCaption = "State";

            //隐藏的时间戳列
            TemplateColumn templateHiddenLabelStampColumn = this.UC_ReportStateList.AddDataColumn("");
            ((DataColumnTemplate)templateHiddenLabelStampColumn.ItemTemplate).BindColumnCaption = "STimeStamp";
            // Hidden time-stamp label. Both row actions send it along with the sample and surface
            // IDs.
            templateHiddenLabelStampColumn.Visible = false;

            // Rows are keyed by SurfaceID, the same value held in the hidden first column.
            this.UC_ReportStateList.IdentityColumnCaption = "SurfaceID";
        }
        #endregion

        #region//列表监听操作
        /// <summary>
        /// 列表监听操作
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void ItemCommand(object source, DataGridCommandEventArgs e)
        {

            // One result flag for both branches. CommandName has a single value, so at most one
            // branch runs.
            Boolean b = false;
            Control m_Control;
            if (e.CommandName == "Delete")
            {
                // The cast to Label throws if the hidden SurfaceID column is missing from the row.
                m_Control = e.Item.FindControl("SurfaceID");
                string m_SurfaceID = SYDAFENString.Trim(((Label)m_Control).Text);
                string m_STimeStamp = SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);

                //比较状态
                string state=SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("State")).Text);
                // The client script already blocks these two states, and this server check repeats
                // the rule for any postback that still arrives. It only rebinds and does not
                // delete.
                if(state.Equals(IS_ASSIGN)||state.Equals(NOTMOVE)){
                    GetInitializeData(periodCtrl.ReturnPeriod);
                    return;
                }

                // Read from assistant data, so this depends on GetInitializeData having completed
                // its save earlier.
                string m_SampleID = GetAssistantData("ReportStateList", "SampleID");
                
                ReportSystem m_reportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                b = m_reportSystem.DeleteSampleData(m_SampleID, m_SurfaceID, m_STimeStamp);

                // If the delete fails, there is no tip and no rebind, and the grid keeps its
                // current rows.
                if (b)
                {
                    SetPageTip(SYDAFENString.Trim(DELETEOK));
                    this.GetInitializeData(periodCtrl.ReturnPeriod);
                }
            }


            if (e.CommandName == "States") {
                m_Control = e.Item.FindControl("SurfaceID");
                string m_SurfaceID = SYDAFENString.Trim(((Label)m_Control).Text);
                string m_STimeStamp = SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);
                string m_SampleID = GetAssistantData("ReportStateList", "SampleID");

                string m_state = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("State")).Text);

                ReportStateSystem reportStateSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                // The state is decided from the displayed text. Reported, force-reported and
                // cancel-requested rows move to code "4". For example, a row showing the PASS text
                // is set to "4".
                if (m_state.Equals(PASS) || m_state.Equals(FORCE) || m_state.Equals(APPLYCANCEL))
                {
                    m_state = "4";
                    b = reportStateSystem.setState(m_SampleID, m_SurfaceID, m_state, m_STimeStamp);
                }
                else if (m_state.Equals(REPORT) || m_state.Equals(NO_PASS) || m_state.Equals(CANCEL)) {
                    
                    // Filled-in, failed-review and cancelled rows move to code "5". Any other
                    // text, such as not-filled or sealed, leaves the flag false, so nothing
                    // changes.
                    m_state = "5";
                    b = reportStateSystem.setState(m_SampleID, m_SurfaceID, m_state, m_STimeStamp);
                }
                // Only a successful change shows the tip and reloads the list with the period the
                // control currently holds.
                if (b)
                {
                    SetPageTip(SYDAFENString.Trim(MODIFYOK));
                    this.GetInitializeData(periodCtrl.ReturnPeriod);
                }
            }
        }
        #endregion

        #region//Web 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ID = "PageBase";
        }

        #endregion
        #region//查询已填报报表列表
        /// 查询已填报报表列表
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Rebinds using the period and the state filter currently chosen on the page.
            GetInitializeData(periodCtrl.ReturnPeriod);
        }
        #endregion
        #region//状态选择下拉框
        /// 状态选择下拉框
        protected void DDLStateSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new dropdown value is read inside GetInitializeData, so rebinding is enough to
            // apply the filter.
            GetInitializeData(periodCtrl.ReturnPeriod);
        }
        #endregion
    }
}
