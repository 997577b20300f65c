/*
 * Hosts a Calendar control as a date picker: picking a day makes the page send back a script that
 * sets window.returnValue to the chosen date as yyyy-MM-dd text and closes the window, so the date
 * reaches whatever window opened it.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SELSARO.SYDAFEN.Web.aspx.Ref
{
	/// <summary>
	/// 日历选取器
	/// </summary>
	public class CalendarRef : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Calendar Calendar1;
	
		#region Page_Load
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void Calendar1_SelectionChanged(object sender, System.EventArgs e)
		{
			// The date is written as a four-digit year, two-digit month and two-digit day joined
			// by hyphens, and the window closes at once, so there is one pick per opening.
			Response.Write("<script>window.returnValue='"+Calendar1.SelectedDate.ToString("yyyy-MM-dd")+"';window.close();</script>");
		}
	}
}
