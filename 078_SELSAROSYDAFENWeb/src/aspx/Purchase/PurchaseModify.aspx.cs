/*
 * Edits one purchase record, named by the PurchaseID request value, with an optimistic-concurrency
 * check on a timestamp. On every request Page_Load re-reads PurchaseID, the firm code and the
 * connection string from session, and copies the request's TimeStamp into ViewState; the request
 * must carry TimeStamp or ToString throws. On the first request it loads the record and fills the
 * PurchaseModule fields through InitControlValue. BtnSave_Click range-checks four amounts, refuses
 * a changed date that the firm already has a record on, then sends the values to ModifyPurchase.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Purchase
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Resources;
	using System.Collections;

	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.Web.modules;
	using SELSARO.SYDAFEN.Web.common;
	/// <summary>
	/// Summary description for PurchaseModify.
	/// </summary>
	public class PurchaseModify : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label1;
        protected SELSARO.SYDAFEN.Web.modules.control.PurchaseModule PurchaseModuleModify;

		/// <summary>
		/// Re-read from the request on every load, including postbacks.
		/// </summary>
		private	int purchaseID;
		public string FirmID;
		
		private string ACCCONNSTR;
		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "PurchaseList";
            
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

	 

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			FunctionCode = "ModifyPurchase";

			// A missing PurchaseID gives 0; text that is not an integer throws FormatException.
			purchaseID = Convert.ToInt32(Request["PurchaseID"]);
             
            FirmID        = GetSessionStringValue(SESSION_FIRMCODE);
			ACCCONNSTR	  = GetSessionStringValue(SESSION_ACCCONNSTR);

			//1.保存修改时间，取出对应记录
			ViewState["TimeStamp"] = Request["TimeStamp"].ToString();

			//2.初始化控件
		 
			if(!IsPostBack)
			{
                // Loading runs only on the first request, so postbacks keep the user's edits in
                // the module controls.
                PurchaseSystem purchaseSystem = new PurchaseSystem(ACCCONNSTR);
				PurchaseData pPurchaseData =  purchaseSystem.GetPurchaseByPurchaseID(purchaseID);
				//初始化控件值
				InitControlValue(pPurchaseData);
			} 		
		}
	   
		private void InitControlValue(PurchaseData purchaseData)
		{
			// Formats the date as year-month-day text; the same text is kept as ViewState["Date"]
			// below.
			string pdate = String.Format("{0:yyyy-MM-dd}",purchaseData.Tables["PurchaseInfo"].Rows[0]["PurchaseDate"]);
			string capitalization =  purchaseData.Tables["PurchaseInfo"].Rows[0]["mCapitalization"].ToString();
			string capital = purchaseData.Tables["PurchaseInfo"].Rows[0]["mCapital"].ToString();
			string surplus = purchaseData.Tables["PurchaseInfo"].Rows[0]["mSurplus"].ToString();
			string allot = purchaseData.Tables["PurchaseInfo"].Rows[0]["mAllot"].ToString();

			PurchaseModuleModify.PDate.Text    = pdate;
			PurchaseModuleModify.PCapitalization.Text = capitalization;
			PurchaseModuleModify.PCapital.Text = capital;
			PurchaseModuleModify.PSurplus.Text = surplus;
			PurchaseModuleModify.PAllot.Text = allot;
			// The controls are filled before this check, but ViewState["Date"] is only set when it
			// passes. If the timestamp passed in the request differs from the stored one
			// (trimmed), an ApplicationException with Info.Conflict is thrown.
			if(ViewState["TimeStamp"].ToString() != purchaseData.Tables["PurchaseInfo"].Rows[0]["TimeStamp"].ToString().Trim())
			{
				throw(new
					ApplicationException(resMgr.GetString("Info.Conflict")));
			}
			// Keeps the loaded date so the save handler can tell whether the user changed it.
			ViewState["Date"] = pdate;
		}
		protected void BtnSave_Click(object sender, System.EventArgs e)
		{
            // Each of the four amounts must lie within ±922,337,203,685,477, for example
            // 922337203685477.5 is rejected. Text that is empty or not numeric throws
            // FormatException in Convert.ToDecimal before the comparison.
            if (Convert.ToDecimal(PurchaseModuleModify.PCapitalization.Text) > 922337203685477m || Convert.ToDecimal(PurchaseModuleModify.PCapitalization.Text) < -922337203685477m ||
                Convert.ToDecimal(PurchaseModuleModify.PCapital.Text) > 922337203685477m || Convert.ToDecimal(PurchaseModuleModify.PCapital.Text) < -922337203685477m ||
                Convert.ToDecimal(PurchaseModuleModify.PSurplus.Text) > 922337203685477m || Convert.ToDecimal(PurchaseModuleModify.PSurplus.Text) < -922337203685477m ||
                Convert.ToDecimal(PurchaseModuleModify.PAllot.Text) > 922337203685477m || Convert.ToDecimal(PurchaseModuleModify.PAllot.Text) < -922337203685477m)
            {
                Response.Write(CommonFunction.WinMsgBox("以下四项金额类数据最长不能超过‘922,337,203,685,477’"));
            }
            else
            {
                // The list order is ID, date, capitalization, capital, surplus, allot, timestamp.
                ArrayList purchaseObject = new ArrayList();
                purchaseObject.Add(purchaseID);
                purchaseObject.Add(PurchaseModuleModify.PDate.Text);
                purchaseObject.Add(PurchaseModuleModify.PCapitalization.Text);
                purchaseObject.Add(PurchaseModuleModify.PCapital.Text);
                purchaseObject.Add(PurchaseModuleModify.PSurplus.Text);
                purchaseObject.Add(PurchaseModuleModify.PAllot.Text);
                purchaseObject.Add(ViewState["TimeStamp"].ToString());
                // IsValid reflects the page's validators; when it is false, nothing is saved and
                // Info.SaveFailure is shown.
                if (IsValid)
                {
                    //不能在同一天重复录入
                    PurchaseSystem purchaseSystem = new PurchaseSystem(ACCCONNSTR);
                    // The duplicate-date lookup runs only when the date was changed, so a record
                    // can be saved again on its own original date.
                    if (Convert.ToDateTime(ViewState["Date"]) != Convert.ToDateTime(PurchaseModuleModify.PDate.Text) && purchaseSystem.GetSameDate(FirmID, Convert.ToDateTime(PurchaseModuleModify.PDate.Text)))
                    {
                        Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Content.PSaveMsg")));
                    }

                    else
                    {

                        // The timestamp passed along is the one from the request, not a freshly
                        // read value.
                        purchaseSystem.ModifyPurchase(purchaseObject);
                        SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.RoleAddSuccess")));

                        // 添加时不返回新页面
                        BtnSave.Enabled = false;
                        purchaseSystem = null;
                    }
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.SaveFailure")));
                }
            }
		}
	}
}
