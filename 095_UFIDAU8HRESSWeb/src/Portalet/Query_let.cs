/*
 * Portal portlet that points to EmpList.aspx under the application path. It supplies a fixed
 * GuidID, a help page path, SubId "SS" and EmployeeOnly set to true. Any further behaviour comes
 * from PortaletBase.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace UFIDA.U8.HR.ESS.Web.Portalet
{
	using WEB.Common;
	/// <summary>
	/// 人员查询门户这
	/// </summary>
	public class Query_let : UFIDA.U8.HR.WEB.Common.PortaletBase
	{
		public override System.Guid GuidID
		{
			get
			{
				return new System.Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439010}");
			}
		}
		protected override string Url
		{
			get
			{
				return Request.ApplicationPath + "\\DesktopModules\\HR\\SS\\ESS\\EmpList.aspx";
			}
		}
		public override string HelpUrl
		{
			get
			{
				return Request.ApplicationPath + "/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#Employeequery.htm";
			}
		}
		protected override string SubId
		{
			get
			{
				return "SS";
			}
		}
		protected override bool EmployeeOnly
		{
			get
			{
				// EmployeeOnly is always true for this portlet; what that changes is decided by
				// PortaletBase.
				return true;
			}
		}		
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
