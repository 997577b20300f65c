/*
 * Prepares the manual adjusting voucher page on the first request and does no work on postbacks.
 * It reads sample, period and firm values from the query string and checks that the sample exists
 * with an owning firm. It then looks up whether a manual voucher already exists for that sample,
 * period and firm, and stores everything it found as assistant data under RegulateVoucher.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.modules.control;

namespace SELSARO.SYDAFEN.Web.aspx.Regulate
{
	/// <summary>
	/// RegulateVoucherManual 的摘要说明。
	/// </summary>
	public class RegulateVoucherManual : PageBase
	{		
		/// <summary>
		/// Resource manager that supplies the error text for the CommonException thrown on missing
		/// parameters.
		/// </summary>
		System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected System.Web.UI.HtmlControls.HtmlForm CellForm;


		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtUser;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.TextBox txtPeriod;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox txtCreateDate;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox txtVoucherSort;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox txtVoucherCode;
		protected System.Web.UI.WebControls.TextBox txtStatus;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			
			if(!IsPostBack)
			{
				EliminationVoucherData eVoucherData = new EliminationVoucherData();
				//公用
				string sConn	= GetSessionStringValue(SESSION_ACCCONNSTR);
				string _userCode= GetSessionStringValue(SESSION_USERCODE);
				string _userName= GetSessionStringValue(SESSION_USERNAME);
				//取得参数
				string _sampleID,_during,_firmCode,_firmName,_fillDate="";
				// The key read here is SampeleID, exactly as written.
				string sampleID = SYDAFENString.ToString(Request.QueryString["SampeleID"]);
				//用于传递年度以及年中的汉字显示
				string _sampleType = SYDAFENString.ToString(Request.QueryString["SampleType"]);				
				_during			= SYDAFENString.ToString(Request.QueryString["Period"]);
				//添加一个年中年度的汉字年度
				string _pageDuring = SYDAFENDate.GetChinesePeriod(_during, _sampleType);
				
				_firmCode		= SYDAFENString.ToString(Request.QueryString["InvestFirmCode"]);
				_firmName		= SYDAFENString.ToString(Request.QueryString["InvestFirmName"]);
				//根据样式ID，获取样式项目编码及类型				
				CommonException ex;
				// A missing sample ID stops the page with a CommonException before any lookup is
				// made.
				if (sampleID == "" || sampleID.Equals(null))
				{
					ex = new CommonException();
					ex.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw ex;
				}

				int _int_sampleID	= SYDAFENString.ToInt(sampleID);							
				SampleAttribSystem sSystem = new SampleAttribSystem(sConn);
				SampleAttribData sData = sSystem.GetSampleAttribByID(_int_sampleID);
				// Rows[0] requires the sample to exist, and its owning firm must be non-empty or
				// the same exception is thrown.
				string sampleBelongFirmCode = sData.Tables["SampleAttrib"].Rows[0]["FirmCode"].ToString();	
				if (sampleBelongFirmCode == "" || sampleBelongFirmCode.Equals(null))
				{
					ex = new CommonException();
					ex.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw ex;
				}

				//获取手工传票.状态为有效或锁状态
				eVoucherData=new EliminationVoucherSystem(sConn).GetSingleRegulateVoucherBySortCodeAndFirmCode(_int_sampleID ,_during,_firmCode, "M","1");
				//返回记录条数
				int count=eVoucherData.Tables["EliminationVoucher"].Rows.Count;
				// T when the lookup for type M and status 1 returns at least one row; only then is
				// the fill date taken from the first row, otherwise it stays empty.
				string hasManualVoucher;
				if (count == 0)
				{
					hasManualVoucher = "F";					
				}
				else
				{
					hasManualVoucher = "T";	
					DataRow dr = eVoucherData.Tables["EliminationVoucher"].Rows[0];
					_fillDate=SYDAFENString.ToString(dr["DateFill"]);
				}
			

				//把传过来参数存入session
				SetAssistantData("RegulateVoucher","SampleID",sampleID);
				// Every value goes under the RegulateVoucher group, with the raw period stored as
				// During and the display period as PageDuring.
				SetAssistantData("RegulateVoucher","PageDuring",_pageDuring);
				//webctrl_PeriodInput中用的是during
				SetAssistantData("RegulateVoucher","During",_during);
				SetAssistantData("RegulateVoucher","Filler",_userName);
				SetAssistantData("RegulateVoucher","UserCode",_userCode);
				SetAssistantData("RegulateVoucher","FirmCode",_firmCode);
				SetAssistantData("RegulateVoucher","FirmName",_firmName);
				SetAssistantData("RegulateVoucher","FillDate",_fillDate);
				//SampleType = C表示调整分录底稿设置，表示列出的汇总底稿的合并范围应与之相同
				SetAssistantData("RegulateVoucher","SampleType",_sampleType);
				SetAssistantData("RegulateVoucher","HasManualVoucher",hasManualVoucher);
				SetAssistantData("RegulateVoucher","SampleBelongFirmCode",sampleBelongFirmCode);
				
				
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// FunctionCode is set before base.OnInit runs, under a code other than this page's
			// class name.
			FunctionCode = "RegulateVoucherWorkPara";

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
	}
}
