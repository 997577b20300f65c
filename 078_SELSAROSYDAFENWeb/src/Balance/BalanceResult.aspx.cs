/*
 * Shows the result of a balance check for one sample, period and elimination relation, all named
 * in the request. InitCtrl looks up the sample and the elimination relation, then passes the
 * relation's debtor and lender item codes, with the request values, to BalanceSystem.Balance. The
 * returned data goes as XML into a hidden field. InitCtrl also fills the sample, period and
 * relation labels and records the same texts through SetAssistantData. It runs on first load and
 * again when the IsRight list changes, and GetChinesePeriodName turns the period string into its
 * displayed form according to the sample's type.
 */
namespace SELSARO.SYDAFEN.Web.Balance
{
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.Common.Data;    
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.Web.common;

    public class BalanceResult : PageBase
    {             
        /// <summary>
        /// Suffixes and names that GetChinesePeriodName appends for day, year, the two half-years,
        /// the four quarters and month.
        /// </summary>
        private const string DAY = "日";
        private const string YEAR = "年";
        private const string TOP_HALFYEAR = "上半年";
        private const string BTM_HALFYEAR = "下半年";
        private const string QUARTER1 = "第一季度";
        private const string QUARTER2 = "第二季度";
        private const string QUARTER3 = "第三季度";
        private const string QUARTER4 = "第四季度";
        private const string MONTH = "月";

        protected Label Label2;
        protected Label Label1;
        protected Label labSample;
        protected Label Label4;
        protected Label labPeriod;
        protected Label Label3;
        protected Label EliminationRateName;
        protected Label Label5;
        protected DropDownList IsRight;
        protected HtmlInputHidden txtCellContent;

        /// <summary>
        /// Rebuilds the whole result; InitCtrl reads IsRight from the request collection, not from
        /// this control's properties.
        /// </summary>
        protected void IsRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitCtrl();
        }

        protected void Page_Load(object sender, EventArgs e)
        {            
            // On other postbacks the result is rebuilt only through the IsRight change handler.
            if (!IsPostBack)
            {
                InitCtrl();
            }
        }

        /* Code below this line is component generated code, Don't CHANGE.*/

        protected override void OnInit(EventArgs e)
        {
            // FunctionCode and the page ID are set before base.OnInit, so both are already in
            // place when the base page's initialization runs.
            this.FunctionCode = "BalanceSampleList";
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ID = "BalanceResult";
        }

        /* Code above this line is component generated code, Don't CHANGE.*/        
        
