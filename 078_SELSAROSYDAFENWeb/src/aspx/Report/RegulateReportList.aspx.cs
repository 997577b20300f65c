/*
 * Shows one sample's reporting periods in a paged table. Each row offers delete, audit, report or
 * cancel-request actions, and which ones work depends on the row's state code from 0 to 7. OnInit
 * runs InitializeTable on every request. It decides whether the session firm is an analysis firm,
 * wires the paging and row-command handlers, and builds the state-driven button columns, the data
 * columns and the hidden key columns. On the first load, Page_Load fills the header labels, stores
 * SampleID, SampleGUID and the firm code as assistant data, and binds page one through
 * GetInitializeData. The paging handlers and ItemCommand reread the list with the same firm,
 * sample, type and analysis-firm flag, passing a zero-based page index.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Web.modules.component;
	using SELSARO.SYDAFEN.Web.modules.control;


	/// <summary>
	/// 报表填报状态列表页面。
	/// </summary>
	public class RegulateReportList : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton btnBack;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblSampleN;
		protected System.Web.UI.WebControls.Label lblSampleName;
		protected System.Web.UI.WebControls.Label lblSampleType;
		protected System.Web.UI.WebControls.Label lblSType;
		protected System.Web.UI.WebControls.Label lblAssignFirm;
		protected System.Web.UI.WebControls.Label lblAssignFirmName;
		/// <summary>
		/// Firm selector control declared for the page; nothing in this class reads or sets it.
		/// </summary>
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		/// <summary>
		/// Paged table that InitializeTable builds the columns of. Every data-loading method binds
		/// ReportStateData to it, and it raises the paging and row-command events handled below.
		/// </summary>
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtl UC_RegulateReportList;

		/// <summary>
		/// Display name returned by GetTypeName for type code D; the names below it serve Y, H, S
		/// and M.
		/// </summary>
		private const string DAY="日报";
		private const string YEAR="年报";
		private const string HALFYEAR="半年报";
		private const string QUARTER="季报";
		private const string MONTH="月报";
		/// <summary>
		/// Tip shown by ItemCommand after a successful delete; MODIFYOK plays the same role after a
		/// state change.
		/// </summary>
		private const string DELETEOK="删除成功";
		private const string MODIFYOK="更改成功";
		private const string DELETEFALSE="删除失败";
		/// <summary>
		/// Tooltip and prompt texts for the three button columns. Each state entry in
		/// InitializeTable picks either the action text or the matching refusal text.
		/// </summary>
		private const string DELETEREPORT="删除填报";
		private const string MODIFYREPORT="更改填报";
		private const string AUDIT="填报审核";
		private const string AUDITPASS="设置审核通过";
		private const string AUTIT_AFFIRM="你确认审核通过了吗？";
		private const string NOAUDIT="不能进行审核操作！";
		private const string NODELETEREPORT="不能删除填报！";
		private const string NOMODIFYREPORT="不能更改填报！";
		private const string DELETE_AFFIRM="你确认要删除填报吗？";
		private const string MODIFY_AFFIRM="你确认要更改填报吗？";
		private const string APPLYCANCEL_AFFIRM="确定要申请取消上报？";
		private const string NOTAPPLYCANCEL="不能更改状态！";
		/// <summary>
		/// Display names for state codes 0 to 7, in that order. InitializeTable maps codes to these
		/// names in the state column, and ItemCommand compares a row's State label text against
		/// them rather than against the numeric codes.
		/// </summary>
		private const string IS_ASSIGN="未填报";
		private const string REPORT="已填报";
		private const string NO_PASS="审核未通过";
		private const string PASS="已上报";
		private const string CANCEL="取消上报";
		private const string FORCE="强制上报";
		private const string APPLYCANCEL="申请取消上报";
		private const string NOTMOVE = "已封账";
		private const string FIRMOFREPORT = "填报公司";
		private const string OPERATE = "操作";
		private const string PRRIOD = "期间";
		private const string DEALSTATE = "处理状态";
		private const string EXECREPORT = "执行上报";
		private const string NOEXECREPORT = "不可以执行上报！";

		//是否是分析公司
		protected bool isAnalyseFirm = false;

		/// <summary>
		/// Runs after OnInit, so this assignment replaces the FunctionCode that OnInit set; by then
		/// InitializeTable has also set isAnalyseFirm.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			this.FunctionCode="RegulateReportList";
			// Labels and assistant data keep their values across postbacks, so only the first
			// request reads the sample and binds the list; later paging and commands reload
			// through their own handlers.
			if(!IsPostBack)
			{
				string SampleID = SYDAFENString.Trim(Request["SampleID"]);
				SampleAttribSystem sampleAttribSystem=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				SampleAttribData sampleAttribData=new SampleAttribData();
				// int.Parse throws if SampleID is missing or not numeric, so the page must be
				// opened with a numeric SampleID in the query string.
				sampleAttribData=sampleAttribSystem.GetSampleAttribByID(int.Parse(SampleID));
								
				// Rows[0] assumes the sample exists; an unknown ID yields an empty table and the
				// indexer throws.
				string SampleGUID=SYDAFENString.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SampleGuid"]);
				string SampleName=SYDAFENString.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SName"]);
				string SessionFirmCode=GetSessionStringValue(SESSION_FIRMCODE);

					#region 样品指派
					SampleAssignSystem sampleAssignSystem=new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					// Takes the first assignment row of the sample; its AssignFirmName is shown as
					// the assigned firm.
					DataRow row=sampleAssignSystem.RetrieveSampleAssignByID(SampleID).Tables["SampleOperate"].Rows[0];
					string SampleOperate=Convert.ToString(row["AssignFirmName"]);

					string areaOperate=SampleOperate;	//行政区域即分析公司
					#endregion
				string Type=SYDAFENString.Trim(Request["SType"]);

				// Must run before GetInitializeData, which reads SampleID back from assistant data
				// instead of the request.
				SetAssistantData("RegulateReportList","SampleID",SampleID);
				SetAssistantData("RegulateReportList","SampleGUID",SampleGUID);
				SetAssistantData("RegulateReportList","SessionFirmCode",SessionFirmCode);

				lblSampleName.Text=SampleName;
				lblAssignFirmName.Text=SampleOperate;
				// Turns the SType code into a period name, e.g. S becomes 季报; an unknown code
				// leaves the label empty.
				lblSType.Text=GetTypeName(Type);

				GetInitializeData();
			}
		}
		/// <summary>
		/// 获取初始化数据
		/// </summary>
		private void GetInitializeData()
		{
			// Fetches page one, as the page-index argument 0 selects. The fixed argument 1 is the
			// same in every call to RetrieveRegulateReportStateList in this page, and RowCount
			// comes back through ref for the paging setup.
			string SessionFirmCode=GetSessionStringValue(SESSION_FIRMCODE);
			string Type=SYDAFENString.Trim(Request["SType"]);
			string SampleID=GetAssistantData("RegulateReportList","SampleID");
			int RowCount=0;

			ReportStateSystem reportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			ReportStateData reportStateData=reportStateSystem.RetrieveRegulateReportStateList(SessionFirmCode,SampleID,1,Type,this.isAnalyseFirm,0,ref RowCount);
			
			// Sets the page count from RowCount and the current page to 1, or to 0 when no rows
			// came back, so the table and its navigation bars agree with the data just fetched.
			InitIndex(RowCount);
			this.UC_RegulateReportList.DataSource=reportStateData;
			// The DataMember names the ReportState table inside the returned data set; the paging
			// handlers rebind without resetting it.
			this.UC_RegulateReportList.DataMember = reportStateData.ReportState.TableName;
			this.UC_RegulateReportList.DataBind();
		}

		/// <summary>
		/// 初始化（设置列）
		/// </summary>
		private void InitializeTable()
		{
			// Reads SampleID from the request rather than assistant data. This runs during OnInit
			// on every request, postbacks included, so the query string must still carry SampleID
			// when the form posts back.
			string SampleID=Request["SampleID"];
			SampleAttribSystem sampleAttribSystem=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			DataRow dr=sampleAttribSystem.GetSampleAttribByID(int.Parse(SampleID)).Tables["SampleAttrib"].Rows[0];
			string SampleGUID=SYDAFENString.ToString(dr["SampleGuid"]);
			string SessionFirmCode=GetSessionStringValue(SESSION_FIRMCODE);

			ReportSystem reportSystem=new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			//判断是否为分析公司
			AnalyseFirmSystem analyseFirm=new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			// Stored in the field that GetInitializeData, the paging handlers and ItemCommand pass
			// on to the list query. It is set here during Init, before any of them run in the same
			// request.
			this.isAnalyseFirm=analyseFirm.IsAnalyseFirm(SessionFirmCode);
			//翻页控件
			this.UC_RegulateReportList.OnPagingFirstHandler+=new TableCtl.PagingFirstHandler(First);
			this.UC_RegulateReportList.OnPagingFrontHandler+=new TableCtl.PagingFrontHandler(Front);
			this.UC_RegulateReportList.OnPagingNextHandler+=new TableCtl.PagingNextHandler(Next);
			this.UC_RegulateReportList.OnPagingLastHandler+=new TableCtl.PagingLastHandler(Last);
			this.UC_RegulateReportList.OnPagingTurnToHandler+=new TableCtl.PagingTurnToHandler(GoTo);

			//处理状态按钮事件，加载
			this.UC_RegulateReportList.OnItemCommandHandler+=new TableCtl.ItemCommandHandler(ItemCommand);
			//添加删除填报列
			TemplateColumn TCol;
			// Each State entry's index and Value is the row state code. The column shows the entry
			// whose Value matches the row's State field, as BindColumnCaption below names.
			State[] DeleteReport=new State[8];
			DeleteReport[0].Value="0";
			DeleteReport[0].Enabled=true;
			DeleteReport[0].ToolTip=DELETEREPORT;
			DeleteReport[0].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			DeleteReport[0].EventName="OnClick";
			// Codes 0, 1, 2 and 4 ask for confirmation and, if confirmed, post back the Delete
			// command that ItemCommand handles.
			DeleteReport[0].ScriptBlock="javascript:return WinConfirmBox('"+DELETE_AFFIRM+"');";
			DeleteReport[1].Value="1";
			DeleteReport[1].Enabled=true;
			DeleteReport[1].ToolTip=DELETEREPORT;
			DeleteReport[1].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			DeleteReport[1].EventName="OnClick";
			DeleteReport[1].ScriptBlock="javascript:return WinConfirmBox('"+DELETE_AFFIRM+"');";
			DeleteReport[2].Value="2";
			DeleteReport[2].Enabled=true;
			DeleteReport[2].ToolTip=DELETEREPORT;
			DeleteReport[2].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			DeleteReport[2].EventName="OnClick";
			DeleteReport[2].ScriptBlock="javascript:return WinConfirmBox('"+DELETE_AFFIRM+"');";
			DeleteReport[3].Value="3";
			DeleteReport[3].Enabled=true;
			DeleteReport[3].ToolTip=NODELETEREPORT;
			DeleteReport[3].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			DeleteReport[3].EventName="OnClick";
			// Codes 3, 5, 6 and 7 only show a message and return false, so no postback reaches
			// ItemCommand.
			DeleteReport[3].ScriptBlock="javascript:WinMsgBox('"+NODELETEREPORT+"');return false;";
			DeleteReport[4].Value="4";
			DeleteReport[4].Enabled=true;
			DeleteReport[4].ToolTip=DELETEREPORT;
			DeleteReport[4].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			DeleteReport[4].EventName="OnClick";
			DeleteReport[4].ScriptBlock="javascript:return WinConfirmBox('"+DELETE_AFFIRM+"');";
			DeleteReport[5].Value="5";
			DeleteReport[5].Enabled=true;
			DeleteReport[5].ToolTip=NODELETEREPORT;
			DeleteReport[5].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			DeleteReport[5].EventName="OnClick";
			DeleteReport[5].ScriptBlock="javascript:WinMsgBox('"+NODELETEREPORT+"');return false;";
			DeleteReport[6].Value="6";
			DeleteReport[6].Enabled=true;
			DeleteReport[6].ToolTip=NODELETEREPORT;
			DeleteReport[6].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			DeleteReport[6].EventName="OnClick";
			DeleteReport[6].ScriptBlock="javascript:WinMsgBox('"+NODELETEREPORT+"');return false;";
			DeleteReport[7].Value="7";
			DeleteReport[7].Enabled=true;
			DeleteReport[7].ToolTip=NODELETEREPORT;
			DeleteReport[7].ImageUrl="../../../image/sydafen/table/DELETE.gif";	
			DeleteReport[7].ScriptBlock="javascript:WinMsgBox('"+NODELETEREPORT+"');return false;";	
			TCol=this.UC_RegulateReportList.AddMultiState2Column(DeleteReport,"Delete");
			((MultiStateColumnTemplate2)TCol.ItemTemplate).BindColumnCaption="State";
			
			//添加审核列
			State[] Audit=new State[8];
			Audit[0].Value="0";
			Audit[0].Enabled=true;
			Audit[0].ToolTip=NOAUDIT;
			Audit[0].ImageUrl="../../../image/sydafen/table/Approve.gif";
			Audit[0].EventName="OnClick";
			// Codes 0, 3, 5 and 6 show the refusal message instead of navigating.
			Audit[0].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";
			Audit[1].Value="1";
			Audit[1].Enabled=true;
			Audit[1].ToolTip=AUDIT;
			Audit[1].ImageUrl="../../../image/sydafen/table/Approve.gif";
			Audit[1].EventName="OnClick";
			// Codes 1, 2 and 4 open the audit page in the same window with DealType=A. The
			// %SurfaceID% and %STimeStamp% tokens match the hidden SurfaceID and STimeStamp
			// columns added further down; return false stops the postback.
			Audit[1].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+SampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&ReportType=1','_self');return false;";
			Audit[2].Value="2";
			Audit[2].Enabled=true;
			Audit[2].ToolTip=AUDIT;
			Audit[2].ImageUrl="../../../image/sydafen/table/Approve.gif";
			Audit[2].EventName="OnClick";
			Audit[2].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+SampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&ReportType=1','_self');return false;";
			Audit[3].Value="3";
			Audit[3].Enabled=true;
			Audit[3].ToolTip=NOAUDIT;
			Audit[3].ImageUrl="../../../image/sydafen/table/Approve.gif";
			Audit[3].EventName="OnClick";
			Audit[3].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";
			Audit[4].Value="4";
			Audit[4].Enabled=true;
			Audit[4].ToolTip=AUDIT;
			Audit[4].ImageUrl="../../../image/sydafen/table/Approve.gif";
			Audit[4].EventName="OnClick";
			Audit[4].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+SampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&ReportType=1','_self');return false;";
			Audit[5].Value="5";
			Audit[5].Enabled=true;
			Audit[5].ToolTip=NOAUDIT;
			Audit[5].ImageUrl="../../../image/sydafen/table/Approve.gif";
			Audit[5].EventName="OnClick";
			Audit[5].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";
			Audit[6].Value="6";
			Audit[6].Enabled=true;
			Audit[6].ToolTip=NOAUDIT;
			Audit[6].ImageUrl="../../../image/sydafen/table/Approve.gif";
			Audit[6].EventName="OnClick";
			Audit[6].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";
			Audit[7].Value="7";
			Audit[7].Enabled=true;
			Audit[7].ToolTip=NOAUDIT;
			// Code 7 uses a different image and sets no event or script.
			Audit[7].ImageUrl="../../../image/sydafen/table/Employ.gif";
			TCol=this.UC_RegulateReportList.AddMultiState2Column(Audit,"Audit");
			((MultiStateColumnTemplate2)TCol.ItemTemplate).BindColumnCaption="State";
			//添加执行上报列
			State[] ApplyCancel=new State[8];
			ApplyCancel[0].Value="0";
			ApplyCancel[0].Enabled=true;
			ApplyCancel[0].ToolTip=NOTAPPLYCANCEL;
			ApplyCancel[0].ImageUrl="../../../image/sydafen/table/Cease.gif";
			ApplyCancel[0].EventName="OnClick";
			// Codes 0, 6 and 7 refuse a state change with a message; codes 0 and 6 cancel the
			// postback through return false.
			ApplyCancel[0].ScriptBlock="javascript:WinMsgBox('"+NOTAPPLYCANCEL+"');return false;";

			ApplyCancel[1].Value="1";
			ApplyCancel[1].Enabled=true;
			ApplyCancel[1].ToolTip=EXECREPORT;
			ApplyCancel[1].ImageUrl="../../../image/sydafen/table/Report.gif";
			ApplyCancel[1].EventName="OnClick";
			// Codes 1, 2 and 4 open the same audit page as the audit column but with DealType=R,
			// which this column's tooltip calls executing the report.
			ApplyCancel[1].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+SampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&ReportType=1','_self');return false;";
			ApplyCancel[2].Value="2";
			ApplyCancel[2].Enabled=true;
			ApplyCancel[2].ToolTip=EXECREPORT;
			ApplyCancel[2].ImageUrl="../../../image/sydafen/table/Report.gif";
			ApplyCancel[2].EventName="OnClick";
			ApplyCancel[2].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+SampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&ReportType=1','_self');return false;";
			ApplyCancel[3].Value="3";
			ApplyCancel[3].Enabled=true;
			ApplyCancel[3].ToolTip=APPLYCANCEL;
			ApplyCancel[3].ImageUrl="../../../image/sydafen/table/ApplyCancel.gif";
			ApplyCancel[3].EventName="OnClick";
			// Codes 3 and 5 confirm and then post back the ApplyCancel command, which ItemCommand
			// turns into state 6.
			ApplyCancel[3].ScriptBlock="javascript:return WinConfirmBox('"+APPLYCANCEL_AFFIRM+"');";

			ApplyCancel[4].Value="4";
			ApplyCancel[4].Enabled=true;
			ApplyCancel[4].ToolTip=EXECREPORT;
			ApplyCancel[4].ImageUrl="../../../image/sydafen/table/Report.gif";
			ApplyCancel[4].EventName="OnClick";
			ApplyCancel[4].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+SampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&ReportType=1','_self');return false;";
			ApplyCancel[5].Value="5";
			ApplyCancel[5].Enabled=true;
			ApplyCancel[5].ToolTip=APPLYCANCEL;
			ApplyCancel[5].ImageUrl="../../../image/sydafen/table/ApplyCancel.gif";
			ApplyCancel[5].EventName="OnClick";
			ApplyCancel[5].ScriptBlock="javascript:return WinConfirmBox('"+APPLYCANCEL_AFFIRM+"');";
			ApplyCancel[6].Value="6";
			ApplyCancel[6].Enabled=true;
			ApplyCancel[6].ToolTip=NOTAPPLYCANCEL;
			ApplyCancel[6].ImageUrl="../../../image/sydafen/table/Cease.gif";
			ApplyCancel[6].EventName="OnClick";
			ApplyCancel[6].ScriptBlock="javascript:WinMsgBox('"+NOTAPPLYCANCEL+"');return false;";
			ApplyCancel[7].Value="7";
			ApplyCancel[7].Enabled=true;
			ApplyCancel[7].ToolTip=NOTAPPLYCANCEL;
			ApplyCancel[7].ImageUrl="../../../image/sydafen/table/Cease.gif";
			
			TCol=this.UC_RegulateReportList.AddMultiState2Column(ApplyCancel,"ApplyCancel");
			((MultiStateColumnTemplate2)TCol.ItemTemplate).BindColumnCaption="State";
			//添加数据列
			
			
			
			
				
			TCol=this.UC_RegulateReportList.AddHyperLinkDataColumn(PRRIOD,"../../aspx/Report/TempCell.htm");
			((HyperLinkDataColumnTemplate)TCol.ItemTemplate).BindColumnCaption="TypeName";
			((HyperLinkDataColumnTemplate)TCol.ItemTemplate).IdentityColumnCaptions=new string[]{"SurfaceID","STimeStamp"};
			((HyperLinkDataColumnTemplate)TCol.ItemTemplate).AppendArgument="SampleID="+SampleID+"&SampleGuid="+SampleGUID+"&Type=S&PageType=M";
			((HyperLinkDataColumnTemplate)TCol.ItemTemplate).Target="_blank";
			// Code-to-name pairs for the state column, e.g. a row with State 3 displays 已上报.
			// ItemCommand relies on these names when it reads the State label.
			string[] ReportState=new string[]{"0",IS_ASSIGN,"1",REPORT,"2",NO_PASS,"3",PASS,"4",CANCEL,"5",FORCE,"6",APPLYCANCEL,"7",NOTMOVE};
			TCol=this.UC_RegulateReportList.AddDataColumn(DEALSTATE,ReportState);
			((DataColumnTemplate)TCol.ItemTemplate).BindColumnCaption="State";
			// Hidden SurfaceID and STimeStamp columns hold the row keys that ItemCommand reads
			// through FindControl; hiding them keeps them out of view while they stay in the rows.
			TCol=this.UC_RegulateReportList.AddDataColumn("");
			((DataColumnTemplate)TCol.ItemTemplate).BindColumnCaption="SurfaceID";
			TCol.Visible=false;
			TCol=this.UC_RegulateReportList.AddDataColumn("");
			((DataColumnTemplate)TCol.ItemTemplate).BindColumnCaption="STimeStamp";
			TCol.Visible=false;
			// Marks SurfaceID as the row key column of the table control.
			this.UC_RegulateReportList.IdentityColumnCaption="SurfaceID";
		}

		/// <summary>
		/// 首页
		/// </summary>
		private void First(object sender, System.EventArgs e)
		{
			// Reloads through GetInitializeData, which fetches index 0 and resets the page number
			// and count.
			this.GetInitializeData();
		}
			/// <summary>
			/// 上一页
			/// </summary>
		private void Front(object sender, System.EventArgs e)
		{
			// Does nothing on page 1, so the index passed to the query never drops below 0.
			if(this.UC_RegulateReportList.CurrentPageNo > 1)
			{
				ReportStateSystem reportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				int RowCount=0;
				string SessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
				string Type=SYDAFENString.Trim(Request["SType"]);
				string SampleID=GetAssistantData("RegulateReportList","SampleID");
				
				// The prefix decrement moves CurrentPageNo back one page, and the extra minus one
				// turns it into the zero-based index. From page 3, CurrentPageNo becomes 2 and
				// index 1 is requested.
				ReportStateData reportStateData=reportStateSystem.RetrieveRegulateReportStateList(SessionFirmCode,SampleID,1,Type,this.isAnalyseFirm,--this.UC_RegulateReportList.CurrentPageNo - 1,ref RowCount);
				// Recomputes the page count from the fresh RowCount in case rows were added or
				// removed since the last load.
				SetPageCount(RowCount);
				this.UC_RegulateReportList.DataSource=reportStateData;
				this.UC_RegulateReportList.DataBind();
			}
		}
			/// <summary>
			/// 下一页
			/// </summary>
		private void Next(object sender, System.EventArgs e)
		{
			ReportStateSystem reportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int RowCount=0;

			// Ignored on the last page, so the page number never passes PageCount.
			if(this.UC_RegulateReportList.CurrentPageNo < this.UC_RegulateReportList.PageCount)
			{
				string SessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
				string Type=SYDAFENString.Trim(Request["SType"]);
				string SampleID=GetAssistantData("RegulateReportList","SampleID");

				// The prefix increment advances CurrentPageNo first. From page 2 of 5 it becomes
				// 3, and index 2 is requested.
				ReportStateData reportStateData=reportStateSystem.RetrieveRegulateReportStateList(SessionFirmCode,SampleID,1,Type,this.isAnalyseFirm,++this.UC_RegulateReportList.CurrentPageNo - 1,ref RowCount);
				SetPageCount(RowCount);
				this.UC_RegulateReportList.DataSource=reportStateData;
				this.UC_RegulateReportList.DataBind();
			}
		}
			/// <summary>
			/// 尾页
			/// </summary>
		private void Last(object sender, System.EventArgs e)
		{
			ReportStateSystem reportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int RowCount=0;
			string SessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
			string Type=SYDAFENString.Trim(Request["SType"]);
			string SampleID=GetAssistantData("RegulateReportList","SampleID");

			// Requests the last page by the page count known before this call; SetPageCount then
			// refreshes the count from RowCount.
			ReportStateData reportStateData=reportStateSystem.RetrieveRegulateReportStateList(SessionFirmCode,SampleID,1,Type,this.isAnalyseFirm,this.UC_RegulateReportList.PageCount - 1,ref RowCount);
			SetPageCount(RowCount);
			this.UC_RegulateReportList.CurrentPageNo=this.UC_RegulateReportList.PageCount;
			this.UC_RegulateReportList.DataSource=reportStateData;
			this.UC_RegulateReportList.DataBind();
		}
			/// <summary>
			/// 跳至
			/// </summary>
		private void GoTo(object sender, System.EventArgs e)
		{
			// Both the top and bottom navigation bars have a go-to box. The larger entry wins, and
			// on a tie the bottom one is used, e.g. top 4 and bottom 0 loads page 4 at index 3.
			int top=this.UC_RegulateReportList.NavigationBarTop.GotoIndex;
			int buttom=this.UC_RegulateReportList.NavigationBarButtom.GotoIndex;

			ReportStateSystem reportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int RowCount=0;
			string SessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
			string Type=SYDAFENString.Trim(Request["SType"]);
			string SampleID=GetAssistantData("RegulateReportList","SampleID");
			ReportStateData reportStateData;
			
			if(top>buttom)
			{
				// Numbers outside 1 to PageCount are ignored and the current page stays as it is.
				if(top>0 && top<=this.UC_RegulateReportList.PageCount)
				{
					reportStateData=reportStateSystem.RetrieveRegulateReportStateList(SessionFirmCode,SampleID,1,Type,this.isAnalyseFirm,top - 1,ref RowCount);
					SetPageCount(RowCount);
					this.UC_RegulateReportList.CurrentPageNo=top;
					this.UC_RegulateReportList.DataSource=reportStateData;
					this.UC_RegulateReportList.DataBind();
				}
			}
			else
			{
				if(buttom>0 && buttom<=this.UC_RegulateReportList.PageCount)
				{
					reportStateData=reportStateSystem.RetrieveRegulateReportStateList(SessionFirmCode,SampleID,1,Type,this.isAnalyseFirm,buttom - 1,ref RowCount);
					SetPageCount(RowCount);
					this.UC_RegulateReportList.CurrentPageNo=buttom;
					this.UC_RegulateReportList.DataSource=reportStateData;
					this.UC_RegulateReportList.DataBind();
				}
			}
		}
		/// <summary>
		/// 初始化当前页号，设分页控件的记录数
		/// </summary>
		private void InitIndex(int RowCount)
		{
			// With RowCount 0 there are no pages, so page number 0 marks the empty table;
			// otherwise the view starts at page 1.
			int PageCount=SetPageCount(RowCount);
			if(PageCount==0)
				SetPageNo(0);
			else
				SetPageNo(1);
		}

		/// <summary>
		/// 设置分页控件的记录数
		/// </summary>
		private int SetPageCount(int RowCount)
		{
			SYDAFENSysParaSystem sydaFenSysSet=new SYDAFENSysParaSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int LineNumPerPage=sydaFenSysSet.LineNumPerPage;
			// Rounds up so a partial last page counts. With 45 rows and 20 per page, 45/20 = 2.25
			// gives 3 pages; 0 rows gives 0 pages.
			int PageCount=(int)Math.Ceiling((double)RowCount/(double)LineNumPerPage);
			this.UC_RegulateReportList.PageCount=PageCount;
			return PageCount;
		}
		/// <summary>
		/// 设置当前页号
		/// </summary>
		private void SetPageNo(int CurrentNo)
		{
			this.UC_RegulateReportList.CurrentPageNo=CurrentNo;
		}
				
		private string GetTypeName(string sType)
		{
			// Exact, case-sensitive match of the period code; any code other than Y, H, S, M or D
			// returns an empty string.
			if(sType.Equals("Y"))
			{
				return YEAR;
			}
			if(sType.Equals("H"))
			{
				return HALFYEAR;
			}
			if(sType.Equals("S"))
			{
				return QUARTER;
			}
			if(sType.Equals("M"))
			{
				return MONTH;
			}
			if(sType.Equals("D"))
			{
				return DAY;
			}
			return "";
		}

		/// <summary>
		/// ItemCommand 按钮事件
		/// </summary>
		private void ItemCommand(Object source,DataGridCommandEventArgs e)
		{
			// Only Delete and ApplyCancel are handled; they come from the confirm scripts of the
			// delete and apply-cancel columns.
			if(e.CommandName=="Delete")
			{
				bool isDel=false;
				Control control=e.Item.FindControl("SurfaceID");
				string SurfaceID=SYDAFENString.Trim(((Label)control).Text);
				string STimeStamp=SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);
				string SampleID=GetAssistantData("RegulateReportList","SampleID");
				// The State label holds the display name, so the checks below compare against the
				// name constants, not codes.
				string State=SYDAFENString.Trim(((Label)e.Item.FindControl("State")).Text);
				ReportSystem reportSystem=new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// Deletion is attempted only for 未填报, 已填报, 审核未通过 and 取消上报 (codes 0, 1, 2 and 4),
				// the same codes whose delete button posts back.
				if(State.Equals(IS_ASSIGN) || State.Equals(REPORT) || State.Equals(NO_PASS) || State.Equals(CANCEL))
				{
					isDel=reportSystem.DeleteSampleData(SampleID,SurfaceID,STimeStamp);
				}

				// On failure nothing is reloaded and no tip is shown; on success the list returns
				// to page 1 with a fresh count.
				if(isDel == true)
				{
					GetInitializeData();
					SetPageTip(SYDAFENString.Trim(DELETEOK));
				}
			}
			else if(e.CommandName=="ApplyCancel")
			{
				bool isModify=false;
				Control control=e.Item.FindControl("SurfaceID");
				string SurfaceID=SYDAFENString.Trim(((Label)control).Text);
				string STimeStamp=SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);
				string SampleID=GetAssistantData("RegulateReportList","SampleID");
				string State=SYDAFENString.Trim(((Label)e.Item.FindControl("State")).Text);
				ReportStateSystem reportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// 已上报 and 强制上报 (codes 3 and 5) move to code 6, 申请取消上报.
				if(State.Equals(PASS) || State.Equals(FORCE))
				{
					State="6";
					isModify=reportStateSystem.setState(SampleID,SurfaceID,State,STimeStamp);
				}
				else if(State.Equals(REPORT) || State.Equals(CANCEL))
				{
					// 已填报 and 取消上报 (codes 1 and 4) are set to code 3, 已上报.
					State="3";
					isModify=reportStateSystem.setState(SampleID,SurfaceID,State,STimeStamp);
				}
				// Only a state that setState accepted reloads the list at page 1 and shows the
				// change tip; other states fall through with no call.
				if(isModify == true)
				{
					GetInitializeData();
					SetPageTip(SYDAFENString.Trim(MODIFYOK));
				}
			}
		}
		/// <summary>
		/// Builds the table before base.OnInit, so the dynamic columns and event handlers exist on
		/// every request before view state and postback events are processed.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			this.FunctionCode="ReceiveSampleReportList";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Also sets isAnalyseFirm, which Page_Load and every later handler in this request
			// depend on.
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
	}
}
