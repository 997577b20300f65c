/*
 * Test form that redirects to Common/audit.aspx, passing the three typed values in the query
 * string.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	/// <summary>
	/// AuditTest 的摘要说明。
	/// </summary>
    public class AuditTest : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.TextBox TextBox3;
        protected System.Web.UI.WebControls.Button Button1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // TextBox1, TextBox2 and TextBox3 fill voucherId, vouchercode and vouchertype in that
            // order, inserted as typed; the path is relative, so it resolves against this page's
            // folder.
            string sURl = string.Format("Common/audit.aspx?voucherId={0}&vouchercode={1}&vouchertype={2}"
                                                , TextBox1.Text
                                                , TextBox2.Text
                                                , TextBox3.Text); 
            // Redirect with a single argument ends the current response, so nothing after this
            // line runs.
            Response.Redirect(sURl);

        }
    }
}
