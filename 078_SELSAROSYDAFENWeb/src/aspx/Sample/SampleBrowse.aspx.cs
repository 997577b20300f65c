/*
 * On first load, reads the SampleAttribID request parameter and stops with a CommonException if it
 * is empty, taking the error cause text from the shared resource manager. Otherwise it stores the
 * id in the base page's hidden XML under section SampleAttrib, key SampleID, so the value is
 * posted back with the form. OnInit sets the function code before base initialization, because the
 * base page's access checks read it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// SampleBrowse
	/// </summary>
	/// <remarks>
	/// 用于样表浏览
	/// </remarks>
	public class SampleBrowse : SELSARO.SYDAFEN.Web.common.PageBase
	{
		private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				string paraSampleAttribID = SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(Request.Params["SampleAttribID"]);
				// An empty value means the caller gave no usable sample id, and without one the
				// page cannot work, so it stops here.
				if (paraSampleAttribID == "" || paraSampleAttribID.Equals(null))
				{
					//在Sample.aspx页面必须有相关正确的传入参数，否则报错
					CommonException ce = new CommonException();
					ce.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw ce;
				}
				else
				{
					//将样表属性保存到AssistantData项目
					this.SetAssistantData("SampleAttrib", "SampleID", paraSampleAttribID);
				}
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "SampleAttribList";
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
