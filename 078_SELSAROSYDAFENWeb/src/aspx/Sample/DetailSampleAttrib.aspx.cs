/*
 * Shows one sample's attributes by handing its ID to an embedded edit module in default mode.
 * Page_Load parses SampleAttribID from the request and sets the module's parent page, mode and ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// DetailSampleAttrib 的摘要说明。
	/// </summary>
	public class DetailSampleAttrib : PageBase
	{
        private const int IDExceptionNo = 1;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected SELSARO.SYDAFEN.Web.modules.control.SampleAttribEditModule ModuleSampleAttrib;

        private int sampleAttribID;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Any parse failure, such as a missing or non-numeric ID, is replaced by a
			// CommonException looked up by IDExceptionNo.
			try
			{
				this.sampleAttribID = int.Parse(Request["SampleAttribID"]);//取得SampleAttrib里的样表参数
			}
			catch
			{
				CommonException commonException = new CommonException();
                commonException.FindErrorByNumber(IDExceptionNo);
				throw commonException;
			}
			// The module receives this page, its mode and the ID on every request, postbacks
			// included.
			this.ModuleSampleAttrib.ParentPage = this;
			this.ModuleSampleAttrib.SampleAttribMode = SELSARO.SYDAFEN.Web.modules.control.SampleAttribEditModule.Mode.Default;
			this.ModuleSampleAttrib.SampleAttirbID = this.sampleAttribID;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
            // Here FunctionCode is set after InitializeComponent but still before base.OnInit.
            FunctionCode = "SampleAttribList";
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.ID ="PageBase";
		}
		#endregion
		
	}
}
