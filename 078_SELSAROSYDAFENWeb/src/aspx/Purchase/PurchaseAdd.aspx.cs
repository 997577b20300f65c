/*
 * Adds a purchase record for the firm stored in the session. Each request reads the connection
 * string and firm code, and the first request fills the date with today. On save, four amounts are
 * checked against ±922337203685477. After IsValid, a record already on that date for the firm is
 * refused. Otherwise PurchaseSystem adds the record and the button is disabled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.Purchase
{
    /// <summary>
    /// 新增采购信息
    /// </summary>
    public class PurchaseAdd : PageBase
    {
        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected System.Web.UI.WebControls.Button BtnSave;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label Label1;
        protected SELSARO.SYDAFEN.Web.modules.control.PurchaseModule PurchaseModuleAdd;

        /// <summary>
        /// Set at the end of every Page_Load, which runs before click handlers, so BtnSave_Click
        /// always sees the current firm code.
        /// </summary>
        public string FirmID;

        private string ACCCONNSTR;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // OnInit sets FunctionCode to PurchaseList, and Page_Load, which runs later, replaces
            // it with PurchaseAdd.
            FunctionCode = "PurchaseAdd";
            ACCCONNSTR = GetSessionStringValue(SESSION_ACCCONNSTR);
            if (!IsPostBack)
            {
                this.InitControls();
            }
            FirmID = GetSessionStringValue(SESSION_FIRMCODE);
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            FunctionCode = "PurchaseList";
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        protected void BtnSave_Click(object sender, System.EventArgs e)
        {
            // Convert.ToDecimal throws on text that is not a number, and this range check runs
            // before IsValid is looked at. A value of 922337203685478 is rejected with the message
            // below.
            if(Convert.ToDecimal(PurchaseModuleAdd.PCapitalization.Text) > 922337203685477M ||
                Convert.ToDecimal(PurchaseModuleAdd.PCapitalization.Text) < -922337203685477M ||
                Convert.ToDecimal(PurchaseModuleAdd.PCapital.Text) > 922337203685477M ||
                Convert.ToDecimal(PurchaseModuleAdd.PCapital.Text) < -922337203685477M ||
                Convert.ToDecimal(PurchaseModuleAdd.PSurplus.Text) > 922337203685477M ||
                Convert.ToDecimal(PurchaseModuleAdd.PSurplus.Text) < -922337203685477M ||
                Convert.ToDecimal(PurchaseModuleAdd.PAllot.Text) > 922337203685477M ||
                Convert.ToDecimal(PurchaseModuleAdd.PAllot.Text) < -922337203685477M)
            {
                Response.Write(CommonFunction.WinMsgBox("以下四项金额类数据最长不能超过‘922,337,203,685,477’"));
            }
            else
            {
                // AddPurchase takes the values by position: firm, date, capitalization, capital,
                // surplus, allot.
                ArrayList paraArray = new ArrayList();
                paraArray.Add(FirmID);
                paraArray.Add(PurchaseModuleAdd.PDate.Text);
                paraArray.Add(PurchaseModuleAdd.PCapitalization.Text);
                paraArray.Add(PurchaseModuleAdd.PCapital.Text);
                paraArray.Add(PurchaseModuleAdd.PSurplus.Text);
                paraArray.Add(PurchaseModuleAdd.PAllot.Text);
                if (IsValid)
                {
                    PurchaseSystem system = new PurchaseSystem(ACCCONNSTR);
                    // A record already on that date for the firm shows Content.PSaveMsg and
                    // nothing is added.
                    if (system.GetSameDate(FirmID, Convert.ToDateTime(PurchaseModuleAdd.PDate.Text)))
                    {
                        Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Content.PSaveMsg")));
                    }
                    else
                    {
                        // When AddPurchase returns false no message is shown and the button stays
                        // enabled.
                        if (system.AddPurchase(paraArray))
                        {
                            SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.RoleAddSuccess")));
                            // Disabling the button keeps a second click from adding the same
                            // record again.
                            BtnSave.Enabled = false;
                            system = null;
                        }
                    }
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.SaveFailure")));
                }
            }

        }

        private void InitControls()
        {
            // The yyyy-MM-dd text is what Convert.ToDateTime parses back when the record is saved.
            this.PurchaseModuleAdd.PDate.Text = DateTime.Today.ToString("yyyy-MM-dd");
        }
    }

}
