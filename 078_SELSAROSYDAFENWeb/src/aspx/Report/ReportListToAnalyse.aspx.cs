/*
 * Shows the report-state rows of one sample for one reporting firm in a paged TableCtl grid, and
 * lets the user delete a row's data or change its report state. OnInit calls InitializeTable on
 * every request to build the columns and wire the paging and item-command handlers. Page_Load then
 * drops the first three columns for users whose session IsDevolve value is 1. On the first request
 * Page_Load reads the query string, stores SampleID, Version and related values as assistant data,
 * fills the labels and binds page one through GetInitializeData. Later paging handlers fetch other
 * pages through RetrieveReportStateList, which picks the period or regulated query from the stored
 * Version, while SetPageCount keeps the page count in step with the returned total.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	/// <summary>
	///  已上报的报表列表页面
	/// </summary>
	public class ReportListToAnalyse : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton btnBack;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblSampleName;
		protected System.Web.UI.WebControls.Label lblSample;
		protected System.Web.UI.WebControls.Label lblSampleType;
		protected System.Web.UI.WebControls.Label lblSampleClass;
		protected System.Web.UI.WebControls.Label lblReportFirmName;
		protected System.Web.UI.WebControls.Label lblReportFirm;
		/// <summary>
		/// The grid control takes its columns from InitializeTable and its rows from
		/// GetInitializeData or the paging handlers. Its CurrentPageNo and PageCount hold the
		/// paging position between those calls.
		/// </summary>
		protected modules.component.TableCtl UC_ReportListToAnalyse;

		/// <summary>
		/// Supplies the Report.DeleteOK and Report.UpdateOK tip texts that ItemCommand shows after
		/// a successful change.
		/// </summary>
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;		//资源文件

		/// <summary>
		/// Passed unchanged to both report-state queries; nothing in this class sets it, so it
		/// stays false here.
		/// </summary>
		protected bool isAnalyseFirm = false;
		//资源常量
		private const string DELETE			= "删除";
		private const string STATEDEAL		= "状态处理";
		private const string REPORTFIMR		= "填报期间";
		private const string STATE			= "状态";
		private const string HURRYREPORT	= "催报";
		private const string FORCEREPORT	= "强制上报";
		private const string MODIFYREPORT	= "更改填报";
		private const string NOMODIFYREPORT	= "不能更改填报！";
		private const string MODIFY_AFFIRM	= "你确认要更改填报吗？";
		private const string DELETE_AFFIRM	= "确定要删除吗？";
		//状态常量
		private const string IS_ASSIGN		= "未填报";
		private const string REPORT			= "已填报";
		private const string NO_PASS		= "审核未通过";
		private const string PASS			= "已上报";
		private const string CANCEL			= "取消上报";
		private const string FORCE			= "强制上报";
		private const string APPLYCANCEL	= "申请取消上报";
		private const string NOTMOVE		= "已封账";
		private const string CANCEL_AFFIRM	= "您确定要取消上报吗？";
		private const string FORCE_AFFIRM	= "您确定要强制上报吗？";
		private const string NO_AFFIRM		= "不能更改状态！";
		//期间类型常量
		private const string DAY		= "日报";
		private const string YEAR		= "年报";
		private const string HALFYEAR	= "半年报";
		private const string QUARTER	= "季报";
		private const string MONTH		= "月报";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Replaces the SampleStateList code set in OnInit, so from Page_Load onward the page
			// runs under this function code.
			FunctionCode = "ReportListToAnalyse";
			// Runs on postbacks too, since InitializeTable re-adds the columns in OnInit on every
			// request.
			if(Convert.ToInt32(Session["IsDevolve"]) == 1)//若为事业部
			{
				// Removing index 2, then 1, then 0 drops the first three columns. Going from the
				// highest index down keeps each later index pointing at the column it meant before
				// an earlier removal shifted the list.
				UC_ReportListToAnalyse.Columns.RemoveAt(2);//状态处理列没有
				UC_ReportListToAnalyse.Columns.RemoveAt(1);//删除列没有
				UC_ReportListToAnalyse.Columns.RemoveAt(0);//更改填报列没有
			}
			if(!IsPostBack)
			{
				string sampleID				= SYDAFENString.Trim(Request["SampleID"]);
				string firmcode				= SYDAFENString.Trim(Request["ReportFirmCode"]);
				// A missing version parameter converts to 0, which selects the period list; any
				// other number selects the regulated list.
				int version					= Convert.ToInt16(Request["version"]);		//决定初始化哪个函数  0：初始化期间的   1：初始化相关的
				SampleAttribSystem sas	    = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));//初始化报表样式
				// int.Parse throws if SampleID is missing or not a number, and Rows[0] needs the
				// sample to exist, so an unknown sample stops the page here.
				string sampleName			= SYDAFENString.ToString(sas.GetSampleAttribByID(int.Parse(sampleID)).Tables["SampleAttrib"].Rows[0]["SName"]);
				string sampleclass			= SYDAFENString.Trim(Request["SampleClass"]);

				string loginCode			= GetSessionStringValue(SESSION_FIRMCODE);
				string userID				= GetSessionStringValue(SESSION_USERCODE);
				// These assistant values outlive the first request. The paging handlers and the
				// delete branch read SampleID back from here, and RetrieveReportStateList reads
				// Version.
				SetAssistantData("ReportListToAnalyse", "SampleID",				sampleID);
				SetAssistantData("ReportListToAnalyse", "SessionFirmCode",		firmcode);
				SetAssistantData("ReportListToAnalyse", "SessionUserCode",		userID);
				SetAssistantData("ReportListToAnalyse", "Version", version.ToString());

				lblSample.Text	 = sampleName;
				lblSampleClass.Text = GetTypeName(sampleclass);

				FirmSystem		 firm = new FirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				FirmData		 firmData = new FirmData();
				firmData = firm.GetFirmByCode(firmcode);
				// When the firm code has no Company row, the firm name is taken later from the
				// first report-state row instead.
				bool isFirmDeleted = false;//此单位是否已删除
				if(firmData.Tables["Company"].Rows.Count > 0)
				{
					lblReportFirm.Text = SYDAFENString.ToString(firmData.Tables["Company"].Rows[0]["cComAbbName"]);
				}
				else
				{
					isFirmDeleted = true;
				}

				// Binds only the first page; InitIndex inside it sets the page count and the
				// current page.
				GetInitializeData(isFirmDeleted);//初始化表格内容

				string typeValue = SYDAFENString.ToString(Request["TypeValue"]);
				SetAssistantData("ReportListToAnalyse", "Period", typeValue);
				SetAssistantData("ReportListToAnalyse", "SampleID", sampleID);
			}
		}
		/// <summary>
		/// 初始化数据表格中的所有数据
		/// </summary>
		private void GetInitializeData(bool firmIsDeleted)
		{
			// Always loads page index 0 and resets the paging through InitIndex, so First, a
			// delete and a state change all return the grid to page one. The firm, class and
			// version come from the current request, while SampleID comes from the assistant data
			// saved on the first load.
			string firmcode				= SYDAFENString.Trim(Request["ReportFirmCode"]);
			string sampleclass			= SYDAFENString.Trim(Request["SampleClass"]);
			int version					= Convert.ToInt16(Request["version"]);		//决定初始化哪个函数  0：初始化期间的   1：初始化相关的
			string sampleID				= GetAssistantData("ReportListToAnalyse", "SampleID");
			int totalRow = 0;	//总行数
			ReportStateSystem rsSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			ReportStateData reportState = null;
			if(version == 0)
			{
				// The 0 argument is the zero-based page index, the same position the paging
				// handlers pass as CurrentPageNo - 1.
				reportState = rsSystem.RetrievePeriodReportStateList(firmcode, sampleID, sampleclass, isAnalyseFirm, 0, ref totalRow);//初始化所有汇总表的信息
			}
			else 
			{
				reportState = rsSystem.RetrieveRegulateReportStateList(firmcode, sampleID, 1, sampleclass, isAnalyseFirm, 0, ref totalRow);//初始化所有汇总表的信息
			}

			InitIndex(totalRow);//初始化分页信息

			// Needs at least one returned row, since the firm name is read from row 0 of the
			// report-state table.
			if(firmIsDeleted)
			{
				lblReportFirm.Text  = SYDAFENString.ToString(reportState.Tables[ReportStateData.REPORT_STATE_TABLE].Rows[0][ReportStateData.REPORT_FIRM_NAME]);
			}

			UC_ReportListToAnalyse.DataSource = reportState;
			// Names the table inside the returned data set that the grid binds to.
			UC_ReportListToAnalyse.DataMember=ReportStateData.REPORT_STATE_TABLE;

			UC_ReportListToAnalyse.DataBind();
		}
		/// <summary>
		/// 初始化表格
		/// </summary>
		private void InitializeTable()
		{
			// Runs during OnInit, before Page_Load, on every request, so SampleID is read straight
			// from the query string; a missing or non-numeric value makes int.Parse throw here.
			string firmcode				= SYDAFENString.Trim(Request["ReportFirmCode"]);
			string sampleID				= Request["SampleID"];
			SampleAttribSystem sas	    = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			string sampleGuid			= SYDAFENString.ToString(sas.GetSampleAttribByID(int.Parse(sampleID)).Tables["SampleAttrib"].Rows[0]["SampleGuid"]);
			// The firm code is escaped because it is pasted into the window.open scripts and the
			// period links. sampleID has already passed int.Parse, and sampleGuid is used as read.
			string firmcodeArg			= EscapeQueryValue(firmcode);
			// Handler delegates are not kept between requests, which is why they are attached
			// again in each OnInit.
			UC_ReportListToAnalyse.OnPagingFirstHandler += new modules.component.TableCtl.PagingFirstHandler(this.First);
			UC_ReportListToAnalyse.OnPagingFrontHandler += new modules.component.TableCtl.PagingFrontHandler(this.Front);
			UC_ReportListToAnalyse.OnPagingNextHandler  += new modules.component.TableCtl.PagingNextHandler(this.Next);
			UC_ReportListToAnalyse.OnPagingLastHandler  += new modules.component.TableCtl.PagingLastHandler(this.Last);
			UC_ReportListToAnalyse.OnPagingTurnToHandler+= new modules.component.TableCtl.PagingTurnToHandler(this.GoTo);
			UC_ReportListToAnalyse.OnItemCommandHandler += new modules.component.TableCtl.ItemCommandHandler(this.ItemCommand);

			// Its command name "Delete" is the value ItemCommand checks before deleting a row's
			// data.
			TemplateColumn dgc2 = UC_ReportListToAnalyse.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif", DELETE, DELETE_AFFIRM, "Delete");//删除
			
			// Assigning through states1[i] directly works because State is a struct. The array
			// starts with eight default values, one per status code 0 to 7.
			State[] states1 = new State[8];
			states1[0].Value = "0";
			states1[0].Enabled = true;
			states1[0].ToolTip = MODIFYREPORT;
			states1[0].ImageUrl = "../../../image/sydafen/table/edit.gif";
			states1[0].EventName = "OnClick";
			// The row-specific parts of the URL are written as %SurfaceID% and %STimeStamp%
			// markers, and the link opens TempCell.htm with Type=M and PageType=M.
			states1[0].ScriptBlock = "javascript:window.open('TempCell.htm?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&SampleGUID=" + sampleGuid + "&FirmReportCode=" + firmcodeArg + "&STimeStamp=%STimeStamp%&Type=M&PageType=M','_blank');return false;";

			states1[1].Value = "1";
			states1[1].Enabled = true;
			states1[1].ToolTip = MODIFYREPORT;
			states1[1].ImageUrl = "../../../image/sydafen/table/edit.gif";
			states1[1].EventName = "OnClick";
			states1[1].ScriptBlock = "javascript:window.open('TempCell.htm?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&SampleGUID=" + sampleGuid + "&FirmReportCode=" + firmcodeArg + "&STimeStamp=%STimeStamp%&Type=M&PageType=M','_blank');return false;";

			states1[2].Value = "2";
			states1[2].Enabled = true;
			states1[2].ToolTip = MODIFYREPORT;
			states1[2].ImageUrl = "../../../image/sydafen/table/edit.gif";
			states1[2].EventName = "OnClick";
			states1[2].ScriptBlock = "javascript:window.open('TempCell.htm?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&SampleGUID=" + sampleGuid + "&FirmReportCode=" + firmcodeArg + "&STimeStamp=%STimeStamp%&Type=M&PageType=M','_blank');return false;";

			// Codes 3, 5, 6 and 7 get no event or script, so their image only carries the
			// cannot-modify tooltip.
			states1[3].Value = "3";
			states1[3].Enabled = true;
			states1[3].ToolTip = NOMODIFYREPORT;
			states1[3].ImageUrl = "../../../image/sydafen/table/Employ.gif";

			states1[4].Value = "4";
			states1[4].Enabled = true;
			states1[4].ToolTip = MODIFYREPORT;
			states1[4].ImageUrl = "../../../image/sydafen/table/edit.gif";
			states1[4].EventName = "OnClick";
			states1[4].ScriptBlock = "javascript:window.open('TempCell.htm?SampleID=" + sampleID + "&SurfaceID=%SurfaceID%&SampleGUID=" + sampleGuid + "&FirmReportCode=" + firmcodeArg + "&STimeStamp=%STimeStamp%&PageType=M&Type=M','_blank');return false;";

			states1[5].Value = "5";
			states1[5].Enabled = true;
			states1[5].ToolTip = NOMODIFYREPORT;
			states1[5].ImageUrl = "../../../image/sydafen/table/Employ.gif";
	
			states1[6].Value = "6";
			states1[6].Enabled = true;
			states1[6].ToolTip = NOMODIFYREPORT;
			states1[6].ImageUrl = "../../../image/sydafen/table/Employ.gif";

			states1[7].Value = "7";
			states1[7].Enabled = true;
			states1[7].ToolTip = NOMODIFYREPORT;
			states1[7].ImageUrl = "../../../image/sydafen/table/Employ.gif";

			// dgc2 is reused for each new column. The BindColumnCaption set next ties this icon
			// column to the row's State value.
			dgc2 = UC_ReportListToAnalyse.AddMultiState2Column(states1, "Update");//更改填报
			((MultiStateColumnTemplate2)(dgc2.ItemTemplate)).BindColumnCaption = "State";

			// A flat list read in groups of four per code: status code, image, tooltip text and
			// confirmation text. Codes 0 and 7 use NO_AFFIRM for both texts, codes 3, 5 and 6
			// offer cancelling, and codes 1, 2 and 4 offer forced reporting.
			ArrayList state2 = new ArrayList();
			state2.Add("0");state2.Add("../../../Image/sydafen/Table/Cease.gif");state2.Add(NO_AFFIRM);state2.Add(NO_AFFIRM);
			state2.Add("1");state2.Add("../../../Image/sydafen/Table/Checkout.gif");state2.Add(FORCEREPORT);state2.Add(FORCE_AFFIRM);
			state2.Add("2");state2.Add("../../../Image/sydafen/Table/Checkout.gif");state2.Add(FORCEREPORT);state2.Add(FORCE_AFFIRM);
			state2.Add("3");state2.Add("../../../Image/sydafen/Table/Checkin.gif");state2.Add(CANCEL);state2.Add(CANCEL_AFFIRM);
			state2.Add("4");state2.Add("../../../Image/sydafen/Table/Checkout.gif");state2.Add(FORCEREPORT);state2.Add(FORCE_AFFIRM);
			state2.Add("5");state2.Add("../../../Image/sydafen/Table/Checkin.gif");state2.Add(CANCEL);state2.Add(CANCEL_AFFIRM);
			state2.Add("6");state2.Add("../../../Image/sydafen/Table/Checkin.gif");state2.Add(CANCEL);state2.Add(CANCEL_AFFIRM);
			state2.Add("7");state2.Add("../../../Image/sydafen/Table/Cease.gif");state2.Add(NO_AFFIRM);state2.Add(NO_AFFIRM);

			// The command name "States" routes clicks on this column to the state branch of
			// ItemCommand.
			dgc2 = UC_ReportListToAnalyse.AddMultiStateColumn(state2, "States");//状态处理
			((MultiStateColumnTemplate)(dgc2.ItemTemplate)).BindColumnCaption = "State";
			
			// Each period link carries the row's SurfaceID and STimeStamp plus the fixed firm,
			// sample, PageType=M and Type=S arguments, and opens in a new window.
			dgc2 = UC_ReportListToAnalyse.AddHyperLinkDataColumn(REPORTFIMR,"../../aspx/Report/TempCell.htm");//填报期间
			((HyperLinkDataColumnTemplate)dgc2.ItemTemplate).BindColumnCaption = "TypeName";
			((HyperLinkDataColumnTemplate)dgc2.ItemTemplate).IdentityColumnCaptions = new string[] {"SurfaceID", "STimeStamp"};
			((HyperLinkDataColumnTemplate)dgc2.ItemTemplate).AppendArgument = "FirmReportCode=" + firmcodeArg + "&SampleID=" + sampleID + "&SampleGUID=" + sampleGuid + "&PageType=M&Type=S";
			((HyperLinkDataColumnTemplate)dgc2.ItemTemplate).Target = "_blank";

			// Code and name pairs for 0 to 7, handed to the State column.
			string[] state = new string[] {"0", IS_ASSIGN, 
											  "1", REPORT,
											  "2", NO_PASS,
											  "3", PASS,
											  "4", CANCEL,
											  "5", FORCE,
											  "6",  APPLYCANCEL,
											  "7",  NOTMOVE};
			dgc2 = UC_ReportListToAnalyse.AddDataColumn(STATE,state);//状态
			((DataColumnTemplate)dgc2.ItemTemplate).BindColumnCaption = "State";
			
			// These hidden columns hold the row keys. ItemCommand finds them by the SurfaceID and
			// STimeStamp control names to know which row was clicked.
			dgc2 = UC_ReportListToAnalyse.AddDataColumn("");
			((DataColumnTemplate)dgc2.ItemTemplate).BindColumnCaption  = "SurfaceID";
			dgc2.Visible = false;
			dgc2 = UC_ReportListToAnalyse.AddDataColumn("");
			((DataColumnTemplate)dgc2.ItemTemplate).BindColumnCaption  = "STimeStamp";
			dgc2.Visible = false;
			//设置标识列(附加到行上，用于执行某些程序，用户不必见到)
			UC_ReportListToAnalyse.IdentityColumnCaption = "SurfaceID"; 
		}
		/// <summary>
		/// 编码查询参数值
		/// </summary>
		private static string EscapeQueryValue(string value)
		{
			// A null value yields an empty string. Otherwise EscapeDataString percent-encodes the
			// value, and any apostrophe it leaves becomes %27, so a code like A'B becomes A%27B
			// and cannot end the single-quoted string in the window.open script.
			if(value == null)
				return "";
			return Uri.EscapeDataString(value).Replace("'", "%27");
		}
		/// <summary>
		/// 第一页
		/// </summary>
		private void First(object sender ,EventArgs e)
		{
			// Reloads page one through GetInitializeData, which also resets the page number.
			GetInitializeData(false);
		}
		/// <summary>
		/// 前一页
		/// </summary>
		private void Front(object sender ,EventArgs e)
		{
			//验证输入
			if(UC_ReportListToAnalyse.CurrentPageNo > 1)
			{
				// Runs only above page one. The call below first decrements CurrentPageNo and then
				// subtracts one to get the zero-based index: on page 3 the grid moves to page 2
				// and index 1 is fetched.
				ReportStateSystem rsSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				int totalRow = 0;	//总行数
				string firmcode				= SYDAFENString.Trim(Request["ReportFirmCode"]);
				string sampleclass			= SYDAFENString.Trim(Request["SampleClass"]);
				string sampleID				= GetAssistantData("ReportListToAnalyse", "SampleID");
				ReportStateData reportState = RetrieveReportStateList(rsSystem, firmcode, sampleID, sampleclass, --UC_ReportListToAnalyse.CurrentPageNo - 1, ref totalRow);//初始化所有汇总表的信息
				SetPageCount(totalRow);

				UC_ReportListToAnalyse.DataSource = reportState;
				UC_ReportListToAnalyse.DataBind();
			}
		}
		/// <summary>
		/// 下一页
		/// </summary>
		private void Next(object sender ,EventArgs e)
		{
			ReportStateSystem rsSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int totalRow = 0;	//总行数
			// Stops at the last page. The ++ raises CurrentPageNo before the index is taken: on
			// page 2 of 5 it becomes 3 and index 2 is fetched.
			if(UC_ReportListToAnalyse.CurrentPageNo < UC_ReportListToAnalyse.PageCount)
			{
				string firmcode				= SYDAFENString.Trim(Request["ReportFirmCode"]);
				string sampleclass			= SYDAFENString.Trim(Request["SampleClass"]);
				string sampleID				= GetAssistantData("ReportListToAnalyse", "SampleID");
				ReportStateData reportState = RetrieveReportStateList(rsSystem, firmcode, sampleID, sampleclass, ++UC_ReportListToAnalyse.CurrentPageNo - 1, ref totalRow);//初始化所有汇总表的信息
				SetPageCount(totalRow);
				UC_ReportListToAnalyse.DataSource = reportState;
				UC_ReportListToAnalyse.DataBind();
			}
		}
		/// <summary>
		/// 最后一页
		/// </summary>
		private void Last(object sender ,EventArgs e)
		{
			ReportStateSystem rsSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int totalRow = 0;	//总行数
			string firmcode				= SYDAFENString.Trim(Request["ReportFirmCode"]);
			string sampleclass			= SYDAFENString.Trim(Request["SampleClass"]);
			string sampleID				= GetAssistantData("ReportListToAnalyse", "SampleID");
			// Uses the page count from before this query. SetPageCount then recounts from the new
			// total, and CurrentPageNo is set to the recounted value.
			ReportStateData reportState = RetrieveReportStateList(rsSystem, firmcode, sampleID, sampleclass, UC_ReportListToAnalyse.PageCount - 1, ref totalRow);//初始化所有汇总表的信息
			SetPageCount(totalRow);
			UC_ReportListToAnalyse.CurrentPageNo = UC_ReportListToAnalyse.PageCount;
			UC_ReportListToAnalyse.DataSource = reportState;
			UC_ReportListToAnalyse.DataBind();
		}
		/// <summary>
		/// 指定页
		/// </summary>
		private void GoTo(object sender ,EventArgs e)
		{
			//验证输入
			int currentIndex1	= UC_ReportListToAnalyse.NavigationBarTop.GotoIndex;
			// The top and bottom navigation bars each carry a goto index, and the larger one wins:
			// top 4 and bottom 0 loads page 4.
			int currentIndex2	= UC_ReportListToAnalyse.NavigationBarButtom.GotoIndex;
			ReportStateSystem rsSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int totalRow = 0;	//总行数
			string firmcode				= SYDAFENString.Trim(Request["ReportFirmCode"]);
			string sampleclass			= SYDAFENString.Trim(Request["SampleClass"]);
			string sampleID				= GetAssistantData("ReportListToAnalyse", "SampleID");
			if(currentIndex1 > currentIndex2)
			{
				// Out-of-range numbers, including 0 and anything above PageCount, leave the grid
				// unchanged.
				if(currentIndex1 > 0 && currentIndex1 <= UC_ReportListToAnalyse.PageCount)
				{
					ReportStateData reportState = RetrieveReportStateList(rsSystem, firmcode, sampleID, sampleclass, currentIndex1 - 1, ref totalRow);//初始化所有汇总表的信息
					SetPageCount(totalRow);
					UC_ReportListToAnalyse.CurrentPageNo = currentIndex1;
					UC_ReportListToAnalyse.DataSource = reportState;
					UC_ReportListToAnalyse.DataBind();
				}
			}
			else
			{
				// Ties fall into this branch and use the bottom bar's value.
				if(currentIndex2 > 0 && currentIndex2 <= UC_ReportListToAnalyse.PageCount)
				{
					ReportStateData reportState = RetrieveReportStateList(rsSystem, firmcode, sampleID, sampleclass, currentIndex2 - 1, ref totalRow);//初始化所有汇总表的信息
					SetPageCount(totalRow);
					UC_ReportListToAnalyse.CurrentPageNo = currentIndex2;
					UC_ReportListToAnalyse.DataSource = reportState;
					UC_ReportListToAnalyse.DataBind();
				}
			}
		}
		/// <summary>
		/// One page of the list: the version saved when the page opened picks the period list (0) or the regulated list
		/// </summary>
		private ReportStateData RetrieveReportStateList(ReportStateSystem rsSystem, string firmcode, string sampleID, string sampleclass, int pageIndex, ref int totalRow)
		{
			// Reads Version from the assistant data saved on the first load, so postbacks keep the
			// same list type. The regulated query gets an extra fixed argument of 1.
			if(Convert.ToInt16(GetAssistantData("ReportListToAnalyse", "Version")) == 0)
				return rsSystem.RetrievePeriodReportStateList(firmcode, sampleID, sampleclass, isAnalyseFirm, pageIndex, ref totalRow);
			return rsSystem.RetrieveRegulateReportStateList(firmcode, sampleID, 1, sampleclass, isAnalyseFirm, pageIndex, ref totalRow);
		}
		/// <summary>
		/// 初始化分页信息
		/// </summary>
		private void InitIndex(int RowCount)
		{
			//获取每页行数并且设置上面所需信息
			int countPage	= SetPageCount(RowCount);
			// No rows gives zero pages, and the current page is then set to 0 instead of 1.
			if(countPage==0)
				SetPageNo(0);
			else
				SetPageNo(1);
		}
		/// <summary>
		/// 计算页数
		/// </summary>
		/// <param name="RowCount"></param>
		/// <returns></returns>
		private int SetPageCount(int RowCount)
		{
			// The rows-per-page value is read from the system parameters on each call.
			int PerPageCount  = new SYDAFENSysParaSystem(GetSessionStringValue(SESSION_ACCCONNSTR)).LineNumPerPage;
			// Rounds up so a partial last page counts: 45 rows at 20 per page give 3 pages, and 40
			// rows give 2.
			int countPage	  = (int)Math.Ceiling((double)RowCount/(double)PerPageCount);
			UC_ReportListToAnalyse.PageCount = countPage;
			return countPage;
		}
		/// <summary>
		/// 设置当前页码
		/// </summary>
		/// <param name="CurrentNo"></param>
		private void SetPageNo(int CurrentNo)
		{
			UC_ReportListToAnalyse.CurrentPageNo = CurrentNo;
		}
		/// <summary>
		/// 表格事件
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void ItemCommand(Object source, DataGridCommandEventArgs e)
		{
			bool rtn = false;	//返回值
			// Both outcomes rebind page one; the success tip appears only when the delete call
			// returns true.
			if(e.CommandName == "Delete")//删除一条
			{
				//获取相关信息
				Control surfaceID			= e.Item.FindControl("SurfaceID");
				// The SurfaceID and STimeStamp labels come from the hidden columns added in
				// InitializeTable.
				string surfaceIDValue		= SYDAFENString.Trim(((Label)surfaceID).Text);
				string stimestampValue		= SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);
				string sampleID				= GetAssistantData("ReportListToAnalyse", "SampleID");
				ReportSystem reportSystem	= new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				rtn							= reportSystem.DeleteSampleData(sampleID, surfaceIDValue, stimestampValue);
				if(rtn)
				{
					SetPageTip(SYDAFENString.Trim(resMgr.GetString("Report.DeleteOK")));
					GetInitializeData(false);
				}
				else
				{
					GetInitializeData(false);
				}
			}
			if(e.CommandName == "States")//状态改变
			{
				//获取相关信息
				Control surfaceID			= e.Item.FindControl("SurfaceID");
				string surfaceIDValue		= SYDAFENString.Trim(((Label)surfaceID).Text);
				string stimestampValue		= SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);
				// This branch reads SampleID from the query string, while the delete branch uses
				// the saved assistant value.
				string sampleID				= SYDAFENString.Trim(Request["SampleID"]);
				string stateValue			= SYDAFENString.Trim(((Label)e.Item.FindControl("State")).Text);
				ReportStateSystem rsSystem	= new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// The row's State text is compared with the status names. Reported, forced or
				// cancel-requested rows are set to code 4, the cancel code in the state table.
				if(stateValue.Equals(PASS) || stateValue.Equals(FORCE) || stateValue.Equals(APPLYCANCEL)) //已上报的改为取消上报
				{
					stateValue				= "4";
					rtn						= rsSystem.setState(sampleID, surfaceIDValue, stateValue, stimestampValue);
				}
				else if(stateValue.Equals(IS_ASSIGN) || stateValue.Equals(REPORT) || stateValue.Equals(NO_PASS) || stateValue.Equals(CANCEL))	//未上报的改为强制上报
				{
					// Not-filled, filled, rejected and cancelled rows are set to code 5, the
					// forced-report code. Any other text, such as the sealed status, leaves rtn
					// false and nothing is written.
					stateValue				= "5";
					rtn						= rsSystem.setState(sampleID, surfaceIDValue, stateValue, stimestampValue);
				}
				// The tip is shown and the grid rebound only after a successful state change; a
				// failure leaves the grid as posted.
				if(rtn)
				{
					SetPageTip(SYDAFENString.Trim(resMgr.GetString("Report.UpdateOK")));
					GetInitializeData(false);
				}
			}
		}
		/// <summary>
		/// 返回期间类型名称
		/// </summary>
		private string GetTypeName(string sType)
		{
			// Matches exact upper-case letters, and any other value gives an empty name. Equals is
			// called on sType itself, so a null argument would throw.
			if(sType.Equals("Y"))
			{
				return YEAR;
			}
			else if(sType.Equals("H"))
			{
				return HALFYEAR;
			}
			else if(sType.Equals("S"))
			{
				return QUARTER;
			}
			else if(sType.Equals("M"))
			{
				return MONTH;
			}
			else if(sType.Equals("D"))
			{
				return DAY;
			}
			else
				return "";
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// OnInit runs before Page_Load, so the columns and handlers are in place on every request
		/// before postback events are raised. InitializeTable runs before base.OnInit.
		/// </summary>
		override protected void  OnInit(EventArgs e)
		{
			FunctionCode = "SampleStateList";	//获取汇总表的段号
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			InitializeTable();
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
		#endregion
	}
}
