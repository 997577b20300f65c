/*
 * Lists leave applications created by the current user for the role passed in the query string,
 * and exposes Delete and Submit as Ajax methods. Page_Load builds a filtered Leave object and, on
 * the first request only, puts its count into the pager. It also configures the list's filter
 * fields and view. LoadData, invoked through the ListPage base, fetches one page using the pager's
 * size and index and the list's sort. Each bound row allows selection only while its status is
 * "0".
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.DbAccess;
using Infragistics.WebUI.Shared;
using UFIDA.U8.HR.Framework.Biz;


using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using Ajax;
using UFIDA.U8.HR.WorkFlow.TM;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
    /// <summary>
    /// LeaveList 的摘要说明。
    /// </summary>
    public class LeaveList : ListPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected VoucherList VoucherList1;
        protected Pager Pager1;

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);

            

        }



        private void InitializeComponent()
        {

        }
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Registers the class so client script can call its [AjaxMethod] members Delete and
            // Submit.
            Ajax.Utility.RegisterTypeForAjax(typeof(LeaveList));

            #region css样式与工具栏
            string appPath = DataChecker.ToApplicationPath(Request.ApplicationPath);

            this.UltraWebToolbar1.JavaScriptFileNameCommon = appPath + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            this.UltraWebToolbar1.JavaScriptFileName = appPath + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            this.UltraWebToolbar1.ImageDirectory = appPath + "/aspnet_client/infragistics/images/";

            // Stored through the role property, so a missing or empty value later reads back as
            // "0".
            role = Request.QueryString["role"];
            // Single quotes are doubled before the values enter the SQL filter, e.g. O'Neil
            // becomes O''Neil.
            string strwhere = string.Format("Creater='{0}' and role='{1}'", EscapeSql(UserSession.User), EscapeSql(role));

            // Rebuilt on every request because fields do not survive between requests; its count
            // is read only on the first request, and postbacks reuse the count the pager keeps in
            // ViewState.
            leave = new Leave(strwhere);
            leave.UserSession = this.UserSession;                

            // The row handler must be attached on every load because event subscriptions are not
            // persisted across requests.
            SetContext();
            
            //记录总数
            if (!IsPostBack)              
                this.Pager1.RecordCount = leave.GetCount();

            //数据列表导入
            this.VoucherList1.Filter = "PsnCode,DptCode,BeginTime,EndTime,Type,Status";
            this.VoucherList1.View = this.GetEntityView("hr_tm_Leave_app");
            #endregion
        }

        private void SetContext()
        {
            this.VoucherList1.RowDataBound += new VoucherListRowEventHandler(this.VoucherList1_RowDataBound);
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private string role
        {
            get
            {
                if (ViewState["role"] == null || (string)ViewState["role"] == "")
                    return "0";

                return (string)ViewState["role"];
            }
            set 
            {
                ViewState["role"] = value; 
            }
        }

        Leave leave = null;

        /// <summary>
		/// 通过存储过程获得数据并绑定到列表上
		/// </summary>
		protected override void LoadData()
		{
			// When the list has no sort string, the newest applications come first by CreateOn.
			string orderBy = "";

			//获得排序字符
			if (this.VoucherList1.SortString == ""|| this.VoucherList1.SortString==null)
			{
				orderBy = "CreateOn DESC";
			}
			else
				orderBy = this.VoucherList1.SortString;


            // Same filter as in Page_Load; the pager's 1-based PageIndex is passed to GetLeaveList
            // as is.
            string strwhere = string.Format("Creater='{0}' and role='{1}'", EscapeSql(UserSession.User), EscapeSql(role));
            
            //加载页面记录
            this.VoucherList1.Entitys = leave.GetLeaveList(orderBy,this.Pager1.PageSize, Pager1.PageIndex,strwhere);

            this.VoucherList1.DataBind();
		}

        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public string Delete(string keys)
        {
            try
            {
                // CheckJZ runs before any deletion; an exception it throws ends up in the returned
                // message.
                CheckJZ();

                // A new Leave with no filter is built here instead of reusing the field.
                leave = new Leave();
                leave.UserSession = this.UserSession;

                return leave.Delete(keys);
            }
            catch (Exception ex)
            {
                // Failures are returned as text, so the client receives either Leave.Delete's
                // result or the exception message.
                return ex.Message;
            }            
        }

        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public string Submit(string keys)
        {
            try
            {
                leave = new Leave();
                leave.UserSession = this.UserSession;
                return leave.Submit(keys);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }            
        }

        //数据列表行绑定触发事件
        private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
        {
            // A double-click on the row calls the client-side edit() function.
            e.Row.Attributes.Add("ondblclick", "edit();");
            HR_TM_Leave_App Entity = (HR_TM_Leave_App)e.Row.Entity;

            // The first cell's first control is the row checkbox; only status "0" rows stay
            // selectable for Delete and Submit.
            CheckBox ck = (CheckBox)e.Row.Cells[0].Controls[0];
            if (DataChecker.ToStr(Entity.Status.Value) == "0")
            {
                ck.Enabled = true;
            }
            else
            {
                ck.Enabled = false;
            }
        }
    }
}
