/*
 * Shows the audit history of one voucher, which is picked by three query-string values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.WebControls;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow.Common
{
    public class AuditProcess : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label Lbl_Title;
        protected AuditHistory AuditHistory1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Zero expiry makes the browser fetch the page again each time, so the history is
            // never taken from its cache.
            Response.Expires = 0;
            // Appending "" turns a missing parameter, which is null, into an empty string before
            // it reaches the control.
            AuditHistory1.VoucherId = Request.QueryString["VoucherId"] + "";
            AuditHistory1.VoucherType = Request.QueryString["VoucherType"] + "";
            AuditHistory1.VoucherCode = Request.QueryString["VoucherCode"] + "";
        }
    }
}
