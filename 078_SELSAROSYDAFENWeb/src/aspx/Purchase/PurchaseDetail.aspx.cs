/*
 * Shows one purchase request read-only: Page_Load reads the account connection string from
 * session, and on the first request only it takes the PurchaseID query value, locks the module's
 * fields, loads the record and fills it in. The same PurchaseModule control is made read-only here
 * by InitControlState before InitControlValue writes the values. Both steps use the first row of
 * the "PurchaseInfo" table.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.aspx.Purchase;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Resources;
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Web.aspx.Purchase
{
	/// <summary>
    ///申购单明细页面
	/// </summary>
	public class PurchaseDetail : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label1;
		protected SELSARO.SYDAFEN.Web.modules.control.PurchaseModule PurchaseModuleDetail;//申购单Ctl
		private int purchaseID;//申购单ID
        private string ACCCONNSTR;//用户帐套数据库连接串
		/// <summary>
		/// 页面载入事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// This replaces the "PurchaseList" value that OnInit set earlier in the same request.
			FunctionCode = "DetailPurchase";
            ACCCONNSTR = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR);
            if (!IsPostBack)
            {
                // Convert.ToInt32 returns 0 when the query value is absent and throws
                // FormatException for non-numeric text.
                purchaseID = Convert.ToInt32(Request["PurchaseID"]);
                InitControlState();
                // InitControlValue reads Rows[0] of "PurchaseInfo", so this lookup must return at
                // least one row for the given ID.
                PurchaseData purData = new PurchaseSystem(ACCCONNSTR).GetPurchaseByPurchaseID(purchaseID);
                InitControlValue(purData);
            }
		}
		/// <summary>
		/// 初始化控件状态
		/// </summary>
		private void InitControlState()
		{
			// The five amount and date boxes get ReadOnly plus the "ReadOnlyTxt" style, and the
			// pref control is disabled, so the shared module shows values without allowing edits.
			PurchaseModuleDetail.PDate.ReadOnly = true;

			PurchaseModuleDetail.PCapitalization.ReadOnly = true;

			PurchaseModuleDetail.PCapital.ReadOnly = true;

			PurchaseModuleDetail.PSurplus.ReadOnly = true;

			PurchaseModuleDetail.PAllot.ReadOnly = true;

			PurchaseModuleDetail.PDate.CssClass = "ReadOnlyTxt";

			PurchaseModuleDetail.PCapitalization.CssClass = "ReadOnlyTxt";

			PurchaseModuleDetail.PCapital.CssClass = "ReadOnlyTxt";

			PurchaseModuleDetail.PSurplus.CssClass = "ReadOnlyTxt";

			PurchaseModuleDetail.PAllot.CssClass = "ReadOnlyTxt";

			PurchaseModuleDetail.pref.Disabled = true;
		}
		/// <summary>
		/// 初始化控件的值
		/// </summary>
		/// <param name="purchaseData">采购申请数据</param>
		private void InitControlValue(PurchaseData purchaseData)
		{
		    string currencySymbol = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol;
            // Formats only the date part, e.g. a stored date of 5 March gives "yyyy-05-03"-style
            // "2020-03-05" text.
            string PurchaseDate = String.Format("{0:yyyy-MM-dd}", purchaseData.Tables["PurchaseInfo"].Rows[0]["PurchaseDate"]);
            // "{0:C}" formats with the current culture's currency pattern, and the symbol is then
            // removed. For example, 1234.5 under a culture whose symbol is "¥" becomes "¥1,234.50"
            // and then "1,234.50". The same steps are repeated for the next three amounts.
            string mCapitalization = String.Format("{0:C}", purchaseData.Tables["PurchaseInfo"].Rows[0]["mCapitalization"]).Replace(currencySymbol, "");
            string mCapital = String.Format("{0:C}", purchaseData.Tables["PurchaseInfo"].Rows[0]["mCapital"]).Replace(currencySymbol, "");
            string mSurplus = String.Format("{0:C}", purchaseData.Tables["PurchaseInfo"].Rows[0]["mSurplus"]).Replace(currencySymbol, "");
            string mAllot = String.Format("{0:C}", purchaseData.Tables["PurchaseInfo"].Rows[0]["mAllot"]).Replace(currencySymbol, "");

            PurchaseModuleDetail.PDate.Text = PurchaseDate;
            PurchaseModuleDetail.PCapitalization.Text = mCapitalization;
            PurchaseModuleDetail.PCapital.Text = mCapital;
            PurchaseModuleDetail.PSurplus.Text = mSurplus;
            PurchaseModuleDetail.PAllot.Text = mAllot;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// Page_Load later overwrites this with "DetailPurchase".
			FunctionCode = "PurchaseList"; 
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

		}
		#endregion

	}
}
