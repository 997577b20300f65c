/*
 * Lists the consolidation result reports of one sample for the firm category picked in
 * DDLTreeSelect, with paging, audit and report links per row, and a command to change a row's
 * report state. OnInit calls InitializeTable on every request, which builds the table's columns
 * and wires its paging and item-command handlers before Page_Load runs. On the first load,
 * Page_Load reads the sample from the query string, fills the header labels and the category list,
 * stores SampleID for later postbacks, and binds page one through GetInitializeData. Every paging
 * handler asks ConsolidateInstanceSystem for one zero-based page and updates the page count from
 * the returned total. ItemCommand writes a new state through ReportStateSystem and then rebinds
 * from page one.
 */
using System;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SelsaRo.U8.Framework.Login.UI;
namespace SELSARO.SYDAFEN.Web.SYDAFEN.aspx.Report
{
    /// <summary>
    /// 文件功能描述:合并结果填报表列表
    /// </summary>
    public class ConsResultReportList : PageBase
    {

        //## Constraint DAY = "日报";
        private const string DAY = "日报";
        //## Constraint YEAR = "年报";
        private const string YEAR = "年报";
        //## Constraint HALFYEAR = "半年报";
        private const string HALFYEAR = "半年报";
        //## Constraint QUARTER = "季报";
        private const string QUARTER = "季报";
        //## Constraint MONTH = "月报";
        private const string MONTH = "月报";
        //## Constraint DELETEOK = "删除成功";
        private const string DELETEOK = "删除成功";
        //## Constraint MODIFYOK = "更改成功";
        private const string MODIFYOK = "更改成功";
        //## Constraint DELETEFALSE = "删除失败";
        private const string DELETEFALSE = "删除失败";
        //## Constraint DELETEREPORT = "删除填报";
        private const string DELETEREPORT = "删除填报";
        //## Constraint MODIFYREPORT = "更改填报";
        private const string MODIFYREPORT = "更改填报";
        //## Constraint AUDIT = "填报审核";
        private const string AUDIT = "填报审核";
        //## Constraint AUDITPASS = "设置审核通过";
        private const string AUDITPASS = "设置审核通过";
        //## Constraint AUTIT_AFFIRM = "你确认审核通过了吗！";
        private const string AUTIT_AFFIRM = "你确认审核通过了吗！";
        //## Constraint NOAUDIT = "不能进行审核操作！";
        private const string NOAUDIT = "不能进行审核操作！";
        //## Constraint NODELETEREPORT = "不能删除填报";
        private const string NODELETEREPORT = "不能删除填报";
        //## Constraint NOMODIFYREPORT = "不能更改填报";
        private const string NOMODIFYREPORT = "不能更改填报";
        //## Constraint DELETE_AFFIRM = "你确认要删除填报吗？";
        private const string DELETE_AFFIRM = "你确认要删除填报吗？";
        //## Constraint MODIFY_AFFIRM = "你确认要更改填报吗？";
        private const string MODIFY_AFFIRM = "你确认要更改填报吗？";
        //## Constraint APPLYCANCEL_AFFIRM = "确定要申请取消上报？";
        private const string APPLYCANCEL_AFFIRM = "确定要申请取消上报？";
        //## Constraint NOTAPPLYCANCEL = "不能更改状态";
        private const string NOTAPPLYCANCEL = "不能更改状态";
        //## Constraint IS_ASSIGN = "未填报";
        private const string IS_ASSIGN = "未填报";
        //## Constraint REPORT = "已填报";
        private const string REPORT = "已填报";
        //## Constraint NO_PASS = "审核未通过";
        private const string NO_PASS = "审核未通过";
        //## Constraint PASS = "已上报";
        private const string PASS = "已上报";
        //## Constraint CANCEL = "取消上报";
        private const string CANCEL = "取消上报";
        //## Constraint FORCE = "强制上报";
        private const string FORCE = "强制上报";
        //## Constraint APPLYCANCEL = "申请取消上报";
        private const string APPLYCANCEL = "申请取消上报";
        //## Constraint NOTMOVE = "已封账";
        private const string NOTMOVE = "已封账";

        //## Constraint FIRMOFREPORT = "填报公司";
        private const string FIRMOFREPORT = "填报公司";
        //## Constraint OPERATE = "操作";
        private const string OPERATE = "操作";
        //## Constraint PRRIOD = "期间";
        private const string PRRIOD = "期间";
        //## Constraint DEALSTATE = "处理状态";
        private const string DEALSTATE = "处理状态";
        //## Constraint EXECREPORT = "执行上报";
        private const string EXECREPORT = "执行上报";
        //## Constraint NOEXECREPORT = "不可以执行上报！";
        private const string NOEXECREPORT = "不可以执行上报！";

