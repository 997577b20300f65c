/*
 * Shows the report state of each firm in a consolidation instance's range. On first load it stores
 * the query-string parameters as assistant data and loads the instance by SampleID and ID. It
 * throws when the instance has no header row. It joins the child rows' JoinFirmCode values into a
 * quoted list and uses it as a row filter over the firm report-state list for the instance's
 * During period. OnInit sets FunctionCode and builds the grid columns through InitializeTable
 * before base.OnInit runs. The columns therefore exist before Page_Load binds the filtered view.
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
using SELSARO.SYDAFEN.Web.modules.component;

namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
	public class SeeConsolidateFirmRange : PageBase
	{
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Error code thrown when the requested consolidation instance has no header row.
        /// </summary>
        private const long ERROR_INSTANCEDELETE = 1090;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi FirmRangeTable;
		protected System.Web.UI.WebControls.Label Label1;

        #region 页面初始加载
        protected void Page_Load(object sender, System.EventArgs e)
        {
			// Parameters are read and the grid is bound only on the first request.
			if(!IsPostBack)
			{
            string strSampleID = SYDAFENString.ToString( Request["SampleID"] );
			string strSortID   = SYDAFENString.ToString( Request["SortID"] );
            string strFirmSort = SYDAFENString.ToString( Request["FirmSortID"] );
            string strSurfaceID = SYDAFENString.ToString( Request["ID"] );
            string strfp = SYDAFENString.ToString( Request["FrontPage"] );

            /* 将传递过来参数保存在系统 Session 中 */
            SetAssistantData("SeeConsolidateFirmRange","SampleID",strSampleID);
            SetAssistantData("SeeConsolidateFirmRange","SortID",strSortID);
            SetAssistantData("SeeConsolidateFirmRange","FirmSortID",strFirmSort);
            SetAssistantData("SeeConsolidateFirmRange","FrontPage",strfp);

            string strUserFirm = SYDAFENString.ToString( GetSessionStringValue(SESSION_FIRMCODE) );

 /* 读取当前汇总单位范围 */
        ConsolidateInstanceSystem	consolidateInstanceSystem	= 
        new ConsolidateInstanceSystem( GetSessionStringValue( SESSION_ACCCONNSTR ));
        ConsolidateInstanceData consolidateInstanceData = new ConsolidateInstanceData();

            // The result holds the header table ConsolidateInstance and the child table
            // ConsolidateInstanceSon, which lists the member firms.
            consolidateInstanceData = consolidateInstanceSystem.GetConsolidateInstanceByID(strSampleID,strSurfaceID);
            DataTable instanceTable = consolidateInstanceData.Tables["ConsolidateInstance"];
            DataTable instanceSon = consolidateInstanceData.Tables["ConsolidateInstanceSon"];
            
            // With no header row, a CommonException with code 1090 is thrown instead of showing an
            // empty grid.
            if(instanceTable.Rows.Count == 0)
            {
                CommonException ex = new CommonException(ERROR_INSTANCEDELETE);
                throw ex;
            }

            int intChildNum = instanceSon.Rows.Count;
            string strFirmInRange = "";
            // Each child firm code is quoted and followed by a comma. For example, codes A01 and
            // B02 give "'A01','B02',".
            for(int i = 0;i<intChildNum;i++)
            {
                strFirmInRange = strFirmInRange+"'"+
                        SYDAFENString.ToString(instanceSon.Rows[i]["JoinFirmCode"])+"',";
            }
            // The trailing comma is removed, giving "'A01','B02'". With no child rows the string
            // stays empty and this step is skipped.
            if( strFirmInRange.Length > 0 )
                strFirmInRange = strFirmInRange.Remove(strFirmInRange.Length - 1 , 1);

            /* 获取报表期间以便定位到报表信息 */

            string strPeriod = "";

            // Past the earlier throw the header table has at least one row, so the period comes
            // from the first row's During column.
            if( instanceTable.Rows.Count > 0 )
            {
                strPeriod = SYDAFENString.ToString(instanceTable.Rows[0]["During"]);
            }

   /* 将报表信息绑定给Grid */


            ReportStateSystem _repState = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            ReportStateData _stateData = _repState.RetrieveFirmReportStateList(
                                     strSampleID,
                                     strPeriod,
                                     0);

            DataTable stateTable = _stateData.Tables["ReportState"];
            // 待合并状态列表
            DataView dv1 = new DataView(stateTable);

            // With an empty range the filter becomes "1 = 0". It matches no rows, so the grid
            // shows nothing instead of receiving an invalid "in ()" expression.
            dv1.RowFilter = strFirmInRange.Length > 0 ? "ReportFirmCode in (" + strFirmInRange + ")" : "1 = 0";

            this.FirmRangeTable.DataSource = dv1;
            // DataMember is set to the name of the table behind the view.
            this.FirmRangeTable.DataMember = dv1.Table.TableName;
            this.FirmRangeTable.DataBind();


            }

        }
        #endregion

        #region 定制表格模板
        /// <summary>
        /// Defines the grid columns in display order: a hidden SurfaceID column, firm code and firm
        /// name with captions from the resource file, then the State column.
        /// </summary>
        private void InitializeTable()
		{
			DataColumnTemplate dc;
			TemplateColumn col1;		
			//ID
			col1 = FirmRangeTable.AddDataColumn("");
			col1.Visible = false;
			dc = (DataColumnTemplate)col1.ItemTemplate;
			dc.BindColumnCaption = "SurfaceID";
			//单位编号
			col1 = FirmRangeTable.AddDataColumn(resMgr.GetString("Content.FirmCode"));
			dc = (DataColumnTemplate)col1.ItemTemplate;
			dc.BindColumnCaption = "ReportFirmCode";
			//单位名称
			col1 = FirmRangeTable.AddDataColumn(resMgr.GetString("Content.FirmName"));
			dc = (DataColumnTemplate)col1.ItemTemplate;
			dc.BindColumnCaption = "ReportFirmName";

		    // Alternating state code and label pairs for the State column: 0 not filled in, 1
		    // filled in, 2 failed audit, 3 submitted, 4 submission cancelled, 5 forced submission,
		    // 6 cancellation requested, 7 books closed.
		    string[] arrState = {"0","未填报","1","已填报","2","审核未通过",
		                        "3","已上报","4","取消上报","5","强制上报",
		                        "6","申请取消上报","7","已封帐"};
		    
		    col1 = FirmRangeTable.AddDataColumn("状态",arrState);
		    dc = (DataColumnTemplate)col1.ItemTemplate;
		    dc.BindColumnCaption = "State";

		    // The identity column matches the hidden first column's SurfaceID binding.
		    FirmRangeTable.IdentityColumnCaption = "SurfaceID";

			
			
		}
        #endregion

        #region 初始化页面
        /// <summary>
        /// FunctionCode is set and the table columns are built before base.OnInit.
        /// </summary>
        override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			this.FunctionCode = "ConsolidateSortList";
			InitializeComponent();
            InitializeTable();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
        #endregion
    }
}
