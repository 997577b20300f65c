/*
 * Hosts a ConsolidateInstanceModule control for changing a consolidation instance. Every request
 * gives the control a reference to this page. Only the first load switches the control to Modify
 * mode; on postbacks the page leaves the mode alone.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.modules.control;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
    /// <summary>
    /// ModifyConsolidateInstance 的摘要说明。
    /// </summary>
    public class ModifyConsolidateInstance : SELSARO.SYDAFEN.Web.common.PageBase
    {
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.Label lblModifyConsoInstance;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateInstanceModule ConsolidateInstanceModule1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Set on every request, before event handlers run, so the control can reach its host
            // page during postbacks as well.
            this.ConsolidateInstanceModule1.ParentPage = this;
            if (!IsPostBack)
            {
                this.ConsolidateInstanceModule1.ConsolidateInstanceMode = SELSARO.SYDAFEN.Web.modules.control.ConsolidateInstanceModule.Mode.Modify;
            }
        }

        #region ----- OnInit方法 -----

        /// <summary>
        /// Uses the "ConsolidateSortList" function code, set before base.OnInit so the base
        /// initialization sees it.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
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
        }

    }
}
