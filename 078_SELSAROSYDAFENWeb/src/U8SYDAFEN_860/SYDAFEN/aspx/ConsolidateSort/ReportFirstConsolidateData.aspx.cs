/*
 * Builds, on the first request only, the data a client-side report sheet needs to show a
 * consolidated report for one sample and one consolidate sort. The sample's formulas,
 * alias-to-cell list, sheet attributes and consolidated report data are each serialized to a
 * string and placed in a hidden input. Identifying values such as the first period, sort ID and
 * sample GUID, name and type go into the page's assistant data. Every business call uses the
 * connection string from the session, and the sample ID comes from the request.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;

namespace U8SYDAFEN_860.SYDAFEN.aspx.ConsolidateSort
{	
	public class ReportFirstConsolidateData : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtFormulaData;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SheetAttribList;
		protected System.Web.UI.HtmlControls.HtmlInputHidden AliasToCoor;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ReportedData;

	
		/// <summary>
		/// Postbacks skip all loading. int.Parse on SampleID throws unless the request value is an
		/// integer string.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				//1读取公式
				string sampleID = SYDAFENString.ToString(Request["SampleID"]);

				SampleAttribSystem sampleAttribSys = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

				SampleAttribData sampleData = sampleAttribSys.GetSampleAttribByID(int.Parse(sampleID));

				DataTable dtSample = sampleData.Tables["SampleAttrib"];
				// Row 0 is read without a row count check, so the sample must exist; an empty
				// SampleAttrib table throws here.
				string sampleGuid=dtSample.Rows[0]["SampleGuid"].ToString();
				string sampleName=dtSample.Rows[0]["SName"].ToString();
				string sampleType=dtSample.Rows[0]["SType"].ToString();

				DefineFormulaSystem formulaSystem = new DefineFormulaSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

				SampleFormulaData formulaData = formulaSystem.GetCommonFormulaBySampleID_Full(sampleID);

				txtFormulaData.Value = formulaData.GetXml();

				//取出别名对应的单元编码，供后台装载数据使用
				ReportSystem rptSys = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// This is the alias-to-cell-code list that later data loading uses.
				string aliasToCoor = rptSys.RetrieveCoorAliasList(sampleID);
				AliasToCoor.Value = aliasToCoor;
				
				SampleEditData sheetData_c = new SampleEditData();
				SampleEditSystem editSystem= new SampleEditSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

				sheetData_c = editSystem.GetSampleEditData(int.Parse(sampleID));

				// These columns are dropped so they do not appear in the XML written to
				// SheetAttribList. DataColumnCollection.Remove throws if a column is absent, so
				// the table must still contain all four.
				sheetData_c.Tables["SheetAttrib"].Columns.Remove("SampleAttribID");
				sheetData_c.Tables["SheetAttrib"].Columns.Remove("SOrder");
				sheetData_c.Tables["SheetAttrib"].Columns.Remove("Symbol");
				sheetData_c.Tables["SheetAttrib"].Columns.Remove("CaleOrder");
				sheetData_c.AcceptChanges();
				
				string attribList = sheetData_c.GetXml();

				SheetAttribList.Value = attribList;

				//2读取汇总后的数据
				string firmCode = GetSessionStringValue(SESSION_FIRMCODE);
				// The consolidate sort comes from ConsolidateSortID in the request. The report
				// data and the first period are both queried by firm code, sort and sample.
				string sortID = SYDAFENString.ToString(Request["ConsolidateSortID"]);
				ReportFirstConsolidateDataSystem rptSys_c = new ReportFirstConsolidateDataSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

				string reportedData = rptSys_c.GetConsolidateReportData(firmCode,sortID,sampleID);

				ReportedData.Value = reportedData;

				string firstPeriod = rptSys_c.GetFirstPeriodByConsolidateSort(firmCode,sortID,sampleID);
				// A null result becomes an empty string, so FirstPeriod always stores a string.
				if(null==firstPeriod)
					firstPeriod = "";

				SetAssistantData("ConsolidateSort","FirstPeriod",firstPeriod);
				SetAssistantData("ConsolidateSort","ID",sortID);
				SetAssistantData("SampleAttrib","SampleID",sampleID);
				SetAssistantData("SampleAttrib","SampleGUID",sampleGuid);
				SetAssistantData("SampleAttrib","SampleName",sampleName);
				SetAssistantData("SampleAttrib","SampleType",sampleType);
				
				string optFirmName = GetSessionStringValue(SESSION_FIRMNAME);

				SetAssistantData("SampleAttrib","OperateFirmName",optFirmName);
			}
		}

		private string GetSampleTypeChines(string sampleType)
		{
			if(sampleType.Equals("Y"))
				return "年报";
			else if(sampleType.Equals("H"))
				return "半年报";
			else if(sampleType.Equals("S"))
				return "季报";
			else if(sampleType.Equals("M"))
				return "月报";
			else
				return "日报";
			
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			// Set before InitializeComponent and base.OnInit are called.
			this.FunctionCode = "ReportConsolidateData";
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
		}
		#endregion
	}
}
