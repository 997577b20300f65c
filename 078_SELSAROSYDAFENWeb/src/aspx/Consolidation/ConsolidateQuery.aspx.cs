/*
 * Lets the user pick consolidation report sheets and opens the chosen one in a new window.
 * Page_Load loads the user's consolidation arguments on each request and overrides the user and
 * firm fields from the session. On first load it also fills the dual list from the sample's
 * sheets. btnAccept_Click builds a URL-encoded query string from those arguments, the selected
 * sheet and the report style, then writes a script that opens TempCell.htm with it. The arguments
 * are also handed to the ConsolidateParas control.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Consolidation
{
    using System;
    using System.Data;
    using System.Web.UI.WebControls;
    using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Enum;
    using SELSARO.SYDAFEN.Common.Resources;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.Web.common;
    using SELSARO.SYDAFEN.Web.modules.control;
    using SELSARO.SYDAFEN.WebControls;

    public class ConsolidateQuery : PageBase
    {
        protected Button btnAccept;
        protected Label lblMessage;
        protected Label lblTitle;
        protected Label lblRptStyle;
        protected DropDownList drpRptStyle;
        protected Label lblCadidateRpts;
        protected Label lblSelectedRpts;
        protected DualListBox rptList;
        protected OperateFirmModule operateFirm;
        private ConsolidateSystem cnsSystem;
        protected ConsolidateParas ConsolidateParas;
        private Style lblMsgStyleError;
        private Style lblMsgStyleInfo;
        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected Button btnCancel;
        private ConsolidateArguments arg;
        protected Button Button1;
        private DataSet rptData;

        /// <summary>
        /// Relies on arg and cnsSystem, which Page_Load sets before this handler runs.
        /// </summary>
        protected void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                string sheetAttribID = string.Empty;
                string strSheetName = string.Empty;
                string strVersion = string.Empty;
                string strRptStyle = string.Empty;
                // Each value is URL-encoded before it is joined into the query string for
                // TempCell.htm.
                string ss = "SampleID=" + Server.UrlEncode(this.arg.SampleID.ToString());
                ss = ss + "&Period=" + Server.UrlEncode(Convert.ToString(this.arg.FisPeriod));
                // Values from the right-hand box are the chosen sheet IDs.
                sheetAttribID = this.rptList.GetRightValues();
                // With nothing selected, the thrown message is caught below and shown in a message
                // box, and no window opens.
                if ((sheetAttribID == null) || (sheetAttribID == string.Empty))
                {
                    throw new Exception("未选择样表，请选择样表后查询！");
                }
                ss = ss + "&SheetID=" + Server.UrlEncode(sheetAttribID);
                strSheetName = this.cnsSystem.GetSheetNameByID(this.arg.SampleID, sheetAttribID);
                ss = ss + "&ReportName=" + Server.UrlEncode(strSheetName);
                // A version is looked up only for the two listed report style values; any other
                // style sends an empty Version.
                if (this.drpRptStyle.SelectedItem.Value == "合并报表")
                {
                    strVersion = VersionHelper.GetVersion(this.arg.CategoryID, VersionEnum.Consolidation);
                }
                else if (drpRptStyle.SelectedItem.Value == "调整表")
                {
                    strVersion = VersionHelper.GetVersion(this.arg.CategoryID, VersionEnum.Adjust);
                }
                ss = ss + "&Version=" + Server.UrlEncode(strVersion);                
                // Type is always C on this page.
                ss = ss + "&Type=C";
                ss = ss + "&QueryType=" + Server.UrlEncode(drpRptStyle.SelectedItem.Value);
                ss = ss + "&DealFirm=" + Server.UrlEncode(arg.DealFirmName);
                ss = ss + "&FisPeriod=" + Server.UrlEncode(Convert.ToString(arg.ReportPeriod));
                ss = ss + "&SampleName=" + Server.UrlEncode(Convert.ToString(arg.SampleName));
                // The window is opened by script written straight into the response.
                Response.Write("<script language=\"javascript\">window.open(\"TempCell.htm?" + ss + "\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
            }
            catch (Exception ex)
            {
                // Any failure, including the sheet-name and version lookups, ends in a message box
                // with the exception text.
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
            }
        }

        protected override void OnInit(EventArgs e)
        {
            this.FunctionCode = "ConsolidateQuery";
            this.InitializeComponent();
            base.OnInit(e);
            this.lblMsgStyleError = new Style();
            this.lblMsgStyleError.CssClass = ("LabelMessageError");
            this.lblMsgStyleInfo = new Style();
            this.lblMsgStyleInfo.CssClass = ("LabelMessageInfo");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.ConsolidateParas.ParentPage = this;            
            this.lblMessage.Text = "";
            this.cnsSystem = new ConsolidateSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
            try
            {
                // Arguments come from the stored setup for the session user; the session values
                // set below take precedence for the user and firm fields.
                this.arg = this.cnsSystem.GetConsolidateArguments(this.GetSessionStringValue(SESSION_USERCODE));
                this.arg.UserCode = this.GetSessionStringValue(SESSION_USERCODE);
                this.arg.UserName = this.GetSessionStringValue(SESSION_USERNAME);
                this.arg.DealFirmCode = this.GetSessionStringValue(SESSION_FIRMCODE);
                this.arg.DealFirmName = this.GetSessionStringValue(SESSION_FIRMNAME);
                if (!Page.IsPostBack)
                {
                    // The sheet list is loaded and bound only on first load, from the first table
                    // of the returned set.
                    this.rptData = this.cnsSystem.GetConsolidateSheetIDBySampleID(this.arg.SampleID);
                    this.rptList.DataLeftBoxText = "SName";
                    this.rptList.DataLeftBoxValue = "SheetAttribID";
                    this.rptList.DataLeftBoxMember = this.rptData.Tables[0].TableName;
                    this.rptList.DataSource = this.rptData;
                    this.rptList.DataBind();
                }
            }
            catch (Exception)
            {
                // Any failure leaves a new empty argument set, so ConsolidateParas still receives
                // an object.
                this.arg = new ConsolidateArguments();
            }
            // Assigned on every request, whether or not the lookup succeeded.
            this.ConsolidateParas.CnsldArguments = arg;
        }

        private void InitializeComponent()
        {
        }
    }
}
