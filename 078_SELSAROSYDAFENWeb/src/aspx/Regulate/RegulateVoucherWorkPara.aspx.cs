/*
 * Parameter page for regulate voucher work. Every request stores the Type query value as
 * "HandleType" assistant data and attaches an onchange handler to the sample list. FillPage then
 * acts only on the first load: it reads the user, firm, sample, investing firm and period from
 * session, binds the list with the samples the data layer reports as consolidatable, and records
 * the sample, firm and period as assistant data under the "RegulateVoucherWorkPara" key. Each
 * option carries its row's SType in a sortKey attribute.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.Regulate
{
    public class RegulateVoucherWorkPara : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.HtmlControls.HtmlSelect DropSampleName;
        protected System.Web.UI.WebControls.TextBox txtFisPeriod;
        protected System.Web.UI.WebControls.TextBox txtInstanceID;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        protected System.Web.UI.WebControls.TextBox txtSortName;
        protected System.Web.UI.WebControls.TextBox txtPeriod;
        protected System.Web.UI.WebControls.TextBox Textbox2;
        protected System.Web.UI.WebControls.TextBox txtFatherFirmName;
        protected System.Web.UI.WebControls.Label lblSampleType;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label lblSortName;
        protected System.Web.UI.WebControls.Label lblPeriod;
        protected System.Web.UI.WebControls.Label lblFatherFirm;
        protected System.Web.UI.WebControls.ListBox ListBoxFirmRange;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;

        #region ----- 变量域 ------

        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Everything comes from session; the method does nothing on postbacks, and Page_Load
        /// passes null for both tables.
        /// </summary>
        private void FillPage(DataTable mainTable, DataTable sonTable)
        {
            if (!IsPostBack)
            {
                //制单人信息
                string strUserCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));
                string strFirmCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_FIRMCODE));
                string strSampleID = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_REGULATE_SAMPLEID));
                string strInvestFirmCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_REGULATE_FIRMCODE));
                string strInvestFirmName = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_REGULATE_FIRMNAME));
                string strDuring = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_REGULATE_DURING));
                BindSampleNameList(strSampleID, strUserCode, strFirmCode);
                // The session sample ID is stored exactly as read, even when the list fell back to
                // its first option.
                SetAssistantData("RegulateVoucherWorkPara", "SampleID", strSampleID);
                SetAssistantData("RegulateVoucherWorkPara", "InvestFirmCode", strInvestFirmCode);
                SetAssistantData("RegulateVoucherWorkPara", "InvestFirmName", strInvestFirmName);
                SetAssistantData("RegulateVoucherWorkPara", "During", strDuring);
            }
        }

        #endregion

        #region ----- 页面初始化 -----

        protected void Page_Load(object sender, System.EventArgs e)
        {
            string actionType = SYDAFENString.ToString(Request.QueryString["Type"]);
            // Runs the client function DropSampleName_onChange whenever the selection changes.
            DropSampleName.Attributes.Add("onchange", "DropSampleName_onChange()");
            //基本信息
            SetAssistantData("RegulateVoucherWorkPara", "HandleType", actionType);

            //填充页面
            FillPage(null, null);
        }

        /// <summary>
        /// 加载本期报表模板列表（资产负债类报表）
        /// </summary>
        private void BindSampleNameList(string strDefaultSampleID, string strUserCode, string strFirmCode)
        {
            SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            SampleAttribData SampleData = sampleAttribSystem.GetAllCanConsolidationSample();
            DataTable dtSample = SampleData.Tables["SampleAttrib"];
            int count = dtSample.Rows.Count;
            // The list is cleared before binding so it holds exactly the rows returned.
            DropSampleName.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                string sampleAttribID = SYDAFENString.ToString(dtSample.Rows[i]["SampleAttribID"]);
                string sampleAttribName = SYDAFENString.ToString(dtSample.Rows[i]["SName"]);
                ListItem li = new ListItem(sampleAttribName, sampleAttribID);

                // Each option keeps the row's SType in a sortKey attribute next to its ID value.
                li.Attributes.Add("sortKey", dtSample.Rows[i]["SType"].ToString());
                DropSampleName.Items.Add(li);
                // This is an exact string match. When a non-empty default matches no row, no
                // option is selected explicitly.
                if (sampleAttribID.Equals(strDefaultSampleID))
                {
                    li.Selected = true;
                }
            }
            if (DropSampleName.Items.Count > 0)
            {
                // The first option is selected only when session gave no default sample ID.
                if (SYDAFENString.IsNull(strDefaultSampleID))
                {
                    DropSampleName.SelectedIndex = 0;
                }
            }
        }

        #region ----- OnInit方法 -----

        protected override void OnInit(System.EventArgs e)
        {
            // Assigned before base.OnInit so the base page's initialization sees this function
            // code.
            FunctionCode = "RegulateVoucherWorkPara";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        #region ----- 事件添加 -----

        private void InitializeComponent()
        {
            this.ID = "PageBase";
        }
        #endregion

        #endregion
        #endregion
    }
}
