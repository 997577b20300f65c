/*
 * Lets the user pick the firm to operate on from a radio list and saves that choice. myInitialize
 * builds the list from the firms available to the user code and admin flag. It preselects the
 * session firm, or the default firm when the session has none. BtnSave_Click saves the posted
 * choice, reloads the user's firm into session and closes the window with a success return value.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Ref
{
	using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.BusinessFacade;
    using System.Resources;
    using SELSARO.SYDAFEN.Web.common;

	/// <summary>
	/// OperateFirmSelect 的摘要说明。
	/// </summary>
	public class OperateFirmSelect : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm ConsolidateItemList;
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.RadioButtonList RadioFirmList;

		ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{			
			FunctionCode = "OperateFirmSelect";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
			// myInitialize runs on every request, postbacks included, and fills the list before
			// Page_Load and the click handler run.
			myInitialize();
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

		private void myInitialize()
		{
			ListItem liFirm;
			OperateFirmSelectSystem system = new OperateFirmSelectSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
			OperateFirmSelectData  dsUserFirmTable = 
				system.GetFirmListByUserCode(
				this.GetSessionStringValue(SESSION_USERCODE), 
				this.GetSessionStringValue(SESSION_ISADMIN));

			int iCount = dsUserFirmTable.Tables["UserFirmTable"].Rows.Count;
			// With no firms the save button is disabled and the list stays empty.
			if(iCount==0)
			{
				this.BtnSave.Enabled=false;
			}
			else
			{
				for(int i=0;i<iCount;i++)
				{
					DataRow dr = dsUserFirmTable.Tables["UserFirmTable"].Rows[i];
					liFirm = new ListItem();
					liFirm.Value = SYDAFENString.ToString(dr["FirmCode"]);
					liFirm.Text = SYDAFENString.ToString(dr["FirmName"]);
					// When the session has no firm yet, rows with IsDefault "1" are preselected;
					// otherwise the row matching the session firm code is preselected.
					if(this.GetSessionStringValue(SESSION_FIRMCODE).Equals(""))
					{
						if(SYDAFENString.ToString(dr["IsDefault"]).Equals("1"))
						{
							liFirm.Selected = true;
						}						 
					}
					else
					{
						if(SYDAFENString.ToString(dr["FirmCode"]).Equals(this.GetSessionStringValue(SESSION_FIRMCODE)))
						{
							liFirm.Selected = true;
						}						 
					}
					this.RadioFirmList.Items.Add(liFirm);
				}
			}
				
		}

		protected void BtnSave_Click(object sender, System.EventArgs e)
		{
			// The posted radio value is read directly from the request and is null when no item
			// was chosen.
			string firmCode = Request["RadioFirmList"];
			if(firmCode==null)
			{
				this.MessageLabel.Text = resMgr.GetString("OperateFirmSelect.Select");
				return;
			}
			OperateFirmSelectSystem system = new OperateFirmSelectSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
			bool result = system.SaveUserFirm(this.GetSessionStringValue(SESSION_USERCODE),
				firmCode,this.GetSessionStringValue(SESSION_ISADMIN));
			
			// A false result ends the handler without any message.
			if(result)
			{
				OperateFirmSelectSystem system1 = new OperateFirmSelectSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
				OperateFirmSelectData data = 
					system1.GetFirmByUserCode(
					this.GetSessionStringValue(SESSION_USERCODE), 
					this.GetSessionStringValue(SESSION_ISADMIN));
				// The saved firm is read back. With no row the session firm code and name are
				// cleared and the status set to "-1"; otherwise the code, name and IsAnalyse flag
				// are stored.
				if(data.Tables["UserFirmTable"].Rows.Count<1)
				{
					this.SetSessionStringValue(SESSION_FIRMCODE,"");
					this.SetSessionStringValue(SESSION_FIRMNAME,"");
					this.SetSessionStringValue(SESSION_FIRMSTATUS,"-1");
				}
				else
				{
					DataRow dr = data.Tables["UserFirmTable"].Rows[0];
					this.SetSessionStringValue(SESSION_FIRMCODE,SYDAFENString.ToString(dr["FirmCode"]));
					this.SetSessionStringValue(SESSION_FIRMNAME,SYDAFENString.ToString(dr["FirmName"]));
					this.SetSessionStringValue(SESSION_FIRMSTATUS,SYDAFENString.ToString(dr["IsAnalyse"]));
				}
				this.MessageLabel.Text = resMgr.GetString("OperateFirmSelect.SaveOK");
				this.SetSystemData("StateBar","Tip",this.GetSessionStringValue(SESSION_FIRMNAME));
				// The script hands 'Success' back through window.returnValue to the window that
				// opened this page, then closes it.
				Response.Write("<script language='Javascript'>window.returnValue='Success';window.close();</script>");
			}
		}		 
	}
}
