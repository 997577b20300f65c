/*
 * Carries the investment-management context from session into the page's assistant data under the
 * "InvestDataManagePara" key on every request: the report template ID and the codes and names of
 * the self and other firms. On the first load only, it fills the template drop-down with the
 * samples the data layer reports as usable. That list pre-selects the session template when an ID
 * matches and otherwise falls back to the first entry, and the resulting choice is recorded as
 * further assistant data.
 */
using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.WEB.SYDAFEN.aspx.Regulate
{
    public class InvestDataManagePara : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.DropDownList DropSampleName;

        #region ----- Page_Load -----

        /// <summary>
        /// Assistant data is rewritten on postbacks too, so it always follows the current session.
        /// Binding is limited to the first load because the list items persist through view state,
        /// and Items.Add without a Clear would append a second copy of every entry.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            //报表模板
            string strSampleID = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_INVESTMANAGE_SAMPLEID));
            //被投资企业
            string strSelfFirmCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_INVESTMANAGE_SELFFIRMCODE));
            string strOtherFirmCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_INVESTMANAGE_OTHERFIRMCODE));

            string strSelfFirmName = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_INVESTMANAGE_SELFFIRMNAME));
            string strOtherFirmName = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_INVESTMANAGE_OTHERFIRMNAME));

            //基本信息
            SetAssistantData("InvestDataManagePara", "SelfFirmCode", strSelfFirmCode);
            SetAssistantData("InvestDataManagePara", "OtherFirmCode", strOtherFirmCode);
            SetAssistantData("InvestDataManagePara", "OtherFirmName", strOtherFirmName);
            SetAssistantData("InvestDataManagePara", "SelfFirmName", strSelfFirmName);
            SetAssistantData("InvestDataManagePara", "SampleID", strSampleID);
            if (!IsPostBack)
                BindSampleNameList(strSampleID);

        }

        #endregion

        #region ----- 程序代码 -----

        /// <summary>
        /// 加载本期报表模板列表（资产负债类报表）
        /// </summary>
        private void BindSampleNameList(string strDefaultSampleID)
        {
            // The connection string comes from session. Each row of the returned "SampleAttrib"
            // table becomes one entry, with SName as the text and SampleAttribID as the value.
            SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            SampleAttribData SampleData = sampleAttribSystem.GetAllCanUsedSample();
            DataTable dtSample = SampleData.Tables["SampleAttrib"];
            int count = dtSample.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                string sampleAttribID = SYDAFENString.ToString(dtSample.Rows[i]["SampleAttribID"]);
                string sampleAttribName = SYDAFENString.ToString(dtSample.Rows[i]["SName"]);
                ListItem li = new ListItem(sampleAttribName, sampleAttribID);
                DropSampleName.Items.Add(li);
                // This is an exact, case-sensitive string match. When no row matches, nothing is
                // marked selected in this loop.
                if (sampleAttribID.Equals(strDefaultSampleID))
                {
                    li.Selected = true;
                }
            }
            // With an empty table nothing is selected and nothing is recorded. When a non-empty
            // default matched no row, the DropDownList reports its first item as selected, so
            // selectSampleID still gets a value.
            if (DropSampleName.Items.Count > 0)
            {
                if (SYDAFENString.IsNull(strDefaultSampleID))
                {
                    DropSampleName.SelectedIndex = 0;
                }
                string selectSampleID = DropSampleName.SelectedItem.Value;
                // The chosen ID is stored under the "ConsolidateSortParaFirst" key, not under this
                // page's own key.
                SetAssistantData("ConsolidateSortParaFirst", "SelectSampleID", selectSampleID);
            }

        }

        #endregion
    }
}
