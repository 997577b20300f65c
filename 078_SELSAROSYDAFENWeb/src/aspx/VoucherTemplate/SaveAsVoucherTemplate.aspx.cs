/*
 * Fills a list box with the voucher templates that VoucherTemplateSystem returns for the firm code
 * in the SampleBelongFirmCode request parameter. It connects with the account connection string
 * that PageBase stores in session, and reads only the first table of the result. Each item's text
 * is the code and the name joined by one space. The load runs on every request, postbacks
 * included.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;

using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.VoucherTemplate
{
	/// <summary>
	/// SaveAsVoucherTemplate 的摘要说明。
	/// </summary>
	public class SaveAsVoucherTemplate : SELSARO.SYDAFEN.Web.common.PageBase
	{
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// The account database connection string, read fresh from session on each load.
		/// </summary>
		private string strCnn = "";
		private VoucherTemplateData voucherTemplateData;
        protected System.Web.UI.HtmlControls.HtmlForm VoucherForm;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblModiTitle;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox txtCode;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.Label lblDescription;
		protected System.Web.UI.WebControls.ListBox lstAllTemplate;


		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			strCnn = this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
			VoucherTemplateSystem voucherTemplateSys = new VoucherTemplateSystem(strCnn);
			// This code picks whose templates are listed: the parent firm's or a subordinate
			// firm's.
			string ParentSampleId=SYDAFENString.ToString(Request["SampleBelongFirmCode"]);//通过参数取是上级还是下级的Id

			voucherTemplateData = voucherTemplateSys.GetAllVoucherTemplateList(ParentSampleId);
			// Only Tables[0] is read, and an empty table leaves the list box unchanged.
			int iCount = voucherTemplateData.Tables[0].Rows.Count;
			string sName = "";
			string sCode = "";
			for(int z = 0; z < iCount; z++)
			{
				sName = SYDAFENString.ToString(voucherTemplateData.Tables[0].Rows[z]["VoucherName"]);
				sCode = SYDAFENString.ToString(voucherTemplateData.Tables[0].Rows[z]["VoucherCode"]);
				// Example: VoucherCode "01" and VoucherName "Sales" give the item "01 Sales". The
				// text also serves as the item's value.
				lstAllTemplate.Items.Add(sCode + " " + sName);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "SaveAsVoucherTemplate";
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
	}
}
