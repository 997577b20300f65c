/*
 * Lists the signed-in user's vacation applications and lets browser script delete or submit them
 * through Ajax methods. Page_Load registers the page for Ajax, reads the role from the query
 * string, builds a creator-and-role filter, creates the Vac business object and wires row binding.
 * It sets the pager's record count on the first load. The LoadData override then fetches one
 * sorted page with the same filter and binds it. Role "1" shows Panel1, leaves out the person and
 * department codes and makes row clicks also call nav().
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
    /// VacList 的摘要说明。
    /// </summary>
    public class VacList : ListPage
    {
        protected HtmlForm Form2;
        protected UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected VoucherList VoucherList1;
        protected Pager Pager1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UFIDA.U8.HR.ESS.Web.Gaper Gaper1;
        /// <summary>
        /// Stored in view state; null or empty reads as "0", so only the exact value "1" switches
        /// to the role-"1" layout.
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
        private UFIDA.U8.HR.WorkFlow.TM.Vac vac = null;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string url = DataChecker.ToApplicationPath(Request.ApplicationPath);
            this.UltraWebToolbar1.JavaScriptFileNameCommon = url + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            this.UltraWebToolbar1.JavaScriptFileName = url + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            this.UltraWebToolbar1.ImageDirectory = url + "/aspnet_client/infragistics/images/";
            
            // Makes Delete and Submit below callable from client script.
            Ajax.Utility.RegisterTypeForAjax(typeof(VacList));
            // Concatenating "" turns a missing query parameter into "", which the getter reports
            // as "0".
            this.role = Request.QueryString["role"] + "";
            // Quotes in the user or role are doubled first, e.g. a'b becomes a''b, so the value
            // stays inside its quotes in the filter.
            string filter = string.Format("Creater='{0}' and role='{1}'", EscapeSql(this.UserSession.User), EscapeSql(role));
            vac = new Vac(filter);
            vac.UserSession = this.UserSession;
            
                // Called on every request, so the row handler and Panel1's visibility are set
                // again before each bind.
                SetContext();
           
            if (!IsPostBack)
            {
                // The total is counted only on the first load; postbacks do not recount it here.
                this.Pager1.RecordCount = vac.GetCount();
            }

            if (role == "1")
            {
                // Role "1" shows four fields; the other list adds PsnCode and DptCode in front.
                this.VoucherList1.Filter = "Type,BeginTime,EndTime,Status";
            }
            else
            {
                this.VoucherList1.Filter = "PsnCode,DptCode,Type,BeginTime,EndTime,Status";
            }
           
            VoucherList1.View = GetEntityView("hr_tm_Vac_app");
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
            // A null or empty sort string falls back to "CreateOn DESC", newest first.
            if (VoucherList1.SortString == "" || VoucherList1.SortString == null)
            {
                SortString = "CreateOn DESC";
            }
            else
            {
                SortString = VoucherList1.SortString;
            }
            // Rebuilt with the same rule as in Page_Load, so the page data matches the counted
            // records.
            string filter = string.Format("Creater='{0}' and role='{1}'", EscapeSql(this.UserSession.User), EscapeSql(role));
            // Pager1 supplies the page size and index, so only one page is fetched.
            VoucherList1.Entitys = this.vac.GetVacList(SortString, Pager1.PageSize, Pager1.PageIndex, filter);
            VoucherList1.DataBind();
        }

        /// <summary>
        /// Returns "" on success; otherwise it returns the exception message, including one raised
        /// by CheckJZ, which runs before the delete.
        /// </summary>
        [Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
        public string Delete(string keys, string type, string role)
        {
            try
            {
                CheckJZ();
                // A separate Vac without a filter is created for this call rather than reusing the
                // field set in Page_Load.
                vac = new Vac();
                vac.UserSession = UserSession;
                vac.Delete(keys, type, role);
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
                vac = new Vac();
                vac.UserSession = UserSession;
                // Whatever string Vac.Submit returns goes back to the caller; an exception becomes
                // its message.
                return vac.Submit(keys);
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
        {
            // Double-clicking a row calls the client function edit().
            e.Row.Attributes.Add("ondblclick", "edit();");

            UFIDA.U8.HR.Framework.Entity.HR_TM_Vac_App entity = (HR_TM_Vac_App)e.Row.Entity;


            // The cast expects a CheckBox as the first control of the first cell and throws
            // otherwise.
            CheckBox cb = (CheckBox)e.Row.Cells[0].Controls[0];
            // Only status "0" leaves the box enabled; every other status disables it.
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
                // Appends to the existing handler, e.g. "sel(this);" becomes "sel(this);nav();".
                string onclick=e.Row.Attributes["onclick"] + "nav();";
                e.Row.Attributes.Add("onclick", onclick);
            }
        }

        #region Web 窗体设计器生成的代码

        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
