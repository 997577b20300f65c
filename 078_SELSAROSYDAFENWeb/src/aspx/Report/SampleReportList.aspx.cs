/*
 * Lists the sample assignments in the UC_SampleReportList table control, with link columns to
 * report filling, regulate-report, consolidation-result and period-report pages. InitializeTable
 * runs from OnInit on every request, after InitializeComponent and before base.OnInit, so the
 * column layout is rebuilt each time. GetInitializeData binds data only on the first request,
 * taking the "SampleOperate" table returned by RetrieveAllAssignList.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	using System;
	using SELSARO.SYDAFEN .SystemFramework .UserException ;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN .BusinessFacade ;
	using SELSARO .SYDAFEN .Common .Data ;
	using System.Resources;
	using SELSARO.SYDAFEN.Web.common;

	/// <summary>
	///		SampleReportList 的摘要说明。
	/// </summary>
	public class SampleReportList : SELSARO.SYDAFEN.Web.common.PageBase
	{
		/// <summary>
		/// Column header captions and sample-type labels shown in the table.
		/// </summary>
		private const String NEWREPORT = "个别报表填报";
        private const String CONSRESULT1 = "调整表上报";
		private const String CONSRESULT = "合并结果上报";
		private const String SAMPLEID = "样表名";
		private const String ASSIGNFLOW = "下发流程";
		private const String SAMPLETYPE = "样表类型";
		private const String SAMPLEOPERATEID = "样表下发批次";
		private const String FIRMOFASSIGN = "下发公司";
		private const String HYPOFIRM = "所属公司";
		private const String PEROIDREPOET = "期报";
		private const String EXACT = "精确";
		private const String DACK = "模糊";
		private const String DAY = "日报";
		private const String YEAR = "年报";
		private const String HALFYEAR = "半年报";
		private const String QUARTER = "季报";
		private const String MONTH = "月报";
	 
		protected System.Web.UI.WebControls.Label Label1;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_SampleReportList;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			FunctionCode = "ReceiveSampleReportList";

			// Data is bound only on the first request, so postbacks do not query again.
			if(!IsPostBack)
			{
				GetInitializeData();
			}
		}

		public void GetInitializeData()
		{
			string firmCode = GetSessionStringValue(SESSION_FIRMCODE);
			SampleAssignSystem assignSystem = new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR));			
			SampleAssignData sampleData = assignSystem.RetrieveAllAssignList();
			UC_SampleReportList.DataSource = sampleData;
			// Of the returned data set, only the "SampleOperate" table is bound.
			UC_SampleReportList.DataMember = "SampleOperate";
			UC_SampleReportList.DataBind();
		}

		private void InitializeTable()
		{
			// 将本列绑定，显示"个别填报列"
			string[] key = null;
			SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate newTemplate = null;
			SELSARO.SYDAFEN.Web.modules.component.HyperLinkDataColumnTemplate newDataTemplate = null;

            // Each link column takes a target page, an icon and a header caption.
            // IdentityColumnCaptions names the row columns the link template takes its values
            // from. This first column also sets AppendArgument to "Type=A" and opens in a new
            // window through Target "_blank".
            System.Web.UI.WebControls.TemplateColumn cell = UC_SampleReportList.AddHyperLinkColumn("../../aspx/Report/TempCell.htm", "../../../Image/sydafen/Table/New.gif", NEWREPORT);
            newTemplate = (SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)cell.ItemTemplate;
            newTemplate.IdentityColumnCaptions = new String[] { "SampleID", "SampleGUID" };
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)cell.ItemTemplate).AppendArgument = "Type=A";
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)cell.ItemTemplate).Target = "_blank";
         
           
            //审核无盖章的结果表  
            cell = UC_SampleReportList.AddHyperLinkColumn("../../aspx/Report/RegulateReportList.aspx", "../../../Image/sydafen/Table/RegulateReport.gif", CONSRESULT1);
            // The same template variable is reused for each link column; only the current column's
            // template is changed.
            newTemplate = (SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)cell.ItemTemplate;
            newTemplate.IdentityColumnCaptions = new String[] { "SampleID", "SampleGUID", "SType" };
            ((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)cell.ItemTemplate).AppendArgument = "Type=A";



			cell =UC_SampleReportList.AddHyperLinkColumn("../../aspx/Report/ConsResultReportList.aspx", "../../../Image/sydafen/Table/report.gif", CONSRESULT);
			newTemplate = (SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)cell.ItemTemplate;
			newTemplate.IdentityColumnCaptions = new String[] { "SampleID", "SampleGUID", "SType" };
			((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)cell.ItemTemplate).AppendArgument = "Type=A";
			

			//需要显示期报日期，点击时的连接会错误				
			cell = UC_SampleReportList.AddHyperLinkDataColumn(SAMPLEID,"../../aspx/Report/PeriodReportList.aspx");
			((SELSARO.SYDAFEN.Web.modules.component.HyperLinkDataColumnTemplate)cell.ItemTemplate).BindColumnCaption = "SName";
			// The period-report link shows the SName value as its text and takes SampleID and
			// SType as its identity columns.
			newDataTemplate = 	(SELSARO.SYDAFEN.Web.modules.component.HyperLinkDataColumnTemplate)cell.ItemTemplate;
			key = new String[] { "SampleID", "SType"};
			newDataTemplate.IdentityColumnCaptions  = key;

		
			// The array alternates codes and labels: Y year, H half-year, S quarter, M month, D
			// day, mapped from the SType value.
			cell= UC_SampleReportList.AddDataColumn(SAMPLETYPE,new string[] {"Y",YEAR,"H",HALFYEAR,"S",QUARTER,"M",MONTH,
				                                   "D",DAY});
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)cell.ItemTemplate).BindColumnCaption = "SType";
			
			cell = UC_SampleReportList.AddDataColumn(FIRMOFASSIGN);
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)cell.ItemTemplate).BindColumnCaption = "AssignFirmName";

			// A hidden SampleID column, with SampleID also set as the table's identity column.
			cell = UC_SampleReportList.AddDataColumn("");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)cell.ItemTemplate).BindColumnCaption = "SampleID";
			cell.Visible = false;
			// 将所有主键对应的字段隐藏
			UC_SampleReportList.IdentityColumnCaption = "SampleID";

		}
		 


		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "ReceiveSampleReportList";
			InitializeComponent();
			// Columns are added here, before base.OnInit, on every request.
			InitializeTable();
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
        protected bool isWriterRole=false;
    }
}
