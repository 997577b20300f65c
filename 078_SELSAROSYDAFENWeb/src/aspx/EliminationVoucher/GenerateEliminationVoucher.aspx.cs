/*
 * Collects elimination-voucher options and runs voucher generation. Page_Load builds
 * ConsolidateArguments from the user's stored arguments plus session values and hands them to the
 * ConsParas control. On the first load it also restores the option controls from an integer of bit
 * flags stored per user. BtnExcute_Click calls CreateInputArg. That method validates that at least
 * one elimination type is chosen, encodes the same flags, saves them with InsertQYPara, and packs
 * all options into EliminationArgs. EliminationArithmatic then executes with those arguments.
 * Client-side handlers are attached in CustomInitialize during OnInit.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Web.modules.control;

namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
    /// <summary>
    /// 生成抵销分录
    /// </summary>
    public class GenerateEliminationVoucher : PageBase
    {
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// These constants are resource keys; resMgr turns them into the error text placed on
		/// thrown exceptions.
		/// </summary>
		private const string CONSOLIDATERANGEMODIFIED = "ConsolidateRangeModified";
        private const string WORKPARAUNDEFINEDFAILED = "WorkParaUndefinedFailed";

        private const string ELIMINATIONTYPEUNDEFINED = "EliminationTypeUndefined";
        private const string ELIMINATIONRELATEUNDEFINE = "EliminationRelateUndefine";
		private const string DEVOLVERANGEMODIFIED = "Error.DevoloveRangeModifued";
    
		protected  ConsolidateParas ConsParas;
		private ConsolidateSystem cnsSystem;	
		/// <summary>
		/// Replaced in Page_Load by the arguments loaded for the current user.
		/// </summary>
		private ConsolidateArguments arg = new ConsolidateArguments();
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Button btnAddToQueue;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.Label lblMail;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label lblMobil;
		private InstanceEnum.WorkParaStatus _status;
		protected System.Web.UI.WebControls.Button BtnExcute;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.CheckBox CBqy;
		protected System.Web.UI.WebControls.DropDownList DDLQy;
		protected System.Web.UI.WebControls.CheckBox chkLongTermInvest;
		protected System.Web.UI.WebControls.CheckBox chkInvestIncome;
		protected System.Web.UI.WebControls.CheckBox chkYygj;
		protected System.Web.UI.WebControls.CheckBox CBNbxs;
		protected System.Web.UI.WebControls.CheckBox CBNbwl;
		protected System.Web.UI.WebControls.Button BtnSel;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ReturnValue;

        #region 页面加载内容
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The parameters control receives a reference to this page on every request.
            ConsParas.ParentPage = this;
            string strUser = GetSessionStringValue(SESSION_USERCODE);

            // On a postback with the box checked, the dropdown stays enabled on the server side as
            // well.
            if (CBqy.Checked)
            {
                DDLQy.Enabled = true;
            }
            // Likewise, the select button stays enabled while CBNbwl is checked.
            if (CBNbwl.Checked)
            {
                BtnSel.Enabled = true;
            }

            // A NoWorkParamsException is swallowed, so the page still renders. ConsParas then gets
            // no arguments, and the saved options are not restored.
            try
            {
                cnsSystem = new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

                // The stored arguments are then overwritten with the connection string, user and
                // firm from the session.
                arg = cnsSystem.GetConsolidateArguments(strUser);
                arg.ConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
                arg.UserCode = GetSessionStringValue(SESSION_USERCODE);
                arg.UserName = GetSessionStringValue(SESSION_USERNAME);
                arg.DealFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
                arg.DealFirmName = GetSessionStringValue(SESSION_FIRMNAME);
                ConsParas.CnsldArguments = arg;

                if (!IsPostBack)
                {
                    // Flag layout: bits 1, 2 and 4 pick dropdown index 0, 1 or 2, and the first
                    // set bit wins. Bit 8 checks long-term investment, 16 checks investment income
                    // and 32 checks chkYygj. For example, 42 (2+8+32) selects index 1 and checks
                    // long-term investment and chkYygj, but not investment income.
                    int intQyPara = cnsSystem.GetQYPara(strUser);
                    if (intQyPara > 0)
                    {
                        CBqy.Checked = true;
                        DDLQy.Enabled = true;

                        if ((intQyPara & 1) == 1)
                            DDLQy.SelectedIndex = 0;
                        else if ((intQyPara & 2) == 2)
                            DDLQy.SelectedIndex = 1;
                        else if ((intQyPara & 4) == 4)
                            DDLQy.SelectedIndex = 2;

                        chkLongTermInvest.Checked = ((intQyPara & 8) == 8);
                        chkInvestIncome.Checked = ((intQyPara & 16) == 16);
                        chkYygj.Checked = ((intQyPara & 32) == 32);
                    }
                    else if (intQyPara == 0)
                    {
                        CBqy.Checked = false;
                    }
                    else
                    {
                        CBqy.Checked = true;
                        DDLQy.Enabled = true;
                        DDLQy.SelectedIndex = 0;
                        chkLongTermInvest.Checked = true;
                        chkInvestIncome.Checked = true;
                        chkYygj.Checked = true;
                    }

                }

            }
            catch(NoWorkParamsException)
            {
               
            }
        }
        #endregion

        #region 自定义初始化
        private void CustomInitialize()
        {
            // Each checkbox's own client ID is passed to its script handler.
            this.CBqy.Attributes.Add("onclick", "javascript:return qycheck(" + CBqy.ClientID + ");");
            this.CBNbwl.Attributes.Add("onclick", "javascript:return nbcheck(" + CBNbwl.ClientID + ");");
            this.DDLQy.Attributes.Add("onchange", "javascript:DDLQy_onChange()");
            this.BtnSel.Attributes.Add("onclick", "javascript:return btnselect();");
        }
        #endregion

        #region 初始化页面
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // Handlers are attached before base.OnInit.
            CustomInitialize();
            FunctionCode = "GenerateEliminationVoucher";
            base.OnInit(e);
        }
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

        }
        #endregion

        #region 执行抵销分录的生成
        /// <summary>
		///  generate elimination voucher
		/// </summary>
		protected void BtnExcute_Click(object sender, System.EventArgs e)
		{
            // When the work parameter status is UnDefine, generation stops with the
            // WorkParaUndefinedFailed message.
            if( _status == InstanceEnum.WorkParaStatus.UnDefine)
            {
                CommonException ex = new CommonException();
                ex.ErrorCause = resMgr.GetString(WORKPARAUNDEFINEDFAILED);
                throw ex;
            }
            // CreateInputArg can throw on invalid options, and it saves the flag integer before
            // generation runs.
            object ObjArg = CreateInputArg();

            SELSARO.SYDAFEN.GenerateEliminationItem.EliminationArithmatic newVoucher = new SELSARO.SYDAFEN.GenerateEliminationItem.EliminationArithmatic(ObjArg,
                GetSessionStringValue(SESSION_ACCCONNSTR));
                
                // The success box is written to the response only if Execute returns without
                // throwing.
                newVoucher.Execute();
                Response.Write( CommonFunction.WinMsgBox("抵销分录生成成功！") );
            
            
			this.BtnExcute.Enabled = true;

		}
        #endregion

        #region 构造传递参数
        private object CreateInputArg()
        {
            string QyType = "";
            CommonException ex;
            
            // At least one of the three elimination types must be checked.
            if (!CBqy.Checked && !this.CBNbxs.Checked && !this.CBNbwl.Checked)
            {
               ex = new CommonException();
               ex.ErrorCause = resMgr.GetString(ELIMINATIONTYPEUNDEFINED);
               throw ex;
            }

            // QyType stays "" unless CBqy is checked.
            if (CBqy.Checked)
                QyType = DDLQy.SelectedItem.Value;
            bool LongTerm = chkLongTermInvest.Checked;
            bool InvestIncome = chkInvestIncome.Checked;
            bool IsYygj = chkYygj.Checked;

            bool IsSell = this.CBNbxs.Checked;

            // With CBqy unchecked the saved value is 0, which Page_Load reads back as unchecked.
            // The three sub-options still reach eliArg unchanged.
            int intQyPara = 0;
            if (CBqy.Checked)
            {
                // Dropdown values 0, 1 and 2 become bits 1, 2 and 4; any other value is kept as
                // parsed. For example, value "1" with long-term investment and investment income
                // gives 2+8+16=26. This round-trips with Page_Load only while the item at index n
                // has value n.
                intQyPara = int.Parse(QyType);

                if (intQyPara == 0)
                    intQyPara = 1;
                else if (intQyPara == 1)
                    intQyPara = 2;
                else if (intQyPara == 2)
                    intQyPara = 4;


                if (LongTerm)
                    intQyPara += 8;

                if (InvestIncome)
                    intQyPara += 16;

                if (IsYygj)
                    intQyPara += 32;
            }

            ConsolidateSystem ConSys = new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // The flags are saved here, before the CASet check, so they persist even if that check
            // then throws.
            ConSys.InsertQYPara(GetSessionStringValue(SESSION_USERCODE), intQyPara);

            string  caSet = "";

            // When CBNbwl is checked, the relation set comes from the posted hidden field. An
            // empty value throws EliminationRelateUndefine.
            if( this.CBNbwl.Checked)
            {
                caSet = this.ReturnValue.Value ;
                if(caSet == "")
                {
                    ex = new CommonException();
                    ex.ErrorCause = resMgr.GetString(ELIMINATIONRELATEUNDEFINE);
                    throw ex;
                }
            }
            string UserCode = GetSessionStringValue(SESSION_USERCODE);
            string FirmCode = GetSessionStringValue(SESSION_FIRMCODE);
            string FirmName = GetSessionStringValue(SESSION_FIRMNAME);


            // Collects all options plus the session user, firm and connection string for the
            // generation step.
            SELSARO.SYDAFEN.GenerateEliminationItem.EliminationArgs eliArg = new SELSARO.SYDAFEN.GenerateEliminationItem.EliminationArgs();
            eliArg.QyType  = QyType ;
            eliArg.LongTermInvest = LongTerm;
            eliArg.InvestIncome = InvestIncome;
            eliArg.Yygj = IsYygj;
            eliArg.Sell = IsSell;
            eliArg.CASet = caSet;
            eliArg.UserCode = UserCode;
            eliArg.FirmCode = FirmCode;
            eliArg.FirmName = FirmName;
            eliArg.Cnn = GetSessionStringValue(SESSION_ACCCONNSTR);

            return eliArg;
        }
        #endregion
	}
}
