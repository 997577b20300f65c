/*
 * Shows one voucher for audit on the first request only. It reads CtrlAccountID, a Base64-encoded
 * PKID and SysID from the request, fetches the voucher XML through OverBudgetFacade and sets up
 * printing. In query mode (IsQuery equal to "1") it disables toolbar items 4 to 7. Postbacks skip
 * all of this, so the hidden fields hold the values on the page.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SELSARO.U8.Budget.Web.Common;
using SELSARO.U8.Budget.Facade;

namespace SELSARO.U8.Budget.Web.Control
{
    /// <summary>
    /// VoucherAudit1 的摘要说明。
    /// </summary>
    public partial class VoucherAudit11 : SELSARO.U8.Budget.Web.Common.PageBase, System.Web.SessionState.IRequiresSessionState
    {
        #region 定义

        //控件定义
        protected Microsoft.Web.UI.WebControls.ToolbarButton print;
        protected Microsoft.Web.UI.WebControls.ToolbarButton preview;
        protected Microsoft.Web.UI.WebControls.ToolbarButton export;
        protected Microsoft.Web.UI.WebControls.ToolbarButton save;
        protected Microsoft.Web.UI.WebControls.ToolbarButton passall;
        protected Microsoft.Web.UI.WebControls.ToolbarButton unpassall;
        protected Microsoft.Web.UI.WebControls.ToolbarButton close;
        protected Microsoft.Web.UI.WebControls.Toolbar tlb1;
        protected System.Web.UI.HtmlControls.HtmlInputText txtObject;
        protected System.Web.UI.WebControls.Label lblCaliberKey1;
        protected System.Web.UI.WebControls.Label lblCaliberKey2;
        protected System.Web.UI.WebControls.Label lblCaliberKey3;
        /// <summary>
        /// These hidden inputs carry the decoded PKID, the voucher XML, the SysID and the account
        /// id in the page, so they are posted back with the form.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtPKID;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtData;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtSysID;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtCtrlAccountID;
        protected System.Web.UI.HtmlControls.HtmlForm VoucherAudit1;

        #endregion

        /// <summary>
        /// 装载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // A negative expiry marks the response as already expired, so the browser fetches the
            // page again instead of showing a cached voucher.
            Response.Expires = -1;
            if (!IsPostBack)
            {
                //得到传入参数
                string ctrlAccountID = Request["CtrlAccountID"].ToString();
                txtCtrlAccountID.Value = ctrlAccountID;
                string sPKID = Request["PKID"].ToString();
                // PKID comes in Base64-encoded, and only the decoded value is stored and passed to
                // ShowData.
                sPKID  = PageEnhance.Base64Decode(sPKID);
                txtPKID.Value = sPKID;
                string sObject = "报销系统";
                txtObject.Value = sObject;
                 string sSysID =  Request["SysID"].ToString();

                ShowData(ctrlAccountID, sPKID, sSysID);

                txtSysID.Value=sSysID;

                //设置功能按钮
                SetPrintInfo();
                //设置打印样式
                printStyle.Value = GetPrintStyle("VoucherAudit1_Style.xml");

                //对查询的特殊处理
                if (Request["IsQuery"].ToString() == "1")
                {
                    // The items are chosen by position, so adding or reordering toolbar buttons
                    // changes which ones are disabled in query mode.
                    tlb1.Items[4].Enabled = false;
                    tlb1.Items[5].Enabled = false;
                    tlb1.Items[6].Enabled = false;
                    tlb1.Items[7].Enabled = false;
                }
            }
        }



        /// <summary>
        /// Builds the facade from the current login data and puts the returned XML string,
        /// unchanged, into txtData.
        /// </summary>
        private void ShowData(string ctrlAccountID, string sPKID, string sSysID)
        {
            OverBudgetFacade osrv = new OverBudgetFacade(GetLoginData());

            txtData.Value = osrv.GetVoucherXmlByPKID(ctrlAccountID, sPKID, sSysID);
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so any handlers it wires exist before the
        /// base class raises Init.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
    }
}
