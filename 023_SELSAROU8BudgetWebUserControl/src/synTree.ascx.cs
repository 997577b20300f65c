/*
 * Fills a tree view with one top-level node per record returned by SynFacade.SelectAll, which is
 * built from the current user's login data. Page_Load builds the tree only on the first request,
 * and ShowForms is public, so other code can call it again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Microsoft.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Facade;

using SELSARO.U8.Budget.Web.Common;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Web.UserControl
{
    public class SynTree : UserControlBase
    {
        protected TreeView TreeView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip the rebuild.
            if (!IsPostBack)
            {
                ShowForms(true);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
        }

        public void ShowForms(bool bNeedCheckBox)
        {
            // Clearing first means repeated calls replace the nodes instead of appending
            // duplicates.
            TreeView1.Nodes.Clear();
            LoginData ld = this.GetLoginData();
            SynFacade vendorTypeFacade = new SynFacade(ld);
            SynStyleCollection array = vendorTypeFacade.SelectAll();

            foreach (SynStyle vendorType in array)
            {
                TreeNode tn = new TreeNode();
                // For code "01" and name "Sales", the label reads "(01) Sales", while the node ID
                // holds only "01".
                tn.Text = "(" + vendorType.SynCode + ") " + vendorType.SynName;
                tn.ID = vendorType.SynCode;
                TreeView1.Nodes.Add(tn);
            }
        }
    }
}
