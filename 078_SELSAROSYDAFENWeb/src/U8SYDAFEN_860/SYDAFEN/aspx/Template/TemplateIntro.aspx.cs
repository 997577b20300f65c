/*
 * Sets up a page that has no load logic of its own. OnInit only assigns the function code
 * "Template" and then hands control to PageBase initialization.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace U8SYDAFEN_860.SYDAFEN.aspx.Template
{
	/// <summary>
	/// TemplateIntro 的摘要说明。
	/// </summary>
	public class TemplateIntro : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;

		#region 事件处理

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

        override protected void OnInit(EventArgs e)
        {
            // FunctionCode is assigned before base.OnInit, so it already holds "Template" when
            // PageBase's own initialization runs.
            FunctionCode = "Template";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
		#endregion
		#region Web 窗体设计器生成的代码
		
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
