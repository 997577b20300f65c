/*
 * Opens the content editor for one sample template. On the first request it requires a TemplateID
 * in the request parameters and throws a CommonException with the localized "parameter is null"
 * text when it is empty. Otherwise it stores the ID with SetAssistantData so later postbacks can
 * read it back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.Web.aspx.SampleTemplate
{
	/// <summary>
	/// EditSampleTemplate 的摘要说明。
	/// </summary>
	public class EditSampleTemplate : PageBase
	{
		private string strCnn = "";
		private System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected System.Web.UI.HtmlControls.HtmlForm CellForm;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		
			if(!IsPostBack)
			{
				// strCnn is filled only on the first request; a page field does not keep its value
				// into a postback, so it is empty then.
				strCnn = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				string templateID = SYDAFENString.ToString(Request.Params["TemplateID"]);

				if(templateID == "" || templateID.Equals(null))
				{
					CommonException exception = new CommonException();
					exception.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw exception;
				}
				SetAssistantData("SampleTemplate","TemplateID",templateID);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			FunctionCode = "SampleTemplate";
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
			this.ID = "PageBase";
		}
		#endregion
	}
}