        //期间超链接模板及其参数前缀
        private HyperLinkDataColumnTemplate periodLinkTemplate;
        /// <summary>
        /// Prefix for the period link's query string, built in InitializeTable;
        /// SetPeriodLinkArgument appends the selected category's SortID to it.
        /// </summary>
        private string periodLinkArgument;

        /// <summary>
        /// 按当前选择的公司分类设置期间超链接参数
        /// </summary>
        private void SetPeriodLinkArgument()
        {
            // Rewrites the argument on every request because InitializeTable creates a new
            // template object each time. For example, sample 12 with category 3 selected gives
            // "SampleID=12&SampleGuid=…&Type=C&FirmSortID=3". DDLTreeSelect must already be bound,
            // or there is no selected value to append.
            periodLinkTemplate.AppendArgument = periodLinkArgument + SYDAFENString.ToInt(DDLTreeSelect.SelectedValue);
        }

        /// <summary>
        /// Runs after OnInit, so the table columns and the period template already exist here on
        /// both first loads and postbacks.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {

            // Also set in OnInit; both assignments use the same function code.
            FunctionCode = "ConsResultReportList";
            //获取样本ID
            if (!IsPostBack)
            {
                // SampleID comes from the query string only on the first load; later handlers read
                // the copy stored under "ConsResultReportList" with GetAssistantData.
                string sampleID = SYDAFENString.Trim(Request["SampleID"]);

                //根据样本ID获取样本基本信息
                SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                SampleAttribData sampleAttribData = new SampleAttribData();
                // Int32.Parse throws if SampleID is missing or not numeric, so the page needs a
                // valid numeric SampleID in its URL.
                sampleAttribData = sampleAttribSystem.GetSampleAttribByID(Int32.Parse(sampleID));

                //样本GUID
                string sampleGUID = SYDAFENString.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SampleGuid"]);
                //样本名称
                string sampleName = SYDAFENString.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SName"]);
                //会话企业编码
                string sessionFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
                // The assignment lookup below takes the first row of "SampleOperate", so the
                // sample must have at least one assignment row or the indexer throws.
                SampleAssignSystem sampleAssignSystem = new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

                // The value read here is the AssignFirmName column, and the header label shows it
                // as it is.
                string assignFirmCode = System.Convert.ToString(sampleAssignSystem.RetrieveSampleAssignByID(sampleID).Tables["SampleOperate"].Rows[0]["AssignFirmName"]);
                string assignFirmName = assignFirmCode;
                //样本类型
                string sampleType = SYDAFENString.Trim(Request["SType"]);

                // These page-scoped values outlive the first request; GetInitializeData, the
                // paging handlers and ItemCommand read SampleID back under the same page and key
                // names.
                SetAssistantData("ConsResultReportList", "SampleID", sampleID);
                SetAssistantData("ConsResultReportList", "SampleGUID", sampleGUID);
                SetAssistantData("ConsResultReportList", "SessionFirmCode", sessionFirmCode);
                lblSampleName.Text = sampleName;
                lblAssignFirmName.Text = assignFirmName;
                // The SType code is turned into a period word such as 年报 or 月报; an unknown code
                // leaves the label empty.
                lblSType.Text = GetTypeName(sampleType);


                //绑定列表
                InitDDLData();
                // Order matters: InitDDLData binds the category list first so that
                // SetPeriodLinkArgument and GetInitializeData have a selected SortID to use.
                SetPeriodLinkArgument();
                // Binds the first page for the category that is selected by default after the list
                // is bound.
                GetInitializeData(DDLTreeSelect.SelectedValue);
            }
            else
                SetPeriodLinkArgument();
        }

