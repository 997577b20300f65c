/*
 * Generates adjustment entries for one invested firm, sample and period in a single request, then
 * sends the user back to the parameter page. Page_Load reads the firm code, firm name, sample ID
 * and period from the request and adds the user code from the session. It packs these into an
 * argument object and passes it to a RegulateVoucherSystem built on the session connection string.
 * The boolean result only chooses which alert is shown.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Web.Security;
namespace SELSARO.SYDAFEN.WEB.SYDAFEN.aspx.Regulate
{
    /// <summary>
    /// GenerateRegulateVoucher 的摘要说明。
    /// </summary>
    public class GenerateRegulateVoucher : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.HiddenField hiddenCount;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            string investFirmCode = SYDAFENString.ToString(Request["InvestFirmCode"]);
            string investFirmName = SYDAFENString.ToString(Request["InvestFirmName"]);
            // The sample ID is read from the request key spelled SampeleID, so callers must send
            // that exact spelling.
            int sampeleID = SYDAFENString.ToInt(Request["SampeleID"]);
            string period = SYDAFENString.ToString(Request["Period"]);
            //生成调整分录
            SELSARO.SYDAFEN.BusinessFacade.RegulateVoucherSystem reVS = new SELSARO.SYDAFEN.BusinessFacade.RegulateVoucherSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SELSARO.SYDAFEN.BusinessFacade.RegulateVoucherSystem.RegualteArguments regualteArguments = new SELSARO.SYDAFEN.BusinessFacade.RegulateVoucherSystem.RegualteArguments();
            regualteArguments.FirmCode = investFirmCode;
            regualteArguments.FirmName = investFirmName;
            regualteArguments.UserCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_USERCODE));
            regualteArguments.SampleID = sampeleID;
            regualteArguments.During = period;


            // False is treated as nothing to generate, not as an error, and both branches redirect
            // to the same RegulateVoucherWorkPara.aspx?Type=GR page.
            bool IsSuccessful = reVS.GenerateRegulateVoucher(regualteArguments);
            if (IsSuccessful)
            {
                Response.Write(CommonFunction.WinAlterAndGoTo("调整分录生成成功！", "RegulateVoucherWorkPara.aspx?Type=GR"));
            }
            else
            {
                Response.Write(CommonFunction.WinAlterAndGoTo("没有调整分录需要生成！", "RegulateVoucherWorkPara.aspx?Type=GR"));
            }

        }

    }
}
