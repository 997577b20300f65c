/*
 * Reads the report code, date range and attendance month from the request and binds the RptRost1
 * report control to report 501, with the current user and the date range as its parameters. When
 * the report code is "500", the requested dates are replaced by the start and end of the given
 * month as worked out by TmInfo. Any failure, including a blank month, is shown in MsgBox1 instead
 * of being thrown.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.ESS
{
	/// <summary>
	/// TmDayInfoRpt 的摘要说明。
	/// </summary>
	public class TmDayInfoRpt : BasePage
	{
		private string cPsn_num;
		private string RptCode;
		private string startdate;
		private string enddate;
        private string  month;
        protected  RptRost RptRost1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected MsgBox MsgBox1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			RptCode = GetRequstPara("iRptCode");
			startdate = GetRequstPara("startdate");
			enddate = GetRequstPara("enddate");
			month = GetRequstPara("month");
			try
			{
				// GetRequstPara returns "" rather than null for a missing key, so an absent month
				// and a blank month both stop here before the report is bound.
				if(month.Trim()=="")
				{
					throw (new Exception("未设置考勤区间"));
				}
                // Only code "500" derives the dates from the month. For any other code, the
                // startdate and enddate query values pass through unchanged, even when they are
                // empty.
                if(RptCode=="500")
                {
                    UFIDA.U8.HR.Biz.SS.TmInfo tmInfo = new UFIDA.U8.HR.Biz.SS.TmInfo();
                    tmInfo.UserSession = this.UserSession;
                    startdate = tmInfo.BeginDate(month);
                    enddate = tmInfo.EndDate(month);
                }
				// The report id is fixed at 501, whatever iRptCode was.
				RptRost1.RptId = 501;

				System.Collections.Specialized.NameValueCollection _parameters = new System.Collections.Specialized.NameValueCollection();
				
				_parameters.Add("@PARA_14",UserSession.User);
				_parameters.Add("@PARA_7", startdate);
				_parameters.Add("@PARA_8", enddate);

				RptRost1.Parameters = _parameters;
				RptRost1.BindData();
				
			}
			catch(Exception err)
			{
				MsgBox1.Message = err.Message;
			}
		}


		/// <summary>
		/// Request.Params also looks at form fields, cookies and server variables, not only the
		/// query string. The value comes back trimmed.
		/// </summary>
		private string GetRequstPara(string key)
		{
			object valueobj;
            valueobj = Request.Params[key];
			if(valueobj==null)
			{
				return "";
			}
			else
			{
				return valueobj.ToString().Trim();
			}
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
