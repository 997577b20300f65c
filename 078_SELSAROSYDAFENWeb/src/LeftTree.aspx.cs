/*
 * Page for the function tree on the standard ASP.NET TreeView control. Page_Load does no work, and
 * InitializeTree reads the function rows through FuncAccess with the system connection string from
 * session, then points a TreeViewBuilderByDataSet at the FuncInfo table for node id, text, URL,
 * target and parent id.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web
{
    /// <summary>
    /// 功能树
    /// </summary>
    /// 
    public class LeftTree : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm TabTree;
        protected System.Web.UI.WebControls.TreeView TreeView1;

        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

        private void InitializeTree()
        {
            // Throws NullReferenceException if the session has no system connection string.
            FuncAccess funcacc = new FuncAccess(Session[PageBase.SESSION_SYSCONNSTR].ToString());
            FuncData funcdata = funcacc.GetFuncs();

            TreeViewBuilderByDataSet tvbuilder = new TreeViewBuilderByDataSet();
            tvbuilder.DT = funcdata.Tables["FuncInfo"];
            tvbuilder.NodeIdColumn = "FuncID";
            tvbuilder.NodeTextColumn = new ShowManagerSimple("FuncName");
            tvbuilder.NodeUrlColumn = "FuncUrl";
            tvbuilder.ParentNodeIdColumn = "FatherId";
            tvbuilder.RootTag = null;
            tvbuilder.NodeTargetColumn = "FuncTarget";
        }
    }
}
