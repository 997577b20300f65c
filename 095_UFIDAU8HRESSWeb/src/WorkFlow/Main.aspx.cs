/*
 * Prepares the workflow main page. It passes the role query value to BizList1 and turns on its
 * time and attendance features only when the account has a start date recorded for the TM
 * subsystem. Just before rendering, it copies BizList1.Target into Hidden1.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	/// <summary>
	/// WorkFlowMain 的摘要说明。
	/// </summary>
	public class Main : BasePage
	{
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        /// <summary>
        /// 业务列表部分
        /// </summary>
        protected UFIDA.U8.HR.ESS.Web.WorkFlow.Common.BizList BizList1;
        /// <summary>
        /// 隐藏域
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
            string sRole = Request.QueryString["role"];
            BizList1.Role = sRole;
            IDbSession session = DbSessionFactory.CreateDbSession(this.UserSession.ConnectionString, false);
            // Reads the start date of subsystem "TM" for the current account from the row marked
            // iYear 9999. Both values are quoted with DataChecker.QuotedStr.
            string sql = string.Format("SELECT dsuboridate FROM ufsystem..ua_account_sub WHERE cacc_id={0} AND csub_id={1} AND iYear=9999", DataChecker.QuotedStr(this.UserSession.Account), DataChecker.QuotedStr("TM"));
            object obj = session.GetScalar(sql);
            // No row and a NULL date both mean the TM subsystem is not enabled.
            if (obj == null || obj == System.DBNull.Value)
            {
                BizList1.TMEnabled = false;
            }
            else
            {
                BizList1.TMEnabled = true;
            }
			// By PreRender the postback events have run, so Hidden1 receives the value Target has
			// at the end of this request.
			this.PreRender+=new EventHandler(Main_PreRender);
        }
        /// <summary>
        /// main的PreRender时间处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_PreRender(object sender, EventArgs e)
        {
            Hidden1.Value = this.BizList1.Target;
        }
	}
}
