/*
 * Shows an editable list of education records from the "hr_hi_edu" view and exposes an Ajax Delete
 * for client script. On the first request, a user without table permission on "hr_hi_edu" gets the
 * first five toolbar buttons disabled. On every request a database session is opened, the list is
 * filled from PsnEdu.GetEduList in its current or default sort, and the session is closed again.
 * The row handler checks the edit button's state, so double-click editing follows the same
 * permission.
 */
using System;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.Biz;

public class _PsnEduList : UFIDA.U8.HR.WEB.Common.EditPage
{
    protected UFIDA.U8.HR.ESS.Web.Pager Pager1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
    protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;

    PsnEdu edu = new PsnEdu();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        Ajax.Utility.RegisterTypeForAjax(typeof(_PsnEduList));            
        //权限控制  
        if (!this.IsPostBack)
        {
            PsnInfoAuth auth = new PsnInfoAuth();
            auth.UserSession = this.UserSession;
            // The buttons are picked by position 0 to 4, so reordering toolbar items in the markup
            // changes which actions get disabled.
            if(!auth.HasTableAuth("hr_hi_edu"))
            {
                TBarButton newBtn = this.UltraWebToolbar1.Items[0];
                newBtn.Enabled = false;
                TBarButton editBtn = this.UltraWebToolbar1.Items[1];
                editBtn.Enabled = false;
                TBarButton delBtn = this.UltraWebToolbar1.Items[2];
                delBtn.Enabled = false;
                TBarButton subBtn = this.UltraWebToolbar1.Items[3];
                subBtn.Enabled = false;
                TBarButton unSubBtn = this.UltraWebToolbar1.Items[4];
                unSubBtn.Enabled = false;
            }
       }
       
        IDbSession dbSession = this.DbSession;
        try
        {
            dbSession.Open();
            IEntityManager entityManager = new HREntityManager(dbSession);
           
            edu.UserSession = this.UserSession;              
            VoucherList1.View = this.GetEntityView("hr_hi_edu");
            VoucherList1.Mode = EditMode.Live;

            string sortString = "";
            // An empty or null sort string falls back to ascending person number.
            if (this.VoucherList1.SortString == "" || this.VoucherList1.SortString == null)
            {
                sortString = "cpsn_num ASC";
            }
            else
            {
                sortString = this.VoucherList1.SortString;
            }
            // The list is refetched and rebound on every request, postbacks included.
            VoucherList1.Entitys = edu.GetEduList(sortString, 0, 0);
            this.VoucherList1.DataBind();
        }
        catch (Exception ex)
        {
            throw (ex);
        }
        finally
        {
            // Runs whether binding succeeded or threw, so the session opened above is always
            // closed.
            if (dbSession != null)
            {
                dbSession.Close();
            }
        }
    }
    /// <summary>
    /// RowDataBound
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void VoucherList1_RowDataBound(object sender, UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventArgs e)
    {
        // The row gets the double-click edit handler only while the edit button is enabled.
        // Page_Load disables that button when table permission is missing.
        TBarButton btnEdit = UltraWebToolbar1.Items[1];
        if (btnEdit.Enabled)
            e.Row.Attributes.Add("ondblclick", "edit();");
    }
    #region delete
    /// <summary>
    /// Called from client script through the Ajax library with read-write session access. Success
    /// returns an empty string, and failure returns the exception message.
    /// </summary>
    [Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
    public string Delete(string edus)
    {
        try
        {
            // If CheckJZ throws, its message is returned and edu.Delete is never reached.
            CheckJZ();
            edu.UserSession = this.UserSession;
            edu.Delete(edus);
            return "";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
    #endregion
    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }
    
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {    
        this.VoucherList1.RowDataBound += new UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventHandler(this.VoucherList1_RowDataBound);
    }
    #endregion     
}
