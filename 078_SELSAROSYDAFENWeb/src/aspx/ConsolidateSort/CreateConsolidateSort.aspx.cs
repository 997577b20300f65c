/*
 * Hosts a ConsolidateSortModule control that creates a new consolidation sort. Page_Load gives the
 * control a reference to this page, puts it in add mode on the first load, and routes the save
 * button through a client script check. The save handler sets add mode again, asks the control to
 * create the sort, and shows a localized tip only when creation reports success.
 */
using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.control;

namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
    /// <summary>
    /// CreateConsolidateSort 的摘要说明。
    /// </summary>
    public class CreateConsolidateSort : SELSARO.SYDAFEN.Web.common.PageBase
    {
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateSortModule ConsolidateSortModule1;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.Label Label2;


        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The page reference is assigned on every request, postbacks included, before any
            // event handler runs.
            this.ConsolidateSortModule1.ParentPage = this;  
            if (!IsPostBack)
            {
                this.ConsolidateSortModule1.ConsolidateSortMode = SELSARO.SYDAFEN.Web.modules.control.ConsolidateSortModule.Mode.Add;
            }
            // The client function's return value decides whether the postback happens; a false
            // return stops the server-side save.
            btnSave.Attributes.Add("onclick","Javascript:return btnSave_onclick();");
        }

        #region ----- OnInit方法 -----

        protected override void OnInit(System.EventArgs e)
        {
            // Assigned before base.OnInit, so any use of FunctionCode during the base page's
            // initialization sees "ConsolidateSortList".
            this.FunctionCode = "ConsolidateSortList";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        #region ----- 事件添加 -----
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ID = "PageBase";
        
        }
        #endregion

        #endregion

        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // Page_Load sets the mode only on the first load, so this postback handler sets it
            // itself. CreateSort therefore runs in add mode whatever state the control restored.
            this.ConsolidateSortModule1.ConsolidateSortMode = SELSARO.SYDAFEN.Web.modules.control.ConsolidateSortModule.Mode.Add;
            bool isSuccess = this.ConsolidateSortModule1.CreateSort();
            if (isSuccess)
            {
                // When CreateSort returns false, this page sets no tip.
                this.SetPageTip(SYDAFENString.Trim(resMgr.GetString("Sort.SaveSuccess")));
            }
        }
    }
}
