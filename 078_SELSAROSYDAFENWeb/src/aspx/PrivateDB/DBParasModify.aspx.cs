/*
 * Edits the connection parameters of one registered private database. The first request loads the
 * record named by the DbRegisterID request value into the DBParasOperModify control. Save tests
 * the edited parameters and updates the record under the same id only if the connection succeeds,
 * while Test only checks the connection. Messages appear either in lblMessage, styled with the
 * error or info style built in OnInit, or as a script message box written into the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.PrivateDB
{
	/// <summary>
	/// DBParasModify 的摘要说明。
	/// </summary>
	public class DBParasModify : SELSARO.SYDAFEN.Web.common.PageBase
	{
        /// <summary>
        /// User control holding the edited parameters; the save and test handlers read its
        /// DBParameters.
        /// </summary>
        protected DBParas DBParasOperModify;

		/// <summary>
		/// Created anew on every load from the session connection string, so each postback handler
		/// finds it ready.
		/// </summary>
		private SELSARO.SYDAFEN.BusinessFacade.PrivateDbSystem pdbSystem;

        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        private System.Web.UI.WebControls.Style lblMsgStyleError;
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnConnTest;
        protected System.Web.UI.WebControls.Button btnReturn;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, System.EventArgs e)
		{
            pdbSystem = new PrivateDbSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

            // Cleared on every request so a message shows only for the request that set it.
            lblMessage.Text = string.Empty;

			if (!this.Page.IsPostBack)
			{
				try
				{                   
                    DBParasOperModify.OperationType = DBOperTypeEnum.DBModify;
                    
                    int dbRegisterID = 0;
					// Convert.ToInt32 gives 0 for a missing value and throws FormatException for
					// non-numeric text, which the catch below shows in the label.
					dbRegisterID = Convert.ToInt32(Request["DbRegisterID"]);
					DataSet dsManageDBs = pdbSystem.GetPrivateDbByID(dbRegisterID);
					// Only the first row of the first table is used; an empty result shows an info
					// message instead of filling the control.
					if(dsManageDBs != null && dsManageDBs.Tables[0].Rows.Count > 0)
					{
                        PrivateDbParas dbParas;
                        dbParas = new PrivateDbParas();
                        DataRow row = dsManageDBs.Tables[0].Rows[0];
                        if (row != null)
                        {
                            // Null columns, such as an empty memo, are read as empty strings.
                            dbParas.DbRegisterCode = Convert.ToString(row["DbRegisterCode"]);
                            dbParas.Computer = Convert.ToString(row["Computer"]);
                            dbParas.Instance = Convert.ToString(row["Instance"]);
                            dbParas.DBName = Convert.ToString(row["DBName"]);
                            dbParas.DbUser = Convert.ToString(row["DbUser"]);
                            dbParas.Pwd = Convert.ToString(row["Pwd"]);
                            dbParas.Memo = Convert.ToString(row["Memo"]);
                            DBParasOperModify.DBParameters = dbParas;
                        }
					}//if
					else
					{
                        lblMessage.ApplyStyle(this.lblMsgStyleInfo);
						lblMessage.Text = resMgr.GetString("Info.NoPrivateParas");
					}//else
				}
				catch(Exception ex)
				{	
                    // Any failure while loading is shown in the label with the error style instead
                    // of ending the request.
                    lblMessage.ApplyStyle(this.lblMsgStyleError);
					lblMessage.Text = ex.Message;
				}//catch
				
			}//if
			
		}


		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// The label styles are built here, after base initialization and before Page_Load,
			// which applies them.
			base.OnInit(e);

            this.lblMsgStyleError = new Style();
            this.lblMsgStyleError.CssClass = "LabelMessageError";
            this.lblMsgStyleInfo = new Style();
            this.lblMsgStyleInfo.CssClass = "LabelMessageInfo";
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{

		}

        protected void btnReturn_Click(object sender, System.EventArgs e)
        {
            //返回列表页面
            try
            {
                // Passing false does not end the response, so no ThreadAbortException is raised;
                // the catch reports any other redirect failure in the label.
                Response.Redirect("PrivateDBList.aspx", false);
            }
            catch (Exception redirectEx)
            {
                lblMessage.ApplyStyle(lblMsgStyleError);
                lblMessage.Text = redirectEx.Message;
            }
        }
        private  void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Request["DbRegisterID"] must be present: ToString on a missing value throws, and
                // the catch then shows that message.
                Response.Redirect("PrivateDBModify.aspx?DbRegisterID="+Request["DbRegisterID"].ToString(), false);
            }
            catch (Exception redirectEx)
            {
                lblMessage.ApplyStyle(this.lblMsgStyleError);
                lblMessage.Text = redirectEx.Message;
            }
        }
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // When a validator has failed, nothing is read or saved.
            if (IsValid)
            {
                string DbRegisterCode = DBParasOperModify.DBParameters.DbRegisterCode;
                string Computer = DBParasOperModify.DBParameters.Computer;
                string Instance = DBParasOperModify.DBParameters.Instance;
                string DBName = DBParasOperModify.DBParameters.DBName;
                string DbUser = DBParasOperModify.DBParameters.DbUser;
                string Pwd = DBParasOperModify.DBParameters.Pwd;
                string Memo = DBParasOperModify.DBParameters.Memo;

                // The connection is tested before the update, so parameters that cannot connect
                // are never stored; a false test or a false update result writes no message.
                try
                {
                    //测试连接
                    if (pdbSystem.TestConnString(Computer, Instance, DBName, DbUser, Pwd, false))//连接成功,数据数
                    {
                        //更新属性
                        bool resull = pdbSystem.UpdatePrivateDb(Convert.ToInt32(Request["DbRegisterID"]), DbRegisterCode, Computer, Instance, DBName, DbUser, Pwd, Memo);
                        // Success both sets the page tip and writes a script message box with the
                        // same resource text.
                        if (resull)
                        {
                            SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.PrivateDbParaModifySuccess")));
                            Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.PrivateDbParaModifySuccess")));
                        }//更新成功
                    }//测试连接成功下一步
                }//try
                catch (DbConnectionException)
                {
                    // A connection failure is reported with the Error.ModifyNoExistPrivateDb
                    // resource text, not the exception's own message.
                    Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Error.ModifyNoExistPrivateDb")));
                }
                catch (PrivateDbAlreadyHaveException ex)
                {
                    // A duplicate-database error shows its own message, as the general catch below
                    // does for any other exception.
                    Response.Write(CommonFunction.WinMsgBox(ex.Message));
                }//catch
                catch (Exception ex)
                {
                    Response.Write(CommonFunction.WinMsgBox(ex.Message));                    
                }
            }//IsVail
        }
        /// <summary>
        /// Runs the same connection test as Save but updates nothing; a false result shows no
        /// message.
        /// </summary>
        protected void btnConnTest_Click(object sender, System.EventArgs e)
        {
            if (IsValid)
            {
                string Computer = DBParasOperModify.DBParameters.Computer;
                string Instance = DBParasOperModify.DBParameters.Instance;
                string DBName = DBParasOperModify.DBParameters.DBName;
                string DbUser = DBParasOperModify.DBParameters.DbUser;
                string Pwd = DBParasOperModify.DBParameters.Pwd;

                try
                {
                    //测试连接
                    bool blResult = (pdbSystem.TestConnString(Computer, Instance, DBName, DbUser, Pwd, false));//连接成功,数据数
                    if (blResult)
                    {
                        SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.TestConnectionSuccess")));
                        Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.TestConnectionSuccess")));
                    }
                }//try
                catch (DbConnectionException ex)
                {
                    // Connection errors show the exception's own message in a message box.
                    Response.Write(CommonFunction.WinMsgBox(ex.Message));
                }//catch
                catch (Exception ex)
                {
                    Response.Write(CommonFunction.WinMsgBox(ex.Message));
                }
            }//if
        }
	}
}
