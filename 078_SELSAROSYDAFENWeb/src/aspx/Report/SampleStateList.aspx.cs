/*
 * Lists sample assignments for the current connection in a table whose rows each carry three
 * links: individual, adjustment and consolidated report state management. OnInit builds the column
 * layout through InitializeTable on every request, before base initialization. Page_Load then
 * binds the data from SampleAssignSystem.RetrieveAllAssignList, but only on the first request.
 * Every link column, and the table itself, is keyed by the SampleID and AssignFirmCode fields,
 * which are also bound as hidden columns so each row carries them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	/// <summary>
	/// The page responsible for list all samples and the links on the samples
	/// </summary>
	public class SampleStateList : PageBase
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public SampleStateList()
		{

		}

        #region const private members
        /// <summary>
        /// These are the column headers and report-type labels shown in the table; the five type
        /// labels are the display values for the one-letter type codes mapped in InitializeTable.
        /// </summary>
        private const string SAMPLECLASS = "样表类别";
        private const string YEAR = "年报";
        private const string HERFYEAR = "半年报";
        private const string SEASON = "季报";
        private const string MONTH = "月报";
        private const string DAY = "日报";

        private const string SAMPLENAME = "样表名";
        private const string CREATEFIRMNAME = "所属公司名";
        #endregion

		#region Form Attribute
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_FirmSelfSampleList;
		#endregion
		
		#region Page initialize
		protected System.Web.UI.HtmlControls.HtmlForm SampleList;
		
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label Label1;
        #endregion

        #region Event handler
        protected void Page_Load(object sender, System.EventArgs e)
		{
            // Page_Load runs after OnInit, so this value replaces the FunctionCode set there for
            // the rest of the request.
            FunctionCode = "SampleList";

			if(!IsPostBack)
			{
				GetInitializeData();
			}
		}
		#endregion

		#region Main

		/// <summary>
		/// The function responsible for register the database table
		/// </summary>
		private void GetInitializeData()
		{
            
            #region 读数据库
            SampleAssignData data = new SampleAssignData();
			string strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);

            // Reads all assignment rows through a facade opened on the connection string held in
            // session. The result is bound below through its SampleOperate table, so that table
            // name must match what the facade returns.
            SampleAssignSystem systemFacade = new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            data = systemFacade.RetrieveAllAssignList();
			#endregion

			//填充显示数据
			UC_FirmSelfSampleList.DataSource = data;
			UC_FirmSelfSampleList.DataMember	= "SampleOperate";
			UC_FirmSelfSampleList.DataBind();
		}
		#endregion

		#region Define the table
		private void InitializeTable()
		{
            //报表状态管理链接列
            TemplateColumn col = UC_FirmSelfSampleList.AddHyperLinkColumn("../../aspx/Report/ReportStateList.aspx", "../../../Image/sydafen/Table/ReportManage.gif", "个别报表状态管理");
			// Each link carries the row's SampleID and AssignFirmCode, taken from the captions
			// listed here; the same pair is repeated for all three link columns.
			string[] list = new string[] {"SampleID", "AssignFirmCode"};
			((HyperLinkColumnTemplate)col.ItemTemplate).IdentityColumnCaptions = list;
			
			//调整表状态管理链接列
            col = UC_FirmSelfSampleList.AddHyperLinkColumn("../../aspx/Report/RegulateStateList.aspx", "../../../Image/sydafen/Table/RegulateReportManage.gif", "调整表状态管理");
			list = new string[] {"SampleID", "AssignFirmCode"};
			((HyperLinkColumnTemplate)col.ItemTemplate).IdentityColumnCaptions = list;

			//合并报表状态管理链接列
            col = UC_FirmSelfSampleList.AddHyperLinkColumn("../../aspx/Report/ConsResultManagerList.aspx", "../../../Image/sydafen/Table/ConsolidateReportManage.gif", "合并报表状态管理");
			list = new string[] {"SampleID", "AssignFirmCode"};
			((HyperLinkColumnTemplate)col.ItemTemplate).IdentityColumnCaptions = list;


			//“样表名”列定义
            col = UC_FirmSelfSampleList.AddDataColumn(SAMPLENAME);
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="SName";

			///“样表类别”列定义
            string[] datafield = { "Y", YEAR, "H", HERFYEAR, "S", SEASON, "M", MONTH, "D", DAY };

            // The datafield pairs map stored type codes to labels, code first: a row whose SType
            // is "S" shows the SEASON label.
            col = UC_FirmSelfSampleList.AddDataColumn(SAMPLECLASS, datafield);
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="SType";
			

			///“所属公司名称”列定义
            col = UC_FirmSelfSampleList.AddDataColumn(CREATEFIRMNAME);
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="AssignFirmName";
			
			//样表标识
			col = UC_FirmSelfSampleList.AddDataColumn("");
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="SampleID";
			// The hidden SampleID and AssignFirmCode columns keep the link keys in each row
			// without displaying them.
			col.Visible = false;
			
			//公式标识
			col = UC_FirmSelfSampleList.AddDataColumn("");
			((DataColumnTemplate)col.ItemTemplate).BindColumnCaption="AssignFirmCode";
			col.Visible = false;

			UC_FirmSelfSampleList.IdentityColumnCaption="SampleID";
		}
		#endregion

        #region Web Form 设计器生成的代码
        protected override void OnInit(EventArgs e)
		{
            FunctionCode = "SampleStateList";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeTable runs on every request, including postbacks, so the dynamically added
			// columns exist again before base.OnInit and any data binding.
			InitializeTable();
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

		private void DDLSampleFrom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			GetInitializeData();
		}
	}
}
