/*
 * Shows one sample's period reports for the session firm as a paged table, with per-row delete,
 * edit, audit and report/cancel buttons chosen by each row's state code 0 to 7. OnInit builds the
 * table columns and wires the pager and row-command handlers on every request, and also sets
 * isAnalyseFirm, which every later data query passes on. On the first request Page_Load looks up
 * the sample, saves SampleID, SampleGUID and the firm code as assistant data, fills the labels and
 * loads page one; postbacks read SampleID back from that store. Each pager handler asks
 * ReportStateSystem for one zero-based page and recomputes the page count from the returned row
 * total, while the Delete and ApplyCancel commands change data and then reload from the first
 * page.
 */
#region 系统命名空间
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using Microsoft.Web.UI.WebControls;
#endregion
#region  项目命名空间
using SELSARO.SYDAFEN.Web.modules.control;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
#endregion

namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	#region 类头注释
	/// <summary>
	/// 类名：PeriodReportList
	/// 主要功能：期间填报列表
	/// </summary>
	#endregion
	public class PeriodReportList :PageBase
	{
		#region "成员变量定义"
		/// <summary>
		/// Period type names that GetTypeName returns for the SType codes Y, H, S, M and D.
		/// </summary>
		private const string DAY = "日报";
		private const string YEAR = "年报";
		private const string HALFYEAR = "半年报";
		private const string QUARTER = "季报";
		private const string MONTH = "月报";
		/// <summary>
		/// Messages shown after row commands; ItemCommand passes DELETEOK and MODIFYOK to
		/// SetPageTip on success.
		/// </summary>
		private const string DELETEOK = "删除成功";
		private const string MODIFYOK = "更改成功";
		private const string DELETEFALSE = "删除失败";
		private const string DELETEREPORT = "删除填报";
		private const string MODIFYREPORT = "更改填报";
		/// <summary>
		/// Tooltip and message texts for the audit and apply-cancel columns; NOAUDIT is also
		/// concatenated into the audit column scripts.
		/// </summary>
		private const string AUDIT = "填报审核";
		private const string AUDITPASS ="设置审核通过";
		private const string AUTIT_AFFIRM = "你确认审核通过了吗？";
		private const string NOAUDIT = "不能进行审核操作！";	
		private const string NODELETEREPORT = "不能删除填报！";
		private const string NOMODIFYREPORT = "不能更改填报！";
		private const string DELETE_AFFIRM = "你确认要删除填报吗？";
		private const string MODIFY_AFFIRM = "你确认要更改填报吗？";
		private const string APPLYCANCEL_AFFIRM = "确定要申请取消上报？";
		private const string NOTAPPLYCANCEL = "不能更改状态！";
		/// <summary>
		/// Display texts for state codes 0 to 7 in that order. sArrStates pairs each code with its
		/// text, and ItemCommand compares the rendered State label with these texts rather than
		/// with the codes, so changing a text here changes which rows can be deleted or cancelled.
		/// </summary>
		private const string IS_ASSIGN = "未填报";
		private const string REPORT = "已填报";
		private const string NO_PASS = "审核未通过";
		private const string PASS = "已上报";
		private const string CANCEL = "取消上报";
		private const string FORCE = "强制上报";
		private const string APPLYCANCEL = "申请取消上报";
		private const string NOTMOVE = "已封账";
		/// <summary>
		/// Column header texts; PRRIOD captions the period link column and DEALSTATE the state
		/// column.
		/// </summary>
		private const string FIRMOFREPORT = "填报公司";
		private const string OPERATE = "操作";
		private const string PRRIOD = "期间";
		private const string DEALSTATE ="处理状态";
		private const string EXECREPORT = "执行上报";
		private const string NOEXECREPORT = "不可以执行上报！";
		protected System.Web.UI.HtmlControls.HtmlInputButton btnAdd;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnBack;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblSampleN;
		protected System.Web.UI.WebControls.Label lblSampleName;
		protected System.Web.UI.WebControls.Label lblSampleType;
		protected System.Web.UI.WebControls.Label lblSType;
		protected System.Web.UI.WebControls.Label lblAssignFirm;
		protected System.Web.UI.WebControls.Label lblAssignFirmName;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		/// <summary>
		/// Paged table control: InitializeTable defines its columns and handlers, and every data
		/// load sets its DataSource, PageCount and CurrentPageNo.
		/// </summary>
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtl UC_PeriodReportList;
		/// <summary>
		/// Whether the session firm is an analysis firm. It is false until InitializeTable sets it
		/// during OnInit, which runs before Page_Load and before the pager and command handlers, so
		/// every query in a request sees the computed value.
		/// </summary>
		protected bool isAnalyseFirm=false;
		#endregion

		/// <summary>
		/// Only the first request does the lookups; postbacks rely on the assistant data saved here
		/// and on the paging state held by the table control.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			FunctionCode="PeriodReportList";
			if (!IsPostBack)
			{
				// SampleID comes from the query string; int.Parse throws if it is not a whole
				// number, and the Rows[0] reads throw if the lookup returns no row.
				string sSampleID=SYDAFENString.Trim(Request["SampleID"]);
				SampleAttribSystem oSampleAttribSystem=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				SampleAttribData oSampleAttribData=new SampleAttribData();

				oSampleAttribData=oSampleAttribSystem.GetSampleAttribByID(int.Parse(sSampleID));
				string sSampleGUID=SYDAFENString.ToString(oSampleAttribData.Tables["SampleAttrib"].Rows[0]["SampleGuid"]);
				string sSampleName=SYDAFENString.ToString(oSampleAttribData.Tables["SampleAttrib"].Rows[0]["SName"]);

				string sSessionFirmCode=GetSessionStringValue((SESSION_FIRMCODE));

				//获取分配上报公司名称
				SampleAssignSystem oAssignSystem=new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// The assignment lookup is keyed by the same SampleID string, and its first
				// SampleOperate row gives the firm name shown in lblAssignFirmName.
				string sAssignFirmName = Convert.ToString(oAssignSystem.RetrieveSampleAssignByID(sSampleID).Tables["SampleOperate"].Rows[0]["AssignFirmName"]);
				string sOperateFirmName=sAssignFirmName;

				string sSType=SYDAFENString.Trim(Request["SType"]);

				// Saved under the page key PeriodReportList so that GetInitializeData, the pager
				// handlers and ItemCommand can read SampleID on postbacks, when this block does
				// not run.
				SetAssistantData("PeriodReportList","SampleID",sSampleID);
				SetAssistantData("PeriodReportList","SampleGUID",sSampleGUID);
				SetAssistantData("PeriodReportList","SessionFirmCode",sSessionFirmCode);				

				lblSampleName.Text=sSampleName;//样表名称
				lblAssignFirmName.Text=sAssignFirmName;//分配上报公司名称
				// GetTypeName returns an empty string for any SType other than Y, H, S, M and D,
				// leaving the label blank.
				lblSType.Text=GetTypeName(sSType);

				GetInitializeData();
			}
		}

		/// <summary>
		/// Loads the first page (index 0) and resets the pager through InitIndex. Both the first
		/// request and every successful row command come through here, so the table goes back to
		/// page one after any change.
		/// </summary>
		private void GetInitializeData()
		{
			string sSessionFirmCode=GetSessionStringValue((SESSION_FIRMCODE));
			string sSType=SYDAFENString.Trim(Request["SType"]);
			string sSampleID=GetAssistantData("PeriodReportList","SampleID");

			int iRowCount=0;
			ReportStateSystem oReportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			// iRowCount is filled through ref with the total row count across all pages, which
			// InitIndex turns into the page count; the trailing 0 is the zero-based page index.
			DataSet oReportStateData=oReportStateSystem.RetrievePeriodReportStateList(sSessionFirmCode,sSampleID,sSType,isAnalyseFirm,0,ref iRowCount);
			
			InitIndex(iRowCount);
			UC_PeriodReportList.DataSource=oReportStateData;
			// DataMember names the ReportState table inside the returned DataSet.
			UC_PeriodReportList.DataMember="ReportState";
			UC_PeriodReportList.DataBind();
		}
		/// <summary>
		/// 初始化列表中的所有数据绑定列
		/// </summary>
		private void InitializeTable()
		{
			// Read from the query string on every request, postbacks included; the sample is
			// looked up again only to get its GUID, which is built into the edit and link scripts
			// below.
			string sSampleID=Request["SampleID"];
			SampleAttribSystem oSampleAttribSystem=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			string sSampleGUID=SYDAFENString.ToString(oSampleAttribSystem.GetSampleAttribByID(int.Parse(sSampleID)).Tables["SampleAttrib"].Rows[0]["SampleGuid"]);

			string sOperateFirmCode=GetSessionStringValue(SESSION_FIRMCODE);
			ReportSystem oReportSystem=new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

			AnalyseFirmSystem oAnalyseFirmSystem=new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			isAnalyseFirm=oAnalyseFirmSystem.IsAnalyseFirm(sOperateFirmCode);
            			
			// Handlers are attached on every request during OnInit, since each request gets a new
			// page instance; the control raises them when its navigation bars or row buttons post
			// back.
			UC_PeriodReportList.OnPagingFirstHandler += new modules.component.TableCtl.PagingFirstHandler(this.First);
			UC_PeriodReportList.OnPagingFrontHandler += new modules.component.TableCtl.PagingFrontHandler(this.Front);
			UC_PeriodReportList.OnPagingNextHandler += new modules.component.TableCtl.PagingNextHandler(this.Next);
			UC_PeriodReportList.OnPagingLastHandler += new modules.component.TableCtl.PagingLastHandler(this.Last);
			UC_PeriodReportList.OnPagingTurnToHandler += new modules.component.TableCtl.PagingTurnToHandler(this.GoTo);		
			// ItemCommand receives the command names passed to AddMultiState2Column below, but
			// acts only on Delete and ApplyCancel.
			UC_PeriodReportList.OnItemCommandHandler +=new TableCtl.ItemCommandHandler(this.ItemCommand);

			TemplateColumn oTemplateColumn;
			//添加删除操作列
			State[] oStates1=new State[8];
			// Each action column gets one State per state code 0 to 7. The entries are set field
			// by field on array elements without construction, which compiles only because State
			// is a value type. For Delete, codes 0, 1, 2 and 4 ask for confirmation and post back
			// only if WinConfirmBox returns true, while 3, 5, 6 and 7 show a message and return
			// false, so no postback happens.
			oStates1[0].Value="0";//未填报
			oStates1[0].Enabled=true;
			oStates1[0].ToolTip=DELETEREPORT;
			oStates1[0].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[0].EventName="OnClick";
			oStates1[0].ScriptBlock="javascript:return WinConfirmBox('你确认要删除填报吗？');";

			oStates1[1].Value="1";//已填报
			oStates1[1].Enabled=true;
			oStates1[1].ToolTip=DELETEREPORT;
			oStates1[1].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[1].EventName="OnClick";
			oStates1[1].ScriptBlock="javascript:return WinConfirmBox('你确认要删除填报吗？');";

			oStates1[2].Value="2";//审核未通过
			oStates1[2].Enabled=true;
			oStates1[2].ToolTip=DELETEREPORT;
			oStates1[2].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[2].EventName="OnClick";
			oStates1[2].ScriptBlock="javascript:return WinConfirmBox('你确认要删除填报吗？');";

			oStates1[3].Value="3";//已上报
			oStates1[3].Enabled=true;
			oStates1[3].ToolTip=NODELETEREPORT;
			oStates1[3].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[3].EventName="OnClick";
			oStates1[3].ScriptBlock="javascript:WinMsgBox('不能删除填报！');return false;";
			
			oStates1[4].Value="4";//取消上报
			oStates1[4].Enabled=true;
			oStates1[4].ToolTip=DELETEREPORT;
			oStates1[4].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[4].EventName="OnClick";
			oStates1[4].ScriptBlock="javascript:return WinConfirmBox('你确认要删除填报吗？');";

			oStates1[5].Value="5";//强制上报
			oStates1[5].Enabled=true;
			oStates1[5].ToolTip=NODELETEREPORT;
			oStates1[5].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[5].EventName="OnClick";
			oStates1[5].ScriptBlock="javascript:WinMsgBox('不能删除填报！');return false;";

			oStates1[6].Value="6";//申请取消上报
			oStates1[6].Enabled=true;
			oStates1[6].ToolTip=NODELETEREPORT;
			oStates1[6].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[6].EventName="OnClick";
			oStates1[6].ScriptBlock="javascript:WinMsgBox('不能删除填报！');return false;";

			oStates1[7].Value="7";//已封账
			oStates1[7].Enabled=true;
			oStates1[7].ToolTip=NODELETEREPORT;
			oStates1[7].ImageUrl="../../../image/sydafen/table/DELETE.gif";
			oStates1[7].ScriptBlock="javascript:WinMsgBox('不能删除填报！');return false;";

			// Each cell's image and script are picked by the row's value in the State column,
			// named by BindColumnCaption on the next line.
			oTemplateColumn=UC_PeriodReportList.AddMultiState2Column(oStates1,"Delete");
			((MultiStateColumnTemplate2)oTemplateColumn.ItemTemplate).BindColumnCaption="State";
			
			//添加更改操作列
			State[] oStates2=new State[8];
			// For codes 0, 1, 2 and 4 the edit button opens TempCell.htm in a new window with
			// Type=M and returns false, so it never posts back. sSampleID and sSampleGUID are
			// concatenated into the text here, while the %SurfaceID% and %STimeStamp% tokens stay
			// in the string as written.
			oStates2[0].Value="0";
			oStates2[0].Enabled=true;
			oStates2[0].ToolTip=MODIFYREPORT;
			oStates2[0].ImageUrl="../../../image/sydafen/table/edit.gif";
			oStates2[0].EventName="OnClick";
			oStates2[0].ScriptBlock="javascript:window.open('TempCell.htm?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&SampleGUID="+sSampleGUID+"&STimeStamp=%STimeStamp%&Type=M','_blank');return false;";
			oStates2[1].Value="1";
			oStates2[1].Enabled=true;
			oStates2[1].ToolTip=MODIFYREPORT;
			oStates2[1].ImageUrl="../../../image/sydafen/table/edit.gif";
			oStates2[1].EventName="OnClick";
			oStates2[1].ScriptBlock="javascript:window.open('TempCell.htm?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&SampleGUID="+sSampleGUID+"&STimeStamp=%STimeStamp%&Type=M','_blank');return false;";
			oStates2[2].Value="2";
			oStates2[2].Enabled=true;
			oStates2[2].ToolTip=MODIFYREPORT;
			oStates2[2].ImageUrl="../../../image/sydafen/table/edit.gif";
			oStates2[2].EventName="OnClick";
			oStates2[2].ScriptBlock="javascript:window.open('TempCell.htm?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&SampleGUID="+sSampleGUID+"&STimeStamp=%STimeStamp%&Type=M','_blank');return false;";
			oStates2[3].Value="3";
			oStates2[3].Enabled=true;
			oStates2[3].ToolTip=NOMODIFYREPORT;
			oStates2[3].ImageUrl="../../../image/sydafen/table/edit.gif";
			oStates2[3].EventName="OnClick";
			oStates2[3].ScriptBlock="javascript:WinMsgBox('不能更改填报！');return false;";
			oStates2[4].Value="4";
			oStates2[4].Enabled=true;
			oStates2[4].ToolTip=MODIFYREPORT;
			oStates2[4].ImageUrl="../../../image/sydafen/table/edit.gif";
			oStates2[4].EventName="OnClick";
			oStates2[4].ScriptBlock="javascript:window.open('TempCell.htm?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&SampleGUID="+sSampleGUID+"&STimeStamp=%STimeStamp%&Type=M','_blank');return false;";
			oStates2[5].Value="5";
			oStates2[5].Enabled=true;
			oStates2[5].ToolTip=NOMODIFYREPORT;
			oStates2[5].ImageUrl="../../../image/sydafen/table/edit.gif";
			oStates2[5].EventName="OnClick";
			oStates2[5].ScriptBlock="javascript:WinMsgBox('不能更改填报！');return false;";
			oStates2[6].Value="6";
			oStates2[6].Enabled=true;
			oStates2[6].ToolTip=NOMODIFYREPORT;
			oStates2[6].ImageUrl="../../../image/sydafen/table/edit.gif";
			oStates2[6].EventName="OnClick";
			oStates2[6].ScriptBlock="javascript:WinMsgBox('不能更改填报！');return false;";	
			oStates2[7].Value="7";
			oStates2[7].Enabled=true;
			oStates2[7].ToolTip=NOMODIFYREPORT;
			oStates2[7].ImageUrl="../../../image/sydafen/table/Employ.gif";

			oTemplateColumn=UC_PeriodReportList.AddMultiState2Column(oStates2,"Update");
			((MultiStateColumnTemplate2)oTemplateColumn.ItemTemplate).BindColumnCaption="State";

			//添加填报审核操作列
			State[] oStates3=new State[8];
			// Audit column: codes 1, 2 and 4 send the current window to
			// AuditResultForReportFirm.aspx with DealType=A; codes 0, 3, 5 and 6 only show the
			// NOAUDIT message.
			oStates3[0].Value="0";//未填报
			oStates3[0].Enabled=true;
			oStates3[0].ToolTip=NOAUDIT;
			oStates3[0].ImageUrl="../../../image/sydafen/table/Approve.gif";
			oStates3[0].EventName="OnClick";
			oStates3[0].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";
			
			oStates3[1].Value="1";//已填报
			oStates3[1].Enabled=true;
			oStates3[1].ToolTip=AUDIT;
			oStates3[1].ImageUrl="../../../image/sydafen/table/Approve.gif";
			oStates3[1].EventName="OnClick";
			oStates3[1].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&ReportType=0','_self');return false;";
			
			oStates3[2].Value="2";//审核未通过
			oStates3[2].Enabled=true;
			oStates3[2].ToolTip=AUDIT;
			oStates3[2].ImageUrl="../../../image/sydafen/table/Approve.gif";
			oStates3[2].EventName="OnClick";
			oStates3[2].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&ReportType=0','_self');return false;";
			
			oStates3[3].Value="3";//已上报
			oStates3[3].Enabled=true;
			oStates3[3].ToolTip=NOAUDIT;
			oStates3[3].ImageUrl="../../../image/sydafen/table/Approve.gif";
			oStates3[3].EventName="OnClick";
			oStates3[3].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";
			
			oStates3[4].Value="4";//取消上报
			oStates3[4].Enabled=true;
			oStates3[4].ToolTip=AUDIT;
			oStates3[4].ImageUrl="../../../image/sydafen/table/Approve.gif";
			oStates3[4].EventName="OnClick";
			oStates3[4].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=A&ReportType=0','_self');return false;";

			oStates3[5].Value="5";//强制上报
			oStates3[5].Enabled=true;
			oStates3[5].ToolTip=NOAUDIT;
			oStates3[5].ImageUrl="../../../image/sydafen/table/Approve.gif";
			oStates3[5].EventName="OnClick";
			oStates3[5].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";

			oStates3[6].Value="6";//申请取消上报
			oStates3[6].Enabled=true;
			oStates3[6].ToolTip=NOAUDIT;
			oStates3[6].ImageUrl="../../../image/sydafen/table/Approve.gif";
			oStates3[6].EventName="OnClick";
			oStates3[6].ScriptBlock="javascript:WinMsgBox('"+NOAUDIT+"');";

			oStates3[7].Value="7";//已封账
			oStates3[7].Enabled=true;
			oStates3[7].ToolTip=NOAUDIT;
			oStates3[7].ImageUrl="../../../image/sydafen/table/Employ.gif";

			oTemplateColumn=UC_PeriodReportList.AddMultiState2Column(oStates3,"Audit");
			((MultiStateColumnTemplate2)oTemplateColumn.ItemTemplate).BindColumnCaption="State";

			//添加申请取消填报操作列
			State[] oStates4=new State[8];
			// Apply-cancel column: codes 1, 2 and 4 open the same audit page with DealType=R to
			// carry out the report, codes 3 and 5 confirm and post back as ApplyCancel, and codes
			// 0 and 6 only show that the state cannot be changed.
			oStates4[0].Value="0";//未填报
			oStates4[0].Enabled=true;
			oStates4[0].ToolTip=NOTAPPLYCANCEL;
			oStates4[0].ImageUrl="../../../image/sydafen/table/Cease.gif";
			oStates4[0].EventName="OnClick";
			oStates4[0].ScriptBlock="javascript:WinMsgBox('不能更改状态！');return false;";
			
			oStates4[1].Value="1";//已填报
			oStates4[1].Enabled=true;
			oStates4[1].ToolTip=EXECREPORT;
			oStates4[1].ImageUrl="../../../image/sydafen/table/Report.gif";
			oStates4[1].EventName="OnClick";
			oStates4[1].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&ReportType=0','_self');return false;";
			
			oStates4[2].Value="2";//审核未通过
			oStates4[2].Enabled=true;
			oStates4[2].ToolTip=EXECREPORT;
			oStates4[2].ImageUrl="../../../image/sydafen/table/Report.gif";
			oStates4[2].EventName="OnClick";
			oStates4[2].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&ReportType=0','_self');return false;";
			
			oStates4[3].Value="3";//已上报
			oStates4[3].Enabled=true;
			oStates4[3].ToolTip=APPLYCANCEL;
			oStates4[3].ImageUrl="../../../image/sydafen/table/ApplyCancel.gif";
			oStates4[3].EventName="OnClick";
			oStates4[3].ScriptBlock="javascript:return WinConfirmBox('确定要申请取消上报？');";
			
			oStates4[4].Value="4";//取消上报
			oStates4[4].Enabled=true;
			oStates4[4].ToolTip=EXECREPORT;
			oStates4[4].ImageUrl="../../../image/sydafen/table/Report.gif";
			oStates4[4].EventName="OnClick";
			oStates4[4].ScriptBlock="javascript:window.open('../audit/AuditResultForReportFirm.aspx?SampleID="+sSampleID+"&SurfaceID=%SurfaceID%&StateStamp=%STimeStamp%&DealType=R&ReportType=0','_self');return false;";

			oStates4[5].Value="5";//强制上报
			oStates4[5].Enabled=true;
			oStates4[5].ToolTip=APPLYCANCEL;
			oStates4[5].ImageUrl="../../../image/sydafen/table/ApplyCancel.gif";
			oStates4[5].EventName="OnClick";
			oStates4[5].ScriptBlock="javascript:return WinConfirmBox('确定要申请取消上报？');";

			oStates4[6].Value="6";//申请取消上报
			oStates4[6].Enabled=true;
			oStates4[6].ToolTip=NOTAPPLYCANCEL;
			oStates4[6].ImageUrl="../../../image/sydafen/table/Cease.gif";
			oStates4[6].EventName="OnClick";
			oStates4[6].ScriptBlock="javascript:WinMsgBox('不能更改状态！');return false;";

			oStates4[7].Value="7";//已封账
			oStates4[7].Enabled=true;
			oStates4[7].ToolTip=NOTAPPLYCANCEL;
			oStates4[7].ImageUrl="../../../image/sydafen/table/Cease.gif";

			oTemplateColumn=UC_PeriodReportList.AddMultiState2Column(oStates4,"ApplyCancel");
			((MultiStateColumnTemplate2)oTemplateColumn.ItemTemplate).BindColumnCaption="State";

			// 添加显示期间的列
			oTemplateColumn=UC_PeriodReportList.AddHyperLinkDataColumn(PRRIOD,"../../aspx/Report/TempCell.htm");
			((HyperLinkDataColumnTemplate)oTemplateColumn.ItemTemplate).BindColumnCaption="TypeName";
			((HyperLinkDataColumnTemplate)oTemplateColumn.ItemTemplate).IdentityColumnCaptions=new string[] {"SurfaceID","STimeStamp"};
			((HyperLinkDataColumnTemplate)oTemplateColumn.ItemTemplate).AppendArgument="SampleID="+sSampleID+"&SampleGuid="+sSampleGUID+"&Type=S";
			((HyperLinkDataColumnTemplate)oTemplateColumn.ItemTemplate).Target="_blank";
			//添加处理状态列
			string[] sArrStates={"0",IS_ASSIGN,"1",REPORT, "2",NO_PASS,"3",PASS, "4",CANCEL,
									"5",FORCE, "6",APPLYCANCEL, "7",NOTMOVE};
			// sArrStates alternates code and display text, so this column shows the text for each
			// row's code; ItemCommand later reads that text back from the row's State label.
			oTemplateColumn=UC_PeriodReportList.AddDataColumn(DEALSTATE,sArrStates);
			((DataColumnTemplate)oTemplateColumn.ItemTemplate).BindColumnCaption="State";
			
			//创建表格固定列
			oTemplateColumn=UC_PeriodReportList.AddDataColumn("");
			((DataColumnTemplate)oTemplateColumn.ItemTemplate).BindColumnCaption="SurfaceID";
			// The SurfaceID and STimeStamp columns are hidden but still bound, so ItemCommand can
			// find their labels in the clicked row and identify the record.
			oTemplateColumn.Visible=false;
			oTemplateColumn=UC_PeriodReportList.AddDataColumn("");
			((DataColumnTemplate)oTemplateColumn.ItemTemplate).BindColumnCaption="STimeStamp";
			oTemplateColumn.Visible=false;
			//设置表格标识列
			UC_PeriodReportList.IdentityColumnCaption="SurfaceID";
		}

		/// <summary>
		/// 转到第一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void First(object sender, EventArgs e)
		{			
			// The first page is loaded exactly as on first display, which also recomputes
			// PageCount from the current row total.
			GetInitializeData();
		}

		/// <summary>
		/// 转到上一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Front(object sender, EventArgs e) 
		{
			// On page 1 or lower nothing is loaded.
			if(UC_PeriodReportList.CurrentPageNo>1)
			{
				//读该样品信息
				ReportStateSystem oReportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

				int iRowCount=0;
				string sSessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
				string sSType=SYDAFENString.Trim(Request["SType"]);
				string sSampleID=GetAssistantData("PeriodReportList","SampleID");

				// The prefix decrement changes CurrentPageNo before the call, and 1 is then
				// subtracted to get the zero-based index: from page 3 the control moves to page 2
				// and index 1 is requested.
				DataSet oReportStateData=oReportStateSystem.RetrievePeriodReportStateList(sSessionFirmCode,sSampleID,sSType,isAnalyseFirm,--UC_PeriodReportList.CurrentPageNo-1,ref iRowCount);
				// The page count is recounted from the new row total, so rows added or removed
				// since the last load are reflected.
				SetPageCount(iRowCount);
				UC_PeriodReportList.DataSource=oReportStateData;
				UC_PeriodReportList.DataBind();
			}
		}

		/// <summary>
		/// 转到下一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Next(object sender, EventArgs e) 
		{			
			ReportStateSystem oReportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int iRowCount=0;
			// Only acts below the last page.
			if(UC_PeriodReportList.CurrentPageNo<UC_PeriodReportList.PageCount)
			{
				string sSessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
                string sSType=SYDAFENString.Trim(Request["SType"]);
				string sSampleID=GetAssistantData("PeriodReportList","SampleID");

				// The prefix increment moves CurrentPageNo first, then 1 is subtracted: from page
				// 2 of 5 the control moves to page 3 and index 2 is requested.
				DataSet oReportStateData=oReportStateSystem.RetrievePeriodReportStateList(sSessionFirmCode,sSampleID,sSType,isAnalyseFirm,++UC_PeriodReportList.CurrentPageNo-1,ref iRowCount);
				SetPageCount(iRowCount);
				UC_PeriodReportList.DataSource=oReportStateData;
				UC_PeriodReportList.DataBind();
			}
		}

		/// <summary>
		/// 转到最后一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Last(object sender, EventArgs e) 
		{
			ReportStateSystem oReportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

			int iRowCount=0;
			string sSessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
			string sSType=SYDAFENString.Trim(Request["SType"]);
			string sSampleID=GetAssistantData("PeriodReportList","SampleID");

			// The index comes from PageCount as it stood before this recount, and CurrentPageNo is
			// then set from the recounted value. With 0 pages the index passed is -1.
			DataSet oReportStateData=oReportStateSystem.RetrievePeriodReportStateList(sSessionFirmCode,sSampleID,sSType,isAnalyseFirm,UC_PeriodReportList.PageCount-1,ref iRowCount);
			SetPageCount(iRowCount);
			UC_PeriodReportList.CurrentPageNo=UC_PeriodReportList.PageCount;
			UC_PeriodReportList.DataSource=oReportStateData;
			UC_PeriodReportList.DataBind();
		}

		/// <summary>
		/// 转到指定页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GoTo(object sender, EventArgs e) 
		{			
			// The table has a top and a bottom navigation bar, each with its own goto box.
			int iTopGotoNo=UC_PeriodReportList.NavigationBarTop.GotoIndex;
			int iBottomGotoNo=UC_PeriodReportList.NavigationBarButtom.GotoIndex;
			ReportStateSystem oReportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int iRowCount=0;

			string sSessionFirmCode=SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
			string sSType=SYDAFENString.Trim(Request["SType"]);
			string sSampleID=GetAssistantData("PeriodReportList","SampleID");

			DataSet oReportStateData;
			// When the two boxes differ the top value is used and the bottom one is ignored, even
			// if the top value is out of range; when they are equal the bottom value is used.
			// Example: top 4, bottom 1, PageCount 5 requests index 3 and sets page 4.
			if(iTopGotoNo!=iBottomGotoNo)
			{
				// A value outside 1 to PageCount leaves the table unchanged.
				if(iTopGotoNo>0 && iTopGotoNo<=UC_PeriodReportList.PageCount)
				{
					oReportStateData=oReportStateSystem.RetrievePeriodReportStateList(sSessionFirmCode,sSampleID,sSType,isAnalyseFirm,iTopGotoNo-1,ref iRowCount);
					SetPageCount(iRowCount);
					UC_PeriodReportList.CurrentPageNo=iTopGotoNo;
					UC_PeriodReportList.DataSource=oReportStateData;
					UC_PeriodReportList.DataBind();
				}
			}
				
			else if(iBottomGotoNo>0 && iBottomGotoNo<=UC_PeriodReportList.PageCount)
			{
				oReportStateData=oReportStateSystem.RetrievePeriodReportStateList(sSessionFirmCode,sSampleID,sSType,isAnalyseFirm,iBottomGotoNo-1,ref iRowCount);
				SetPageCount(iRowCount);
				UC_PeriodReportList.CurrentPageNo=iBottomGotoNo;
				UC_PeriodReportList.DataSource=oReportStateData;
				UC_PeriodReportList.DataBind();
			}
		}

		/// <summary>
		/// 初始化控件
		/// </summary>
		/// <param name="RowCount">数据表的总行数</param>
		private void InitIndex(int RowCount)
		{
			// Example: 0 rows gives 0 pages and page number 0; 23 rows at 10 per page gives 3
			// pages and page number 1.
			int iPageCount=SetPageCount(RowCount);
			if(iPageCount==0)
				SetPageNo(0);
			else
				SetPageNo(1);
		}
		
		/// <summary>
		/// 设置页面的总页数
		/// </summary>
		/// <param name="RowCount">数据表的总行数</param>
		private int SetPageCount(int RowCount)
		{
			// Rows per page are read from the system parameters on each call.
			SYDAFENSysParaSystem oSysParaSystem=new SYDAFENSysParaSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int LineNumPerPage=oSysParaSystem.LineNumPerPage;

			// Rounded up so that a partial last page counts: 21 rows at 10 per page gives 3 pages.
			int PageCount=(int)Math.Ceiling((double)RowCount/(double)LineNumPerPage);
			UC_PeriodReportList.PageCount=PageCount;
			return PageCount;
		}

		/// <summary>
		/// 设置当前页码
		/// </summary>
		/// <param name="CurrentNo">当前页码</param>
		private void SetPageNo(int CurrentNo)
		{
			UC_PeriodReportList.CurrentPageNo=CurrentNo;
		}
		
		/// <summary>
		/// 根据制表周期类别获取报表的中文描述
		/// </summary>
		/// <param name="sType"></param>
		/// <returns></returns>
		private string GetTypeName(string sType)
		{
			//年报
			if( sType.Equals("Y"))
			{
				// Equals compares ordinally and case-sensitively, so a lowercase code such as "y"
				// falls through to the empty string.
				return YEAR;
			}
			//半年报
			else if(sType.Equals("H"))
			{
				return HALFYEAR;
			}
			//季报
			else if(sType.Equals("S"))
			{
				return QUARTER;
			}
			//月报
			else if( sType.Equals("M"))
			{
				return MONTH;
			}
			//日报
			else if( sType.Equals("D"))
			{
				return DAY;
			}
			else
				return "";
		}
		
		/// <summary>
		/// 在列表子控件发生ItemCommand事件时，此方法将被调用，客户端默认事件是OnClick
		/// </summary>
        /// <param name="source">事件触发源对象</param>
		/// <param name="e">事件参数</param>
		private void ItemCommand(object source,DataGridCommandEventArgs e)
		{
			// The clicked row's hidden SurfaceID and STimeStamp labels identify the record, and
			// its State label holds the display text of the current state.
			if(e.CommandName=="Delete")
			{
				bool bDeleteOk=false;
                Control oControl=e.Item.FindControl("SurfaceID");
				string sSurfaceID=SYDAFENString.Trim(((Label)oControl).Text);
				string sSTimeStamp=SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);
				string sSampleID=GetAssistantData("PeriodReportList","SampleID");
				string sState=SYDAFENString.Trim(((Label)e.Item.FindControl("State")).Text);
				
				ReportSystem oReportSystem=new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// A server-side check matching the Delete column's scripts: only the texts for
				// codes 0, 1, 2 and 4 reach DeleteSampleData. For any other text bDeleteOk stays
				// false, and nothing is reloaded or shown.
				if(sState.Equals(IS_ASSIGN) || sState.Equals(REPORT) || sState.Equals(NO_PASS) || sState.Equals(CANCEL))
				{					
					bDeleteOk=oReportSystem.DeleteSampleData(sSampleID,sSurfaceID,sSTimeStamp);									
				}
				if(bDeleteOk)
				{
					// Reloads from the first page so the deleted row disappears and the page count
					// is recalculated.
					GetInitializeData();
					SetPageTip(SYDAFENString.Trim(DELETEOK));
				}
			}
			if(e.CommandName=="ApplyCancel")
			{
				bool bDeleteOk=false;
                Control oControl=e.Item.FindControl("SurfaceID");
				string sSurfaceID=SYDAFENString.Trim(((Label)oControl).Text);
				string sSTimeStamp=SYDAFENString.Trim(((Label)e.Item.FindControl("STimeStamp")).Text);
				string sSampleID=GetAssistantData("PeriodReportList","SampleID");
				string sState=SYDAFENString.Trim(((Label)e.Item.FindControl("State")).Text);

				ReportStateSystem oReportStateSystem=new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// Rows showing PASS or FORCE (codes 3 and 5) are moved to code 6, the apply-cancel
				// state; rows showing REPORT or CANCEL (codes 1 and 4) are set to 3. The new state
				// is written as a code string, while the check uses the display text.
				if(sState.Equals(PASS) || sState.Equals(FORCE))
				{
					sState="6";
					bDeleteOk=oReportStateSystem.setState(sSampleID,sSurfaceID,sState,sSTimeStamp);									
				}
				else if(sState.Equals(REPORT) || sState.Equals(CANCEL))
				{
					sState="3";
					bDeleteOk=oReportStateSystem.setState(sSampleID,sSurfaceID,sState,sSTimeStamp);									
				}
				// bDeleteOk holds the setState result here; if the update fails, the table is left
				// as it was and no tip is shown.
				if(bDeleteOk)
				{
					GetInitializeData();
					SetPageTip(SYDAFENString.Trim(MODIFYOK));
				}
			}
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Runs before Page_Load on every request. The FunctionCode set here is replaced by
		/// Page_Load's value for the rest of the request.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode="ReceiveSampleReportList";			
			InitializeComponent();
			// InitializeTable runs here rather than in Page_Load's first-request block, so the
			// columns and handlers are also in place on postbacks, when the pager and command
			// events are raised.
			InitializeTable();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ID="PageBase";
		}
		#endregion

    }
}
