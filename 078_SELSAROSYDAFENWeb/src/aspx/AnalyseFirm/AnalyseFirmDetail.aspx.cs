/*
 * Shows, read-only, one analysis firm's name, database register code and status for the FirmCode
 * in the request. Only on first load does it query the firm's resource details and fill three text
 * boxes, or show an error message when nothing comes back. Every failure path applies the error
 * style built in OnInit to lblMessage, and the return button sends the user back to the firm list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.common;


namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
	public class AnalyseFirmDetail : SELSARO.SYDAFEN.Web.common.PageBase
	{
		private System.Web.UI.WebControls.Style lblMsgStyleError;
		private System.Web.UI.WebControls.Style lblMsgStyleInfo;

		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.HtmlControls.HtmlForm AnalyseFirmAdd;
		protected System.Web.UI.WebControls.Button btnReturn;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblFirmDetail;
		protected System.Web.UI.WebControls.Label lblFirmName;
		protected System.Web.UI.WebControls.TextBox txtFirmName;
		protected System.Web.UI.WebControls.Label lblDbName;
		protected System.Web.UI.WebControls.TextBox txtDbCode;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected System.Web.UI.WebControls.TextBox txtStutas;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Request[] searches the query string, form, cookies and server variables, so
				// FirmCode may arrive through any of them.
				string FirmCode = Request["FirmCode"];

				if(!this.Page.IsPostBack)
				{
					//*************************从FirmDB表中查出相关信息*************
					SELSARO.SYDAFEN.BusinessFacade.AnalyseFirmSystem analyseFirmSystem=new SELSARO.SYDAFEN.BusinessFacade.AnalyseFirmSystem
						(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
					// The row count is checked on the first table, while the reads below use the
					// FirmDB table by name, so the two are expected to be the same table.
					DataSet analyseFirmDS = analyseFirmSystem.GetFirmResDetails(FirmCode);
					//绑定资源分配表数据
					if(analyseFirmDS != null && analyseFirmDS.Tables[0].Rows.Count > 0)
					{
						txtFirmName.Text = analyseFirmDS.Tables["FirmDB"].Rows[0]["FirmName"].ToString();
						txtDbCode.Text   = analyseFirmDS.Tables["FirmDB"].Rows[0]["DbRegisterCode"].ToString();
						// Status "O" maps to the in-use text and "F" to the stopped text; any
						// other value leaves the status box empty.
						if(analyseFirmDS.Tables["FirmDB"].Rows[0]["Status"].ToString() =="O")
						{
							txtStutas.Text = resMgr.GetString("Content.PrivateDbOnUse");
						}
						else if(analyseFirmDS.Tables["FirmDB"].Rows[0]["Status"].ToString() =="F")
						{
							txtStutas.Text = resMgr.GetString("Content.PrivateDbOnStop");
						}
					}
						
					else
					{
						lblMessage.ApplyStyle(lblMsgStyleError);
						lblMessage.Text = resMgr.GetString("Error.AnalyseFirmDetailError");
					}
				}
			}
			catch(Exception exc)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = exc.Message;
			}


		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
			// The styles are created after base.OnInit but still before Page_Load, so they exist
			// on every message path.
			lblMsgStyleError = new Style();
			lblMsgStyleError.CssClass = "LabelMessageError";
			lblMsgStyleInfo = new Style();
			lblMsgStyleInfo.CssClass = "LabelMessageInfo";

		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnReturn_Click(object sender, System.EventArgs e)
		{
			try{
				// Passing false keeps the response from ending at once, so no ThreadAbortException
				// is raised and the catch only sees other failures.
				Response.Redirect("AnalyseFirmList.aspx",false);
			}
			catch(Exception exc)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = exc.Message;
			}
				
		}
	}
}
