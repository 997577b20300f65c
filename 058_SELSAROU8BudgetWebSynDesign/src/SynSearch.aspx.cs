/*
 * Builds a search page that shows the synthesis styles the logged-in user may analyse as tabs,
 * fills a version drop-down and shows the organisation tree. Page_Load calls InitTabStrip on every
 * request, postbacks included. InitTabStrip filters all styles by the user's permitted form codes
 * and adds one tab per permitted style. It puts the first permitted style's data into the hidden
 * WebTabControlXML field. Versions are added only on the first request.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Facade;
using SELSARO.U8.Budget.Web.Common;

namespace SELSARO.U8.Budget.Web.SynDesign
{
    public class SynSearch : PageBase
    {
        protected Microsoft.Web.UI.WebControls.ToolbarButton Print;
        protected Microsoft.Web.UI.WebControls.ToolbarButton Preview;
        protected Microsoft.Web.UI.WebControls.ToolbarButton Export;
        protected Microsoft.Web.UI.WebControls.Toolbar tlb;

        protected Microsoft.Web.UI.WebControls.ToolbarButton Calc;
        protected Microsoft.Web.UI.WebControls.ToolbarButton ReFresh;
        protected System.Web.UI.HtmlControls.HtmlSelect Version;
        protected Microsoft.Web.UI.WebControls.ToolbarButton Exit;
        protected WebControlEx.WebTabControl WebTabControl1;
        protected System.Web.UI.HtmlControls.HtmlInputHidden WebTabControlXML;
        protected SELSARO.U8.Budget.Web.UserControl.Migrated_OrganTree objOrganTree;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;


        #region 页面事件
        protected void Page_Load(object sender, System.EventArgs e)
        {
            objOrganTree.ShowTree(true);
            // Runs before the version list is filled, so the tabs are rebuilt on each request, not
            // only the first.
            InitTabStrip();

            //加载版本，添加到版本下拉列表
            VersionFacade versionFacade = new VersionFacade(this.GetLoginData());
            System.Data.DataTable versionData = versionFacade.GetVersionData();
            // Checking for a postback keeps the version items from being added a second time.
            if (!IsPostBack && versionData.Rows.Count > 0)
            {
                for (int i = 0; i < versionData.Rows.Count; i++)
                {
                    // The visible text is the version name and the option value is the version
                    // code.
                    ListItem li = new ListItem(Convert.ToString(versionData.Rows[i]["cVersionName"]), Convert.ToString(versionData.Rows[i]["cVersionCode"]));
                    Version.Items.Add(li);
                }
            }

            this.objOrganTree.SelectedStyle.Add("display", "inline");
        }
        #endregion

    
        #region Web 窗体设计器生成的代码

        protected override void OnInit(System.EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs first, so designer wiring is in place before the base class
            // raises its init events.
            base.OnInit(e);
        }

        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion


        #region 方法

        /// <summary>
        /// 初始化tabstrip
        /// </summary>
        private void InitTabStrip()
        {
            SynFacade synF = new SynFacade(this.GetLoginData());
            SynStyleCollection synStyleTb = synF.SelectAllSyn();
            // With no styles at all, no tabs are added and the hidden XML field keeps its current
            // value.
            if (synStyleTb.Count > 0)
            {
                AuthSetFacade authFacade = new AuthSetFacade(this.GetLoginData());
                ArrayList arrFormID = authFacade.GetFormsForSynAnalysis();

                SynStyleCollection authSubSyn = new SynStyleCollection();
                bool first = true;
                foreach (SynStyle synStyle in synStyleTb)
                {
                    // A style becomes a tab only when its SynCode appears in the permitted form
                    // list.
                    if (arrFormID.Contains(synStyle.SynCode))
                    {
                        authSubSyn.Add(synStyle);
                    }
                }
                foreach (SynStyle synStyle in authSubSyn)
                {
                    WebControlEx.Tab newTabItem = new WebControlEx.Tab();
                    // A style with code 01 and name Sales gets the tab text "(01) Sales".
                    newTabItem.Text = "(" + synStyle.SynCode + ") " + synStyle.SynName;
                    newTabItem.NodeID = synStyle.SynCode;
                    // Month and Season are stored as strings in the tab's data fields for use by
                    // the page.
                    newTabItem.NodeData = synStyle.Month.ToString();
                    newTabItem.NodeName = synStyle.Season.ToString();
                    WebTabControl1.Items.Add(newTabItem);
                    if (first) //加载第一个表样
                    {
                        first = false;
                        // Only the first permitted style's data is loaded.
                        WebTabControlXML.Value = synF.Select(synStyle.SynCode);
                    }
                }
            }
        }
        #endregion
    }
}
