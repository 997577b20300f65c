/*
 * User control that shows the current session's firm name in a text box. During Init it also
 * prepares two Style objects carrying the CSS classes for error and information messages.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common ;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.modules.control 
{
	/// <summary>
	///		OperateFirmModule 的摘要说明。
	/// </summary>
	public class OperateFirmModule : ModuleBase 
	{


		#region 控件模板定义

		protected System.Web.UI.WebControls.Label lblOperateFirmName;
		protected System.Web.UI.WebControls.Label OperateFirmName;
		protected System.Web.UI.WebControls.TextBox txtOperateFirmName;
		#endregion
		private  System.Web.UI.WebControls.Style lblMsgStyleInfo ;
		private System.Web.UI.WebControls.Style lblMsgStyleError;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Filled only on the first request; on postbacks the text box keeps its posted value.
			if (!this.IsPostBack)
			{
				string strOperateFirmName =SYDAFENString.ToString(GetSessionStringValue(ModuleBase.SESSION_FIRMNAME));
				txtOperateFirmName.Text =strOperateFirmName;
			}
		}
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);

			// Both styles are built after base.OnInit, and nothing in this class applies them to a
			// control.
			lblMsgStyleError = new System.Web.UI.WebControls.Style();
			lblMsgStyleError.CssClass="LabelMessageError";

			lblMsgStyleInfo=new System.Web.UI.WebControls.Style();
			lblMsgStyleInfo.CssClass ="LabelMessageInfo";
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
