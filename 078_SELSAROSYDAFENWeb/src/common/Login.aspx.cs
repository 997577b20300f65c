/*
 * Turns the entered server, password and account name into two SQL Server connection strings, one
 * for the named account database and one for UFSYSTEM, and keeps them in session. It then checks
 * the user's credentials through clsLogin, using parts taken from the account name. On success it
 * stores the account, year and user values and hands the request to main.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.common
{
	/// <summary>
	/// Login 的摘要说明。
	/// </summary>
	public class Login : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtDBServer;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtPWD;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox TxtAcc;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.TextBox txtUserPwd;
		protected System.Web.UI.WebControls.CheckBox chkIsAdmin;
		protected System.Web.UI.WebControls.Button BtnOK;
	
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

		protected void BtnOK_Click(object sender, System.EventArgs e)
		{
			string strCnn;
			string strCnnSys;
			strCnn="server=" + txtDBServer.Text.Trim();
			strCnn+="; User ID=sa";
			strCnn+="; Password=" + txtPWD.Text.Trim();
			// strCnnSys is copied here, before a database is appended, so both strings share the
			// server, user and password but name different databases.
			strCnnSys=strCnn;
			strCnn+="; database=" + TxtAcc.Text.Trim() + ";Connection Reset=FALSE;Connect Timeout=30";
			strCnnSys+="; database=UFSYSTEM;Connection Reset=FALSE;Connect Timeout=30";
			
			// These five values are set before the account-name check, so they remain in session
			// even when the method returns early.
			Session[PageBase.SESSION_ACCCONNSTR]=strCnn;
			Session[PageBase.SESSION_SYSCONNSTR]=strCnnSys;
			Session[PageBase.SESSION_DBNAME]=TxtAcc.Text.Trim();
			Session[PageBase.SESSION_DBSERVER]=txtDBServer.Text.Trim();
			Session[PageBase.SESSION_DBPWD]=txtPWD.Text.Trim();
			// For an account name "X_101_2010", accParts[1] is "101" (account id) and accParts[2]
			// is "2010", giving the date "2010-01-01"; fewer than three parts returns at once.
			string[] accParts=TxtAcc.Text.Trim().Split('_');
			if(accParts.Length<3) return;
			// A false result returns without any message or transfer.
			if(!new SelsaRo.U8.Framework.Login.UI.clsLogin().login("CR",txtUserName.Text,txtUserPwd.Text,txtDBServer.Text.Trim(),accParts[2]+"-01-01",accParts[1],"")) return;
			Session[PageBase.SESSION_ACCYEAR]=accParts[2];
			Session[PageBase.SESSION_ACCID]=accParts[1];
			Session[PageBase.SESSION_USERCODE]=txtUserName.Text;
			Session[PageBase.SESSION_USERNAME]=txtUserName.Text;
			// The admin flag is stored as the string "-1" or "0".
			Session[PageBase.SESSION_ISADMIN]=(CommonFunction.IsAdmin(txtUserName.Text)?"-1":"0");
			// Passing true keeps the posted form values available to main.aspx.
			Server.Transfer("main.aspx",true);
		}
	}
}
