/*
 * Lets the user start an audit of one report template's data for a period. A single-table audit is
 * passed on to a firm-selection page, and a consolidated-result audit runs directly. On the first
 * request InitPage fills the firm-category list, binds the template list (preferring a template id
 * kept in session), and sets the period control to that template's type. Changes to the
 * report-type, template and firm-category lists rebuild the consolidation-category list from the
 * selected template and firm category, and btnAudit_Click requires that list for a consolidated
 * audit. The connection string and firm code are read from the session on every call.
 */
using System;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.Audit
{
	/// <summary>
	/// ExecAudit 的摘要说明。
	/// </summary>
	public class ExecAudit : SELSARO.SYDAFEN.Web.common.PageBase
	{
    private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;   
    #region Web控件
    #region Web 控件
    protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    protected System.Web.UI.WebControls.Button btnAudit;
    protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.TextBox txtCellContent;
    protected System.Web.UI.WebControls.TextBox txtSampleType;
    protected System.Web.UI.WebControls.Label MessageLabel;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.DropDownList DDLSampleName;
    protected System.Web.UI.WebControls.Label Label4;
    protected System.Web.UI.WebControls.Label lblSampleType;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Label Label5;
    protected System.Web.UI.WebControls.DropDownList DDLReportType;
    protected System.Web.UI.WebControls.Label StateSelect;
    protected System.Web.UI.WebControls.DropDownList DDLFirmSort;
    protected System.Web.UI.WebControls.Label lblConSort;
    protected System.Web.UI.WebControls.DropDownList DDLConSort;
    #endregion

		#endregion
		#region Page_Load
		/// <summary>
		/// The lists are built only on the first request, because building them again on a postback
		/// would reset the user's current selections.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			this.FunctionCode="ExecAudit";
			if(!IsPostBack)
			{			
				InitPage(null);
			}
		}
		#endregion
    #region Web 窗体设计器生成的代码
    protected override void OnInit(EventArgs e)
    {
      this.FunctionCode="ExecAudit";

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
		#region 事件处理
    /// <summary>
    /// 开始审核：审核的时候根据表体类型判断那张表的单位分类有效，然后查询该分类下的单位，进行审核
    /// </summary>
    protected void btnAudit_Click(object sender, System.EventArgs e)
    {
      // A wrong year shows an alert and stops before any data is read.
      if(!this.periodCtrl.IsRightYear())
      {
        Response.Write(CommonFunction.WinMsgBox("请输入正确的年份！"));
        return;
      }
      string sampleName=this.DDLSampleName.SelectedValue;
      //取得当前日期
      string period=this.periodCtrl.ReturnPeriod;
      // An empty period ends the click silently, with no message.
      if(period.Equals(""))
      {
        return;
      }

      string reportType=this.DDLReportType.SelectedValue;
      //单表审核
      if(reportType.Equals("0"))
      {
        // Report type "0" does no auditing here: the template id, period and type are passed on in
        // the query string to SelectFirms.aspx.
        Response.Redirect("SelectFirms.aspx?SampleID="+sampleName+"&Period="+period+"&ReportType="+reportType);
      }
      else
      {
        //合并审核报表单位
        AuditResultSystem sys;
        string[] firmCodes;
        // A consolidated audit needs a consolidation category; with none selected the user is told
        // and nothing runs.
        if((this.DDLConSort.SelectedValue==null)||("".Equals(this.DDLConSort.SelectedValue)))
        {
          Response.Write(CommonFunction.WinMsgBox("未定义合并分类，无法进行合并结果审核！"));
          return;
        }
        else
        {
          sys=new AuditResultSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
          // The only firm passed is the logged-in firm from the session, which is also the second
          // argument of the call.
          firmCodes=new String[]{GetSessionStringValue(SESSION_FIRMCODE)};
          // A null result means success and the text ConsolidateDataIsNull means there is no
          // consolidated data for the period; any other non-null result shows no message.
          string result=sys.ExecAudit(sampleName,GetSessionStringValue(SESSION_FIRMCODE),period,reportType,firmCodes,"C",this.DDLConSort.SelectedValue);
          if(result==null)
            Response.Write(CommonFunction.WinMsgBox("审核已成功，请到审核结果查询页面查看结果！"));
          else if("ConsolidateDataIsNull".Equals(result))
            Response.Write(CommonFunction.WinMsgBox("此期间无合并结果，故无法进行审核！"));
        }
        
      }
    }
    #endregion

    #region 页面初始化
    /// <summary>
    /// 初始化页面
    /// </summary>
    /// <param name="period"></param>
    private void InitPage(string period)
    {
      // Firm categories are bound first; the consolidation-category list is not filled here but by
      // the list change handlers.
      InitFirmSortDDLData();
      //初始化下拉列表数据
      string sampleID=InitDDL();
      // Without a template id the page cannot continue and throws CommonException 1302.
      if(sampleID.Equals(""))
      {
        throw new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(1302);
      }

      SampleAttribSystem sampleSys=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
      SampleAttribData data=new SampleAttribData();
      // The first row of the template's SampleAttrib table gives its type (SType); the period
      // control uses it to choose its kind of period, and the type's display name is shown in
      // lblSampleType.
      data=sampleSys.GetSampleAttribByID(Convert.ToInt32(sampleID));

      //取月报、年报
      string sampleType=Convert.ToString(data.Tables["SampleAttrib"].Rows[0]["SType"]);
      periodCtrl.SampleType=sampleType;
      txtSampleType.Text=sampleType;
      lblSampleType.Text=periodCtrl.SampleTypeName;
    }

    /// <summary>
    /// Binds all usable templates to DDLSampleName and returns the id to start with. A template id
    /// left in session under AuditList_SampleID is reselected if it is still in the list; otherwise
    /// the list's own selection is used, and if that is null, the first row's SampleAttribID.
    /// </summary>
    private string InitDDL()
    {
      string firmCode=GetSessionStringValue(SESSION_FIRMCODE);
      //填充下拉列表表体类型
      SampleAttribSystem sampleSys=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
      SampleAttribData data=new SampleAttribData();
      data=sampleSys.GetAllCanUsedSample();
      //报表名称下拉框
      DDLSampleName.DataSource=data;
      DDLSampleName.DataTextField="SName";
      DDLSampleName.DataValueField="SampleAttribID";
      DDLSampleName.DataBind();
      string sampleID=null;

      //从查询结果页面返回的
      if(Session["AuditList_SampleID"]!=null)
      {
        // The stored template is selected by its id; if it is not in this list, the list's own
        // selection is used.
        System.Web.UI.WebControls.ListItem storedItem=DDLSampleName.Items.FindByValue(Convert.ToString(Session["AuditList_SampleID"]));
        if(storedItem!=null)
        {
          storedItem.Selected=true;
          sampleID=storedItem.Value;
        }
        else
          sampleID=DDLSampleName.SelectedValue;
      }
      //第一次进入
      else
      {
        if(this.DDLSampleName.SelectedValue==null)
        {
          sampleID=Convert.ToString(data.Tables["SampleAttrib"].Rows[0]["SampleAttribID"]);
        }
        else
          sampleID=this.DDLSampleName.SelectedValue;	
      }
      return sampleID;
    }

    private void InitFirmSortDDLData()
    {
      string FirmCode = SELSARO.SYDAFEN.Common.Util.SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
      SELSARO.SYDAFEN.BusinessFacade.FirmSortSystem system=new SELSARO.SYDAFEN.BusinessFacade.FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
      SELSARO.SYDAFEN.Common.Data.FirmSortData result = system.GetApplyedRootsFirmExistAndHasChild(FirmCode);
      // Binding happens only when rows exist, so an empty result leaves the list with whatever
      // items it already had.
      if (result.Tables["FirmSort"].Rows.Count > 0)
      {
        this.DDLFirmSort.DataSource = result.Tables["FirmSort"];
        this.DDLFirmSort.DataTextField = "SortName";
        this.DDLFirmSort.DataValueField = "SortID";
        this.DDLFirmSort.DataBind();
      }
    }

    /// <summary>
    /// Rebinds DDLConSort to the consolidation categories of the given template and firm category.
    /// It binds only when firmSortID converts to a number above zero; otherwise the list is left
    /// unchanged. sampleID must parse as an int.
    /// </summary>
    private void InitConSortDDL(string sampleID, string firmSortID)
    {
      if(SELSARO.SYDAFEN.Common.Util.SYDAFENString.ToInt(firmSortID)>0)
      {
        ConsolidateSortData data = new ConsolidateSortData();
        ConsolidateSortSystem consoleSortSystem = new ConsolidateSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
        data = consoleSortSystem.GetConsolidateSortListBySampleAndFirmSort(int.Parse(sampleID), firmSortID);
        this.DDLConSort.DataSource=data;
        this.DDLConSort.DataTextField="SortName";
        this.DDLConSort.DataValueField="ID";
        this.DDLConSort.DataBind();
      }
    }
    #endregion

    #region 页面事件
    protected void DDLSampleName_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      this.MessageLabel.Text="";
      string period=this.periodCtrl.ReturnPeriod;
      SampleAttribSystem sampleSys=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
      SampleAttribData data=new SampleAttribData();
      // This is the same lookup as InitPage. The new template's type is given to the period
      // control before Refresh so the control redraws for that type, and then the consolidation
      // categories are rebuilt for the new template.
      data=sampleSys.GetSampleAttribByID(Convert.ToInt32(DDLSampleName.SelectedValue));

      string sampleType=Convert.ToString(data.Tables["SampleAttrib"].Rows[0]["SType"]);
      periodCtrl.SampleType=sampleType;
      this.periodCtrl.Refresh();
      txtSampleType.Text=sampleType;
      lblSampleType.Text=periodCtrl.SampleTypeName;
      InitConSortDDL(DDLSampleName.SelectedValue, DDLFirmSort.SelectedValue);
    }

    protected void DDLFirmSort_SelectedIndexChange(object sender, System.EventArgs e)
    {
      // Rebuilds the consolidation categories for the newly chosen firm category and the current
      // template.
      InitConSortDDL(DDLSampleName.SelectedValue, DDLFirmSort.SelectedValue);
    }

    protected void DDLReportType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Type "0" (single table) disables both category lists and relabels the button as a next
      // step, because the audit continues on SelectFirms.aspx.
      if (DDLReportType.SelectedValue.Equals("0"))
      {
        this.DDLConSort.Enabled = false;
        this.DDLFirmSort.Enabled = false;
        this.btnAudit.Text = "下一步";
      }
      else
      {
        this.DDLFirmSort.Enabled = true;
        this.DDLConSort.Enabled = true;
        this.btnAudit.Text = "审核";
        // Firm categories are reloaded before consolidation categories because InitConSortDDL
        // reads DDLFirmSort's selection.
        InitFirmSortDDLData();
        InitConSortDDL(this.DDLSampleName.SelectedValue, this.DDLFirmSort.SelectedValue);
      }
    }
    #endregion
	}
}
