/*
 * Shows every sample assignment in a TableCtl grid whose links open SampleFetchFormula.aspx.
 * InitializeTable defines the columns from OnInit, before base.OnInit, so they are rebuilt on
 * every request. The data is fetched and bound only on the first, non-post-back load, and the grid
 * reads the SampleOperate table of the returned SampleAssignData.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;

namespace SELSARO.SYDAFEN.Web.aspx.U8Fetch
{
	/// <summary>
	/// SampleListForU8Fetch 的摘要说明。
	/// </summary>
	public class SampleListForU8Fetch : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm SampleReportList;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtl UC_SampleReportList;

		private const string NEWREPORT	     = "新建填报";
       
		/// <summary>
		/// These are the captions for the column headers and the display text for the sample type
		/// codes mapped in InitializeTable.
		/// </summary>
		private const string SAMPLEID		 = "样表名";
		private const string ASSIGNFLOW	     = "下发流程";
		private const string SAMPLETYPE	     = "样表类型";
		private const string SAMPLEOPERATEID = "样表下发批次";
		private const string FIRMOFASSIGN    ="下发公司";
		private const string HYPOFIRM        ="所属公司";
		private const string PEROIDREPOET    ="期报";
		private const string EXACT           ="精确";
		private const string DACK            ="模糊";
		private const string DAY             ="日报";
		private const string YEAR            ="年报";
		private const string HALFYEAR        ="半年报";
		private const string QUARTER         ="季报";
		private const string MONTH           ="月报";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if( !IsPostBack )
			{
				GetInitializeData();
			}
		}

		public void GetInitializeData()
		{
			string firmCode	= GetSessionStringValue(SESSION_FIRMCODE);
			SampleAssignSystem mySystem = new SampleAssignSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );
			// RetrieveAllAssignList is called with no firm or user argument, only the session
			// connection string.
			SampleAssignData sampleAssignData= mySystem.RetrieveAllAssignList();

			UC_SampleReportList.DataSource = sampleAssignData;
			// DataMember picks the SampleOperate table out of the data set before DataBind.
			UC_SampleReportList.DataMember = "SampleOperate";
			UC_SampleReportList.DataBind();
		}

		private void InitializeTable()
		{
			ReportSystem mySystem = new ReportSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );
			string userCode	= SYDAFENString.ToString(GetSessionStringValue("UserCode"));
			

			// The icon column and the name column below both open SampleFetchFormula.aspx with
			// target _blank. The icon link carries Type=A with identity columns SampleID and
			// SampleGUID. The name link carries Type=P and adds SType to those identity columns.
			System.Web.UI.WebControls.TemplateColumn titleCol = UC_SampleReportList.AddHyperLinkColumn( "../../aspx/U8Fetch/SampleFetchFormula.aspx" ,"../../../Image/sydafen/Table/define.gif","取数公式定义"); 
			((HyperLinkColumnTemplate)titleCol.ItemTemplate).IdentityColumnCaptions = new string[] { "SampleID", "SampleGUID" };
			((HyperLinkColumnTemplate)titleCol.ItemTemplate).AppendArgument = "Type=A";
			((HyperLinkColumnTemplate)titleCol.ItemTemplate).Target = "_blank";
			((HyperLinkColumnTemplate)titleCol.ItemTemplate).Features =  "location=no,menubar=no,toolbar=no,resizable=yes,top=0,left=0,width='+window.screen.width+',height='+window.screen.height+'";

			// 样名列，数据字段不固定
			titleCol = UC_SampleReportList.AddHyperLinkDataColumn( SAMPLEID, "../../aspx/U8Fetch/SampleFetchFormula.aspx" );
			((HyperLinkDataColumnTemplate)titleCol.ItemTemplate).BindColumnCaption = "SName";
			((HyperLinkDataColumnTemplate)titleCol.ItemTemplate).IdentityColumnCaptions = new string[] { "SampleID", "SType", "SampleGUID" };
			((HyperLinkDataColumnTemplate)titleCol.ItemTemplate).AppendArgument = "Type=P";
			((HyperLinkDataColumnTemplate)titleCol.ItemTemplate).Target = "_blank";
			((HyperLinkDataColumnTemplate)titleCol.ItemTemplate).Features =  "location=no,menubar=no,toolbar=no,resizable=yes,top=0,left=0,width='+window.screen.width+',height='+window.screen.height+'";

			// 样表类型，数据字段不固定
			titleCol = UC_SampleReportList.AddDataColumn( SAMPLETYPE, new string[] { "Y", YEAR, "H", HALFYEAR, "S",QUARTER, "M", MONTH, "D", DAY } );
			(( DataColumnTemplate ) titleCol.ItemTemplate).BindColumnCaption = "SType";


			// 下发公司名称，数据字段不固定
			titleCol = UC_SampleReportList.AddDataColumn( FIRMOFASSIGN );
			(( DataColumnTemplate ) titleCol.ItemTemplate).BindColumnCaption = "AssignFirmName";

			// This column has an empty caption, is bound to SampleID and is hidden, so the ID is
			// kept in each row without being shown.
			titleCol = UC_SampleReportList.AddDataColumn( "" );
			(( DataColumnTemplate ) titleCol.ItemTemplate).BindColumnCaption = "SampleID";
			titleCol.Visible = false;


			UC_SampleReportList.IdentityColumnCaption = "SampleID";
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			this.FunctionCode = "SampleListForU8Fetch";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Adding the columns here, on every request and before base.OnInit, means the grid has
			// them before post-back state is loaded.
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
	}
}
