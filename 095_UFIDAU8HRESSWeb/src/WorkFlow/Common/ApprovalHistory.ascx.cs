/*
 * User control that shows one voucher's approval history in DataGrid1. The host sets VoucherType
 * and VoucherId. Binding is deferred to PreRender, hooked up in Page_Load, so values the host
 * assigns during its own load or event handlers are in place when WorkFlowService.GetAuditHistory
 * runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow.Common
{
	/// <summary>
	///		ApprovalHistory 的摘要说明。
	/// </summary>
	public class AuditHistory : UFIDA.U8.HR.WEB.Common.BaseControl
	{
		private string _VoucherId;
		private string _VoucherCode;
		private string _VoucherType;
		public string VoucherId
		{
			get
			{
				return _VoucherId;
			}
			set
			{
				_VoucherId = value;
			}
		}
		public string VoucherCode
		{
			get
			{
				return _VoucherCode;
			}
			set
			{
				_VoucherCode = value;
			}
		}
		public string VoucherType
		{
			get
			{
				return _VoucherType;
			}
			set
			{
				_VoucherType = value;
			}
		}
		
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			this.PreRender += new EventHandler(AuditHistory_PreRender);
		}
		private void AuditHistory_PreRender(object sender, EventArgs e)
		{
			WorkFlowService wf = new WorkFlowService();
			wf.UserSession		= UserSession;
			// If the host never sets them, both values are passed as null.
			DataGrid1.DataSource = wf.GetAuditHistory(VoucherType,VoucherId);
			DataGrid1.DataBind();
		}
	}
}
