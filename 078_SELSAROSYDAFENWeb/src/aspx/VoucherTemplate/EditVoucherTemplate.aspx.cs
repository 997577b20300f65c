/*
 * Shows a voucher template for adding or editing. On the first load, the TemplateID and Stamp
 * request parameters decide the mode: an empty ID means a new template, and a stamp without an ID
 * is rejected. In edit mode, the template is loaded for the session's firm and must match exactly
 * one row. Its name, code and date are shown, and its item rows are turned into XML in a hidden
 * field. The ID, stamp and creation time are saved through SetAssistantData; firm and user codes
 * are saved in both modes.
 */
using System;
using System.Data;
using System.Resources ;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.VoucherTemplate
{
	/// <summary>
	/// EditVoucherTemplate 的摘要说明。
	/// </summary>
	public class EditVoucherTemplate : SELSARO.SYDAFEN.Web.common.PageBase
	{
		#region Web 窗体设计器生成的代码
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		
		#region Web控件
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblAddTitle;
		protected System.Web.UI.WebControls.Label lblModiTitle;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox txtCode;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox txtCreateDate;
		
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtVoucherAndItemData;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox txtFiller;
		#endregion
		private System.Resources.ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// Set only on the first load; on postbacks it keeps its empty initial value.
		/// </summary>
		private string strCnn="";
        /// <summary>
        /// Assigned only in edit mode on the first load.
        /// </summary>
        private VoucherTemplateData voucherTemplateData;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
			if(!IsPostBack )
			{
				strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);
				string theFirmCode=GetSessionStringValue(SESSION_FIRMCODE);
				string theVoucherID=SYDAFENString.ToString(Request.Params["TemplateID"]);
				string theVoucherStamp=SYDAFENString.ToString(Request.Params["Stamp"]);
				string theUserCode=GetSessionStringValue(SESSION_USERCODE);

				//检测参数的正确性
				if(theVoucherID=="" && theVoucherStamp!="")
				{ 
					// A stamp sent without a template ID is rejected. An ID without a stamp is
					// accepted.
					CommonException exp=new CommonException()	;			
					exp.ErrorCause=resMgr.GetString("Error.ParaIsNull");				
					throw exp;
				}
				//填制人、单位
				txtFiller.Text = GetSessionStringValue(SESSION_USERNAME);
				// The filler and firm are always taken from the session, in both add and edit
				// mode.
				txtFirm.Text= GetSessionStringValue(SESSION_FIRMNAME);

				// An empty ID means add mode: only the add title stays visible.
				if(theVoucherID==""||theVoucherID.Equals(null))
					this.lblModiTitle.Visible=false;
				else
				{//修改
					this.lblAddTitle.Visible=false;

					//读取数据
					VoucherTemplateSystem voucherTemplateOper=new VoucherTemplateSystem(strCnn);
					// The template is looked up by numeric ID and the session's firm.
					voucherTemplateData=voucherTemplateOper.GetVoucherTemplateByVoucherID(SYDAFENString.ToInt(theVoucherID),theFirmCode);
					//模板不存在
					if(voucherTemplateData.Tables["VoucherTemplate"].Rows.Count!=1)
					{
						// Zero rows, and also more than one, are treated as a modified or missing
						// template and stop the page.
						CommonException exp=new CommonException()	;			
						exp.ErrorCause=resMgr.GetString("Error.VoucherTemplateHasModified");				
						throw exp;
					}
					{
						//显示数据
						txtName.Text=SYDAFENString.ToString(voucherTemplateData.Tables[0].Rows[0]["VoucherName"]);
						txtCode.Text=SYDAFENString.ToString(voucherTemplateData.Tables[0].Rows[0]["VoucherCode"]);
						txtCreateDate.Text =SYDAFENString.ToString( voucherTemplateData.Tables[0].Rows[0]["DateFill"] );
				
										
						// The item rows go to the client as XML through the hidden field.
						txtVoucherAndItemData.Value=GetVoucherAndItemXmlData(voucherTemplateData);
						//保存参数,并为下一次检测做准备
						SetAssistantData("VoucherTemplate","TemplateID",theVoucherID);
						// The stamp from the request is kept so that later steps can check it
						// against the stored template.
						SetAssistantData("VoucherTemplate","Stamp",theVoucherStamp);
						SetAssistantData("VoucherTemplate","CreateTime",txtCreateDate.Text);
					}		

				}
				// Firm and user codes are recorded in both add and edit mode.
				this.SetAssistantData("VoucherTemplate","FirmCode",theFirmCode);
				this.SetAssistantData("VoucherTemplate","UserCode",theUserCode);
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所需要的。
			//
			FunctionCode="VoucherTemplate";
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

		/// <summary>
		/// Returns the item table as XML, or an empty string when no data exists or the header
		/// table does not have exactly one row.
		/// </summary>
		private string GetVoucherAndItemXmlData(VoucherTemplateData voucherData)
		{

			// Seven semicolon-separated item columns are exported, in this order.
			string columnName="ItemID;VoucherID;ConsolidateItemCode;"
				+"ConsolidateItemName;Summary;"
				+"DebtorMoney;LenderMoney";			
			string  result;

			//操作成功
			if(voucherData!=null 
				&& voucherData.Tables["VoucherTemplate"].Rows.Count==1  )
			{
				// Converts the VoucherItemTemplate table using the two element names and the
				// column list above.
				result=CommonFunction.ConvertDataTableToXml(voucherData.Tables["VoucherItemTemplate"],
					"VoucherTemplateData","VoucherItem",columnName);
			}
			//操作失败返回“”
			else
				result="";


			return result;
		}
	}
}
