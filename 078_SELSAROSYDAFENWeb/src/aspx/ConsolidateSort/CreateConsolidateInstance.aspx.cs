/*
 * Adds a consolidation instance, with the work done by the embedded ConsolidateInstanceModule.
 * Page_Load links the module to this page and sets add mode on first load. The save button sets
 * add mode again, calls CreateInstance, and reports success or failure from the resource strings.
 */
namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
    using System;
    using System.Resources;
    using System.Web.UI.WebControls;
    using SELSARO.SYDAFEN.Common.Resources;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.Web.common;
    using SELSARO.SYDAFEN.Web.modules.control;

    public class CreateConsolidateInstance : PageBase
    {
        protected Button btnSave;
        protected Label MessageLabel;
        protected Label lblCreateConsoInstance;
        protected Panel Panel1;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected ConsolidateInstanceModule ConsolidateInstanceModule1;

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Mode is set again before saving, so on this page the module creates an instance
            // rather than editing one.
            this.ConsolidateInstanceModule1.ConsolidateInstanceMode = ConsolidateInstanceModule.Mode.Add;
            bool flag = this.ConsolidateInstanceModule1.CreateInstance();
            if (flag)
            {
                // Success shows both a page tip and a message box; failure shows only the box.
                this.SetPageTip(SYDAFENString.Trim(this.resMgr.GetString("Sort.SaveSuccess")));
                Response.Write(CommonFunction.WinMsgBox(this.resMgr.GetString("Sort.SaveSuccess")));
            }
            else
            {
                Response.Write(CommonFunction.WinMsgBox(this.resMgr.GetString("Sort.SaveFaild")));
            }
        }

        protected override void OnInit(EventArgs e)
        {
            this.FunctionCode = "ConsolidateSortList";
            this.InitializeComponent();
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Set on every request, before the save handler uses the module.
            this.ConsolidateInstanceModule1.ParentPage = this;
            if (!base.IsPostBack)
            {
                this.ConsolidateInstanceModule1.ConsolidateInstanceMode = ConsolidateInstanceModule.Mode.Add;
            }
        }

        private void InitializeComponent()
        {
            this.ID = "PageBase";
        }
    }
}
