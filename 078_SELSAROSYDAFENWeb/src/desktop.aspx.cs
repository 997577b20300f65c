/*
 * Page with an empty Page_Load and no handlers wired in InitializeComponent, so it only renders
 * its markup.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Util;
namespace SELSARO.SYDAFEN.Web
{
	/// <summary>
	/// desktop 的摘要说明。
	/// </summary>
	public class desktop : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;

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
			// base.OnInit follows InitializeComponent, so anything wired there is attached before
			// Init is raised.
			base.OnInit(e);
		}
		
		///		设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
