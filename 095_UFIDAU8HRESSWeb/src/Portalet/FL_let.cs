namespace UFIDA.U8.HR.ESS.Web.Portalet
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Infragistics.WebUI.UltraWebListbar;
	using Infragistics.WebUI.Misc;

	using UFIDA.U8.HR.WEB.Common;
	using U8Login;
	using SelsaRo.U8.Framework.Login.UI;




	/// <summary>
	/// Portlet entry that opens FLInfo.aspx.
	/// </summary>
	public class FL_let : UFIDA.U8.HR.WEB.Common.PortaletBase
	{
		//供AddIn 搜索
		//正式初始化向导，关联HR功能
		public override Guid GuidID
		{
			// The id must stay fixed and distinct. TM_let uses the same value ending in 011.
			get { return new System.Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439013}");}
		}

		protected override string Url
		{
			// Built with backslashes. HelpUrl below uses forward slashes.
			get { return Request.ApplicationPath + @"\DesktopModules\HR\SS\ESS\FLInfo.aspx"; }
		}

	   
		//release v1.2----------2005.09.16------------
		/// <summary>
		/// 子系统编码
		/// </summary>
		protected override string SubId
		{ 
			get{return "SS";}
		}

		/// <summary>
		/// 帮助文档URL
		/// </summary>
		public override string HelpUrl
		{
			get
			{
				// The fragment after '#' picks this portlet's section of the shared help page.
				return Request.ApplicationPath + @"/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#WM.htm";
			}
		}

		/// <summary>
		/// 依赖的U8 子系统
		/// </summary>

		protected override string  DependentSub
		{
			get
			{
				// The portlet is tied to the TR subsystem, not to SS.
				return "TR";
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

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}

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
