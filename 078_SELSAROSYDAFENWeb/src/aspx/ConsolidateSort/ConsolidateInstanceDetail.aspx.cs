/*
 * Shows one consolidation instance read-only by hosting a ConsolidateInstanceModule control and
 * switching it to its Detail mode. Init sets the function code and page ID before the base class
 * runs its own init. Load hands the control a reference to this page on every request, but assigns
 * the mode only on the first, non-postback load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Resources;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;


namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
	/// <summary>
	/// 统一客户细类处理实例详细窗体界面类
	/// </summary>
	public class ConsolidateInstanceDetail : SELSARO.SYDAFEN.Web.common.PageBase
	{
		#region 控件定义
		protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateInstanceModule
			ConsolidateInstanceModule1;
		protected System.Web.UI.WebControls.Label lblConsoInstanceDetail;

		#endregion

		#region 页面事件

		/// <summary>
		/// 页面Load事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The module gets its parent page first on each request, postbacks included, before
			// any mode is assigned.
			ConsolidateInstanceModule1.ParentPage = this;
            
			if ( !IsPostBack )
			{
				//只显示明细
				ConsolidateInstanceModule1.ConsolidateInstanceMode = SELSARO.SYDAFEN.Web.modules.control.ConsolidateInstanceModule.Mode.Detail;

			}
		}

		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			FunctionCode = "ConsolidateSortList";
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion
	}
}
