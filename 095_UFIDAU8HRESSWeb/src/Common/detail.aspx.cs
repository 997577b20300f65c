/*
 * Empty page code-behind: it only declares the form and text box fields that the markup binds to,
 * and its load handler does nothing, so the page shows only what its markup defines.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace UFIDA.U8.HR.ESS.Web.Common
{
	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR;
	using UFIDA.U8.HR.Framework.Entity;
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.DbAccess;
	using UFIDA.U8.HR.Framework.EM;
	using UFIDA.U8.HR.Framework.WebControls;
	using UFIDA.U8.HR.Framework.Biz;

	/// <summary>
	/// Detail 的摘要说明。
	/// </summary>
	public class Detail : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.TextBox TextBox1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
