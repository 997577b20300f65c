/*
 * Shows the stored connection settings of one registered private database in a details view. On
 * the first request it reads DbRegisterID from the request and loads the record through
 * PrivateDbSystem, which is built from the session's account connection string. It copies the
 * first row's columns into a PrivateDbParas and passes it to the DBParas control, which is
 * switched to details mode. Errors are shown in lblMessage using the error style that OnInit
 * builds. The connection-test handler reads the settings back from that control, and the return
 * button goes back to the list page.
 */
namespace SELSARO.SYDAFEN.Web.aspx.PrivateDB
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Resources;
    using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.BusinessFacade;
    using System.Resources;

	public class DBParasDetails : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Button btnReturn;
        protected DBParas DBParasOperDetail;
		protected System.Web.UI.WebControls.Label lblMessage;

        private SELSARO.SYDAFEN.BusinessFacade.PrivateDbSystem pdbSystem;
        private System.Web.UI.WebControls.Style lblMsgStyleError;
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Built again on every request, postbacks included, because page fields do not survive
            // between requests; btnConnTest_Click uses this instance.
            this.pdbSystem = new PrivateDbSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

            // Cleared on every request so that a message from an earlier request, kept in view
            // state, is not shown again.
            this.lblMessage.Text = string.Empty;
            if(!this.Page.IsPostBack)
            {
                try
                {
                    this.DBParasOperDetail.OperationType = DBOperTypeEnum.DBDetails;

                    // Convert.ToInt32 gives 0 for a missing parameter, and throws FormatException
                    // for non-numeric text; that exception is caught below and its message is
                    // shown.
                    DataSet ds = this.pdbSystem.GetPrivateDbByID(System.Convert.ToInt32(this.Request["DbRegisterID"]));
                    
                    // An empty result leaves the control unfilled and shows no message. The check
                    // assumes the data set has at least one table.
                    if(ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        PrivateDbParas dbParas = new PrivateDbParas();
                        DataRow dbRow = ds.Tables[0].Rows[0];
                        if(dbRow != null)
                        {
                            // Convert.ToString turns a DBNull column into an empty string, so null
                            // columns show as blanks.
                            dbParas.DbRegisterCode = Convert.ToString(dbRow["DbRegisterCode"]);
                            dbParas.Computer = Convert.ToString(dbRow["Computer"]);
                            dbParas.Instance = Convert.ToString(dbRow["Instance"]);
                            dbParas.DBName = Convert.ToString(dbRow["DBName"]);
                            dbParas.DbUser = Convert.ToString(dbRow["DbUser"]);
                            dbParas.Pwd = Convert.ToString(dbRow["Pwd"]);
                            dbParas.Memo = Convert.ToString(dbRow["Memo"]);
                            this.DBParasOperDetail.DBParameters = dbParas;
                        }
                    }
                }
                catch(Exception ex)
                {
                    // lblMsgStyleError exists by now because OnInit runs before Page_Load.
                    this.lblMessage.ApplyStyle(this.lblMsgStyleError);
                    this.lblMessage.Text = ex.Message;
                }
            }
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
            // Both label styles are created here, after base.OnInit, so they are ready before
            // Page_Load applies one of them.
            this.lblMsgStyleError = new Style();
            this.lblMsgStyleError.CssClass = "LabelMessageError";
            this.lblMsgStyleInfo = new Style();
            this.lblMsgStyleInfo.CssClass = "LabelMessageInfo";
        }
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}


		private void btnConnTest_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The settings come from the control's DBParameters, not from the database. If
				// nothing was assigned, the resulting exception goes to the catch below.
				string computer = DBParasOperDetail.DBParameters.Computer;
				string instance = DBParasOperDetail.DBParameters.Instance;
				string dbName = DBParasOperDetail.DBParameters.DBName;
				string userName = DBParasOperDetail.DBParameters.DbUser;
				string pwd = DBParasOperDetail.DBParameters.Pwd;

                bool ret = this.pdbSystem.TestConnString(computer,instance,dbName,userName,pwd,false);

                if (ret)
                {
                    // On success a page tip is shown; on failure, or on an exception, a
                    // message-box script is written into the response instead.
                    SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.TestConnectionSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.TestConnectionFailure")));
                }
			}
			catch(Exception ee)
			{
				Response.Write(CommonFunction.WinMsgBox(ee.Message));
			}
		}

		protected void btnReturn_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Passing false stops Redirect from ending the response, so no
				// ThreadAbortException reaches the catch and the page finishes its lifecycle.
				Response.Redirect("PrivateDBList.aspx",false);
			}
			catch(Exception ex)
			{
				Response.Write(CommonFunction.WinMsgBox(ex.Message));
			}
		}
	}
}
