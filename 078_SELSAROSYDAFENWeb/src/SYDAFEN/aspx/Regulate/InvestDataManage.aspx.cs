/*
 * Shows and saves investment data between two firms for one sample. On the first request the
 * sample id and both firms' codes and names come from the query string; they are stored in
 * assistant data under the "InvestDataManage" group and in session, and the names are shown. A
 * postback instead reads the XML the client wrote back into that group, loads it into an
 * InvestData set and saves it. Every request then rereads the ids from assistant data, loads the
 * current list and stores it HTML-encoded in the same group, so after a save the client gets the
 * data as it now stands.
 */
using System;
using System.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.WEB.SYDAFEN.aspx.Regulate
{
	/// <summary>
	/// InvestDataManage 的摘要说明。
	/// </summary>
	public class InvestDataManage :SELSARO.SYDAFEN.Web.common.PageBase
	{
		/// <summary>
		/// Per-request copies of the parameters; a new page instance serves each request, so they
		/// are refilled from assistant data on every load.
		/// </summary>
		private string strSelfFirmCode;
		private string strOtherFirmCode;
		private string strSelfFirmName;
		private string strOtherFirmName;
		private int intSampleId;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.Label lblSelfFirmName;
        protected System.Web.UI.WebControls.Label lblOtherFirmName;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;


		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
			{
				strSelfFirmCode =SYDAFENString.ToString(Request.QueryString["SelfFirmCode"]);
				strOtherFirmCode =SYDAFENString.ToString(Request.QueryString["OtherFirmCode"]);
				strSelfFirmName = SYDAFENString.ToString(Request.QueryString["SelfFirmName"]);
				strOtherFirmName = SYDAFENString.ToString(Request.QueryString["OtherFirmName"]);
				intSampleId =SYDAFENString.ToInt(Request.QueryString["SampleId"]);

                // Assistant data is what the postback path and the reload below read back; the
                // session keys from PageBase hold the same five values.
                SetAssistantData("InvestDataManage", "SampleID", intSampleId.ToString());
                SetAssistantData("InvestDataManage", "SelfFirmCode", strSelfFirmCode);
                SetAssistantData("InvestDataManage", "OtherFirmCode", strOtherFirmCode);
                SetAssistantData("InvestDataManage", "SelfFirmName", strSelfFirmName);
                SetAssistantData("InvestDataManage", "OtherFirmName", strOtherFirmName);
                SetSessionStringValue(PageBase.SESSION_INVESTMANAGE_SAMPLEID, intSampleId.ToString());
                SetSessionStringValue(PageBase.SESSION_INVESTMANAGE_SELFFIRMCODE, strSelfFirmCode);
                SetSessionStringValue(PageBase.SESSION_INVESTMANAGE_SELFFIRMNAME, strSelfFirmName);
                SetSessionStringValue(PageBase.SESSION_INVESTMANAGE_OTHERFIRMCODE, strOtherFirmCode);
                SetSessionStringValue(PageBase.SESSION_INVESTMANAGE_OTHERFIRMNAME, strOtherFirmName);

                // The names come straight from the query string, so they are HTML-encoded before
                // display.
                lblOtherFirmName.Text = Server.HtmlEncode(strOtherFirmName);
                lblSelfFirmName.Text = Server.HtmlEncode(strSelfFirmName);
			}//if (!IsPostBack)
            else //从树里重新请求数据
            {
                //保存从树里传回来的数据
                string strInvestManageData = Server.HtmlDecode(GetAssistantData("InvestDataManage", "InvestManageData"));
               
                // The sample id is taken from the assistant data stored on the first request.
                int sampleID = SYDAFENString.ToInt(GetAssistantData("InvestDataManage", "SampleID"));
                InvestData operData = new InvestData();
                System.IO.StringReader stream = new System.IO.StringReader(strInvestManageData);
                // ReadXml parses the decoded text into the InvestData set; malformed text makes it
                // throw.
                operData.ReadXml(stream);
                InvestDataManageSystem sys = new InvestDataManageSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                // The tip is set only when the save returns true; a false result leaves no
                // message.
                if(sys.SaveInvestManageData(sampleID,operData))
                    SetPageTip(SYDAFENString.Trim("保存成功！"));
            }
			
            // Runs on both paths, so the list below is reloaded after any save.
            strSelfFirmCode =SYDAFENString.ToString(GetAssistantData("InvestDataManage", "SelfFirmCode"));
            strOtherFirmCode =SYDAFENString.ToString(GetAssistantData("InvestDataManage", "OtherFirmCode"));
            intSampleId = SYDAFENString.ToInt(GetAssistantData("InvestDataManage", "SampleID"));
			// All three values must be present: a sample id of 0 or less, or either firm code
			// empty, takes the error branch.
			if (intSampleId>0 && strSelfFirmCode.Length>0 && strOtherFirmCode.Length>0)
			{
				InvestDataManageSystem sys =new InvestDataManageSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				string xmlData = sys.GetInvestManageDataList(intSampleId,strSelfFirmCode,strOtherFirmCode).GetXml();

                // Stored HTML-encoded, which the HtmlDecode on the postback path undoes.
                SetAssistantData("InvestDataManage", "InvestManageData", Server.HtmlEncode(xmlData));
			}//if (intSampleId>0 && strSelfFirmCode.Length>0 && strOtherFirmCode.Length>0)
			else
			{
				// Missing parameters end the request with a CommonException whose title, cause and
				// remedy text come from resources.
				CommonException  ex =new CommonException(resMgr.GetString("InvestDataManage.ParaError.Title"));
				ex.ErrorCause =resMgr.GetString("InvestDataManage.ParaError.Cause");
                ex.ErrorResolve = resMgr.GetString("Info.Retry");

				throw ex;
			}//else
		}
	}
}
