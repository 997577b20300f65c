/*
 * Saves a fetch-parameter record for a firm from the values typed into the form. When the OK
 * button posts back, the handler copies the text boxes into a one-row FetchParameterData table. It
 * then asks FetchParameterSystem, opened with the account connection string from session, whether
 * that firm code already has parameters. If it does, an alert is written; if not, the record is
 * created and success or failure is reported.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;

namespace U8Fetch
{
	/// <summary>
	/// WebFetchParameter 的摘要说明。
	/// </summary>
	public class WebFetchParameter : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton btnOK;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtFirmName;
		protected System.Web.UI.WebControls.TextBox txtAppServerName;
		protected System.Web.UI.WebControls.TextBox txtSourceName;
		protected System.Web.UI.WebControls.TextBox txtAccID;
		protected System.Web.UI.WebControls.TextBox txtAccDate;
		protected System.Web.UI.WebControls.TextBox txtFirmCode;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCancel;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(System.EventArgs e)
		{
			FunctionCode = "FetchParameter";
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
			this.btnOK.ServerClick += new System.EventHandler(this.btnOK_Click);
			this.ID = "WebFetchParameter";
		}
		#endregion

		/// <summary>
		/// The duplicate check uses the raw firm code text. When parameters already exist for that
		/// firm, only the alert is written to the response and nothing is saved or overwritten.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);
			string userCode = GetSessionStringValue(SESSION_USERCODE);
			FetchParameterData fetchParameterData = new FetchParameterData();
			DataTable dt = fetchParameterData.Tables["FetchParameter"];
			DataRow dr = dt.NewRow();
			dr["FirmCode"] = txtFirmCode.Text;
			dr["AppServerName"] = txtAppServerName.Text;
			dr["DataSourceName"] = txtSourceName.Text;
			dr["AccDate"] = txtAccDate.Text;
			dr["AccID"] = txtAccID.Text;
			// The row must be added to the table before CreateFetchParameter is called, because
			// the whole data set object is passed down, not the row on its own.
			dt.Rows.Add(dr);
			FetchParameterSystem fetchParameterSystem = new FetchParameterSystem(strCnn);
			if(fetchParameterSystem.IsFetchParameterDefined(txtFirmCode.Text) == true)
			{
				Response.Write(CommonFunction.GetAlertScript("FetchParameter.ParameterHasDefined"));
			}
			else
			{
				bool result = fetchParameterSystem.CreateFetchParameter(fetchParameterData);
				if(result == true)
				{
					SetPageTip(SYDAFENString.Trim("保存成功！"));
				}
				else
				{
					Response.Write(CommonFunction.GetAlertScript("Info.SaveFailure"));
				}
			}
		}
	}
}
