/*
 * Opens a report for a firm, sample and period by replacing the current window with the report
 * viewer page. Page_Load looks up the report surface for the query values and finds the matching
 * report state row to get its time stamp. It then writes a script that opens
 * ../Report/TempCell.htm with every value URL-encoded in its query string.
 */
using System;
using System.Data;
using System.Web;
using System.Resources;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.Regulate
{
	/// <summary>
	/// RegulateQuery 的摘要说明。
	/// </summary>
	public class RegulateQuery : PageBase
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string investFirmCode = SYDAFENString.ToString(Request.QueryString["InvestFirmCode"]);
            string investFirmName = SYDAFENString.ToString(Request.QueryString["InvestFirmName"]);
            // The sample ID comes from the query key spelled SampeleID, while the other keys use
            // their plain names.
            string SampleID = SYDAFENString.ToString(Request.QueryString["SampeleID"]);
            string period = SYDAFENString.ToString(Request.QueryString["Period"]);
            string sampleType = SYDAFENString.ToString(Request.QueryString["SampleType"]);
            int records = 0;

            //查得现有表结构
            ReportSystem reportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SurfaceData surface = reportSystem.RetrieveSurfaceData(SampleID, investFirmCode, period, "1");
            // If no surface row is found, the page stops with a CommonException whose cause and
            // resolution text both come from resources.
            if (surface.Tables[0].Rows.Count == 0)
            {
                CommonException ue = new CommonException();
                ue.ErrorCause = resMgr.GetString("Regulate.QueryRegulate.NotGenerated.Cuase");
                ue.ErrorResolve = resMgr.GetString("Regulate.001");
                throw ue;
            }

            // Only the first surface row is used if several are returned.
            string surfaceID = surface.Tables[0].Rows[0]["SurfaceID"].ToString();

            //查得报表有关见证日志
            string strTimeStamp = "";
            ReportStateSystem reportStateSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // The first state row whose SurfaceID equals the surface found above supplies
            // STimeStamp. With no match, the time stamp stays empty and is still passed on in the
            // URL.
            ReportStateData reportStateData = reportStateSystem.RetrieveRegulateReportStateList(investFirmCode, SampleID, 1, sampleType, false, 0, ref records);

            for (int i = 0; i < reportStateData.Tables[0].Rows.Count; i++)
            {
                if (reportStateData.Tables[0].Rows[i]["SurfaceID"].ToString() == surfaceID)
                {
                    strTimeStamp = reportStateData.Tables[0].Rows[i]["STimeStamp"].ToString();
                    break;
                }
            }
            //报表
            string sqlTemp = "SampleID=" + HttpUtility.UrlEncode(SampleID) + "&SurfaceID=" + HttpUtility.UrlEncode(surfaceID) + "&FirmReportCode=" + HttpUtility.UrlEncode(investFirmCode) + "&STimeStamp=" + HttpUtility.UrlEncode(strTimeStamp) + "&Type=S&PageType=" + HttpUtility.UrlEncode(sampleType);
            // The _self target makes the viewer replace the current page rather than open a new
            // window.
            Response.Write("<script language=\"javascript\">" +
                "window.open(\"../Report/TempCell.htm?" + sqlTemp + "\",\"_self\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
           
        }
	}
}
