using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common;

namespace SELSARO.SYDAFEN.Web.common {
	/// <summary>
	/// 合并报表平台主Frame集合的类文件
	/// </summary>
	public class main : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{

			// Filled once per session. Later loads keep whatever connection settings the session
			// already holds.
			if(Session[PageBase.SESSION_ACCCONNSTR] == null)
			{		
				string strACCCONNSTR = SYDAFENConfiguration.ConnectionString;

				string strDatabaseName;
				string strDbServer;
				string strDbPwd;

				// Each key is matched case-sensitively and its value ends at the next ';'. If the key
				// is missing, IndexOf returns -1 and the scan starts at index -1 + key length. A
				// last value with no trailing ';' runs to the end of the string.
				int beginIndex = strACCCONNSTR.IndexOf("server=", 0) + "server=".Length;
				int endIndex = strACCCONNSTR.IndexOf(";", beginIndex);
				if (endIndex < 0) endIndex = strACCCONNSTR.Length;
				strDbServer = strACCCONNSTR.Substring(beginIndex, endIndex - beginIndex);

				beginIndex = strACCCONNSTR.IndexOf("Password=", 0) + "Password=".Length;
				endIndex = strACCCONNSTR.IndexOf(";", beginIndex);
				if (endIndex < 0) endIndex = strACCCONNSTR.Length;
				strDbPwd = strACCCONNSTR.Substring(beginIndex, endIndex - beginIndex);

				beginIndex = strACCCONNSTR.IndexOf("database=", 0) + "database=".Length;
				endIndex = strACCCONNSTR.IndexOf(";", beginIndex);
				if (endIndex < 0) endIndex = strACCCONNSTR.Length;
				strDatabaseName = strACCCONNSTR.Substring(beginIndex, endIndex - beginIndex);

				Session[PageBase.SESSION_ACCCONNSTR] = strACCCONNSTR;
				// The system connection string swaps every occurrence of the database name for
				// "ufsystem". This includes matches inside the server name or password.
				Session[PageBase.SESSION_SYSCONNSTR] =  strACCCONNSTR.Replace(strDatabaseName,"ufsystem");
				Session[PageBase.SESSION_DBNAME] = strDatabaseName;
				Session[PageBase.SESSION_DBSERVER] = strDbServer;
				Session[PageBase.SESSION_DBPWD] = strDbPwd;
			}
		}
		
		#region 代码

			#region System.Web.UI.Page事件集       

		/// <summary>
		/// 分配基本的方法
		/// </summary>
		/// <param name="e"></param>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		#endregion
		#endregion

		#region Web 窗体设计器生成的代码

		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
