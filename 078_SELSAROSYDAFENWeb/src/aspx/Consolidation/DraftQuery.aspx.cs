/*
 * Lets a user pick a report style and opens the consolidated draft report in a new browser window.
 * Page_Load fetches the user's consolidation arguments through ConsolidateSystem, fills in user
 * and firm details from session and hands them to the ConsolidateParas control. btnAccept_Click
 * then takes the user code from those arguments and the style from drpRptStyle to build the
 * DraftRpt.aspx query string. The arguments are rebuilt on every request, postbacks included, so
 * the click handler works with this request's copy.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;
using System.Runtime.InteropServices ;
namespace SELSARO.SYDAFEN.Web.aspx.Consolidation
{
	/// <summary>
	/// 合并表查询
	/// </summary>
	public class DraftQuery : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm ConsolidateQuery;
		protected System.Web.UI.WebControls.Button btnAccept;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.Label lblRptStyle;
		protected System.Web.UI.WebControls.DropDownList drpRptStyle;
		protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateParas ConsolidateParas;
		private ConsolidateArguments arg;
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		private ConsolidateSystem cnsSystem;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		private Style lblMsgStyleInfo;
		private Style lblMsgStyleError;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			ConsolidateParas.ParentPage=this;
			cnsSystem = new ConsolidateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));

			try
			{
				arg = cnsSystem.GetConsolidateArguments(GetSessionStringValue(PageBase.SESSION_USERCODE));
				arg.UserCode = GetSessionStringValue(PageBase.SESSION_USERCODE);
				arg.UserName = GetSessionStringValue(PageBase.SESSION_USERNAME);
				arg.DealFirmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
				arg.DealFirmName = GetSessionStringValue(PageBase.SESSION_FIRMNAME);
				ConsolidateParas.CnsldArguments = arg;
			}
			catch (NoWorkParamsException)
			{
				// When this user has no work parameters, an empty ConsolidateArguments is used and
				// its user and firm fields stay unset, so the page still loads.
				arg = new ConsolidateArguments();
			}
			// Assigning again after the try means the control also receives the empty arguments
			// from the catch branch.
			ConsolidateParas.CnsldArguments = arg;
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			FunctionCode = "DraftQuery";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);

			this.lblMsgStyleError = new System.Web.UI.WebControls.Style();
			this.lblMsgStyleError.CssClass = "LabelMessageError";
			this.lblMsgStyleInfo = new System.Web.UI.WebControls.Style();
			this.lblMsgStyleInfo.CssClass = "LabelMessageInfo";
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.PreRender += new System.EventHandler(this.DraftQuery_PreRender);

		}
		#endregion

		protected void btnAccept_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (arg==null) return;
				string qryString =  "UserCode=" + Server.UrlEncode(arg.UserCode);

				// Only the values Complete and Simple add a Type parameter; any other selection
				// opens DraftRpt.aspx with UserCode alone.
				if (drpRptStyle.SelectedItem.Value=="Complete")
					qryString +="&Type=Complete";
				else if (drpRptStyle.SelectedItem.Value == "Simple")
					qryString +="&Type=Simple";
				//得到计算机的分辨率
				#region 计算机的分辨率
				//得到计算机的分辨率
				int cx = GetSystemMetrics(0); 
				// GetSystemMetrics runs in the web server process, so these figures describe the
				// server's display, not the browser's.
				int cy = GetSystemMetrics(1); 
				#endregion
				
				// The script is written straight into the response ahead of the page markup, so
				// the browser opens the report window as soon as it parses it.
				string script = 
					"<script language='Javascript'>" + 
					"window.open('DraftRpt.aspx?" + qryString + 
					"','_blank','" + 
					"menubar = false," +
					"resizable = yes ," +
					"toolbar = false"+
					"');" +
					"</Script>";
				Response.Write(script);
			}
			catch(Exception ex)
			{
				// Any failure, including an empty selection in drpRptStyle, reaches the user as a
				// message-box script and not as an error page.
				Response.Write(CommonFunction.WinMsgBox(ex.Message));
			}
		}
		//取得计算机分辨率的函数
		[DllImport("User32", EntryPoint = "GetSystemMetrics")]
		private static extern int GetSystemMetrics(int index);
		protected void DraftQuery_PreRender(object sender, System.EventArgs e)
		{
		}
	}
}
