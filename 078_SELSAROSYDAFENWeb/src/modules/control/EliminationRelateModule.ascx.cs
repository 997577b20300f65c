/*
 * User control with no logic of its own. Its text boxes, hidden inputs, buttons, labels and table
 * are declared public so the hosting page can read and set them directly. The class contains
 * nothing beyond the standard Init wiring.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.modules.control
{
	/// <summary>
	///		Summary description for EliminationRelateModule.
	/// </summary>
	public class EliminationRelateModule : System.Web.UI.UserControl
	{
		/// <summary>
		/// Public rather than protected fields are what let the containing page reach these
		/// controls; ASP.NET assigns them from the markup by matching control IDs.
		/// </summary>
		public System.Web.UI.WebControls.TextBox txtNameC;
		public System.Web.UI.WebControls.TextBox txtNameR;
		public System.Web.UI.HtmlControls.HtmlInputButton btnRef3;
		public System.Web.UI.HtmlControls.HtmlInputButton btnRef4;
		public System.Web.UI.HtmlControls.HtmlInputButton btnRef1;
		public System.Web.UI.HtmlControls.HtmlInputButton btnRef2;
		public System.Web.UI.HtmlControls.HtmlTable Table2;
		public System.Web.UI.WebControls.TextBox showDebtorC;
		public System.Web.UI.WebControls.TextBox showLenderC;
		public System.Web.UI.WebControls.TextBox showDebtorR;
		public System.Web.UI.WebControls.TextBox showLenderR;
		/// <summary>
		/// HtmlInputHidden values are posted back with the form but are not shown to the user.
		/// </summary>
		public System.Web.UI.HtmlControls.HtmlInputHidden txtDebtorC;
		public System.Web.UI.HtmlControls.HtmlInputHidden txtLenderC;
		public System.Web.UI.HtmlControls.HtmlInputHidden txtDebtorR;
		public System.Web.UI.WebControls.Label lblTradeName;
		public System.Web.UI.WebControls.Label lblDebtorItem;
		public System.Web.UI.WebControls.Label lblLenderItem;
		public System.Web.UI.WebControls.Label lblRateName;
		public System.Web.UI.WebControls.Label lblRateDebtorItem;
		public System.Web.UI.WebControls.Label lblRateLenderItem;
		public System.Web.UI.HtmlControls.HtmlInputHidden txtLenderR;

		#region Web Form 设计器生成的代码
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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
        #endregion

    }
}
