/*
 * Shows a read-only list from the hr_tr_subjectscore entity view, filtered by the id given in the
 * query string. Page_Load reads that id, creates the facade with the user's session and sets up
 * the list. LoadData then fills the list through that facade, so it relies on Page_Load having run
 * first in the same request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.ESS
{
	public class ARItem : ListPage
    {
        #region 声明
        private ARFacade facade;
        private string _Id;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
        #endregion

        #region 加载
        protected void Page_Load(object sender, EventArgs e)
        {
            // Null when the query string has no id; it is passed to GetSubjectList as it is.
            _Id = Request.QueryString["id"];
            
            facade = new ARFacade();
            facade.UserSession = UserSession;
            VoucherList1.ShowCheckBox = false;
            VoucherList1.View = GetEntityView("hr_tr_subjectscore");

        }
        #endregion
        protected override void LoadData()
        {
            VoucherList1.Entitys = facade.GetSubjectList(_Id);
            VoucherList1.DataBind();
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
