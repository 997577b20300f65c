/*
 * Runs a consolidation for the session user and firm. On every request it first reads the user's
 * stored consolidation arguments, stamps them with session identity and the calculation choice
 * from RadCalcType, and hands them to the ConsolidateParas control. A NoWorkParamsException at
 * that stage is ignored so the page still renders, while other errors appear in a script message
 * box. The consolidate button rebuilds the arguments, passes them to the control again and calls
 * the business object, reporting success or failure from its boolean result.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;


namespace SELSARO.SYDAFEN.Web.aspx.Consolidation
{
	/// <summary>
	/// Consolidation 的摘要说明。
	/// </summary>

	public class Consolidation : PageBase
	{
        #region windows

		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// Starts as an empty argument object and keeps that value when the stored arguments cannot
		/// be loaded.
		/// </summary>
		ConsolidateArguments arg = new ConsolidateArguments();
		private System.Web.UI.WebControls.Style lblMsgStyleInfo;
		private System.Web.UI.WebControls.Style lblMsgStyleError;
		protected System.Web.UI.WebControls.Button btnConsolidate;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.RadioButtonList RadCalcType;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateParas ConsParas;

		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Button btnSubmmit;
        
        private ConsolidateSystem cnsSystem;
        
        #endregion

		#region Web 窗体设计器生成的代码
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Set on every request, before any arguments are assigned, so the control can reach
			// this page.
			ConsParas.ParentPage = this;

            ConsolidateWorkParaSystem cwpSystem = new ConsolidateWorkParaSystem(
                GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            
            //如果上次合并台账结构发生修改则需要重新绑定
            SELSARO.SYDAFEN.Common.Enum.InstanceEnum.WorkParaStatus nOK = 
                cwpSystem.IsChangeWorkPara(GetSessionStringValue(PageBase.SESSION_FIRMCODE),
                GetSessionStringValue(PageBase.SESSION_USERCODE));
        
            //运行时获取用于上报的台账相关信息
            cnsSystem = new ConsolidateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));

			
			// When the user has no stored parameters, the NoWorkParamsException is swallowed, arg
			// stays the field's initial object and ConsParas receives no arguments on this
			// request.
			try
			{
				arg = cnsSystem.GetConsolidateArguments(GetSessionStringValue(PageBase.SESSION_USERCODE));

				arg.ConnString = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				arg.UserCode = GetSessionStringValue(PageBase.SESSION_USERCODE);
				arg.UserName = GetSessionStringValue(PageBase.SESSION_USERNAME);
				arg.DealFirmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
				arg.DealFirmName = GetSessionStringValue(PageBase.SESSION_FIRMNAME);
				// Any value other than "0" turns this on, including an empty value when no option
				// is selected: "0" gives false, "1" gives true.
				arg.IsCalcTotalByPrevious = (RadCalcType.SelectedValue=="0")?false:true;

                ConsParas.CnsldArguments = this.arg;
				
			}
				//如果没有arg值
			catch (NoWorkParamsException)
			{
			}
			catch (Exception ex)
			{
				// The error text is written straight into the response as a message-box script,
				// not into lblMessage.
				Response.Write(CommonFunction.WinMsgBox(ex.Message));
			}
			
		}

		/// <summary>
		/// FunctionCode is assigned before base.OnInit runs, so it is already in place then; the
		/// message styles are created afterwards.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			this.FunctionCode = "Consolidation";
			InitializeComponent();
			base.OnInit(e);
			lblMsgStyleError = new Style();
			lblMsgStyleError.CssClass = "LabelMessageError";
			lblMsgStyleInfo = new Style();
			lblMsgStyleInfo.CssClass = "LabelMessageInfo";
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		/// <summary>
		/// Page_Load has already filled arg on this postback; this handler replaces it with
		/// BuildConsolidateArguments and then sets the same session and calculation-type fields, so
		/// both paths send the same identity data.
		/// </summary>
		protected void btnConsolidate_Click(object sender, System.EventArgs e)
		{
			cnsSystem = new ConsolidateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			
			arg = cnsSystem.BuildConsolidateArguments(GetSessionStringValue(PageBase.SESSION_USERCODE));
			arg.ConnString = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
			arg.UserCode = GetSessionStringValue(PageBase.SESSION_USERCODE);
			arg.UserName = GetSessionStringValue(PageBase.SESSION_USERNAME);
			arg.DealFirmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			arg.DealFirmName = GetSessionStringValue(PageBase.SESSION_FIRMNAME);
			arg.IsCalcTotalByPrevious = (RadCalcType.SelectedValue=="0")?false:true;
			
            ConsParas.CnsldArguments = this.arg;
			
			cnsSystem = new ConsolidateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
				arg.ConnString = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				// CallBizObject reports its outcome as a boolean, and any exception it throws is
				// not caught in this handler.
				if(cnsSystem.CallBizObject(arg))
				{
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.ConsolidateSuccess")));
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Error.ConsolidateFailure")));
				}
			
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
		}
	}
}
