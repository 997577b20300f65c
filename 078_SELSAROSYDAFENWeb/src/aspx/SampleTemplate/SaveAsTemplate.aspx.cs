/*
 * On the first request, lists the names of all the current firm's sample templates in a list box.
 * It also stores the FileName request parameter and the firm code as assistant data for the save
 * step. Nothing is loaded on postbacks, and strCnn is assigned only on that first request.
 */
namespace SELSARO.SYDAFEN.Web.aspx.SampleTemplate 
{
	using System;
	using System.Resources;

	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	
	using SELSARO.SYDAFEN.Web.common;
	
	/// <summary>
	/// SaveFrom 的摘要说明。
	/// </summary>
	public class SaveAsTemplate : PageBase
	{
		#region 控件定义
		protected System.Web.UI.HtmlControls.HtmlForm SaveAsSampleTemplateForm;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label lblSelectUploadFile;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.Label lblDescription;
		protected System.Web.UI.WebControls.ListBox lstAllTemplate;
		#endregion
	
		private SampleTemplateData sampleTemplateData;
		/// <summary>
		/// Assigned only on the first request; on a postback it keeps its empty initial value.
		/// </summary>
		private string strCnn="";
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#region Event Handles

		/// <summary>
		/// 处理页面的Page_Load事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件参数</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
         		
				 // 数据库连接串
				strCnn = GetSessionStringValue( SESSION_ACCCONNSTR );
				// 获取当前公司代码
				string firmCode = GetSessionStringValue( SESSION_FIRMCODE );

				// 获取链接参数
				string fileName = SYDAFENString.ToString( Request.Params["FileName"] );

				// The template query uses the session connection string and returns the templates
				// for the current firm code.
				SampleTemplateSystem sampleTemplateService = new SampleTemplateSystem( strCnn );

				// 获取表样模板
				sampleTemplateData = sampleTemplateService.GetAllSampleTemplateByFirmCode( firmCode );
				
				// Listbox 绑定
				int tempCount = sampleTemplateData.Tables[0].Rows.Count;
				string templateName="";

				// Walks every row of the first table. Add(string) uses the TName text as both the
				// text and the value of each list item.
				for(int i=0; i<tempCount; i++)
				{
					templateName = SYDAFENString.ToString( sampleTemplateData.Tables[0].Rows[i]["TName"] );
					lstAllTemplate.Items.Add( templateName );
				}
			
				// 为设置表样模板 prepare
				// 以下参数为隐藏列的属性值
				
				// 源文件所在路径
				SetAssistantData("SampleTemplate", "FileName", fileName );
				// 公司代码
				SetAssistantData("SampleTemplate", "FirmCode", firmCode );

			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 引发 Init 事件。
		/// </summary>
		/// <param name="e">EventArgs，它包含事件数据。</param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			this.FunctionCode = "SampleTemplate";
			// FunctionCode is set before base.OnInit runs, as on the other pages.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 – 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion
		#endregion
	}
}
