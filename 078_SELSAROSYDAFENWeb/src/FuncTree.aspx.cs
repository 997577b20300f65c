/*
 * Builds the function navigation tree on every request: FuncAccess reads the function rows over
 * the system connection string held in session, and TreeViewBuilderByDataSet turns the FuncInfo
 * table into TreeView1 nodes, hanging each row under the row whose FuncID equals its FatherId.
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
    public class FuncTree : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm TabTree;
        protected Microsoft.Web.UI.WebControls.TreeView TreeView1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // There is no IsPostBack check, so the function rows are read again and the tree is
            // rebuilt on postbacks too.
            this.InitializeTree();
        }

        private void InitializeTree()
        {

            // Session[...].ToString() throws NullReferenceException when the session holds no
            // system connection string, for example after the session has expired.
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

            tvbuilder.Build(this.TreeView1);
            this.TreeView1.ExpandLevel = 1;
        }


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
    }
}
