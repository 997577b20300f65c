/*
 * Hosts ConsolidateSortModule in modify mode and saves its changes. Page_Load gives the module a
 * reference to this page on every request and sets modify mode on the first one. btnSave_Click
 * sets the mode again before calling UpdateSort, and shows the localized save-success tip when it
 * returns true.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;



namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
    /// <summary>
    /// ModifyConsolidateSort 的摘要说明。
    /// </summary>
    public class ModifyConsolidateSort : Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label lblModifyConsoSort;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateSortModule ConsolidateSortModule1;

        protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			ConsolidateSortModule1.ParentPage = this;
			if (!IsPostBack)
			{
				ConsolidateSortModule1.ConsolidateSortMode = modules.control.ConsolidateSortModule.Mode.Modify;
			}

			// The button's onclick returns the result of the client function btnSave_onclick, so a
			// false result cancels the postback and btnSave_Click does not run.
			btnSave.Attributes.Add("onclick","Javascript:return btnSave_onclick();");
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			this.FunctionCode = "ConsolidateSortList";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
        /// <summary>
        /// Resource manager used to read the "Sort.SaveSuccess" text shown after a successful save.
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;


		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion

		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			ConsolidateSortModule1.ConsolidateSortMode = modules.control.ConsolidateSortModule.Mode.Modify;
			bool blnSuccess = ConsolidateSortModule1.UpdateSort();

			if (blnSuccess)
			{
				SetPageTip(SYDAFENString.Trim(resMgr.GetString("Sort.SaveSuccess")));
			}
			else
			{
				// On a failed update no tip is set and the handler ends without further action.
				return;
			}
		}
        
	}
}
