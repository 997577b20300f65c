/*
 * Links a firm to a private database. Page_Load fetches the firm and database list and passes it
 * to the AnalyseFirmParas control, together with the session connection string and the add
 * operation type. btnSave_Click reads two template files as strings and checks that both the Firms
 * and PrivateDbs tables have rows. It then reads the chosen database and firm codes from the
 * control, tests that database's connection and calls CreateAnalyseFirm. On success it redirects
 * back here with Save=Success, which Page_Load turns into a saved tip on the next request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using BinTransSvr;

namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
	/// <summary>
	/// AddAnalyseFirm 的摘要说明。
	/// </summary>
	public class AnalyseFirmAdd : SELSARO.SYDAFEN.Web.common.PageBase
	{
		/// <summary>
		/// 取出资源
		/// </summary>
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// Embedded control that holds the firm and database choices; Page_Load fills it on each
		/// request and btnSave_Click reads FirmParas from it.
		/// </summary>
		protected AnalyseFirmParas AnalyseFirmParasAdd;
		private Style lblMsgStyleError;
		private Style lblMsgStyleInfo;

		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnReturn;
		protected System.Web.UI.WebControls.Label lblMessage;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so AnalyseFirmParasAdd has its data
			// before btnSave_Click reads it.
			AnalyseFirmSystem analyseFirmSystem =new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			DataSet dsFirmAndDbList = analyseFirmSystem.GetFirmAndDbList();

			if(dsFirmAndDbList != null)
			{
				// Save is the query flag set by the redirect after a successful save.
				if(Request["Save"] != null) SetPageTip(SYDAFENString.Trim("保存成功"));
			}
			else
			{
				Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Error.AnalyseFirmDbListError")));
			}

			AnalyseFirmParasAdd.AnalyseFirmData = dsFirmAndDbList;
			AnalyseFirmParasAdd.AccountConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			AnalyseFirmParasAdd.OperationType = FirmOperTypeEnum.FirmAdd;			
		}

		/// <summary>
		/// 页面释放
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_UnLoad(object sender, System.EventArgs e)
		{
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);

			lblMsgStyleError = new Style();
			lblMsgStyleError.CssClass="LabelMessageError";
			lblMsgStyleInfo = new Style();
			lblMsgStyleInfo.CssClass="LabelMessageInfo";
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Unload += new System.EventHandler(this.Page_UnLoad);
		}
		#endregion

		/// <summary>
		/// 保存单位信息至账套中
		/// </summary>
		/// <param name="sender"> </param>
		/// <param name="e"> </param>
		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			string strMessage = "";
			try
			{
				#region 取样表文件

				//首先取 样表文件 以待使用

				clsBinTransSvrClass sampleSegComponent = new clsBinTransSvrClass();
				// Both template files are read first, and their string contents are passed
				// unchanged to CreateAnalyseFirm as the sample templates.
				string tempSampContent = sampleSegComponent.UploadBinaryFile(Server.MapPath("../../component/template.cll"));
				string tempSampContent3 = sampleSegComponent.UploadBinaryFile(Server.MapPath("../../component/conTemplate.cll"));

				#endregion

				#region 检查录入数据的完整性及合理性
				string tempDbRegisterCode;
				string tempFirmCode;
				DataSet tempDs;
				AnalyseFirmSystem tempAnalyseFirm;
				try
				{
					tempAnalyseFirm = new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					tempDs = tempAnalyseFirm.GetFirmAndDbList();
					if(tempDs != null)
					{
						// An empty Firms table or an empty PrivateDbs table stops the save with a
						// message box and a page tip, without throwing.
						if(!(tempDs.Tables["Firms"].Rows.Count > 0))
						{
							strMessage = resMgr.GetString("Info.NoFirmNotAssignDb");
							Response.Write(CommonFunction.WinMsgBox(strMessage));
							SetPageTip(SYDAFENString.Trim(strMessage));
							return;
						}
						if(!(tempDs.Tables["PrivateDbs"].Rows.Count > 0))
						{
							strMessage = resMgr.GetString("Info.NoDbNotAssignFirm");
							Response.Write(CommonFunction.WinMsgBox(strMessage));
							SetPageTip(SYDAFENString.Trim(strMessage));
							return;
						}
					}
					else
					{
						strMessage = resMgr.GetString("Error.AnalyseFirmDbListError");
						Response.Write(CommonFunction.WinMsgBox(strMessage));
						SetPageTip(SYDAFENString.Trim(strMessage));
					}
					// FirmParas supplies the chosen database code; an exception while reading it
					// shows a message and is rethrown.
					tempDbRegisterCode = AnalyseFirmParasAdd.FirmParas.PrivateDbCode;
				}
				catch(Exception ex)
				{
					strMessage = resMgr.GetString("Info.NoDbNotAssignFirm");
					Response.Write(CommonFunction.WinMsgBox(strMessage));
					SetPageTip(SYDAFENString.Trim(strMessage));
					throw ex;
				}
				try
				{
					tempFirmCode = AnalyseFirmParasAdd.FirmParas.FirmCode;
				}
				catch(Exception ex)
				{
					strMessage = resMgr.GetString("Info.NoFirmNotAssignDb");
					Response.Write(CommonFunction.WinMsgBox(strMessage));
					SetPageTip(SYDAFENString.Trim(strMessage));
					throw ex;
				}
				// The control's status value becomes the description passed to CreateAnalyseFirm.
				string tempDescription = AnalyseFirmParasAdd.FirmParas.status;
				#endregion

				#region 检查账套连接状态并开始保存，写入数据库
				try
				{
					tempAnalyseFirm = new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					// Single quotes are doubled so the code stays inside the DataTable.Select
					// literal; for example O'K becomes 'O''K'. A null code is matched as the empty
					// string.
					DataRow[] dr = tempDs.Tables["PrivateDbs"].Select("DbRegisterCode = '" + (tempDbRegisterCode ?? "").Replace("'", "''") + "'");
					DataRow connDr;
					if(dr.Length > 0)
					{
						connDr = dr[0];
						#region 检测账套连接状态
						// The test uses the matched row's computer, instance, database, user and
						// password; a DbConnectionException shows the unavailable-database message
						// and is rethrown, so CreateAnalyseFirm is not reached.
						try
						{
							PrivateDbSystem tempPrivateDb = new PrivateDbSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
							tempPrivateDb.TestConnString(connDr["Computer"].ToString(),
								connDr["Instance"].ToString(),
								connDr["DbName"].ToString(),
								connDr["DbUser"].ToString(),
								connDr["Pwd"].ToString(),
								true);
						}
						catch(DbConnectionException ex)
						{
							strMessage = resMgr.GetString("Error.DbUnAvaliable");
							Response.Write(CommonFunction.WinMsgBox(strMessage));
							SetPageTip(SYDAFENString.Trim(strMessage));
							throw ex;
						}
						#endregion
					}
					else
					{
						// No matching database row is treated as an unavailable database; the
						// general catch below then shows the add-failure message.
						throw new Exception(resMgr.GetString("Error.DbUnAvaliable"));
					}
					bool sucFlag = tempAnalyseFirm.CreateAnalyseFirm(tempDbRegisterCode, tempFirmCode, tempDescription, tempSampContent, tempSampContent3);
					if(sucFlag)
					{
						strMessage = resMgr.GetString("Info.AddAnalyseFirmSuccess");
						SetPageTip(SYDAFENString.Trim(strMessage));
                        // The false argument lets the request finish instead of aborting the
                        // thread, so the redirect does not land in the catch blocks below.
                        Response.Redirect("AnalyseFirmAdd.aspx?Save=Success", false);
					}


				}
				catch(FirmDbLinkExistException ex)
				{
					// These two exception types are rethrown without writing the add-failure
					// message box.
					throw ex;
				}
				catch(FirmDbAlreadyUsedException ex)
				{
					throw ex;
				}
				catch(Exception ex)
				{
					strMessage = resMgr.GetString("Info.AddAnalyseFirmFailure");
					Response.Write(CommonFunction.WinMsgBox(strMessage));
					SetPageTip(SYDAFENString.Trim(strMessage));
					throw ex;
				}
				#endregion
				            

			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				Response.Redirect("AnalyseFirmAdd.aspx", false);
			}
			catch(Exception ex)
			{
				string strMessage= ex.Message;
				Response.Write(CommonFunction.WinMsgBox(strMessage));
				SetPageTip(SYDAFENString.Trim(strMessage));
			}
		}

		/// <summary>
		/// Returns to the firm list; any exception message is shown as a message box and a page
		/// tip.
		/// </summary>
		protected void btnReturn_Click(object sender, System.EventArgs e)
		{
			try
			{
				Response.Redirect("AnalyseFirmList.aspx", false);
			}
			catch(Exception ex)
			{
				string strMessage= ex.Message;
				Response.Write(CommonFunction.WinMsgBox(strMessage));
				SetPageTip(SYDAFENString.Trim(strMessage));
			}
		}
	}
}
