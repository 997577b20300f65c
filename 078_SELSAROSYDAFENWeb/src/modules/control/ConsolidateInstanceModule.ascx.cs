/*
 * Fills a consolidation-instance form in one of three modes and builds the instance record to be
 * saved. On the first request, Page_Load copies request IDs into the parent page's assistant data.
 * It then fills read-only boxes from the consolidate sort (Add) or from an existing instance
 * (Modify, Detail), and hands a type code and a period to the period control. The assistant data
 * is state shared across requests: CreateInstance later reads SampleID, SortID, FirmSortID and the
 * father firm back through AssembleInstanceData, so that first load must have happened. Saving
 * adds one child row per firm under the father firm and copies each firm's report ProcessStamp
 * onto it. Periods are "year-MM-dd" strings throughout.
 */
namespace SELSARO.SYDAFEN.Web.modules.control {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.SystemFramework;
    using SELSARO.SYDAFEN.SystemFramework.UserException;
    using SELSARO.SYDAFEN.Web.common;
    using SELSARO.SYDAFEN.BusinessFacade;

    public class ConsolidateInstanceModule : ModuleBase {
        /// <summary>
        /// Selects the fill path in Page_Load and the read-only styling. If ConsolidateInstanceMode
        /// is never set, the field stays at its default, Add.
        /// </summary>
        public enum Mode {
            Add,
            Modify,
            Detail
        }
        /// <summary>
        /// Numeric codes handed to CommonException when a check fails.
        /// </summary>
        private const long ERROR_FATHERFIMR_NULL = 1078L;
        private const long ERROR_FIRMRANG_NULL = 1080L;
        private const long ERROR_FATHERFIRM_NOTIN_FIRMRANGE = 1081L;
        private const long Error_Data = 1L;
        private const long ERROR_RANGENOTINREPORT = 1082L;
        private const long ERROR_NOTRIGHTYEAR = 1083L;
        private const long ERROR_NOTRIGTHDATE = 1084L;
        private const long Error_RangeFirmCount = 1088L;
        protected TextBox Textbox1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button btnFirmRange;
        private ConsolidateInstanceModule.Mode moduleInstanceMode;
        protected ValidationSummary ValidationSummary1;
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;
        protected HtmlTable Table1;
        protected Label lblSampleName;
        protected TextBox txtSampleName;
        protected Label lblFirmSortNamee;
        protected TextBox txtFirmSortName;
        protected Label lblSortName;
        protected TextBox txtSortName;
        protected Label lblSampleType;
        protected TextBox txtSampleType;
        protected Label lblFatherFirmName;
        protected TextBox txtFatherName;
        protected Label lblPeriodYear;
        protected Label lblErrorMsg;
        /// <summary>
        /// Write-only. The parent must set it before Page_Load runs, because Page_Load branches on
        /// it.
        /// </summary>
        public ConsolidateInstanceModule.Mode ConsolidateInstanceMode {
            set { this.moduleInstanceMode = value; }
        }
        protected void Page_Load(object sender, EventArgs e) {
            if (!this.IsPostBack) {
                string firmCode = SYDAFENString.ToString(this.GetSessionStringValue(ModuleBase.SESSION_FIRMCODE));
                string txtFatherNameClientId = this.txtFatherName.ClientID;
                //设置页面的控件ID
                this.ParentPage.SetAssistantData("ConsolidateInstance", "FatherFirmNameClientID", txtFatherNameClientId);
                // These IDs are stored as text in assistant data so that later postback handlers
                // can read them back without the query string.
                string sampleID = SYDAFENString.ToString(Request["SampleID"]);
                string sortID = SYDAFENString.ToString(Request["SortID"]);
                string instanceID = SYDAFENString.ToString(Request["ID"]);
                int rangeFirmSortID = SYDAFENString.ToInt(Request["FirmSortID"]);
                // FirmSortID is stored as text and parsed back with int.Parse in
                // AssembleInstanceData. SYDAFENString.ToInt decides what a missing value becomes
                // here.
                this.ParentPage.SetAssistantData("ConsolidateInstance", "FirmSortID", rangeFirmSortID.ToString());
                this.ParentPage.SetAssistantData("ConsolidateInstance", "SampleID", sampleID);
                this.ParentPage.SetAssistantData("ConsolidateInstance", "SortID", sortID);
                this.ParentPage.SetAssistantData("ConsolidateInstance", "InstanceID", instanceID);
                this.periodCtrl.UCSelfName = "ConsolidateInstanceModule1_periodCtrl";
                // The mode checks are separate ifs, but an enum value matches only one branch, so
                // only one fill method runs.
                if (this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Add) {
                    string period = SYDAFENString.ToString(this.Request["Period"]);
                    this.FillModule_Add(firmCode, sampleID, sortID, instanceID, period);
                }
                if (this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Detail || this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Modify)
                    this.FillModule_Modify(firmCode, sortID, sampleID, instanceID);
                if (this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Detail) {
                }
                // Runs in every mode, after the boxes have been filled.
                this.SetReadOnly();
            }
        }
        /// <summary>
        /// For a new instance, names and the father firm come from the sort row. The proposed
        /// period is the one after the request's Period. If Period is missing, GetNextOrFrontPeriod
        /// returns the start of the current period instead.
        /// </summary>
        private void FillModule_Add(string firmCode, string sampleID, string sortID, string instanceID, string period) {
            ConsolidateSortSystem consolidateSortSys = new ConsolidateSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // Rows[0] is read without a count check, so an unknown sample or sort throws.
            ConsolidateSortData sortData = consolidateSortSys.GetConsolidateSortByID(sampleID, sortID);
            DataTable dtSort = sortData.Tables["ConsolidateSort"];
            this.txtSampleName.Text = SYDAFENString.ToString(dtSort.Rows[0]["SampleName"]);
            string sampleType = SYDAFENString.ToString(dtSort.Rows[0]["SampleType"]);
            string fatherFirmCode = SYDAFENString.ToString(dtSort.Rows[0]["FirmCode"]);
            string fatherFirmName = SYDAFENString.ToString(dtSort.Rows[0]["FirmName"]);
            this.txtSortName.Text = SYDAFENString.ToString(dtSort.Rows[0]["SortName"]);
            this.txtFirmSortName.Text = SYDAFENString.ToString(dtSort.Rows[0]["FirmSortName"]);
            this.txtFatherName.Text = fatherFirmName;
            string currPeriod = this.GetNextOrFrontPeriod(sampleType, period, "Next");
            this.SetSampleType(sampleType);
            this.ParentPage.SetAssistantData("ConsolidateInstanceModule", "Period", currPeriod);
            this.ParentPage.SetAssistantData("ConsolidateInstanceModule", "FatherFirmName", fatherFirmName);
            this.ParentPage.SetAssistantData("ConsolidateInstanceModule", "FatherFirmCode", fatherFirmCode);
            this.SetPeriod(sampleType, currPeriod);
        }
        /// <summary>
        /// Most fields come from the existing instance row. The sort row is fetched only for
        /// FirmSortName. The stored During value is shown unchanged rather than being advanced.
        /// </summary>
        private void FillModule_Modify(string firmCode, string strSortID, string sampleID, string instanceID) {
            ConsolidateInstanceSystem consolidateInstanceSys = new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            ConsolidateInstanceData instanceData = consolidateInstanceSys.GetConsolidateInstanceByID(sampleID, instanceID);
            DataTable dtInstance = instanceData.Tables["ConsolidateInstance"];
            DataTable dtInstanceSon = instanceData.Tables["ConsolidateInstanceSon"];
            DataRow row = dtInstance.Rows[0];
            this.txtSampleName.Text = SYDAFENString.ToString(row["SampleName"]);
            string sampleType = SYDAFENString.ToString(row["SampleType"]);
            string fatherFirmCode = SYDAFENString.ToString(row["FatherFirmCode"]);
            string fatherFirmName = SYDAFENString.ToString(row["FatherFirmName"]);
            ConsolidateSortSystem consolidateSortSys = new ConsolidateSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            ConsolidateSortData sortData = consolidateSortSys.GetConsolidateSortByID(sampleID, strSortID);
            DataTable dtSort = sortData.Tables["ConsolidateSort"];
            this.txtFirmSortName.Text = SYDAFENString.ToString(dtSort.Rows[0]["FirmSortName"]);
            this.txtFatherName.Text = fatherFirmName;
            // InstanceStamp is kept in assistant data as TimeStamp for later requests.
            string timeStamp = SYDAFENString.ToString(row["InstanceStamp"]);
            this.ParentPage.SetAssistantData("ConsolidateInstanceModule", "FatherFirmCode", fatherFirmCode);
            this.ParentPage.SetAssistantData("ConsolidateInstanceModule", "FatherFirmName", fatherFirmName);
            this.ParentPage.SetAssistantData("ConsolidateInstanceModule", "TimeStamp", timeStamp);
            this.SetSampleType(sampleType);
            this.txtSortName.Text = SYDAFENString.ToString(row["SortName"]);
            string period = SYDAFENString.ToString(row["During"]);
            this.ParentPage.SetAssistantData("ConsolidateInstanceModule", "Period", period);
            this.SetPeriod(sampleType, period);
            // In Detail mode the period cannot be changed. In Modify mode it stays editable.
            if (this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Detail)
                this.periodCtrl.Enabled = false;
            if (this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Modify) {
              //只通过点‘选择被汇总单位范围’改变被汇总单位列表
            }
        }
        /// <summary>
        /// Returns true as soon as a ReportFirmCode equals aimFirmCode (ordinal, case-sensitive),
        /// and false otherwise, including for an empty list.
        /// </summary>
        private bool IsNotInFirmList(ReportFirmListData firmListData, string aimFirmCode) {
            DataTable dtFirmList = firmListData.Tables["ReportFirmList"];
            int cnt = dtFirmList.Rows.Count;
            for (int i = 0; i < cnt; i++) {
                string firmCode = SYDAFENString.ToString(dtFirmList.Rows[i]["ReportFirmCode"]);
                if (firmCode.Equals(aimFirmCode))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// These are independent ifs. An unrecognized code leaves the box text unchanged, but the
        /// raw code is still stored as SampleType.
        /// </summary>
        private void SetSampleType(string sampleType) {
            if (sampleType.Equals("Y"))
                this.txtSampleType.Text = "年报";
            if (sampleType.Equals("H"))
                this.txtSampleType.Text = "半年报";
            if (sampleType.Equals("S"))
                this.txtSampleType.Text = "季报";
            if (sampleType.Equals("M"))
                this.txtSampleType.Text = "月报";
            if (sampleType.Equals("D"))
                this.txtSampleType.Text = "日报";
            this.ParentPage.SetAssistantData("ConsolidateInstance", "SampleType", sampleType);
        }
        /// <summary>
        /// Splits the period on '-', builds a date, and moves it one period length forward ("Next")
        /// or back ("Front"): Y one year, H six months, S three months, M one month, D one day. An
        /// empty period returns the current period start and ignores flag. Fewer than three parts,
        /// or parts that do not form a valid date, make the indexing or the DateTime constructor
        /// throw.
        /// </summary>
        private string GetNextOrFrontPeriod(string sampleType, string period, string flag) {
            string returnValue = "";
            if (SYDAFENString.IsNull(period)) {
                return GetCurrentPeriod(sampleType);
            }
            else {
                string[] tValue = period.Split(new char[] { '-' });
                int tYear = SYDAFENString.ToInt(tValue[0]);
                int tMonth = SYDAFENString.ToInt(tValue[1]);
                int tDay = SYDAFENString.ToInt(tValue[2]);
                DateTime currentTime = new DateTime(tYear, tMonth, tDay);
                //取当前打开表对应的期间
                DateTime nextTime = new DateTime(tYear, tMonth, tDay);
                //下个期间
                if (sampleType.Equals("Y")) {
                    if (flag.Equals("Front"))
                        nextTime = currentTime.AddYears(-1);
                    if (flag.Equals("Next"))
                        nextTime = currentTime.AddYears(1);
                }
                if (sampleType.Equals("H")) {
                    if (flag.Equals("Front"))
                        nextTime = currentTime.AddMonths(-6);
                    if (flag.Equals("Next"))
                        nextTime = currentTime.AddMonths(6);
                }
                if (sampleType.Equals("S")) {
                    if (flag.Equals("Front"))
                        nextTime = currentTime.AddMonths(-3);
                    if (flag.Equals("Next"))
                        nextTime = currentTime.AddMonths(3);
                }
                if (sampleType.Equals("M")) {
                    if (flag.Equals("Front"))
                        nextTime = currentTime.AddMonths(-1);
                    if (flag.Equals("Next"))
                        nextTime = currentTime.AddMonths(1);
                }
                if (sampleType.Equals("D")) {
                    if (flag.Equals("Front"))
                        nextTime = currentTime.AddDays(-1);
                    if (flag.Equals("Next"))
                        nextTime = currentTime.AddDays(1);
                }
                // Month and day are zero-padded to two digits (month 3 becomes "03"). The year is
                // written as is.
                string tDate = SYDAFENString.ToString(nextTime.Day);
                if (tDate.Length == 1)
                    tDate = "0" + tDate;
                string tMonth1 = SYDAFENString.ToString(nextTime.Month);
                if (tMonth1.Length == 1)
                    tMonth1 = "0" + tMonth1;
                returnValue = SYDAFENString.ToString(nextTime.Year) + "-" + tMonth1 + "-" + tDate;
                return returnValue;
            }
        }
        /// <summary>
        /// Returns the first day of the period that contains the server's current local time. For D
        /// it returns today. With the month at 8, H and S both give "-07-01", and M gives "-08-01".
        /// An unrecognized type returns "".
        /// </summary>
        private string GetCurrentPeriod(string sampleType) {
            string currentPeriod = "";
            DateTime currTime = DateTime.Now;
            string tMonth = SYDAFENString.ToString(currTime.Month);
            if (tMonth.Length == 1)
                tMonth = "0" + tMonth;
            string tDate = SYDAFENString.ToString(currTime.Day);
            if (tDate.Length == 1)
                tDate = "0" + tDate;
            if (sampleType.Equals("Y")) {
                currentPeriod = SYDAFENString.ToString(currTime.Year) + "-01" + "-01";
            }
            if (sampleType.Equals("H")) {
                // Months 7 to 12 fall in the second half-year, and months 1 to 6 in the first.
                if (currTime.Month >= 7) {
                    currentPeriod = SYDAFENString.ToString(currTime.Year) + "-07" + "-01";
                }
                else {
                    currentPeriod = SYDAFENString.ToString(currTime.Year) + "-01" + "-01";
                }
            }
            if (sampleType.Equals("S")) {
                // Quarters start in months 1, 4, 7 and 10. Each branch picks the quarter whose
                // range holds the current month.
                if (currTime.Month < 4) {
                    currentPeriod = SYDAFENString.ToString(currTime.Year) + "-01" + "-01";
                }
                else if (currTime.Month < 7) {
                    currentPeriod = SYDAFENString.ToString(currTime.Year) + "-04" + "-01";
                }
                else if (currTime.Month < 10) {
                    currentPeriod = SYDAFENString.ToString(currTime.Year) + "-07" + "-01";
                }
                else {
                    currentPeriod = SYDAFENString.ToString(currTime.Year) + "-10" + "-01";
                }
            }
            if (sampleType.Equals("M")) {
                currentPeriod = SYDAFENString.ToString(currTime.Year) + "-" + tMonth + "-01";
            }
            if (sampleType.Equals("D")) {
                currentPeriod = SYDAFENString.ToString(currTime.Year) + "-" + tMonth + "-" + tDate;
            }
            return currentPeriod;
        }
        private void SetPeriod(string sampleType, string period) {
            this.periodCtrl.SampleType = sampleType;
            this.periodCtrl.CurrentTime = period;
        }
        private void DateErrorDeal() {
            CommonException line = new CommonException(ERROR_NOTRIGTHDATE);
            throw line;
        }
        /// <summary>
        /// An empty ReturnPeriod means no valid period was entered. The message is shown and "" is
        /// returned, which callers such as AssembleInstanceData treat as a stop.
        /// </summary>
        private string GetPeroid() {
            string strPeriod = this.periodCtrl.ReturnPeriod;
            if ("" == strPeriod) {
                this.lblErrorMsg.Text = "请输入合法的会计期间";
            }
            else {
                this.lblErrorMsg.Text = "";
            }
            return this.periodCtrl.ReturnPeriod;
        }
        private void SetFirmList_Right(ConsolidateInstanceData sonData) {
        }
        private ReportFirmListData GetLeftFirmSource(string sampleID, string period) {
            ReportStateSystem reportSys = new ReportStateSystem(this.GetSessionStringValue(ModuleBase.SESSION_ACCCONNSTR));
            ReportFirmListData reportFirmList = new ReportFirmListData();
            reportFirmList = reportSys.GetReportFirmList(sampleID, period);
            return reportFirmList;
        }
        private void SetFirmList_Left(ReportFirmListData reportFirmList) {
        }
        /// <summary>
        /// The father firm box is always read-only. It gets the read-only CSS class only in Detail
        /// mode, while the other four boxes always get it.
        /// </summary>
        private void SetReadOnly() {
            this.txtSampleName.ReadOnly = true;
            this.txtSampleType.ReadOnly = true;
            this.txtSortName.ReadOnly = true;
            this.txtFatherName.ReadOnly = true;
            this.txtFirmSortName.ReadOnly = true;
            this.txtSampleName.CssClass = "ReadOnlyTxt";
            this.txtSampleType.CssClass = "ReadOnlyTxt";
            this.txtSortName.CssClass = "ReadOnlyTxt";
            this.txtFirmSortName.CssClass = "ReadOnlyTxt";
            if (this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Detail || this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Modify) {
            }
            if (this.moduleInstanceMode == ConsolidateInstanceModule.Mode.Detail) {
                this.txtFatherName.CssClass = "ReadOnlyTxt";
            }
        }
        /// <summary>
        /// Returns false without saving when no period was entered. Otherwise it fills the report
        /// stamps and returns the result of CreateConsolidataInstance. Parse and lookup failures in
        /// assembly propagate as exceptions.
        /// </summary>
        public bool CreateInstance() {
            string sampleID = this.ParentPage.GetAssistantData("ConsolidateInstance", "SampleID");
            ConsolidateInstanceData instanceData = this.AssembleInstanceData();
            if (instanceData != null) {
                instanceData = GetReportFirmStamp(instanceData);
                ConsolidateInstanceSystem consolidateInstanceSys = new ConsolidateInstanceSystem(GetSessionStringValue(ModuleBase.SESSION_ACCCONNSTR));
                return consolidateInstanceSys.CreateConsolidataInstance(sampleID, instanceData);
            }
            else {
                return false;
            }
        }
        /// <summary>
        /// Loads the report firm list for the instance's sample and period. For each child row it
        /// copies the ProcessStamp of the first report row whose ReportFirmCode matches
        /// JoinFirmCode. Children with no matching report row keep ReportFirmStamp unset. The same
        /// data set is changed in place and returned.
        /// </summary>
        private ConsolidateInstanceData GetReportFirmStamp(ConsolidateInstanceData instanceData) {
            DataTable dtInstance = instanceData.Tables["ConsolidateInstance"];
            DataTable dtInstanceSon = instanceData.Tables["ConsolidateInstanceSon"];
            string sampleID = SYDAFENString.ToString(dtInstance.Rows[0]["SampleID"]);
            string period = SYDAFENString.ToString(dtInstance.Rows[0]["During"]);
            ReportStateSystem reportS = new ReportStateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            ReportFirmListData reportFirmList = new ReportFirmListData();
            reportFirmList = reportS.GetReportFirmList(sampleID, period);
            DataTable dtReport = reportFirmList.Tables["ReportFirmList"];
            // One view is reused. Each loop pass replaces RowFilter, so dv always reflects only
            // the current child's firm code.
            DataView dv = new DataView(dtReport);
            string filter = "";
            for (int i = 0; i < dtInstanceSon.Rows.Count; i++) {
                string joinFirmCode = SYDAFENString.ToString(dtInstanceSon.Rows[i]["JoinFirmCode"]);
                // Single quotes are doubled so that the code is a valid RowFilter string literal.
                // For example, O'K becomes 'O''K'.
                filter = "ReportFirmCode='" + joinFirmCode.Replace("'", "''") + "'";
                dv.RowFilter = filter;
                if (dv.Count > 0) {
                    dtInstanceSon.Rows[i]["ReportFirmStamp"] = SYDAFENString.ToString(dv[0]["ProcessStamp"]);
                }
            }
            return instanceData;
        }
        /// <summary>
        /// Builds an unsaved data set with one ConsolidateInstance row and one
        /// ConsolidateInstanceSon row per firm node under the father firm. Returns null when no
        /// period was entered.
        /// </summary>
        private ConsolidateInstanceData AssembleInstanceData() {
            ConsolidateInstanceData instanceData = new ConsolidateInstanceData();
            DataTable dtInstance = instanceData.Tables["ConsolidateInstance"];
            DataTable dtInstanceSon = instanceData.Tables["ConsolidateInstanceSon"];
            string sampleID = this.ParentPage.GetAssistantData("ConsolidateInstance", "SampleID");
            // SortID is parsed before the period check, so a non-integer SortID throws even when
            // the period is empty.
            int sortID = int.Parse(this.ParentPage.GetAssistantData("ConsolidateInstance", "SortID"));
            string period = this.GetPeroid();
                if (period == "") {
                return null;
            }
            else {
                string fatherFirmCode = this.ParentPage.GetAssistantData("ConsolidateInstanceModule", "FatherFirmCode");
                string fatherFirmName = this.ParentPage.GetAssistantData("ConsolidateInstanceModule", "FatherFirmName");
                // Parses the FirmSortID text that Page_Load stored from SYDAFENString.ToInt, so it
                // is an integer string whenever that load ran.
                int firmSortID = int.Parse(this.ParentPage.GetAssistantData("ConsolidateInstance", "FirmSortID"));
                {
                    DataRow aimRow = dtInstance.NewRow();
                    aimRow["SampleID"] = sampleID;
                    aimRow["SortID"] = sortID;
                    aimRow["FirmSortID"] = firmSortID;
                    aimRow["During"] = period;
                    aimRow["FatherFirmCode"] = fatherFirmCode;
                    aimRow["FatherFirmName"] = fatherFirmName;
                    // A new instance starts with these three flags set to "N".
                    aimRow["IfConsolidated"] = "N";
                    aimRow["IfEliminationRelate"] = "N";
                    aimRow["IfRate"] = "N";

                    dtInstance.Rows.Add(aimRow);
                    FirmSortSystem sys = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                    // Rows[0] supplies the version ID. An empty FirmSort result throws
                    // IndexOutOfRangeException before any child row is added.
                    FirmSortData data=sys.GetChildNodesByFirm(firmSortID,0,fatherFirmCode);
                    aimRow["FirmSortVersionID"]=data.Tables["FirmSort"].Rows[0]["VersionID"];

                    for (int i = 0, cnt = data.Tables["FirmSort"].Rows.Count; i < cnt; i++) {
                        DataRow dataRow = data.Tables["FirmSort"].Rows[i];
                        DataRow row = dtInstanceSon.NewRow();
                        // Each child is linked to the parent by copying aimRow["ID"], whatever the
                        // table holds in ID at this point.
                        row["InstanceID"] = aimRow["ID"];
                        row["JoinFirmCode"] = dataRow["NodeCode"];
                        row["JoinFirmName"] = dataRow["CompanyName"];
                        row["BranchCode"] = dataRow["BranchCode"];
                        row["BranchName"] = dataRow["BranchName"];

                        dtInstanceSon.Rows.Add(row);
                    }
                    return instanceData;
                }
            }
        }
        protected override void OnInit(EventArgs e) {
            this.InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent() {
        }
        /// <summary>
        /// Recomputes the period from the control, stores it as the module's Period, and clears the
        /// father firm name so it must be chosen again. CommonException is thrown only when
        /// GetPeroid returns null.
        /// </summary>
        private void btnChooseFirmRange_Click(object sender, EventArgs e) {
            string firmCode = SYDAFENString.ToString(GetSessionStringValue(ModuleBase.SESSION_FIRMCODE));
            string sampleID = ParentPage.GetAssistantData("ConsolidateInstance", "SampleID");
            string sortID = ParentPage.GetAssistantData("ConslidateInstance", "SortID");
            string sampleType = ParentPage.GetAssistantData("ConsolidateInstance", "SampleType");
            string period = GetPeroid();
            if (null == period) {
                CommonException commonEx = new CommonException(Error_Data);
                throw commonEx;
            }
            ParentPage.SetAssistantData("ConsolidateInstanceModule", "Period", period);
            this.txtFatherName.Text = "";
        }
        /// <summary>
        /// Copies the saved instance's InstanceStamp into assistant data under the InstanceModule
        /// group.
        /// </summary>
        private void DealOk(ConsolidateInstanceData instanceData) {
            DataTable dtInstance = instanceData.Tables["ConsolidateInstance"];
            string timeStamp = SYDAFENString.ToString(dtInstance.Rows[0]["InstanceStamp"]);
            this.ParentPage.SetAssistantData("InstanceModule", "TimeStamp", timeStamp);
        }
        /// <summary>
        /// Never returns false. An empty father firm name, as judged by SYDAFENString.IsNull,
        /// throws CommonException instead.
        /// </summary>
        private bool JudgeFatherFirmNameIsNotNull() {
            string fatherName = SYDAFENString.ToString(this.txtFatherName.Text);
            if (SYDAFENString.IsNull(fatherName)) {
                CommonException commonEx = new CommonException(ERROR_FATHERFIMR_NULL);
                throw commonEx;
            }
            return true;
        }
        /// <summary>
        /// An instance must have at least two child firms. A count of 0 or 1 throws
        /// CommonException, and 2 or more returns true.
        /// </summary>
        private bool JudegeRangeFirmCount(ConsolidateInstanceData instanceData) {
            DataTable dt = instanceData.Tables["ConsolidateInstanceSon"];
            int cnt = dt.Rows.Count;
            if (cnt <= 1) {
                CommonException commonEx = new CommonException(Error_RangeFirmCount);
                throw commonEx;
            }
            return true;
        }
    }
}
