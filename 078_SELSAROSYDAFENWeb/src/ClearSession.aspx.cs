/*
 * Clears the user's session on each load unless a one-shot NoClearSession flag is set. When it
 * clears, it marks the user as logged out and releases every lock held through Common.Util.Lock.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SELSARO.SYDAFEN.Web
{
	/// <summary>
	/// ClearSession 的摘要说明。
	/// </summary>
	public class ClearSession : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			DealSession();
		}

		private void DealSession(){
			// A missing or empty flag means clear; a non-empty flag is reset to empty, so it
			// protects only the next single load.
			if(Session[ "NoClearSession" ]==null || "".Equals(Session[ "NoClearSession" ].ToString()) ){
				Session.Clear();
				Session["LoginSuc"] = "false";
				Common.Util.Lock.ReleaseAll();
			}else{
				Session[ "NoClearSession" ] = "";
			}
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