        /// <summary>
        /// 初始化数据到DDLData中
        /// </summary>
        private void InitDDLData()
        {
            // Only firm categories returned for the session firm are offered; the displayed text
            // is SortName and the posted value is SortID.
            string sessionFirmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
            FirmSortSystem firmSortSystem = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            FirmSortData firmSortData = firmSortSystem.GetApplyedRootsFirmExistAndHasChild(sessionFirmCode);
            DDLTreeSelect.DataSource = firmSortData.Tables["FirmSort"];
            DDLTreeSelect.DataTextField = "SortName";
            DDLTreeSelect.DataValueField = "SortID";
            // DataBind leaves the first item selected, and the first load uses that item as its
            // starting filter.
            DDLTreeSelect.DataBind();

        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="strFirmSortID"></param>
        private void GetInitializeData(string strFirmSortID)
        {
            //会话企业编码
            string sessionFirmCode = GetSessionStringValue(SESSION_FIRMCODE);

            //样本类型
            string sampleType = SYDAFENString.Trim(Request["SType"]);
            // SampleID comes from the stored page data rather than the query string, so this
            // method also works during postbacks.
            string sampleID = GetAssistantData("ConsResultReportList", "SampleID");
            //满足要求的记录数
            int RowCount = 0;

            // The fourth argument is a zero-based page index; 0 asks for the first page, and
            // RowCount returns the total number of matching rows across all pages.
            ConsolidateInstanceSystem consolidateInstanceSystem = new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            ReportStateData stateData = consolidateInstanceSystem.GetSelfConsolidateInstanceStateList(sessionFirmCode, System.Convert.ToInt32(sampleID), SYDAFENString.ToInt(strFirmSortID), 0, ref RowCount);

            // Resets paging to match the new total: page 1 if there are any rows, page 0 when the
            // list is empty.
            InitIndex(RowCount);

            UC_ConsResultReportList.DataSource = stateData;
            // DataMember chooses the "ReportState" table inside the returned data set.
            UC_ConsResultReportList.DataMember = "ReportState";
            UC_ConsResultReportList.DataBind();
        }


        /// <summary>
        /// 初始化整个表格
        /// </summary>
        private void InitializeTable()
        {
            // Reads SampleID from the query string even on postbacks, because OnInit calls this
            // method on every request before stored page data is available; the URL must keep a
            // numeric SampleID.
            string sampleID = Request["SampleID"];
            SampleAttribSystem sas = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            //根据样本ID获取样本基本信息
            SampleAttribData sampleAttribData = new SampleAttribData();
            // The GUID taken from the first "SampleAttrib" row is used only in the period link
            // argument built further down.
            sampleAttribData = sas.GetSampleAttribByID(Int32.Parse(sampleID));

            //样本GUID
            string sampleGUID = SYDAFENString.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SampleGuid"]);
            string sessionFirmCode = GetSessionStringValue(SESSION_FIRMCODE);

            //样本操作实例系统类
            ReportSystem reportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

            //添加事件
            UC_ConsResultReportList.OnPagingFirstHandler += new TableCtl.PagingFirstHandler(this.First);
            // The paging handlers must be attached on every request, before postback events are
            // raised, or paging clicks would find no handler.
            UC_ConsResultReportList.OnPagingFrontHandler += new TableCtl.PagingFrontHandler(this.Front);
            UC_ConsResultReportList.OnPagingNextHandler += new TableCtl.PagingNextHandler(this.Next);
            UC_ConsResultReportList.OnPagingLastHandler += new TableCtl.PagingLastHandler(this.Last);
            UC_ConsResultReportList.OnPagingTurnToHandler += new TableCtl.PagingTurnToHandler(this.GoTo);
            //单个选择
            UC_ConsResultReportList.OnItemCommandHandler += new TableCtl.ItemCommandHandler(this.ItemCommand);

            //添加审核
            System.Web.UI.WebControls.TemplateColumn templateColumn;

            // Each array has one entry per report state 0 to 7, and Value holds the state code
            // compared with the row's "State" column. States 1, 2 and 4 open the audit page with
            // DealType=A; states 0, 3, 5 and 6 show a message box instead; state 7 only shows the
            // Freeze image.
            State[] stateAudit = new State[8];
            //未填报状态
            stateAudit[0].Value = "0";
            stateAudit[0].Enabled = true;
            stateAudit[0].ToolTip = NOAUDIT;
            stateAudit[0].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateAudit[0].EventName = "OnClick";
            stateAudit[0].ScriptBlock = "javascript:WinMsgBox('不能进行审核操作！');";
            //已填报状态
            stateAudit[1].Value = "1";
            stateAudit[1].Enabled = true;
            stateAudit[1].ToolTip = AUDIT;
            stateAudit[1].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateAudit[1].EventName = "OnClick";
            // The %SurfaceID%, %STimeStamp% and %SortID% markers stay in the string for the column
            // template, and only SampleID is joined in here. IsCons=Y and ReportType=2 are passed
            // to the audit page as fixed values.
            stateAudit[1].ScriptBlock = "javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&IsCons=Y&ReportType=2&ConSortID=%SortID%','_self');return false;";
            //审核未通过状态
            stateAudit[2].Value = "2";
            stateAudit[2].Enabled = true;
            stateAudit[2].ToolTip = AUDIT;
            stateAudit[2].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateAudit[2].EventName = "OnClick";
            stateAudit[2].ScriptBlock = "javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&IsCons=Y&ReportType=2&ConSortID=%SortID%','_self');return false;";
            //已上报状态
            stateAudit[3].Value = "3";
            stateAudit[3].Enabled = true;
            stateAudit[3].ToolTip = NOAUDIT;
            stateAudit[3].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateAudit[3].EventName = "OnClick";
            stateAudit[3].ScriptBlock = "javascript:WinMsgBox('不能进行审核操作！');";
            //取消上报状态
            stateAudit[4].Value = "4";
            stateAudit[4].Enabled = true;
            stateAudit[4].ToolTip = AUDIT;
            stateAudit[4].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateAudit[4].EventName = "OnClick";
            stateAudit[4].ScriptBlock = "javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&IsCons=Y&ReportType=2&ConSortID=%SortID%','_self');return false;";
            //强制上报状态
            stateAudit[5].Value = "5";
            stateAudit[5].Enabled = true;
            stateAudit[5].ToolTip = NOAUDIT;
            stateAudit[5].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateAudit[5].EventName = "OnClick";
            stateAudit[5].ScriptBlock = "javascript:WinMsgBox('不能进行审核操作！');";
            //申请取消上报状态
            stateAudit[6].Value = "6";
            stateAudit[6].Enabled = true;
            stateAudit[6].ToolTip = NOAUDIT;
            stateAudit[6].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateAudit[6].EventName = "OnClick";
            stateAudit[6].ScriptBlock = "javascript:WinMsgBox('不能进行审核操作！');";
            //封账状态
            stateAudit[7].Value = "7";
            stateAudit[7].Enabled = true;
            stateAudit[7].ToolTip = NOAUDIT;
            // Unlike the other entries, state 7 sets no EventName or ScriptBlock, so only its
            // image and tooltip are configured.
            stateAudit[7].ImageUrl = "../../../image/sydafen/table/Freeze.gif";

            // The caption "State" names the row column whose value chooses which of the eight
            // entries is drawn.
            templateColumn = UC_ConsResultReportList.AddMultiState2Column(stateAudit, "Audit");
            ((MultiStateColumnTemplate2)templateColumn.ItemTemplate).BindColumnCaption = "State";

            //申请取消上报
            State[] stateApplyCancel = new State[8];
            //未填报状态
            stateApplyCancel[0].Value = "0";
            // In this column, states 1, 2 and 4 open the same audit page with DealType=R under the
            // EXECREPORT tooltip. States 3 and 5 show the ApplyCancel image, and states 0, 6 and 7
            // show a "cannot change state" tip or the Cease image.
            stateApplyCancel[0].Enabled = true;
            stateApplyCancel[0].ToolTip = NOTAPPLYCANCEL;
            stateApplyCancel[0].ImageUrl = "../../../image/sydafen/table/Approve.gif";
            stateApplyCancel[0].EventName = "OnClick";
            stateApplyCancel[0].ScriptBlock = "javascript:WinMsgBox('不能更改状态');";
            //已填报状态
            stateApplyCancel[1].Value = "1";
            stateApplyCancel[1].Enabled = true;
            stateApplyCancel[1].ToolTip = EXECREPORT;
            stateApplyCancel[1].ImageUrl = "../../../image/sydafen/table/Report.gif";
            stateApplyCancel[1].EventName = "OnClick";
            // This link differs from the audit column's only in DealType=R instead of DealType=A.
            stateApplyCancel[1].ScriptBlock = "javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&IsCons=Y&ReportType=2&ConSortID=%SortID%','_self');return false;";
            //审核未通过状态
            stateApplyCancel[2].Value = "2";
            stateApplyCancel[2].Enabled = true;
            stateApplyCancel[2].ToolTip = EXECREPORT;
            stateApplyCancel[2].ImageUrl = "../../../image/sydafen/table/Report.gif";
            stateApplyCancel[2].EventName = "OnClick";
            stateApplyCancel[2].ScriptBlock = "javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&IsCons=Y&ReportType=2&ConSortID=%SortID%','_self');return false;";
            //已上报状态
            stateApplyCancel[3].Value = "3";
            stateApplyCancel[3].Enabled = true;
            stateApplyCancel[3].ToolTip = APPLYCANCEL;
            // "ApplyCancel" is also the column name passed to AddMultiState2Column below, and
            // ItemCommand acts on that command name; for state 3, ItemCommand writes state 6.
            stateApplyCancel[3].ImageUrl = "../../../image/sydafen/table/ApplyCancel.gif";
            stateApplyCancel[3].EventName = "OnClick";
            stateApplyCancel[3].ScriptBlock = "javascript:WinMsgBox('申请取消上报');";
            //取消上报状态
            stateApplyCancel[4].Value = "4";
            stateApplyCancel[4].Enabled = true;
            stateApplyCancel[4].ToolTip = EXECREPORT;
            stateApplyCancel[4].ImageUrl = "../../../image/sydafen/table/Report.gif";
            stateApplyCancel[4].EventName = "OnClick";
            stateApplyCancel[4].ScriptBlock = "javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&IsCons=Y&ReportType=2&ConSortID=%SortID%','_self');return false;";
            //强制上报状态
            stateApplyCancel[5].Value = "5";
            stateApplyCancel[5].Enabled = true;
            stateApplyCancel[5].ToolTip = APPLYCANCEL;
            stateApplyCancel[5].ImageUrl = "../../../image/sydafen/table/ApplyCancel.gif";
            stateApplyCancel[5].EventName = "OnClick";
            stateApplyCancel[5].ScriptBlock = "javascript:WinMsgBox('申请取消上报');";
            //申请取消上报状态
            stateApplyCancel[6].Value = "6";
            stateApplyCancel[6].Enabled = true;
            stateApplyCancel[6].ToolTip = NOTAPPLYCANCEL;
            stateApplyCancel[6].ImageUrl = "../../../image/sydafen/table/Cease.gif";
            stateApplyCancel[6].EventName = "OnClick";
            stateApplyCancel[6].ScriptBlock = "javascript:WinMsgBox('不能更改状态');";
            //封账状态
            stateApplyCancel[7].Value = "7";
            stateApplyCancel[7].Enabled = true;
            stateApplyCancel[7].ToolTip = NOTAPPLYCANCEL;
            stateApplyCancel[7].ImageUrl = "../../../image/sydafen/table/Cease.gif";

            // The column name "ApplyCancel" matches the CommandName that ItemCommand checks.
            templateColumn = UC_ConsResultReportList.AddMultiState2Column(stateApplyCancel, "ApplyCancel");
            ((MultiStateColumnTemplate2)templateColumn.ItemTemplate).BindColumnCaption = "State";

            //期间的超链接
            templateColumn = UC_ConsResultReportList.AddHyperLinkDataColumn(PRRIOD, "../../aspx/Consolidation/TempCell.htm");
            ((HyperLinkDataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "TypeName";
            ((HyperLinkDataColumnTemplate)templateColumn.ItemTemplate).IdentityColumnCaptions = new string[] { "SurfaceID", "STimeStamp", "TypeValue", "SortID", "ReportFirmCode", "ReportFirmName" };
            // The template is kept in a field so that SetPeriodLinkArgument can add the category
            // to the link on later requests.
            periodLinkTemplate = (HyperLinkDataColumnTemplate)templateColumn.ItemTemplate;
            // The argument ends with "FirmSortID=" so that the selected SortID can be appended
            // directly.
            periodLinkArgument = "SampleID=" + sampleID + "&SampleGuid=" + sampleGUID + "&Type=C&FirmSortID=";
            ((HyperLinkDataColumnTemplate)templateColumn.ItemTemplate).Target = "_blank";


            //处理状态
            string[] dealState;
            // The array holds value/text pairs, code first and display text second, for the eight
            // states 0 to 7, so it has 16 entries. For example, code "3" is shown as 已上报.
            dealState = new string[16];

            //未填报状态
            dealState[0] = "0";
            // IS_ASSIGN holds the text for "not yet filled in", matching state code 0.
            dealState[1] = IS_ASSIGN;
            //已填报状态
            dealState[2] = "1";
            dealState[3] = REPORT;
            //审核未通过状态
            dealState[4] = "2";
            dealState[5] = NO_PASS;
            //已上报状态
            dealState[6] = "3";
            dealState[7] = PASS;
            //取消上报状态
            dealState[8] = "4";
            dealState[9] = CANCEL;

            //强制上报状态
            dealState[10] = "5";
            dealState[11] = FORCE;
            //申请取消上报状态
            dealState[12] = "6";
            // Code "6" is the state that ItemCommand writes when a cancellation of a submitted
            // report is requested.
            dealState[13] = APPLYCANCEL;
            //封账状态
            dealState[14] = "7";
            dealState[15] = NOTMOVE;

            // The 处理状态 column shows the text for the row's State code. ItemCommand compares the
            // "State" label with these same text constants, not with the numeric codes.
            templateColumn = UC_ConsResultReportList.AddDataColumn(DEALSTATE, dealState);
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "State";

            // The hidden SurfaceID column lets ItemCommand find the row's report surface through
            // FindControl("SurfaceID").
            templateColumn = UC_ConsResultReportList.AddDataColumn("");
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "SurfaceID";
            templateColumn.Visible = false;

            // The hidden timestamp column supplies the STimeStamp value that ItemCommand passes to
            // setState together with the surface.
            templateColumn = UC_ConsResultReportList.AddDataColumn("");
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "STimeStamp";
            templateColumn.Visible = false;

            // Rows are identified by SurfaceID, which is the same key the item command uses to
            // write the new state.
            UC_ConsResultReportList.IdentityColumnCaption = "SurfaceID";
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void First(object sender, EventArgs e)
        {
            // Going to the first page simply reloads page index 0 and resets the page number
            // through GetInitializeData.
            GetInitializeData(DDLTreeSelect.SelectedValue);
        }
        /// <summary>
        /// 前一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Front(object sender, EventArgs e)
        {
            // Only acts when there is a page before the current one; on page 1 the click does
            // nothing.
            if (UC_ConsResultReportList.CurrentPageNo > 1)
            {
                ConsolidateInstanceSystem consolidateInstanceSystem = new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                int RowCount = 0;
                // Convert.ToInt32 throws if the category list has no selected value.
                int FirmSortID = System.Convert.ToInt32(DDLTreeSelect.SelectedValue);
                string sessionFirmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
                string sampleType = SYDAFENString.Trim(Request["SType"]);
                string sampleID = GetAssistantData("ConsResultReportList", "SampleID");

                // The pre-decrement moves CurrentPageNo back one page, and the extra "- 1" turns
                // the one-based number into the zero-based index. For example, on page 3
                // CurrentPageNo becomes 2 and index 1 is requested.
                ReportStateData list = consolidateInstanceSystem.GetSelfConsolidateInstanceStateList(sessionFirmCode, System.Convert.ToInt32(sampleID), FirmSortID, --UC_ConsResultReportList.CurrentPageNo - 1, ref RowCount);
                // The page count is recomputed from the returned total, so rows added or removed
                // since the last request are reflected.
                SetPageCount(RowCount);

                UC_ConsResultReportList.DataSource = list;
                UC_ConsResultReportList.DataBind();
            }

        }
        /// <summary>
        /// 后一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Next(object sender, EventArgs e)
        {
            // The service object and category are prepared before the bounds check, but they are
            // used only inside it.
            ConsolidateInstanceSystem consolidateInstanceSystem = new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            int RowCount = 0;
            int FirmSortID = System.Convert.ToInt32(DDLTreeSelect.SelectedValue);

            // Moves forward only while the current page is below the known page count.
            if (UC_ConsResultReportList.CurrentPageNo < UC_ConsResultReportList.PageCount)
            {
                string sessionFirmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
                string sampleType = SYDAFENString.Trim(Request["SType"]);
                string sampleID = GetAssistantData("ConsResultReportList", "SampleID");

                // The pre-increment moves to the next page before conversion. For example, from
                // page 2 CurrentPageNo becomes 3 and zero-based index 2 is requested.
                ReportStateData list = consolidateInstanceSystem.GetSelfConsolidateInstanceStateList(sessionFirmCode, System.Convert.ToInt32(sampleID), FirmSortID, ++UC_ConsResultReportList.CurrentPageNo - 1, ref RowCount);
                SetPageCount(RowCount);

                UC_ConsResultReportList.DataSource = list;
                UC_ConsResultReportList.DataBind();
            }

        }
        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Last(object sender, EventArgs e)
        {
            ConsolidateInstanceSystem consolidateInstanceSystem = new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            int RowCount = 0;
            int FirmSortID = System.Convert.ToInt32(DDLTreeSelect.SelectedValue);
            string sessionFirmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
            string sampleType = SYDAFENString.Trim(Request["SType"]);
            string sampleID = GetAssistantData("ConsResultReportList", "SampleID");

            // The index comes from the page count held before this call; SetPageCount then
            // recomputes it from the returned total.
            ReportStateData list = consolidateInstanceSystem.GetSelfConsolidateInstanceStateList(sessionFirmCode, System.Convert.ToInt32(sampleID), FirmSortID, UC_ConsResultReportList.PageCount - 1, ref RowCount);
            SetPageCount(RowCount);

            // The current page is set from the page count just recomputed, so the navigation bar
            // shows the last page.
            UC_ConsResultReportList.CurrentPageNo = UC_ConsResultReportList.PageCount;

            UC_ConsResultReportList.DataSource = list;
            UC_ConsResultReportList.DataBind();
        }
        /// <summary>
        /// 跳到第几页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoTo(object sender, EventArgs e)
        {
            // The top and bottom navigation bars each have their own goto box, and both are read
            // so that either one can trigger the jump.
            int index1 = UC_ConsResultReportList.NavigationBarTop.GotoIndex;
            int index2 = UC_ConsResultReportList.NavigationBarButtom.GotoIndex;

            //点击ENTER键所触发的方法，上下可能都多次触发至少有一个无效造成index异常
            int FirmSortID = System.Convert.ToInt32(DDLTreeSelect.SelectedValue);
            ConsolidateInstanceSystem consolidateInstanceSystem = new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            int RowCount = 0;
            string sessionFirmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
            string sampleType = SYDAFENString.Trim(Request["SType"]);
            string sampleID = GetAssistantData("ConsResultReportList", "SampleID");
            ReportStateData list;
            // The larger of the two indexes is used, and it takes effect only if it falls between
            // 1 and PageCount. For example, with 4 pages, top 0 and bottom 3 loads index 2 and
            // shows page 3, while 5 or 0 leaves the page unchanged.
            if (index1 > index2)
            {
                if (index1 > 0 && index1 <= UC_ConsResultReportList.PageCount)
                {
                    // The one-based page number from the box is turned into the zero-based index
                    // the service expects.
                    list = consolidateInstanceSystem.GetSelfConsolidateInstanceStateList(sessionFirmCode, System.Convert.ToInt32(sampleID), FirmSortID, index1 - 1, ref RowCount);
                    SetPageCount(RowCount);
                    UC_ConsResultReportList.CurrentPageNo = index1;

                    UC_ConsResultReportList.DataSource = list;
                    UC_ConsResultReportList.DataBind();
                }
            }
            else
            {
                // Also covers the case where both indexes are equal, including both being 0, which
                // the range check then ignores.
                if (index2 > 0 && index2 <= UC_ConsResultReportList.PageCount)
                {
                    list = consolidateInstanceSystem.GetSelfConsolidateInstanceStateList(sessionFirmCode, System.Convert.ToInt32(sampleID), FirmSortID, index2 - 1, ref RowCount);
                    SetPageCount(RowCount);
                    UC_ConsResultReportList.CurrentPageNo = index2;

                    UC_ConsResultReportList.DataSource = list;
                    UC_ConsResultReportList.DataBind();
                }
            }
        }
        /// <summary>
        /// 设置页面的信息
        /// </summary>
        /// <param name="RowCount">总行数</param>
        private void InitIndex(int RowCount)
        {
            // A total of zero rows gives zero pages, and the current page is then set to 0 instead
            // of 1.
            int PageCount = SetPageCount(RowCount);
            if (PageCount == 0)
                SetPageNo(0);
            else
                SetPageNo(1);


        }

        /// <summary>
        /// 获取页数
        /// </summary>
        /// <param name="RowCount">总行数</param>
        private int SetPageCount(int RowCount)
        {
            // The page size is the system parameter LineNumPerPage, read again each time the page
            // count is computed.
            int PageSize = new SYDAFENSysParaSystem(GetSessionStringValue(SESSION_ACCCONNSTR)).LineNumPerPage;

            // Rounds up so that a partly filled last page still counts. For example, 45 rows at 20
            // per page gives ceil(2.25) = 3 pages, and 0 rows gives 0.
            int PageCount = (int)Math.Ceiling((double)RowCount / (double)PageSize);

            //设置上下翻页条内的页数信息
            UC_ConsResultReportList.PageCount = PageCount;
            // Returns the count as well as storing it, so InitIndex can decide between page 0 and
            // page 1.
            return PageCount;
        }

        /// <summary>
        /// 设置页面的当前所在页
        /// </summary>
        /// <param name="CurrentNo">当前页数</param>
        private void SetPageNo(int CurrentNo)
        {
            // Only the control's current page number changes; rebinding the data is left to the
            // caller.
            UC_ConsResultReportList.CurrentPageNo = CurrentNo;

        }

        /// <summary>
        /// 数据表格单项操作（申请取消上报）
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Other commands raised by the table are ignored here.
            if (e.CommandName == "ApplyCancel")
            {
                bool flag = false;
                System.Web.UI.Control labelSurfaceID = e.Item.FindControl("SurfaceID");
                // SurfaceID, STimeStamp and State are read from labels in the clicked row; the
                // hidden columns and the 处理状态 column set up in InitializeTable supply them.
                string strSurfaceID = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)labelSurfaceID).Text);
                string strSTimeStamp = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("STimeStamp")).Text);
                string sampleID = GetAssistantData("ConsResultReportList", "SampleID");
                // State holds the display text, such as 已上报, not the numeric code, so the checks
                // below compare against the text constants.
                string strState = SYDAFENString.Trim(((System.Web.UI.WebControls.Label)e.Item.FindControl("State")).Text);

