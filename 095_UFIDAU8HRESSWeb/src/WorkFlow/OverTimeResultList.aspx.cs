/*
 * Lists the current user's overtime result applications from the "HR_TM_OverTimeResult_App" view,
 * with paging, sorting, and Ajax Delete and Submit calls for client script. The query value "role"
 * is stored in ViewState and picks the layout. Role "1" shows Panel1, leaves the person-code
 * filter out and appends navigation to row clicks. Page_Load builds an OverTimeResult limited to
 * this creator and role and counts its records on the first request. The ListPage base later calls
 * LoadData to fetch the current page. Rows whose status differs from "0" have their check box
 * disabled.
 */
using System;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.WorkFlow.HM;
using UFIDA.U8.HR.WorkFlow.TM;
using CheckBox = System.Web.UI.WebControls.CheckBox;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
    public class OverTimeResultList : ListPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
        protected Pager Pager1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected Gaper Gaper1;

        #region 变量
        /// <summary>
        /// Filled in Page_Load for counting and paging. The Ajax methods replace it with their own
        /// instances.
        /// </summary>
        OverTimeResult overTimeResult = null;
        #endregion

        #region 属性
        /// <summary>
        /// Gives "0" when ViewState holds null or an empty string, so pages opened without a role
        /// act as role "0".
        /// </summary>
        private string role
        {
            get
            {
                if (this.ViewState["role"] == null || (string)this.ViewState["role"] == "")
                {
                    return "0";
                }
                else
                {
                    return (string)this.ViewState["role"];
                }
            }
            set
            {
                this.ViewState["role"] = value;
            }
        }
        #endregion

        #region
        protected void Page_Load(object sender, EventArgs e)
        {
            string appPath = DataChecker.ToApplicationPath(Request.ApplicationPath);
            UltraWebToolbar1.JavaScriptFileNameCommon = appPath + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            UltraWebToolbar1.JavaScriptFileName = appPath + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            UltraWebToolbar1.ImageDirectory = appPath + "/aspnet_client/infragistics/images/";

            // The empty-string append makes a missing value "", which the getter reports as "0".
            role = Request.QueryString["role"] + "";

            Ajax.Utility.RegisterTypeForAjax(typeof(OverTimeResultList));

            // Single quotes in role are doubled to keep the quoted filter literal intact.
            string expStr = string.Format("Creater='{0}' and role='{1}'", this.UserSession.User, role.Replace("'", "''"));
            overTimeResult = new OverTimeResult(expStr);
            overTimeResult.UserSession = this.UserSession;

            // Depends on role being stored first. It rewires the row handler on every request,
            // because event wiring isn't kept between requests.
            this.SetContext();

            if (!IsPostBack)
            {
                // The pager's record count is computed only on the first request.
                Pager1.RecordCount = overTimeResult.GetCount();
            }
            if (role == "1")
            {
                // Role "1" filters on its own fields only, without person code.
                VoucherList1.Filter = "Type,dJbDate,BeginTime,EndTime,Hours,Status";
            }
            else
            {
                VoucherList1.Filter = "PsnCode,dJbDate,Type,BeginTime,EndTime,Hours,Status";
            }
            VoucherList1.View = this.GetEntityView("HR_TM_OverTimeResult_App");
        }
        private void SetContext()
        {
            VoucherList1.RowDataBound += new VoucherListRowEventHandler(VoucherList1_RowDataBound);

            if (role == "1")
            {
                Panel1.Visible = true;
            }
            else
            { 
                Panel1.Visible = false;
            }
        }
        #endregion

        #region 装载
        protected override void LoadData()
        {
            string sortString = "";
            // Falls back to CreateOn descending when the list has no sort string.
            if (this.VoucherList1.SortString == "" || this.VoucherList1.SortString == null)
            {
                sortString = "CreateOn DESC";
            }
            else
            {
                sortString = this.VoucherList1.SortString;
            }

            // Uses the same user and role as the filter passed to the constructor above.
            string condition = string.Format("Creater='{0}' and role='{1}'", this.UserSession.User, role.Replace("'", "''"));
            VoucherList1.Entitys = overTimeResult.GetOverTimeResultList(sortString, Pager1.PageSize, Pager1.PageIndex, condition);
            this.VoucherList1.DataBind();
        }
        #endregion

        #region 删除
        /// <summary>
        /// Builds its own OverTimeResult because the field is set only by Page_Load. The role
        /// argument comes from the client and hides the property. The string from
        /// OverTimeResult.Delete is returned as is.
        /// </summary>
        [Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
        public string Delete(string keys, string type, string role)
        {
            try
            {
                CheckJZ();
                overTimeResult = new OverTimeResult();
                overTimeResult.UserSession = this.UserSession;
                // Reached only when CheckJZ above does not throw.
                return overTimeResult.Delete(keys, type, role);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region 提交
        /// <summary>
        /// Passes back the string from OverTimeResult.Submit, or the exception message when it
        /// throws.
        /// </summary>
        [Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
        public string Submit(string keys)
        {
            try
            {
                overTimeResult = new OverTimeResult();
                overTimeResult.UserSession = this.UserSession;
                return overTimeResult.Submit(keys);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region 事件
        private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
        {
            e.Row.Attributes.Add("ondblclick", "edit();");
            HR_TM_OverTimeResult_App entity = (HR_TM_OverTimeResult_App)e.Row.Entity;
            // The first control of cell 0 must be the row check box, which stays enabled only for
            // status "0".
            CheckBox ckbox = (CheckBox)e.Row.Cells[0].Controls[0];
            //如已提交，不能删除
            if (DataChecker.ToStr(entity.Status.Value) == "0")
            {
                ckbox.Enabled = true;
            }
            else
            {
                ckbox.Enabled = false;
            }

            //导航
            if (role == "1")
            {
                // Keeps any existing onclick script and adds nav(); after it, so a missing
                // attribute yields "nav();".
                string tem = e.Row.Attributes["onclick"] + "nav();";
                e.Row.Attributes.Add("onclick", tem);
            }

        }
        #endregion
    }
}
