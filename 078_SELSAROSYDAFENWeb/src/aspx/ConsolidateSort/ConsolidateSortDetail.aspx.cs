/*
 * Shows the detail view of a consolidation category by handing the work to ConsolidateSortModule1.
 * Every request gives the module a reference to this page, and the first request switches it to
 * Detail mode. FunctionCode is set to ConsolidateSortList in OnInit before the base page
 * initialises.
 */
using System;

namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
	/// <summary>
	/// ConsolidateSortDetail 类的摘要说明。
	/// </summary>
	public class ConsolidateSortDetail : SELSARO.SYDAFEN.Web.common.PageBase
	{
    #region Web控件
    

		#region Web 控件
    protected System.Web.UI.HtmlControls.HtmlInputButton btnSave;
    protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateSortModule ConsolidateSortModule1;
    protected System.Web.UI.WebControls.Label MessageLabel;
    protected System.Web.UI.WebControls.Label lblConsoSortDetail;
		#endregion
		#region Page_Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.ConsolidateSortModule1.ParentPage = this;
			// The mode is set only on the first request; postbacks do not set it again.
			if (!IsPostBack)
			{
				this.ConsolidateSortModule1.ConsolidateSortMode = SELSARO.SYDAFEN.Web.modules.control.ConsolidateSortModule.Mode.Detail;
			}
		}
		#endregion
		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			this.FunctionCode="ConsolidateSortList";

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
		#region 事件处理
    #endregion
		#endregion
	}
}
