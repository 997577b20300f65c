/*
 * Generates regulate data when the page is posted back; the first load does nothing. It fills a
 * ConsolidateArguments object from session (connection string, user code and name) and from the
 * query string (the investing firm as both parent and dealing firm, the sample ID, and the period
 * as both During and FisPeriod). It passes that object to ConsolidateSystem.CallRegulateBizObject
 * and writes an alert-and-close script carrying the success or failure message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.WEB.aspx.Regulate
{
    /// <summary>
    /// CreateRegulateForm 的摘要说明。
    /// </summary>
    public class CreateRegulateForm : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.HiddenField hiddenCount;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (this.Page.IsPostBack)
            {
                ConsolidateSystem consolidateSystem = new ConsolidateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
                ConsolidateArguments objConsolidateArg = new ConsolidateArguments();
                try
                {
                    #region 页面传入参数
                    objConsolidateArg.ConnString = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
                    objConsolidateArg.UserCode = GetSessionStringValue(PageBase.SESSION_USERCODE);
                    objConsolidateArg.UserName = GetSessionStringValue(PageBase.SESSION_USERNAME);
                    objConsolidateArg.ParentFirmCode = SYDAFENString.ToString(Request.QueryString["InvestFirmCode"]);
                    objConsolidateArg.ParentFirmName =SYDAFENString.ToString(Request.QueryString["InvestFirmName"]);
                    objConsolidateArg.DealFirmCode = SYDAFENString.ToString(Request.QueryString["InvestFirmCode"]);
                    objConsolidateArg.DealFirmName = SYDAFENString.ToString(Request.QueryString["InvestFirmName"]);
                    // Reads the "SampeleID" query key, so links to this page must use that exact
                    // spelling.
                    objConsolidateArg.SampleID = SYDAFENString.ToInt(Request.QueryString["SampeleID"]);
                    objConsolidateArg.During = SYDAFENString.ToString(Request.QueryString["Period"]);
                    // The fiscal period is copied from During, so both hold the same Period query
                    // value.
                    objConsolidateArg.FisPeriod = objConsolidateArg.During;
                   
                    #endregion
                }
                catch( Exception exc)
                {
                    // An exception here only writes an alert. Execution still reaches
                    // CallRegulateBizObject with whatever arguments were set before the failure.
                    Response.Write(CommonFunction.WinMsgBox(exc.Message));
                }

                
                if (consolidateSystem.CallRegulateBizObject(objConsolidateArg))
                {
                    Response.Write(CommonFunction.WindowAlertAndClose(resMgr.GetString("Info.BuildSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WindowAlertAndClose(resMgr.GetString("Error.BuildFailure")));
                }
                // Set after either outcome, on every postback.
                hiddenCount.Value = "1";
            }
        }
    }
}
