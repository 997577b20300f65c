/*
 * Queries audit results for a chosen sample template and period. OnInit builds the result grid's
 * seven columns before base.OnInit. The first request fills the template list and its formula
 * list, then sets the period control's sample type, while each postback only recomputes which
 * filter lists are enabled. Changing the template reloads its type and formulas. btnSearch_Click
 * stores the period and template in session, fetches results for the login firm, and shows or
 * hides grid columns by report and search type.
 */
using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.modules.control;

using SELSARO.SYDAFEN.SystemFramework.UserException;
namespace SELSARO.SYDAFEN.Web.aspx.Audit
{
	/// <summary>
	/// AuditResult 的摘要说明。
	/// </summary>
	public class AuditResult : PageBase
	{
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label labSample;
		protected System.Web.UI.WebControls.Label labPeriod;
		protected System.Web.UI.WebControls.Label lblReportFirm;
		protected System.Web.UI.WebControls.DropDownList TPLayer;
		/// <summary>
		/// Grid whose columns are added in a fixed order in InitializeTable; btnSearch_Click
		/// toggles them by those indices.
		/// </summary>
		protected TableCtlNoNavi UC_AuditResultList;
		protected PeriodCtrl periodCtrl;
		protected System.Web.UI.HtmlControls.HtmlForm QueryAudit;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label lblSampleName;
		protected System.Web.UI.WebControls.DropDownList DDLSampleName;
		protected System.Web.UI.WebControls.Label lblSampleT;
		protected System.Web.UI.WebControls.Label lblSampleType;
		protected System.Web.UI.WebControls.Label lblPeriod;
		protected System.Web.UI.WebControls.Label lblSearchType;
		protected System.Web.UI.WebControls.DropDownList DDLSearchType;
		protected System.Web.UI.WebControls.Label lblReportType;
		protected System.Web.UI.WebControls.DropDownList DDLReportType;
		protected System.Web.UI.WebControls.Label lblAuditCon;
		protected System.Web.UI.WebControls.DropDownList DDLFormulaName;
		protected System.Web.UI.WebControls.TextBox txtSampleType;

		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public AuditResult()
		{
		}
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// FunctionCode is also set in OnInit, so it already holds this value here.
			this.FunctionCode = "AuditResult";
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				InitPage(null);
			}
			else
			{
				// Postbacks skip InitPage, so the lists keep their view-state items and only their
				// enabled states are recomputed.
				InitIndexChange();
			}
		}

		private void InitPage(string period)
		{
			// Report type 0 is the starting value; InitIndexChange later rewrites it from
			// DDLReportType on postbacks.
			Session.Add("ReportType",0);
			string InitFirmCode = InitDDL();//显示样表
			if(InitFirmCode.Equals(""))
			{
				throw new Exception("没有已应用的样表，不能执行审核结果查询操作！");
			}

			// The period comes from the Period query value, if any.
			periodCtrl.CurrentTime=SYDAFENString.ToString(Request["Period"]);
			periodCtrl.UCSelfName="periodCtrl";
			SampleAttribSystem sampleAttriSys=new SampleAttribSystem(base.GetSessionStringValue(SESSION_ACCCONNSTR));
			SampleAttribData sampleAttribData = new SampleAttribData();
			// The id is parsed as an integer, and the first SampleAttrib row supplies SType, which
			// sets the period control's type and the shown type name.
			sampleAttribData=sampleAttriSys.GetSampleAttribByID(Convert.ToInt32(InitFirmCode));
			string cSampleType=Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);
			periodCtrl.SampleType=cSampleType;
			txtSampleType.Text=cSampleType;
			lblSampleType.Text=periodCtrl.SampleTypeName;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			this.FunctionCode = "AuditResult";
			InitializeComponent();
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

		private string InitDDL()
		{
			string loginFirmCode=base.GetSessionStringValue(SESSION_FIRMCODE); 
			SampleAttribSystem sampAttrSys = new SampleAttribSystem(base.GetSessionStringValue(SESSION_ACCCONNSTR));
			SampleAttribData sampAttrData = new SampleAttribData();
			// Lists every usable template, with SName as text and SampleAttribID as value.
			sampAttrData = sampAttrSys.GetAllCanUsedSample();
			DDLSampleName.DataSource=sampAttrData;
			DDLSampleName.DataTextField="SName";
			DDLSampleName.DataValueField="SampleAttribID";
			DDLSampleName.DataBind();
			string sampleID=null;
			//仅用于添加和修改之后,样表被删除的情况下
			if(null!=Session["AuditList_SampleID"])
			{
				// The stored template is selected by its id; if it is not in this list, the
				// list's own selection is used so label, formulas and search share one template.
				ListItem storedItem=DDLSampleName.Items.FindByValue(Convert.ToString(Session["AuditList_SampleID"]));
				if(storedItem!=null)
				{
					storedItem.Selected=true;
					sampleID=storedItem.Value;
				}
				else
					sampleID=DDLSampleName.SelectedValue;
			}
			else
			{
				// With items bound, SelectedValue is the first item's value unless another is
				// selected; with no items it is an empty string, which the check below turns into
				// CommonException 1302.
				if(DDLSampleName.SelectedValue==null)
				{
					sampleID=Convert.ToString(sampAttrData.Tables["SampleAttrib"].Rows[0]["SampleAttribID"]);
				}
				else            
					sampleID=DDLSampleName.SelectedValue;                
			}
			if(sampleID.Equals(""))
			{
				throw new CommonException(1302L);
			}
			// Formulas are reloaded for the resolved id so DDLFormulaName matches the template.
			InitDDLFormulaName(sampleID);
			return sampleID;
		}

		protected void DDLSampleName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MessageLabel.Text="";
			string period=periodCtrl.ReturnPeriod;
			//重算样表种类
			SampleAttribSystem sampleAttriSys=new SampleAttribSystem(base.GetSessionStringValue(SESSION_ACCCONNSTR));
			SampleAttribData sampleAttribData = new SampleAttribData();
			// Recomputes the template type from the newly selected id and refreshes the period
			// control so its periods follow that type.
			sampleAttribData=sampleAttriSys.GetSampleAttribByID(Convert.ToInt32(DDLSampleName.SelectedValue));
			string cSampleType=Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);
			periodCtrl.SampleType=cSampleType;
			periodCtrl.Refresh();
			txtSampleType.Text=cSampleType;
			lblSampleType.Text=periodCtrl.SampleTypeName;

			InitDDLFormulaName(DDLSampleName.SelectedValue);
		}

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
			MessageLabel.Text="";
			// A wrong year stops the search before any session value is written.
			if(!periodCtrl.IsRightYear())
			{
				Response.Write(CommonFunction.WinMsgBox("请输入正确的年份！"));
				return;
			}
			DataSet ds=new DataSet();
			AuditResultSystem ars=new AuditResultSystem(base.GetSessionStringValue(SESSION_ACCCONNSTR));
			string sampleID;
			//1.数据准备
			sampleID=DDLSampleName.SelectedValue;
			//2. 检索
			string period = periodCtrl.ReturnPeriod;
			// DetailPeriod and DetailSampleID are stored before the empty-period check, so they
			// change even when no search runs.
			Session["DetailPeriod"]=period;
			Session["DetailSampleID"]=sampleID;
            
			if(period.Equals(""))
			{
				return ;
			}
			string ReportType=DDLReportType.SelectedValue;
			string FormulaID=DDLFormulaName.SelectedValue;
			string SearchType=DDLSearchType.SelectedValue;


			// A template with no formulas gives an empty FormulaID; after the message box the
			// search runs with FormulaID 0.
			if(FormulaID.Equals(""))
			{
				Response.Write(CommonFunction.WinMsgBox("此样表没有定义审核公式，无审核结果记录！"));
				FormulaID="0";
			}
			ds=ars.GetAuditResultData(sampleID,period,ReportType,FormulaID,SearchType,
				GetSessionStringValue(SESSION_FIRMCODE));

			DataTable dt=ds.Tables[0];
			// FirmCodeCopy repeats FirmCode as text so the plain first column and the hyperlink
			// column bind separate fields; for example FirmCode 1001 gives FirmCodeCopy "1001".
			dt.Columns.Add("FirmCodeCopy");
			ds.AcceptChanges();
			for(int i=0;i<dt.Rows.Count;i++)
			{
				dt.Rows[i]["FirmCodeCopy"]=Convert.ToString(dt.Rows[i]["FirmCode"]);
			}

			//3.显示检索结果
			if(ReportType.Equals("1"))
			{
				// Column order from InitializeTable: 0 plain code, 1 linked code, 2 name, 3
				// result, 4 condition, 5 level, 6 time, 7 message. Report type 1 hides 0, 4, 5 and
				// 7, shows 1 and 3, and leaves 2 and 6 as they are.
				UC_AuditResultList.Columns[4].Visible=false;
				UC_AuditResultList.Columns[5].Visible=false;
				UC_AuditResultList.Columns[7].Visible=false;
				UC_AuditResultList.Columns[3].Visible=true;		
				UC_AuditResultList.Columns[0].Visible=false;
				UC_AuditResultList.Columns[1].Visible=true;
			}
			else if(ReportType.Equals("0"))
			{
				if(SearchType.Equals("0"))
				{
					UC_AuditResultList.Columns[4].Visible=false;
					UC_AuditResultList.Columns[5].Visible=false;
					UC_AuditResultList.Columns[7].Visible=false;
					UC_AuditResultList.Columns[3].Visible=true;		
					UC_AuditResultList.Columns[0].Visible=false;
					UC_AuditResultList.Columns[1].Visible=true;
					// Adds empty formulaName, MsgLayer and MsgContent columns for the hidden grid
					// columns to bind to; Columns.Add throws if a column of that name already
					// exists.
					ds.Tables[0].Columns.Add("formulaName");
					ds.Tables[0].Columns.Add("MsgLayer");
					ds.Tables[0].Columns.Add("MsgContent");
					ds.AcceptChanges();
				}
				else if(SearchType.Equals("1"))
				{
					// Search type 1 also shows the condition, level and message columns.
					UC_AuditResultList.Columns[4].Visible=true;
					UC_AuditResultList.Columns[5].Visible=true;
					UC_AuditResultList.Columns[7].Visible=true;
					UC_AuditResultList.Columns[3].Visible=true;		
					UC_AuditResultList.Columns[0].Visible=false;
					UC_AuditResultList.Columns[1].Visible=true;
				}
			}


			UC_AuditResultList.DataSource=ds;
			UC_AuditResultList.DataMember=ds.Tables[0].TableName;
			UC_AuditResultList.DataBind();
		}

		private void InitializeTable()
		{
			string period=Request["Period"];
			string sampleID=DDLSampleName.SelectedValue;
			
						// Runs from OnInit before base.OnInit, so the columns exist before view
						// state and events reach the grid.
						TemplateColumn tempCol=UC_AuditResultList.AddDataColumn("公司编码");
						((DataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="FirmCodeCopy";

							tempCol=UC_AuditResultList.AddHyperLinkDataColumn("公司编码","../../aspx/Audit/AuditResultDetail.aspx");
							((HyperLinkDataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="FirmCode";
							((HyperLinkDataColumnTemplate)tempCol.ItemTemplate).IdentityColumnCaption="FirmCode";



						tempCol=UC_AuditResultList.AddDataColumn("公司名称");
						((DataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="FirmName";

						// Value and caption pairs: Y shows as the pass caption and N as the fail
						// caption.
						tempCol=UC_AuditResultList.AddDataColumn("审核结果",new string[4]{"Y","通过","N","未通过"});
						((DataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="IsPass";

						tempCol=UC_AuditResultList.AddDataColumn("审核条件");
					((DataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="formulaName";


						// Level 0 maps to the warning caption and 1 to the error caption.
						tempCol=UC_AuditResultList.AddDataColumn("问题级别",new string[4]{"0","警告","1","错误"});
						((DataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="MsgLayer";

						tempCol=UC_AuditResultList.AddDataColumn("审核时间");
						((DataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="AuditDate";

						tempCol=UC_AuditResultList.AddDataColumn("审核提示信息");
						((DataColumnTemplate)tempCol.ItemTemplate).BindColumnCaption="MsgContent";



			// FirmCode identifies each grid row.
			UC_AuditResultList.IdentityColumnCaption="FirmCode";

		}

		/// <summary>
		/// Binds one template's formulas, with FormulaName as text and FormulaID as value; an empty
		/// result leaves the list empty, which btnSearch_Click turns into FormulaID 0.
		/// </summary>
		private void InitDDLFormulaName(string sampleID)
		{			
			AuditFormulaDefineSystem auditFormulaSys=new AuditFormulaDefineSystem(base.GetSessionStringValue(SESSION_ACCCONNSTR));
			AuditFormulaData auditFormulaData=new AuditFormulaData();
			auditFormulaData=auditFormulaSys.GetAuditFormulaDataBySampleID(sampleID);
			DDLFormulaName.DataSource=auditFormulaData;
			DDLFormulaName.DataTextField="FormulaName";
			DDLFormulaName.DataValueField="FormulaID";
			DDLFormulaName.DataBind();
		}

		private void InitIndexChange()
		{
			MessageLabel.Text="";
			// Report type 1 disables both lists. Report type 0 enables the search list and enables
			// formulas only for search type 1. Other combinations leave the controls and
			// Session["ReportType"] unchanged.
			if(DDLReportType.SelectedValue=="1")
			{
				Session["ReportType"]=1;
				DDLSearchType.Enabled=false;
				DDLFormulaName.Enabled=false;
			}

			else if(DDLReportType.SelectedValue=="0" && DDLSearchType.SelectedValue=="1")
			{
				Session["ReportType"]=0;
				DDLSearchType.Enabled=true;
				DDLFormulaName.Enabled=true;
			}
			else if(DDLReportType.SelectedValue=="0" && DDLSearchType.SelectedValue=="0")
			{
				Session["ReportType"]=0;
				DDLSearchType.Enabled=true;
				DDLFormulaName.Enabled=false;
			}
		}
	}
}
