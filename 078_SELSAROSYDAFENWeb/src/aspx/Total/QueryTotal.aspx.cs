/*
 * Prepares a totals report for a client-side cell control. On first load it copies the request
 * parameters into assistant data under "ReportCell" and loads the total sort with its firm rows.
 * If any listed firm has no report for the sample and period, it stores only a CancelFirmList and
 * stops. Otherwise it derives report names from SelectSheet and passes the alias-to-coordinate
 * list and the sample's formulas as XML through hidden fields. Finally it records the sort name,
 * the sample name and the comma-joined firm names.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Total
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using static SELSARO.SYDAFEN.Common.Enum.CommonEnum;

	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Web.common;

	public class QueryTotal : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.HtmlControls.HtmlInputButton ExportExcel;

		protected System.Web.UI.HtmlControls.HtmlInputHidden AliasToCoor;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtFormulaData;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Type is always "T" on this page.
				string Type = "T";

				string SampleID=SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(Request["SampleID"]);
				string SampleGUID=SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(Request["SampleGUID"]);
				string SampleType = SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(Request["SampleType"]);
				string TotalSortID=SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(Request["TotalSortID"]);
				string SelectSheet=SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(Request["SelectSheet"]);
				string Period=SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToString(Request["Period"]);

				SetAssistantData("ReportCell","SampleID",SampleID);
				SetAssistantData("ReportCell","SampleGUID",SampleGUID);
				SetAssistantData("ReportCell","SampleType",SampleType);
				SetAssistantData("ReportCell","TotalSortID",TotalSortID);
				SetAssistantData("ReportCell","Period",Period);
				SetAssistantData("ReportCell","Type",Type);
				SetAssistantData("ReportCell","SelectSheet",SelectSheet);

				//设置中文期间
				string ChinesePeriod = SYDAFENDate.GetChinesePeriod(Period,SampleType);
				SetAssistantData("ReportCell","ChinesePeriod",ChinesePeriod);

				//设置操作企业名称
				string OperateFirmName = GetSessionStringValue(PageBase.SESSION_FIRMNAME);
				SetAssistantData("ReportCell","OperateFirmName",OperateFirmName);

				TotalSystem bfTotalSort = new TotalSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
				TotalSortData dataTotalSort = bfTotalSort.GetTotalSortByID(TotalSortID);

				//汇总方案基本信息表
				DataTable tableTotalSort = dataTotalSort.Tables["HB_TotalSort"];
				//汇总方案明细信息表
				DataTable tableTotalSortSon = dataTotalSort.Tables["HB_TotalSortSon"];
		
				//取没有结果的编报单位以校验
				string CancelFirmNames = GetCancelReportFirmList(SampleID,Period,tableTotalSortSon);
				// The early return skips every step below, so the hidden fields and remaining
				// assistant data stay unset and the client sees only CancelFirmList.
				if (CancelFirmNames.Length > 0)
				{
					SetAssistantData("ReportCell","CancelFirmList",CancelFirmNames);
					return;
				}

				//将表的sheet名称取出来		
				string tempReportName="";
				// Entries look like "name:rest" and are separated by commas; only the part before
				// the colon is kept, so "S1:x,S2:y" becomes "S1,S2", and an empty SelectSheet ends
				// as "".
				string[] sSelectSheet  = SelectSheet.Split(',');
				for (int i=0;i<sSelectSheet.Length;i++)
				{
					string TheSelectSheet = sSelectSheet[i];
					string[] Divide = TheSelectSheet.Split(':');
					tempReportName=tempReportName+Divide[0]+",";
				}
				if (tempReportName.Length>0)
					tempReportName=tempReportName.Substring(0,tempReportName.Length-1);

				SetAssistantData("ReportCell","ReportName",tempReportName);

				//取特性代码转化为语言的列表，以备exceltocell的时候转化报表公式
				//coor,coor=>alias,alias,coor,alias
				//返回一个字符串=》按照如下的格式转化：“A=>a,B=>b,C=>c”
				ReportSystem repSys = new ReportSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
				string aliasToCoor = repSys.RetrieveCoorAliasList(SampleID);

				// Passed to the client as the raw string returned by RetrieveCoorAliasList.
				AliasToCoor.Value=aliasToCoor;

				//解析汇总函数公式
				//将公式内容转化为xml传递
				DefineFormulaSystem bfFormula = new  DefineFormulaSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
				SampleFormulaData formulaData = bfFormula.GetFormulaBySampleID_Full(SampleID);
				txtFormulaData.Value = formulaData.GetXml();

				string SortName="";
				string FirmNameList="";
				string SampleName="";
				if (dataTotalSort!=null)
				{
					// Sort and sample names come from the first row of HB_TotalSort.
					SortName=tableTotalSort.Rows[0]["TotalName"].ToString();
					SampleName=tableTotalSort.Rows[0]["SampleName"].ToString();
					for (int i = 0;i<tableTotalSortSon.Rows.Count;i++)
					{
						FirmNameList=FirmNameList+tableTotalSortSon.Rows[i]["FirmName"].ToString()+",";
					}

					if (FirmNameList.Length>0)
						FirmNameList=FirmNameList.Substring(0,FirmNameList.Length-1);
				}

				SetAssistantData("ReportCell","FirmNameList",FirmNameList);
				SetAssistantData("ReportCell","SortName",SortName);
				SetAssistantData("ReportCell","SampleName",SampleName);
			}


		}

		/// <summary>
		/// 获得所有未上报汇总表的编报单位
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		private string GetCancelReportFirmList(string sampleID,string period,DataTable sortSonTable)
		{
			// Builds a set of firm codes that have reports, then lists the names of sort rows
			// whose FirmCode is missing from it. Example: reported {F1}, rows F1/N1 and F2/N2,
			// result "N2"; an empty string means every firm has reported.
			ReportStateSystem bfReportState = new ReportStateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			ReportFirmListData data = bfReportState.GetReportFirmList(sampleID,period);
			DataTable analyseTable = data.Tables["ReportFirmList"];
			
			//将报表中有机构存储在Hash中
			System.Collections.Specialized.StringDictionary hash = new System.Collections.Specialized.StringDictionary();
			for (int i=0; i<analyseTable.Rows.Count; i++)
			{
				string firmCode = analyseTable.Rows[i]["ReportFirmCode"].ToString();
				// StringDictionary keys are case-insensitive, and Add throws if the same
				// ReportFirmCode appears twice.
				hash.Add(firmCode,"1");
			}

			//将明细表中的企业没有在hash中的数据存储在一个字符串中
			string nameList = "";
			for(int i=0;i<sortSonTable.Rows.Count;i++)
			{
				// Rows are checked in table order, so names keep that order in the list.
				string firmCode = sortSonTable.Rows[i]["FirmCode"].ToString();
				string firmName = sortSonTable.Rows[i]["FirmName"].ToString();
				//不在表示未结果的单位在列表
				if (!hash.ContainsKey(firmCode))
					nameList = nameList +firmName+",";
			}

			if (nameList.Length>0)
				nameList = nameList.Substring(0,nameList.Length-1);

			return nameList;
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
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
