/*
 * Shows a report card for the current user, reading the report id, key column and key value from
 * the query string. It rejects a non-integer id, and when the key is cpsn_num it refuses any value
 * other than the signed-in user. The values then go to the Card control to bind, and any failure
 * is written to the response as plain text.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web
{
	/// <summary>
	/// _Card 的摘要说明。
	/// </summary>
	public class _Card : BasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Card Card1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            Response.Expires = -1;
            string id = Request.QueryString["id"];
            // Key and value are lower-cased, so "A001" and "a001" are treated alike; both
            // parameters must be present.
            string key = Request.QueryString["key"].ToLower();
            string keyval = Request.QueryString["val"].ToLower();
            if (!DataChecker.IsInt(id))
            {
                Response.Write("报表编号必须是整数!");
                Response.End();
                return;
            }
            // Only the cpsn_num key is compared with the user; other keys reach the Card without
            // this comparison.
            if (key == "cpsn_num" && keyval != UserSession.User.ToLower())
            {
                Response.Write("非法访问!");
                Response.End();
                return;
            }
            try
            {
                Card1.RptId = int.Parse(id);
                Card1.Key = key;
                Card1.KeyValue = keyval;
                Card1.BindData();
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
                Response.End();
            }
        }

		#region Web Form 设计器生成的代码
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
