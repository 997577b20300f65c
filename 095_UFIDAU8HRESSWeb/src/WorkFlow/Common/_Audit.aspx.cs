/*
 * Builds a three-panel approval page for one workflow voucher, identified by the voucherId,
 * voucherCode and voucherType query values. Page_Load points each Infragistics panel at its script
 * and image folders under the application path. It then embeds the voucher itself in an iframe
 * whose address comes from GetUrl. Finally it hands the same three values to the audit history
 * control and the approval control in the other two panels. GetUrl maps the voucher type to the
 * matching edit page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.WorkFlow ;
using UFIDA.U8.HR.Framework.Report;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow.Common
{
	public class _Audit : UFIDA.U8.HR.WEB.Common.BasePage
	{

		#region 参数
		string _VoucherId;
		string _VoucherCode;
		string _VoucherType;
		string _Path;
		#endregion

		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected Infragistics.WebUI.Misc.WebPanel WebPanel1;
		protected Gaper Gaper1;
		protected Infragistics.WebUI.Misc.WebPanel WebPanel2;
		protected Gaper Gaper2;
		protected Infragistics.WebUI.Misc.WebPanel WebPanel3;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			//清除缓存
			Response.Expires = 0 ;

			//设置JS支持路径
			string ApplicationPath		= DataChecker.ToApplicationPath(Request.ApplicationPath);
			this.WebPanel1.JavaScriptFileName =   ApplicationPath+"/aspnet_client/infragistics/20053/scripts/ig_WebPanel.js";
			this.WebPanel1.ImageDirectory =  ApplicationPath+"/aspnet_client/infragistics/images/";
			this.WebPanel2.JavaScriptFileName =  ApplicationPath+"/aspnet_client/infragistics/20053/scripts/ig_WebPanel.js";
			this.WebPanel2.ImageDirectory =  ApplicationPath+"/aspnet_client/infragistics/images/";
			this.WebPanel3.JavaScriptFileName =  ApplicationPath+"/aspnet_client/infragistics/20053/scripts/ig_WebPanel.js";
			this.WebPanel3.ImageDirectory =  ApplicationPath+"/aspnet_client/infragistics/images/";
			

			//获取传来的参数
			_VoucherId = Request.QueryString["voucherId"];
			_VoucherCode = Request.QueryString["voucherCode"];
			_VoucherType = Request.QueryString["voucherType"];
			_Path = Request.QueryString["path"];
			
			//生成单据框----------------------------------
			System.Web.UI.WebControls.Literal mReport = (System.Web.UI.WebControls.Literal)this.WebPanel1.FindControl("Literal1");
			string url = GetUrl();
			// The URL is attribute-encoded because it is written inside a double-quoted src value;
			// an unmatched voucher type gives an empty src.
			mReport.Text = string.Format("<iframe id='voucher' src=\"{0}\" width='100%' height='100%' frameborder='0' marginwidth='4' marginheight='4'></iframe>", HttpUtility.HtmlAttributeEncode(url));
			//生成审核历史框-----------------------------
			AuditHistory mAuditHistory = (AuditHistory)this.WebPanel2.FindControl("AuditHistory1");
			mAuditHistory.VoucherId = _VoucherId;
			mAuditHistory.VoucherCode = _VoucherCode;
			mAuditHistory.VoucherType = _VoucherType;
			//生成单据审批框
			Audit mAudit = (Audit)this.WebPanel3.FindControl("Audit1");
			mAudit.VoucherId = _VoucherId;
			mAudit.VoucherCode = _VoucherCode;
			mAudit.VoucherType = _VoucherType;
		}
		
		public string GetUrl()
		{
			string retUrl = "" ; 
			// The id is URL-encoded before insertion, so an id "a b" becomes "a+b" in
			// "../LeaveEdit.aspx?id=a+b&role=3".
			string voucherId = HttpUtility.UrlEncode(_VoucherId);

			//判断单据类型，返回单据URL
			//HM
			if (_VoucherType.StartsWith("HR.Biz"))
			{
				string bType = "";
				// bizType is always passed empty here.
				retUrl = string.Format("../HMEdit.aspx?id={0}&bizType={1}&role=3" , voucherId , bType ); 
			}

			//release v1.2---------2005.09.16--------------------------------------
			//Entity: "HR.Leave
			if ( _VoucherType == "HR.Leave" )
			{
				retUrl = string.Format("../LeaveEdit.aspx?id={0}&role=3" , voucherId ); 
			}
			//Entity: "HR.Errand
			if ( _VoucherType == "HR.Errand" )
			{
				retUrl = string.Format("../ErrandEdit.aspx?id={0}&role=3" , voucherId ); 
			}

			//Entity: "HR.Vac
			if ( _VoucherType == "HR.Vac" )
			{
				retUrl = string.Format("../VacEdit.aspx?id={0}&role=3" , voucherId ); 
			}
			
			//Entity: "HR.OverTimeResult
			if ( _VoucherType == "HR.OverTimeResult" )
			{
				retUrl = string.Format("../OverTimeResultEdit.aspx?id={0}&role=3" , voucherId ); 
			}
			//Entity: "HR.OverTimeToRest
			if ( _VoucherType == "HR.OverTimeToRest" )
			{
				retUrl = string.Format("../OverTimeToRestEdit.aspx?id={0}&role=3" , voucherId ); 
			}

			//--------------------------------------
			return retUrl ; 

		}	 

	}
}
