/*
 * Copies the attachment context (subId, moduleId, recordId, mode) from the query string into the
 * Affix control on every request, and hands the control the page's MsgBox for its messages. If the
 * request has no uploadId, the page redirects to Affix.aspx with the same four values and a new
 * GUID as uploadId, so the control only goes on to work under a request that carries one.
 */
namespace UFIDA.U8.HR.ESS.Web
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Biz.SS;

	/// <summary>
	///		_Affix1 的摘要说明。
	/// </summary>
	public class _Affix1 : BasePage
	{
		protected Affix Affix1;
		protected MsgBox MsgBox1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			string subId = Request.QueryString["subId"];
			string moduleId = Request.QueryString["moduleId"];
			string recordId = Request.QueryString["recordId"];
			string mode = Request.QueryString["mode"];

			Affix1.SubId = subId;
			Affix1.ModuleId = moduleId;
			Affix1.RecordId = recordId;
			Affix1.Mode = mode;
			Affix1.MsgBoxCtrl = this.MsgBox1;

			if ((Request.QueryString["uploadId"] == null)||
				(Request.QueryString["uploadId"] == ""))
			{
				
				// Response.Redirect ends the current response here, so the rest of the page
				// lifecycle does not run for a request without an uploadId.
				RedirectToNewUpload(subId, moduleId, recordId, mode);
			}

		}

		private void RedirectToNewUpload(string subId, string moduleId, string recordId, string mode)
		{
			string url = string.Format(
				"Affix.aspx?subId={0}&moduleId={1}&recordId={2}&mode={3}&uploadId={4}",
				subId, moduleId, recordId, mode, Guid.NewGuid().ToString());
			Response.Redirect(url);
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