                // The state written depends on the current one: 已上报 or 强制上报 becomes code 6
                // (cancellation requested), and 已填报 or 取消上报 becomes code 3 (submitted). Any other
                // state leaves flag false, so nothing is written and nothing is reloaded.
                ReportStateSystem reportStateSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

                //申请取消上报
                if (strState.Equals(PASS) || strState.Equals(FORCE))
                {
                    strState = "6";

                    // setState also receives the row's timestamp together with the sample and
                    // surface IDs, and its return value decides whether the page reloads.
                    flag = reportStateSystem.setState(sampleID, strSurfaceID, strState, strSTimeStamp);

                }
                else if (strState.Equals(REPORT) || strState.Equals(CANCEL))
                {
                    strState = "3";
                    flag = reportStateSystem.setState(sampleID, strSurfaceID, strState, strSTimeStamp);
                }
                //判断结果       
                if (flag)
                {
                    // On success, a tip is shown and the list is rebound from page one for the
                    // current category.
                    SetPageTip(SYDAFENString.Trim(MODIFYOK));
                    GetInitializeData(DDLTreeSelect.SelectedValue);
                }

            }
        }

        /// <summary>
        /// 获取样本类型名称
        /// </summary>
        /// <param name="sType"></param>
        /// <returns></returns>
        private string GetTypeName(string sType)
        {
            // The comparisons are exact and case-sensitive: Y, H, S, M and D map to year,
            // half-year, quarter, month and day reports, and anything else returns an empty
            // string.
            if (sType.Equals("Y"))
            {
                return YEAR;
            }
            else if (sType.Equals("H"))
            {
                return HALFYEAR;
            }
            else if (sType.Equals("S"))
            {
                return QUARTER;
            }
            else if (sType.Equals("M"))
            {
                return MONTH;
            }
            else if (sType.Equals("D"))
            {
                return DAY;
            }
            else
                return "";

        }

        /// <summary>
        /// 选择公司分类列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DDLTreeSelect_SelectedIndexChange(object sender, EventArgs e)
        {
            // Changing the category rebinds from page one and recounts the pages. The period link
            // argument was already refreshed for the new selection in Page_Load.
            GetInitializeData(DDLTreeSelect.SelectedValue);
        }

        /// <summary>
        /// Runs on every request, before view state is loaded and before Page_Load.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // The function code is assigned in OnInit before base.OnInit runs.
            FunctionCode = "ConsResultReportList";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // The columns and event handlers must be rebuilt on each request, including postbacks,
            // so that the table can restore its rows and raise paging and item events.
            InitializeTable();
            // base.OnInit is called after the table has been built.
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


        // begin WebForms模块声明
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        /// <summary>
        /// This table control holds the dynamically built columns, the paging state (CurrentPageNo
        /// and PageCount) and the two navigation bars that GoTo reads.
        /// </summary>
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtl UC_ConsResultReportList;

        protected System.Web.UI.HtmlControls.HtmlInputButton btnBack;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblSampleN;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label lblSampleType;
        protected System.Web.UI.WebControls.Label lblSType;
        protected System.Web.UI.WebControls.Label lblAssignFirm;
        protected System.Web.UI.WebControls.Label lblAssignFirmName;
        protected System.Web.UI.WebControls.Label StateSelect;
        /// <summary>
        /// The firm category selector; its SelectedValue is the SortID that filters every query and
        /// is appended to the period link.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList DDLTreeSelect;
        // end WebForms模块声明
    }
}
