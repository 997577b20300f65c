/*
 * A page with one server form and an empty Page_Load, so its content comes only from its markup.
 */
namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Index_E 的摘要说明。
	/// </summary>
	public class Index_E : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
