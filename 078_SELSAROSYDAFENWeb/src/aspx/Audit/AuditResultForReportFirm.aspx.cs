/*
 * Runs the audit for the session's firm on one sample and period, records the resulting report
 * state and lists the audit formulas returned. Page_Load does all the work on the first request.
 * For a submission of a sample that does not require auditing, it marks the report submitted and
 * leaves at once. Otherwise it calls ExecAudit, turns pass or fail plus the deal type into a state
 * code written through setState, and tells the user the outcome. It then binds the returned
 * formula rows, sorted by MsgLayer, to the grid. InitSampleType fills the sample name and type
 * labels, and RedirectForm sends the user back to the report list chosen by ReportType.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using System.Resources;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.Web.aspx.Audit
{
	/// <summary>
	/// AuditResultForReportFirm 的摘要说明。
	/// </summary>
	public class AuditResultForReportFirm : Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm QueryAudit;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label labSample;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label lblPeriod;
		protected System.Web.UI.WebControls.DataGrid DGAFResult;
		protected System.Web.UI.WebControls.Button btnClose;
		protected System.Web.UI.WebControls.Label AuditResultTitle;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				AuditResultSystem  currentAudit = new AuditResultSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				AuditFormulaDefineSystem auditFormulaDefineSystem = new AuditFormulaDefineSystem (GetSessionStringValue(SESSION_ACCCONNSTR));
				AuditFormulaData auditFormulaData= new AuditFormulaData();


				string[] firmcodes = {GetSessionStringValue(SESSION_FIRMCODE)};
				string sampleID = Request["SampleID"];//样本ID
				string stateStamp = Request["StateStamp"];//状态时间戳		
				string periodFilter = Request["SurfaceID"];
				string dealType = Request["DealType"];
				string reportType = Request["ReportType"];
				string conSortID = Request["ConSortID"];
				
				//检查样本是否必须要求审核
				string mustAudit = new SampleAssignSystem(GetSessionStringValue(SESSION_ACCCONNSTR)).RetrieveIsMustAudit(sampleID);
				// A submission (DealType "R") for a sample whose must-audit flag is "N" is marked
				// submitted at once; Response.Redirect inside RedirectForm ends the response, so
				// the audit below is not reached in that case.
				if(mustAudit.Equals("N") && dealType.Equals("R"))
				{

					string reportState = "3";//已上报

					ReportStateSystem  reportStateSystem = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					bool isRight = reportStateSystem.setState(sampleID, periodFilter, reportState, stateStamp);
					RedirectForm();
				}
				
				string sampleType =InitSampleType(sampleID);
				ReportSystem reportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				string strPeriod = reportSystem.RetrievePeriod(sampleID, periodFilter);
				lblPeriod.Text= SYDAFENDate.GetChinesePeriod(strPeriod,sampleType);
				// Only the session firm's code is passed as the firm list, so the audit covers
				// that single firm.
				string result = currentAudit.ExecAudit(sampleID, "", strPeriod, reportType, firmcodes, dealType, conSortID);
				string[] arrayResult = result.Split(System.Convert.ToChar(","));
				// The result is a comma-separated string whose last element tells pass or fail and
				// whose earlier elements are formula IDs. For example, "12,15,False" loads
				// formulas "12,15" and counts as failed, while exactly "True" skips the lookup.
				// Any other result must contain a comma for the Substring call.
				if(!result.Equals("True"))
				{
					auditFormulaData = auditFormulaDefineSystem.GetAuditFormulaDataByIDList(result.Substring(0, result.LastIndexOf(",")));
				}
				ReportStateSystem  reportStateSystem1 = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// State codes written below: "3" after a submission, "1" after a plain audit, and
				// "2" when the audit fails on a sample that requires auditing. A false return from
				// setState, which also receives the state time stamp, is reported as a concurrency
				// conflict, and the user is asked to repeat the operation.
				if(arrayResult[arrayResult.Length-1].Equals("True"))
				{
					if(dealType.Equals("R"))
					{
						string reportState = "3";//已上报
						bool isRight = reportStateSystem1.setState(sampleID, periodFilter, reportState, stateStamp);
						if(isRight==false)
							Response.Write(CommonFunction.WinMsgBox("审核通过！但设置状态的时候发生并发冲突，请重新执行上报操作！"));
						else
							Response.Write(CommonFunction.WinMsgBox("审核通过。上报成功！"));
					}
					else
					{
						string reportState = "1";//已审
						bool isRight = reportStateSystem1.setState(sampleID, periodFilter, reportState, stateStamp);
						if(isRight==false)
							Response.Write(CommonFunction.WinMsgBox("审核通过！但设置状态的时候发生并发冲突，请重新执行审核操作！"));
						else
							Response.Write(CommonFunction.WinMsgBox("审核通过！"));
					}
				}
				else
				{
					if(mustAudit.Equals("N") && dealType.Equals("R"))
					{
						string reportState = "3";//已上报

						bool isRight = reportStateSystem1.setState(sampleID, periodFilter, reportState, stateStamp);
						if(isRight==false)
							Response.Write(CommonFunction.WinMsgBox("设置状态的时候发生并发冲突，请重新上报！"));
						else
							Response.Write(CommonFunction.WinMsgBox("已上报，但审核未通过！"));
					}
					else
					{
						Response.Write(CommonFunction.WinMsgBox("审核未通过，请检查！"));
						string reportState = "2";//未通过

						bool isRight = reportStateSystem1.setState(sampleID, periodFilter, reportState, stateStamp);
					}
				}
				
				DataView dv = new DataView (auditFormulaData.Tables["HB_AuditFormula"]);
				//增加排序（按公式返回结果的错误层次排序）
				dv.Sort="MsgLayer";

				// The sorted view is copied into a new table, so the grid binds the rows in
				// MsgLayer order.
				DataTable myDataTable=SYDAFENData.ConvertDataViewToDataTable(dv);
				DGAFResult.DataSource = myDataTable;
				DGAFResult.DataBind();
			}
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.DGAFResult.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DGAFResult_ItemDataBound);

		}
		#endregion
		private string InitSampleType(string sampleID)
		{
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			SampleAttribData sampleAttribData = new SampleAttribData();
			sampleAttribData = sampleAttribSystem.GetSampleAttribByID(System.Convert.ToInt32(sampleID));
			string stype = System.Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);
			labSample.Text=System.Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SName"]);
			// Maps the sample type code to its label: D daily, Y yearly, H half-yearly, M monthly;
			// any other code, including an empty one, shows quarterly. Only the first SampleAttrib
			// row is read, so the sample ID must match a row.
			if(stype=="D")
				lblType.Text="日报";
			else if(stype=="Y")
				lblType.Text="年报";
			else if(stype=="H")
				lblType.Text="半年报";
			else if(stype=="M")
				lblType.Text="月报";
			else
				lblType.Text="季报";
			return stype;
		}

		/// <summary>
		/// Closing does not just close the window; it returns to the report list through
		/// RedirectForm.
		/// </summary>
		protected void btnClose_Click(object sender, System.EventArgs e)
		{
			RedirectForm();
		}

		private void RedirectForm()
		{
			string sampleID = Request["SampleID"];
			string reportType = Request["ReportType"];
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			SampleAttribData sampleAttribData = new SampleAttribData();
			sampleAttribData = sampleAttribSystem.GetSampleAttribByID(System.Convert.ToInt32(sampleID));
			string stype = System.Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);
			// ReportType "2" goes to ConsResultReportList.aspx, "1" to RegulateReportList.aspx and
			// any other value to PeriodReportList.aspx; each gets the sample ID and the sample's
			// type code.
			if(reportType.Equals("2"))
			{
				Response.Redirect("../Report/ConsResultReportList.aspx?SampleID="+sampleID+"&SType="+stype);
			}
			else if(reportType.Equals("1"))
			{
				Response.Redirect("../Report/RegulateReportList.aspx?SampleID="+sampleID+"&SType="+stype);
			}
			else
				Response.Redirect("../Report/PeriodReportList.aspx?SampleID="+sampleID+"&SType="+stype);
			return;
		}

		/// <summary>
		/// 数据绑定时为数据行添加鼠标效果
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DGAFResult_ItemDataBound(object sender,DataGridItemEventArgs e)
		{
			try
			{
				// Header and footer items have no DataItem, so only data rows get the mouse-over
				// and mouse-leave handlers; any exception while adding them is swallowed so
				// binding carries on.
				if(e.Item.DataItem!=null)
				{
					e.Item.Attributes.Add("OnMouseOver","javascript:MouseOver(this)");
					e.Item.Attributes.Add("OnMouseLeave","javascript:MouseLeave(this)");
				}
			}
			catch(Exception)
			{
			}
		}
	}
}