        private void InitCtrl()
        {
            string EliminationRelateID = Request["EliminationRelateID"];
            string FirmCodeList = Request["FirmCodeList"];
            string SampleID = Request["SampleID"];
            string Period = Request["Period"];
            string IsSelf = Request["IsSelf"];
            string vIsRight = null;
            string ChineseIsRight = "";

            // With no IsRight value in the request, the check defaults to "1".
            if (Request["IsRight"] == null)
            {
                vIsRight = "1";
            }
            else
            {
                vIsRight = Request["IsRight"];
            }

            // Only "1" maps to the yes label; any other value shows the no label.
            if (vIsRight.Equals("1"))
            {
                ChineseIsRight = "是";
            }
            else
            {
                ChineseIsRight = "否";
            }

            SampleAttribSystem sampSys = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // The sample must exist, because the name and the firm code are read from the first
            // SampleAttrib row; the attributes are fetched once for each of these columns.
            string SName = SYDAFENString.ToString(sampSys.GetSampleAttribByID(SYDAFENString.ToInt(SampleID)).Tables["SampleAttrib"].Rows[0]["SName"]);
            string FirmCode = sampSys.GetSampleAttribByID(Int32.Parse(SampleID)).Tables["SampleAttrib"].Rows[0]["FirmCode"].ToString();
            // Elimination relations are looked up under the firm code stored with the sample.
            EliminationRelateSystem eliRelSys = new EliminationRelateSystem(FirmCode, SYDAFENString.ToString(GetSessionStringValue(SESSION_ACCCONNSTR)));
            EliminationRelateData eliRelData = new EliminationRelateData();
            // The retrieved set replaces the empty one built above; the relation must exist, since
            // row 0 is read next.
            eliRelData = eliRelSys.RetrieveEliminationRelateByID(SYDAFENString.ToInt(EliminationRelateID));

            string vDebtorItemCode = SYDAFENString.ToString(eliRelData.Tables["EliminationRelate"].Rows[0]["DebtorItemCode"]);
            string vLenderItemCode = SYDAFENString.ToString(eliRelData.Tables["EliminationRelate"].Rows[0]["LenderItemCode"]);
            string vEliminationName = SYDAFENString.ToString(eliRelData.Tables["EliminationRelate"].Rows[0]["EliminationRelateName"]);
            string vBalanceDeal = SYDAFENString.ToString(eliRelData.Tables["EliminationRelate"].Rows[0]["BanlanceDeal"]);
            
            BalanceSystem bnsSystem = new BalanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SELSARO.SYDAFEN.Common.Data.BalanceData balanceData = new SELSARO.SYDAFEN.Common.Data.BalanceData();

            // The last argument is always an empty string, and vIsRight and IsSelf go through as
            // the raw request strings.
            balanceData = bnsSystem.Balance(vDebtorItemCode, vLenderItemCode, FirmCodeList, SampleID, Period, vIsRight, vBalanceDeal
                , IsSelf, "");
            // The whole result set is serialized with DataSet.GetXml, so the table reaches the
            // browser as XML in txtCellContent.
            string sBalanceData = balanceData.GetXml();
            txtCellContent.Value = sBalanceData;          

            string sChinesePeriod = GetChinesePeriodName(Period, SampleID);
            labSample.Text = SName;
            labPeriod.Text = sChinesePeriod;
            EliminationRateName.Text = vEliminationName;

            // Values stored under the BalanceResult key are the displayed texts, including the
            // yes/no label rather than the raw IsRight code.
            SetAssistantData("BalanceResult", "SampleName", SName);
            SetAssistantData("BalanceResult", "EliminationRelateName", vEliminationName);
            SetAssistantData("BalanceResult", "Period", sChinesePeriod);
            SetAssistantData("BalanceResult", "IsRight", ChineseIsRight);
        }

        
        /// <summary>
        /// 获取中文型样表期间
        /// </summary>
        /// <param name="period">期间</param>
        /// <param name="sampleID">样表ID</param>
        /// <returns>中文型样表期间</returns>
        private string GetChinesePeriodName(string period, string sampleID)
        {
            string sPeriodName = "";
            // The period is split on hyphens into year, then month, then day, as far as the sample
            // type needs; for example "X-04" gives the parts X and "04".
            string[] PeriodInfo = period.Split(Convert.ToChar("-"));
            SampleAttribSystem sampSys = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // The sample type code decides how many parts are used, and another SampleAttrib
            // lookup is made to get it.
            string strSampType = SYDAFENString.ToString(sampSys.GetSampleAttribByID(SYDAFENString.ToInt(sampleID)).Tables["SampleAttrib"].Rows[0]["SType"]);

            // A type code matching none of the branches leaves the result empty.
            if (strSampType.Equals("Y"))
            {
                sPeriodName = PeriodInfo[0] + YEAR;
            }
            else if (strSampType.Equals("H"))
            {
                sPeriodName = PeriodInfo[0] + YEAR;
                // For half-years, "01" is the first half and every other month value is taken as
                // the second half.
                if (PeriodInfo[1].Equals("01"))
                {
                    sPeriodName = sPeriodName + TOP_HALFYEAR;
                }
                else
                {
                    sPeriodName = sPeriodName + BTM_HALFYEAR;
                }
            }

            else if (strSampType.Equals("S"))
            {
                sPeriodName = PeriodInfo[0] + YEAR;
                // Quarter start months 01, 04, 07 and 10 map to quarters one to four, so "X-04"
                // gives X, then YEAR, then QUARTER2; any other month leaves only the year.
                if (PeriodInfo[1].Equals("01"))
                {
                    sPeriodName = sPeriodName + QUARTER1;
                }
                else if (PeriodInfo[1].Equals("04"))
                {
                    sPeriodName = sPeriodName + QUARTER2;
                }
                else if (PeriodInfo[1].Equals("07"))
                {
                    sPeriodName = sPeriodName + QUARTER3;
                }
                else if (PeriodInfo[1].Equals("10"))
                {
                    sPeriodName = sPeriodName + QUARTER4;
                }
            }
            else if (strSampType.Equals("M"))
            {
                // Month and day parts are appended exactly as given, so leading zeros stay.
                sPeriodName = PeriodInfo[0] + YEAR + PeriodInfo[1] + MONTH;
            }
            else if (strSampType.Equals("D"))
            {
                sPeriodName = PeriodInfo[0] + YEAR + PeriodInfo[1] + MONTH + PeriodInfo[2] + DAY;
            }

            return sPeriodName;
        }
    }
}
