/*
 * Opens the browse and edit view for a sample's attributes. On every load, postbacks included, it
 * reads SampleID from the request parameters. When that value is empty it throws a CommonException
 * whose cause is the "Error.ParaIsNull" resource text; otherwise it records the value as assistant
 * data under "SampleAttrib".
 */
using System;
using System.Data;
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
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.Web.aspx.DefineFormula
{
	/// <summary>
	/// 样表属性浏览和修改窗体界面类
	/// </summary>
	public class SampleBrowAndModi : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		private System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#region 页面事件

		/// <summary>
		/// 页面Load事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			string nSampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
			// An empty SampleID stops the page here, before any assistant data is set.
			if(nSampleID=="" || nSampleID.Equals(null))
			{
				CommonException myException = new CommonException();
				myException.ErrorCause = rm.GetString("Error.ParaIsNull");
				throw myException;
			}
			// This runs on each request, so the stored SampleID follows the current request's
			// value.
			SetAssistantData("SampleAttrib", "SampleID",nSampleID);
		}

		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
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
