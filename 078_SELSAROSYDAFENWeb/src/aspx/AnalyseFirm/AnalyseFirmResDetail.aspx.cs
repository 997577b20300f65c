/*
 * Shows one analysis firm's code, name and database registration code, and binds its resource
 * details into a grid. GetFirmResDetails is called with the FirmID request value, and it fills two
 * tables: "FirmDB" for the header fields and "FirmResDetails" for the grid. Data is loaded only on
 * the first request. An empty result shows an info-styled message on the label, and exceptions
 * show an error-styled message there. The return button sends the user back to the resource list.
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
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
	public class AnalyseFirmResDetail :SELSARO.SYDAFEN.Web.common.PageBase
	{
        protected System.Web.UI.WebControls.Button btnReturn;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblCaption;
        private SELSARO.SYDAFEN.BusinessFacade.AnalyseFirmSystem firmSystem;
        protected System.Web.UI.WebControls.Label lblFirmCode;
        protected System.Web.UI.WebControls.TextBox txtFirmCode;
        protected System.Web.UI.WebControls.Label lblFirmName;
        protected System.Web.UI.WebControls.TextBox txtFirmName;
        protected System.Web.UI.WebControls.Label lblDbCode;
        protected System.Web.UI.WebControls.TextBox txtDbCode;
        protected System.Web.UI.WebControls.DataGrid dgrFirmResDetail;
        private DataSet dbData;
        private System.Web.UI.WebControls.Style lblMsgStyleError;
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;
        ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            firmSystem = new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

            try
            {
                string firmID = Request["FirmID"];

                // The row count is checked on table 0, but the header fields are read from the
                // "FirmDB" table by name. Each text box takes its value from the first row of that
                // table.
                if (!this.Page.IsPostBack)
                {
                    dbData = firmSystem.GetFirmResDetails(firmID);
                    if (dbData != null && dbData.Tables[0].Rows.Count > 0)
                    {
                        txtFirmCode.Text = dbData.Tables["FirmDB"].Rows[0]["FirmCode"].ToString();
                        txtFirmName.Text = dbData.Tables["FirmDB"].Rows[0]["FirmName"].ToString();
                        txtDbCode.Text = dbData.Tables["FirmDB"].Rows[0]["DbRegisterCode"].ToString();

                        dgrFirmResDetail.DataSource = dbData;
                        dgrFirmResDetail.DataMember = "FirmResDetails";
                        dgrFirmResDetail.DataBind();
                    }
                    else
                    {
                        lblMessage.ApplyStyle(lblMsgStyleInfo);
                        lblMessage.Text = resMgr.GetString("Error.AnalyseFirmResDetailError");
                    }
                }

                
            }
            catch (Exception ex)
            {
                lblMessage.ApplyStyle(lblMsgStyleError);
                lblMessage.Text = ex.Message;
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
            // Both styles are created in OnInit, before Page_Load, so they are ready when
            // Page_Load or the button handler calls ApplyStyle on the label.
            lblMsgStyleError = new Style();
            lblMsgStyleError.CssClass = "LabelMessageError";
            lblMsgStyleInfo = new Style();
            lblMsgStyleInfo.CssClass = "LabelMessageInfo";
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

        protected void btnReturn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Passing false lets the request finish instead of ending the response at this
                // point. Any exception is written to the message label in the error style.
                Response.Redirect("AnalyseFirmResList.aspx",false);
            }
            catch (Exception ex)
            {
                lblMessage.ApplyStyle(lblMsgStyleError);
                lblMessage.Text = ex.Message;
            }
        }

        protected void txtFirmName_TextChanged(object sender, System.EventArgs e)
        {

        }
    }
}
