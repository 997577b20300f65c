/*
 * Lists the signed-in user's overtime-to-rest applications and lets browser script delete or
 * submit them through Ajax methods. Page_Load reads the role from the query string, builds a
 * creator-and-role filter, creates the OverTimeToRest business object and wires row binding. It
 * sets the pager's record count on the first load. The LoadData override then fetches one sorted
 * page with the same filter and binds it. Role "1" shows Panel1, leaves PsnCode out of the list's
 * fields and makes row clicks also call nav().
 */
namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using UFIDA.U8.HR.Framework.WebControls;
    using UFIDA.U8.HR.WorkFlow.TM;
    using UFIDA.U8.HR.WEB.Common;
    using Ajax;
    using UFIDA.U8.HR.Framework;
    using UFIDA.U8.HR.Framework.Entity;
    using Infragistics.WebUI.UltraWebToolbar;

    /// <summary>
    /// OverTimeToRestList 的摘要说明。
    /// </summary>
    public class OverTimeToRestList : ListPage
    {
        protected HtmlForm Form2;
        protected UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected VoucherList VoucherList1;
        protected Pager Pager1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UFIDA.U8.HR.ESS.Web.Gaper Gaper1;
        /// <summary>
        /// Kept in view state; a missing or empty value reads as "0", so any value other than "1"
        /// gets the non-"1" layout.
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
        private UFIDA.U8.HR.WorkFlow.TM.OverTimeToRest overTimeToRest = null;
        public string url = "";
        protected void Page_Load(object sender, System.EventArgs e)
        {
            url = DataChecker.ToApplicationPath(Request.ApplicationPath);
            this.UltraWebToolbar1.JavaScriptFileNameCommon = url + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            this.UltraWebToolbar1.JavaScriptFileName = url + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            this.UltraWebToolbar1.ImageDirectory = url + "/aspnet_client/infragistics/images/";
           
            // Appending "" turns a missing query value into "", which the getter then reports as
            // "0".
            this.role = Request.QueryString["role"] + "";
            // Single quotes in the user or role are doubled before going into the filter, e.g. a'b
            // becomes a''b.
            string filter = string.Format("Creater='{0}' and role='{1}'", EscapeSql(this.UserSession.User), EscapeSql(role));
            // Registers this page type so client script can call the Delete and Submit methods
            // below.
            Ajax.Utility.RegisterTypeForAjax(typeof(OverTimeToRestList));
            overTimeToRest = new OverTimeToRest(filter);
            overTimeToRest.UserSession = this.UserSession;
       
                // Runs on postbacks too, so the RowDataBound handler is attached on every request
                // before any binding happens.
                SetContext();
            
            if (!IsPostBack)
            {
                // The count is fetched only on the first load and is not recomputed here on
                // postbacks.
                this.Pager1.RecordCount = overTimeToRest.GetCount();
            }

            if (role == "1")
            {
                // A comma-separated list of fields to show; role "1" omits PsnCode.
                this.VoucherList1.Filter = "BeginTime,EndTime,Status,Remark";
            }
            else
            {
                this.VoucherList1.Filter = "PsnCode,BeginTime,EndTime,Status,Remark";
            }

            VoucherList1.View = GetEntityView("hr_tm_overtimetorest_app");
        }

        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void SetContext()
        {
            this.VoucherList1.RowDataBound += new VoucherListRowEventHandler(VoucherList1_RowDataBound);
            if (role == "1")
            {
                this.Panel1.Visible = true;
            }
            else
            {
                this.Panel1.Visible = false;
            }
        }


        protected override void LoadData()
        {
            string SortString = "";
            // An empty or null sort from the list falls back to newest first by CreateOn.
            if (VoucherList1.SortString == "" || VoucherList1.SortString == null)
            {
                SortString = "CreateOn DESC";
            }
            else
            {
                SortString = VoucherList1.SortString;
            }
            string filter = string.Format("Creater='{0}' and role='{1}'", EscapeSql(this.UserSession.User), EscapeSql(role));
            // Page size and index come from Pager1, so only the current page of records is
            // requested.
            VoucherList1.Entitys = this.overTimeToRest.GetOverTimeToRestList(SortString, Pager1.PageSize, Pager1.PageIndex, filter);
            VoucherList1.DataBind();
        }

        /// <summary>
        /// Returns "" on success or the exception message on failure, so the caller can tell the
        /// two apart by an empty result.
        /// </summary>
        [Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
        public string Delete(string keys, string type, string role)
        {
            try
            {
                // CheckJZ runs before the delete; any exception it throws is returned as the
                // message and the delete does not run.
                CheckJZ();
                // A new business object without a filter is built here instead of reusing the
                // field set in Page_Load.
                overTimeToRest = new OverTimeToRest();
                overTimeToRest.UserSession = UserSession;
                overTimeToRest.Delete(keys, type, role);
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        [Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
        public string Submit(string keys)
        {
            try
            {
                overTimeToRest = new OverTimeToRest();
                overTimeToRest.UserSession = UserSession;
                // The business object's result string is returned as is; an exception is turned
                // into its message instead.
                return overTimeToRest.Submit(keys);
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
        {
            // Each row calls the client function edit() on double click.
            e.Row.Attributes.Add("ondblclick", "edit();");

            UFIDA.U8.HR.Framework.Entity.HR_TM_OverTimeToRest_App entity = (HR_TM_OverTimeToRest_App)e.Row.Entity;


            // This expects the first control of the first cell to be a CheckBox; the cast throws
            // if it is not.
            CheckBox cb = (CheckBox)e.Row.Cells[0].Controls[0];
            // Only rows whose Status is "0" can be checked; any other status disables the box.
            if (DataChecker.ToStr(entity.Status.Value) == "0")
            {
                cb.Enabled = true;
            }
            else
            {
                cb.Enabled = false;
            }

            if (role == "1")
            {
                // The call is appended to any existing handler, e.g. "sel(this);" becomes
                // "sel(this);nav();".
                string onclick = e.Row.Attributes["onclick"] + "nav();";
                e.Row.Attributes.Add("onclick", onclick);
            }
        }
    }
}
