/*
 * Adds a new sample template or renames an existing one, depending on the request parameters. The
 * first GET reads TemplateID, TemplateName and Stamp and picks add or modify mode by whether a
 * name was passed. It keeps the ID and stamp with SetAssistantData. The save postback reads them
 * back with GetAssistantData and chooses insert or update by which title label is still visible.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.Web.aspx.SampleTemplate
{
	/// <summary>
	/// AddSampleTemplate 的摘要说明。
	/// </summary>
	public class AddSampleTemplate : PageBase
	{
		
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblAddTitle;
		protected System.Web.UI.WebControls.Label lblModiTitle;
		protected System.Web.UI.WebControls.Label lblSelectUploadFile;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;

		private string strCnn = "";
		private System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
			if(!IsPostBack)
			{
				strCnn = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				string templateID = SYDAFENString.ToString(Request.Params["TemplateID"]);
				string templateName = SYDAFENString.ToString(Request.Params["TemplateName"]);


				//如果ID为空且templateName不为空则提示ID为空
				if((templateID == "" || templateID.Equals(null)) && (templateName != ""))
				{
					// A name with no ID cannot be modified, so the request is rejected with a
					// CommonException carrying the localized "parameter is null" text. An ID with
					// no name still falls through to add mode.
					CommonException exception = new CommonException();
					exception.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw exception;
				}
				if(templateName == "" || templateName.Equals(null))
					//如果templateName为空则弹出增加页面
				{
					lblModiTitle.Visible = false;
				}
				else//否则弹出是修改
				{
					lblAddTitle.Visible = false;
					txtName.Text = templateName;
				}

				// The stamp comes with the ID from the list page and is kept for the update, which
				// hands it to UpdateSampleTemplateName.
				string templateStamp = SYDAFENString.ToString(Request.Params["Stamp"]);
				SetAssistantData("SampleTemplate","TemplateID",templateID);
				SetAssistantData("SampleTemplate","Stamp",templateStamp);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			FunctionCode = "SampleTemplate";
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
			this.ID = "PageBase";
		}
		#endregion

		protected void BtnSave_Click(object sender, System.EventArgs e)
		{

			//将该模板信息保存到数据库里
			string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			SampleTemplateSystem sampleTemplateSystem = new SampleTemplateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));



			SampleTemplateData sampleData = new SampleTemplateData();
			// lblAddTitle is hidden only in modify mode on the first request, so its visibility on
			// the postback selects insert or update.
			if(lblAddTitle.Visible)//插入
			{
				DataTable dt = sampleData.Tables["SampleTemplate"];
				DataRow dr = dt.NewRow();
				// A new row gets ID 0, an empty byte array as cell content (decoding an empty
				// Base64 string yields zero bytes), type "T" (the value the list page treats as
				// editable), the current time and an empty stamp.
				dr["SampleTemplateID"] = 0;
				dr["FirmCode"] = firmCode;
				dr["TName"] = txtName.Text;
				
				dr["CellContent"] = System.Convert.FromBase64String("");
                dr["Type"] = "T";
				dr["CreateTime"] = SYDAFENDate.Now();
                dr["TemplateStamp"] = "";
		
				dt.Rows.Add(dr);	
				bool success = sampleTemplateSystem.InsertSampleTemplate(sampleData);
				// Neither branch shows any message when the save returns false.
				if(success)
				{
					SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}
			}
			else//更新
			{
				string name = txtName.Text;
				string templateIDStr = GetAssistantData("SampleTemplate","TemplateID");
				int templateID = SYDAFENString.ToInt(templateIDStr);
                string templateStamp = GetAssistantData("SampleTemplate", "Stamp");

				// The stamp goes in by ref and comes back changed on success. Storing it again
				// lets a second save from the same page send the current stamp rather than the one
				// first received.
				bool success = sampleTemplateSystem.UpdateSampleTemplateName(firmCode,templateID,name, ref templateStamp);
				if(success)
				{
                    SetAssistantData("SampleTemplate", "Stamp", templateStamp);
					SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}

			}
			
		}
	}
}
