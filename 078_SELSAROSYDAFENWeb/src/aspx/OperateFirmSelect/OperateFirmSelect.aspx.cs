/*
 * Lets the user pick the firm to work in and stores that choice in the session. The radio list is
 * rebuilt from the user's firms in OnInit on every request. It preselects the session firm or,
 * when none is set, the firm marked as default. Saving writes the choice, then rereads the user's
 * firm and copies its code, name and status into the session and the status bar tip.
 */
namespace SELSARO.SYDAFEN.Web.aspx.OperateFirmSelect
{
	using System;
	using System.Data.OleDb;
	using System.Data;
	using System.Resources;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Web.common;


	/// <summary>
	///	OperateFirmSelect 的摘要说明。
	/// </summary>
	public class OperateFirmSelect : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm ConsolidateItemList;
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.RadioButtonList RadioFirmList;
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// Stores the FrontPage query value as assistant data on every request, including
		/// postbacks.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			string myType = SYDAFENString.ToString(Request.QueryString["FrontPage"]);

			SetAssistantData("OperateFirmSelect","FrontPage",myType);
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "OperateFirmSelect";
			InitializeComponent();
			base.OnInit(e);

			// The list is rebuilt after base initialization on each request, not only on the first
			// one.
			myInitialize();
			
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
		#region 初始化

		private void myInitialize()
		{
			ListItem myItem;
			DataRow myRow;
			OperateFirmSelectSystem aSys = new OperateFirmSelectSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			OperateFirmSelectData myData = aSys.GetFirmListByUserCode(GetSessionStringValue(SESSION_USERCODE),GetSessionStringValue(SESSION_ISADMIN));

			int iRow = myData.Tables["UserFirmTable"].Rows.Count;
			// With no firms, the save button is disabled and the list stays empty.
			if(iRow==0)
			{
				BtnSave.Enabled=false;
			}
			else
			{
				for(int i = 0;i<iRow;i++)
				{
					myRow = myData.Tables["UserFirmTable"].Rows[i];
					myItem = new ListItem();
					myItem.Value = SYDAFENString.ToString(myRow["FirmCode"]);
					myItem.Text = SYDAFENString.ToString(myRow["FirmName"]);
					// An empty session firm code means no firm has been chosen yet, so the row
					// whose IsDefault is 1 is preselected; otherwise the row matching the session
					// firm code is preselected.
					if(GetSessionStringValue(SESSION_FIRMCODE).Equals(""))
					{
						if(SYDAFENString.ToString(myRow["IsDefault"]).Equals("1"))
						{
							myItem.Selected = true;
						}
					}
					else
					{
						if(SYDAFENString.ToString(myRow["FirmCode"]).Equals(GetSessionStringValue(SESSION_FIRMCODE)))
						{
							myItem.Selected = true;
						}
					}
					RadioFirmList.Items.Add(myItem);
				}
			}
		}
		
		#endregion
		#region 事件处理
		protected void BtnSave_Click(object sender, System.EventArgs e)
		{
			// Reads the posted radio list value straight from the request. It is null when no
			// option was chosen, in which case only a message is shown.
			string curFirmCode = Request["RadioFirmList"];
			if(curFirmCode==null)
			{
				MessageLabel.Text = resMgr.GetString("OperateFirmSelect.Select");
			}
			else
			{
				OperateFirmSelectSystem aSys = new OperateFirmSelectSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

				// The admin flag is passed along with the user and firm codes, and the session
				// values change only when the save reports success.
				bool isOK = aSys.SaveUserFirm(GetSessionStringValue(SESSION_USERCODE),curFirmCode
					,GetSessionStringValue(SESSION_ISADMIN));
				if(isOK )
				{

					//防止当小地公司员在该公司因误删而没有地公司可选择时引起页面跳转错误
					//导致整个系统不能应用
					OperateFirmSelectSystem aOperateFirmSelectSystem = new OperateFirmSelectSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					OperateFirmSelectData anOperateFirmSelectData = 
						aOperateFirmSelectSystem.GetFirmByUserCode(GetSessionStringValue(SESSION_USERCODE),GetSessionStringValue(SESSION_ISADMIN));
							
					// When no firm row comes back, the firm code and name are cleared and the
					// status is set to -1. Otherwise the first row's code, name and IsAnalyse
					// become the session values.
					if(anOperateFirmSelectData.Tables["UserFirmTable"].Rows.Count<1)
					{
						SetSessionStringValue(SESSION_FIRMCODE,"");
						SetSessionStringValue(SESSION_FIRMNAME,"");
						SetSessionStringValue(SESSION_FIRMSTATUS,"-1");
					}
					else
					{
						DataRow dataRow = anOperateFirmSelectData.Tables["UserFirmTable"].Rows[0];
								
						SetSessionStringValue(SESSION_FIRMCODE,SYDAFENString.ToString(dataRow["FirmCode"]));
						SetSessionStringValue(SESSION_FIRMNAME,SYDAFENString.ToString(dataRow["FirmName"]));
						SetSessionStringValue(SESSION_FIRMSTATUS,SYDAFENString.ToString(dataRow["IsAnalyse"]));
					}

					// The status bar tip shows the session firm name that was just set, which is
					// empty in the no-firm case.
					SetSystemData("StateBar","Tip",GetSessionStringValue(SESSION_FIRMNAME));
					SetPageTip(SYDAFENString.Trim(resMgr.GetString("OperateFirmSelect.SaveOK")));
				}
			}
		}
		#endregion
	}
}
