/*
 * Prepares the manual elimination voucher page from the session user's consolidation work
 * parameters. On first load it requires exactly one work-parameter row, checks that the row names
 * a sample and that the sample has an owning firm code, then looks up whether an elimination
 * voucher already exists. That lookup uses the sample, the instance and the parent firm. The
 * results are stored with SetAssistantData under the EliminationVoucher group. Each failed check
 * throws a CommonException carrying a localized cause, which this page does not catch, and
 * postbacks skip all of this work.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;

using SELSARO.SYDAFEN.Web.modules.component;

namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
	/// <summary>
	/// EliminationVoucherManual 的摘要说明。
	/// </summary>
	public class EliminationVoucherManual : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtUser;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.TextBox txtSortName;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.TextBox txtPeriod;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox txtCreateDate;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox txtVoucherSort;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox txtVoucherCode;
		protected System.Web.UI.WebControls.TextBox txtStatus;

		ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
                ConsolidateWorkParaData cwpData = new ConsolidateWorkParaData();
                EliminationVoucherData evData = new EliminationVoucherData();
			
				String strAccConnStrLocal	= GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				String userCodeLocal		= GetSessionStringValue(PageBase.SESSION_USERCODE);
				String userNameLocal		= GetSessionStringValue(PageBase.SESSION_USERNAME);

				ConsolidateWorkParaSystem consolidateWorkPara = new SELSARO.SYDAFEN.BusinessFacade.ConsolidateWorkParaSystem(strAccConnStrLocal);
				cwpData = consolidateWorkPara.GetConsolidateWorkParaByUserCode(userCodeLocal);
				// Zero rows and more than one row both count as missing parameters.
				if(cwpData.Tables["ConsolidateWorkPara"].Rows.Count !=1 ) 
				{
				    SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				    ex.ErrorCause = rm.GetString("Info.UserEliminationWorkParaIsNull");
				    throw ex;
				}
				else
				{
					System.Data.DataRow drWorkPara = cwpData.Tables["ConsolidateWorkPara"].Rows[0];
					
					String strSampleID		= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(drWorkPara["SampleID"]);			//被合并的传递SampleID
					String strInstanceID	= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(drWorkPara["InstanceID"]);		//被合并的传递InstanceID
					String strDuring		= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(drWorkPara["DuringInPage"]);		//存储在cwp表中的During字段是页面上可对应的值
					// Column mapping as written: SortName feeds strFirmName and the text box,
					// while FatherFirmName and FatherFirmCode become the sort name and code used
					// as the voucher's firm.
					String strFirmName		= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(drWorkPara["SortName"]);
					String strSortName		= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(drWorkPara["FatherFirmName"]);
					String strSortCode		= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(drWorkPara["FatherFirmCode"]);
					String strHasManualVoucher;
					String strSampleBelongFirmCode;
					// An empty SampleID stops the page before any sample lookup is made.
					if(strSampleID == ""||strSampleID.Equals(null))
					{
						SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
					    ex.ErrorCause = rm.GetString("Error.ParaIsNull");
						throw ex;
					}
					int nSampleID			= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToInt(strSampleID);
				
					SampleAttribSystem sampleAttrib = new SampleAttribSystem(strAccConnStrLocal);
					SampleAttribData sampleData = sampleAttrib.GetSampleAttribByID(nSampleID);
				
					// Only the first row of the sample lookup is read, and its FirmCode is passed
					// on as SampleBelongFirmCode.
					strSampleBelongFirmCode = sampleData.Tables["SampleAttrib"].Rows[0]["FirmCode"].ToString();
					if(strSampleBelongFirmCode == ""||strSampleBelongFirmCode.Equals(null))
					{
						SELSARO.SYDAFEN.SystemFramework.UserException.CommonException ex = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
					    ex.ErrorCause = rm.GetString("Error.ParaIsNull");
						throw ex;
					}
					txtSortName.Text		= strFirmName;
					
					// Parsed from the same string as nSampleID, so the two values are equal.
					int nSampleNoBeMerged	= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToInt(strSampleID);
					int nInstance			= SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToInt(strInstanceID);
		       
					EliminationVoucherSystem preSuggestion = new EliminationVoucherSystem(strAccConnStrLocal);
					// Queried by sample, instance and parent firm code with fixed "M" and "1"
					// arguments; only whether any row comes back matters below.
					evData = preSuggestion.GetSingleEliminationVoucherBySortCodeAndInstance(nSampleNoBeMerged,
						nInstance,
						strSortCode,
						"M",
						"1");
					// No rows gives "F" and one or more gives "T"; for example, two returned rows
					// still yield "T".
					if(evData.Tables["EliminationVoucher"].Rows.Count == 0)
					{
						strHasManualVoucher = "F";
					}
					else
					{
						strHasManualVoucher = "T";
					}
		       
					// Nine values are stored under the EliminationVoucher group; FirmCode and
					// FirmName carry the parent firm rather than the row's SortName.
					SetAssistantData("EliminationVoucher", "SampleID", strSampleID);       
					SetAssistantData("EliminationVoucher", "InstanceID", strInstanceID);	
					SetAssistantData("EliminationVoucher", "During", strDuring);
					SetAssistantData("EliminationVoucher", "Filler", userNameLocal);
					SetAssistantData("EliminationVoucher", "FirmCode", strSortCode);
					SetAssistantData("EliminationVoucher", "FirmName", strSortName);
					SetAssistantData("EliminationVoucher", "UserCode", userCodeLocal);
					SetAssistantData("EliminationVoucher", "HasManualVoucher", strHasManualVoucher);
					SetAssistantData("EliminationVoucher", "SampleBelongFirmCode", strSampleBelongFirmCode);
				}
			}
		}

		/// <summary>
		/// FunctionCode is set before base.OnInit, and InitializeComponent gives the page the ID
		/// "PageBase" before the base initialization runs.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			this.FunctionCode = "EliminationVoucherWorkPara";
			InitializeComponent();
			
            base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.ID = "PageBase";
		}
	}
}
