/*
 * Declares a workflow page with a form and a list bar control; its Page_Load is empty, so the
 * code-behind adds no behavior of its own.
 */
using AssistedSolutions.SlickUpload;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.WorkFlow.TM;
	using UFIDA.U8.HR.Framework.Entity;
	using UFIDA.U8.HR.WorkFlow.HM;

	/// <summary>
	///		BizList_E 的摘要说明。
	/// </summary>
	public class BizList_E : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected Infragistics.WebUI.UltraWebListbar.UltraWebListbar UltraWebListbar1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
