/*
 * Registers a portal portlet that links employees to the attendance information page. Its
 * overrides return fixed values only: an identifying GUID, target-page and help URLs built from
 * the application path, subsystem code "SS", dependency "TM" and an employee-only flag. The page
 * event handlers do nothing.
 */
namespace UFIDA.U8.HR.ESS.Web.Portalet
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Infragistics.WebUI.UltraWebListbar;
	using Infragistics.WebUI.Misc;

	using U8Login;
	using SelsaRo.U8.Framework.Login.UI;

	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Biz.SS ;



	public class TM_let : UFIDA.U8.HR.WEB.Common.PortaletBase
	{
		
		#region 属性定义------------
		//供AddIn 搜索
		//正式初始化向导专用ID，关联HR功能项
		public override Guid GuidID
		{
		
			get { return new System.Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439011}");}
		}

		protected override string Url
		{
			// The relative path is appended as-is, with backslashes, so an application path of
			// "/ess" yields "/ess\DesktopModules\HR\SS\ESS\TMInfo.aspx".
			get { return Request.ApplicationPath + @"\DesktopModules\HR\SS\ESS\TMInfo.aspx"; }
		}
		
		//release v1.2----------2005.09.16------------
		/// <summary>
		/// 帮助文档URL
		/// </summary>
		public override string HelpUrl
		{
			get
			{
				// Unlike Url, this path uses forward slashes and ends in an anchor within the help
				// page.
				return Request.ApplicationPath + @"/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#TM.htm";
			}
		}

		/// <summary>
		/// 子系统编码
		/// </summary>
		protected override string SubId
		{ 
			get{return "SS";}
		}

		/// <summary>
		/// 依赖的U8 子系统
		/// </summary>

		protected override string DependentSub
		{
			get
			{
				return "TM";
			}
		}

		/// <summary>
		/// 仅限员工访问。
		/// 说明： 当true 时，必须有员工号的用户才能进入门户页面，否则抛出提示,管理员不能访问，反之可以访问
		/// 适用于：门户-个人信息-考勤信息(查询权限需要员工身份)
		/// 		门户-个人信息-画象信息(查询权限需要员工身份)
		/// 		门户-个人信息-服务申请(员工和管理者都可以查询)
		/// </summary>
		protected override bool EmployeeOnly
		{
			get
			{
				return true;
			}
		} 
		#endregion 

		#region Page
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
		}
		#endregion

		#region Web 窗体设计器生成的代码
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
