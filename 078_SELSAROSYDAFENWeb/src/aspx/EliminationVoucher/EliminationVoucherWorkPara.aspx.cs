/*
 * Prepares the work-paper parameters for elimination vouchers. On every request, Page_Load hands
 * the page to the ConsolidateParas control. On the first load only, it checks the handling type
 * and loads the user's consolidation arguments, overlaid with the session's connection, user and
 * firm, falling back to an empty argument object when no work parameters exist. It then passes
 * those arguments to the control and records the handling type. FillPage and DealSampleType fill
 * read-only text boxes and a list of member firms from a main table and a subsidiary table;
 * SetPageColor greys those boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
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

namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
	/// <summary>
	/// EliminationVoucherWorkPara 的摘要说明。
	/// </summary>
	public class EliminationVoucherWorkPara : SELSARO.SYDAFEN.Web.common.PageBase
	{
		#region -----------web控件------------
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.TextBox txtSampleType;
		protected System.Web.UI.WebControls.TextBox txtSortName;
		protected System.Web.UI.WebControls.TextBox txtPeriod;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Web.UI.WebControls.TextBox txtFatherFirmName;
        protected System.Web.UI.WebControls.Label lblSampleType;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label lblSortName;
        protected System.Web.UI.WebControls.Label lblPeriod;
        protected System.Web.UI.WebControls.Label lblFatherFirm;
		protected System.Web.UI.WebControls.ListBox ListBoxFirmRange;
		protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateParas ConsParas;
		#endregion
		#region --------属性定义-------
		private System.Resources.ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
			
		/// <summary>
		/// 合并业务类对象
		/// </summary>
		private ConsolidateSystem cnsSystem;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label MessageLabel;
        /// <summary>
        /// Starts as an empty object, so arg is never null even if loading fails.
        /// </summary>
        private ConsolidateArguments arg = new ConsolidateArguments();
        protected System.Web.UI.WebControls.Label Label1;

		#endregion
		
		#region ------------页面加载处理代码---------

		/// <summary>
		/// 页面加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//换算因子规则参数(权益、利润表、现金流量表)
			ConsParas.ParentPage =this;
			
			// Only the ParentPage assignment above runs on postbacks; everything below runs on the
			// first load only.
			if(!IsPostBack)
			{
				String  strType=SYDAFENString.ToString(Request.QueryString["Type"] );
				String  strUsercode=SYDAFENString.ToString(GetSessionStringValue(SESSION_USERCODE));						
				String  strOpenLogin="" ;

				// Only the handling types S, M and A are accepted. Any other value stops the page
				// with the "Error.ParaIsNull" message.
				if ( strType!="S" && strType!="M"  && strType!="A" )
				{										
					CommonException exp=new  CommonException();										
					exp.ErrorCause=resMgr.GetString( "Error.ParaIsNull"  );	
					throw exp ;
				}
				//工作底稿参数不存在重新获取
				cnsSystem = new ConsolidateSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
				
				try
				{
					// The facade is created again inside the try block; the call after it may
					// raise NoWorkParamsException.
					cnsSystem = new ConsolidateSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
					arg = cnsSystem.GetConsolidateArguments(GetSessionStringValue(SESSION_USERCODE));
					// The session values overwrite whatever the loaded arguments held for
					// connection, user and firm.
					arg.ConnString=GetSessionStringValue(SESSION_ACCCONNSTR);
					arg.UserCode=GetSessionStringValue(SESSION_USERCODE);
					arg.UserName=GetSessionStringValue(SESSION_USERNAME);
					arg.DealFirmCode=GetSessionStringValue(SESSION_FIRMCODE);
					arg.DealFirmName=GetSessionStringValue(SESSION_FIRMNAME);
				}
				catch(NoWorkParamsException )
				{
					// When the user has no saved work parameters, the page goes on with blank
					// arguments instead of failing.
					arg = new ConsolidateArguments();
				}

				ConsParas.CnsldArguments=arg;

				// strOpenLogin is never changed, so HasWorkPara is always stored as an empty
				// string.
				SetAssistantData( "EliminationVoucher", "HasWorkPara", strOpenLogin );

				this.SetAssistantData("EliminationVoucher","HandleType", strType  );
			}
		}
		
		/// <summary>
		/// 处理工作底稿连通性环境设置
		/// </summary>
		/// <param name="mainTable"></param>
		/// <param name="sonTable"></param>
		private void FillPage( DataTable mainTable , DataTable sonTable )
		{
			// Only the first row of mainTable is read, so it must have at least one row with these
			// five columns.
			String sampleName=SYDAFENString.ToString( mainTable.Rows[0]["SampleName"] );
			String sampleType=SYDAFENString.ToString( mainTable.Rows[0]["SampleType"] );
			String sortName=SYDAFENString.ToString( mainTable.Rows[0]["SortName"] );
			String period=SYDAFENString.ToString( mainTable.Rows[0]["DuringInPage"] );
			String fatherFirmName=SYDAFENString.ToString( mainTable.Rows[0]["FatherFirmName"] );
			
			
			txtSampleName.Text=sampleName;
			txtSampleType.Text  =DealSampleType(sampleType);
			txtSortName.Text=sortName;
			txtPeriod.Text=period ;
			txtFatherFirmName.Text=fatherFirmName;
			
			// One list entry is added per subsidiary row. The list is not cleared first, so
			// calling this again appends duplicates.
			int iSonFirmCount=sonTable.Rows.Count;
			for ( int i=0;i<iSonFirmCount;i++ )
			{
				String strName=SYDAFENString.ToString( sonTable.Rows[i]["JoinFirmName"] );
				ListBoxFirmRange.Items.Add( strName );
			}			
		}
		
		//处理类型
		private String DealSampleType(String  sampleType  )
		{
			
			//年报
			if ( sampleType.Equals("Y") )
				return resMgr.GetString("Sort.Year");
			
			//半年报
			if ( sampleType.Equals("H") )
				return resMgr.GetString("Sort.Half");
					
			//季报
			if ( sampleType.Equals("S") )
				return resMgr.GetString("Sort.Quarter");
							
			//月报
			if ( sampleType.Equals("M") )
				return resMgr.GetString("Sort.Month");
				
			//日报
			return resMgr.GetString("Sort.Day");
		}
		
		/// <summary>
		/// 设置页面风格
		/// </summary>
		private void SetPageColor()
		{
			// Greys the five read-only fields that FillPage fills.
			txtSampleName.BackColor =System.Drawing.Color.LightGray ;
			txtSampleType.BackColor =System.Drawing.Color.LightGray ;
			txtSortName.BackColor =System.Drawing.Color.LightGray ;
			txtPeriod.BackColor =System.Drawing.Color.LightGray ;
			txtFatherFirmName.BackColor=System.Drawing.Color.LightGray ;
		}
		#endregion	
		
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode="EliminationVoucherWorkPara";
			// FunctionCode is assigned before the base OnInit runs.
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
