/*
 * Lists consolidated report instances for one report sample, period and consolidation category,
 * and lets the user change an instance's report state from a grid. OnInit calls InitializeTable on
 * every request. InitializeTable wires ItemCommand to the grid, defines its columns and keeps the
 * firm hyperlink template in firmLinkTemplate. On the first load, Page_Load fills the category
 * dropdown and then GetInitializeData binds the grid. The search button and a successful state
 * change rebind through that same method, which also stores the sample ID as assistant data for
 * ItemCommand to read back on a later postback.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.control;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.modules.component;


namespace SELSARO.SYDAFEN.Web.SYDAFEN.aspx.Report
{
	/// <summary>
	/// ConsResultManagerList 的摘要说明。
	/// </summary>
	public class ConsResultManagerList : PageBase
	{

        /// <summary>
        /// User-facing texts for the grid's state column, its buttons and its confirmation prompts.
        /// </summary>
        private const String DELETEOK = "删除成功";
        private const String MODIFYOK = "更改成功";
        private const String DELETE = "删除";
        private const String NOT_DELETE = "不能删除";
        private const String STATEDEAL = "状态处理";
        private const String REPORTFIMR = "填报公司";
        private const String STATE = "状态";
        private const String HURRYREPORT = "催报";
        private const String FORCEREPORT = "强制上报";
        private const String DELETE_AFFIRM = "确定要删除吗";
        private const String NOT_DELETE_AFFIRM = "对不起，此状态下的填报数据不能删除！";

        /// <summary>
        /// Display names for state codes 0 to 7, in the order given by the trailing comments.
        /// InitializeTable maps the codes to these names, and ItemCommand compares row text against
        /// them.
        /// </summary>
        private const String IS_ASSIGN = "未填报";              //0
        private const String REPORT = "已填报";                 //1
        private const String NO_PASS = "审核未通过";          //2
        private const String PASS = "已上报";                    //3
        private const String CANCEL = "取消上报";                //4
        private const String FORCE = "强制上报";                 //5
        private const String APPLYCANCEL = "申请取消上报";   //6
        private const String NOTMOVE = "已封账";             //7
        private const String CANCEL_AFFIRM = "您确定要取消上报吗？";
        private const String FORCE_AFFIRM = "您确定要强制上报吗？";

        private const String NO_AFFIRM = "不能更改状态";

		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_ConsResultManagerList;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label lblSampleValue;
        protected System.Web.UI.WebControls.Label lblSampleType;
        protected System.Web.UI.WebControls.Label lblSampleClass;
        protected System.Web.UI.WebControls.Label lblPeriod;
        protected System.Web.UI.WebControls.Label StateSelect;
		protected System.Web.UI.WebControls.DropDownList DDLTreeSelect;
		protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnBack;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label MessageLabel;
		/// <summary>
		/// Firm-name link column template, captured in InitializeTable so GetInitializeData can set
		/// its query arguments once the sample is known. It is null until InitializeTable has run.
		/// </summary>
		private HyperLinkDataColumnTemplate firmLinkTemplate;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			FunctionCode = "ConsResultManagerList";
			
			// Cleared on every request so a message from an earlier postback is not shown again.
			MessageLabel.Text = "";

            // Only the first request binds here; on postbacks the grid is rebound by
            // btnSearch_Click or ItemCommand.
            if( !IsPostBack )
            {
                InitDDLData();
                // Must follow InitDDLData, because GetInitializeData reads the category ID from
                // the dropdown that InitDDLData fills.
                GetInitializeData(periodCtrl.ReturnPeriod, DDLTreeSelect.SelectedValue);				
			}
		}

        /// <summary>
        /// 初始化合并分类树形菜单
        /// </summary>
        private void InitDDLData()
		{
			string sFirmCode =SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));
			//公用
			FirmSortSystem firmSortSystem = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmSortData firmSortData = firmSortSystem.GetApplyedRootsFirmExistAndHasChild( sFirmCode );//以用户所属公司编码和可选分类为参数，获得用户分类树中的根节点
			
			// Each root node becomes one dropdown entry, with SortName as its text and SortID as
			// its value.
			DDLTreeSelect.DataSource = firmSortData.Tables["FirmSort"];
			DDLTreeSelect.DataTextField = "SortName";
			DDLTreeSelect.DataValueField = "SortID";
			DDLTreeSelect.DataBind();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			FunctionCode = "ConsResultManagerList";
			InitializeComponent();
			// Runs before Page_Load on every request, so the grid columns and the ItemCommand
			// handler exist again before postback events are raised.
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
            	
		///// <summary>
		///// 根据指定期、树节点初始化页面数据
		///// </summary>
		///// <param name="period">期</param>
		///// <param name="treeCode">树节点</param> 
		private void GetInitializeData(string period, string treeCode)
		{    
			string FirmSortID = DDLTreeSelect.SelectedValue;                        
            string sSampleID  = SYDAFENString.Trim(Request["SampleID"]);				//合并报表样式ID
			string curFirmCode= SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));			

			//根据合并报表样式ID得到该合并报表样式信息
			SampleAttribSystem sSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));				
			SampleAttribData sData = new SampleAttribData();			
			// int.Parse throws if the SampleID query value is missing or not a number, and Rows[0]
			// below requires the sample to exist.
			sData = sSystem.GetSampleAttribByID(int.Parse(sSampleID));
			string sSampleName = SYDAFENString.ToString(sData.Tables["SampleAttrib"].Rows[0]["SName"]);
			string sSampleClass= SYDAFENString.ToString(sData.Tables["SampleAttrib"].Rows[0]["SType"]);

			periodCtrl.SampleType = sSampleClass;
            // An explicit period wins. Otherwise the Period query value is used when it is not
            // empty, and with neither the control's current time is left unchanged.
            if( period != null )
            {
                periodCtrl.CurrentTime = period;
            }
            else if ( !SYDAFENString.ToString( Request["Period"] ).Equals(""))
                periodCtrl.CurrentTime = SYDAFENString.ToString( Request["Period"] );

			// A set time must pass the year check, or the method shows a message box and returns
			// without binding the grid. With no time, the control refreshes itself instead.
			if(periodCtrl.CurrentTime != null)
			{
				if(!periodCtrl.IsRightYear())
				{
					Response.Write(CommonFunction.WinMsgBox("请输入正确的年份！"));
					return;
				}
			}
			else
				periodCtrl.Refresh();		

			// Reread so the query below uses the period as the control now reports it, not the raw
			// argument.
			period = periodCtrl.ReturnPeriod;			

			lblSampleValue.Text = sSampleName;
			lblSampleClass.Text = periodCtrl.SampleTypeName;
	        		
			//根据合并报表样式、期、合并分类节点得到、合并填报表的列表,可能存在多条数据或没有数据
			ReportStateData ReportStateData		= new ReportStateData();			
			int iTreeCode					    = SYDAFENString.ToInt(DDLTreeSelect.SelectedValue);
			ConsolidateInstanceSystem iSystem	= new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR));			
			// Filtered by the user's firm, the sample, the selected category and the period.
			ReportStateData	= iSystem.GetConsolidateInstanceStateListWithRoot(curFirmCode, System.Convert.ToInt32(sSampleID), iTreeCode, period);

			// Example: sample 12 with category 3 appends SampleID=12&SampleGuid=<the sample's
			// GUID>&Type=C&FirmSortID=3 to each firm link.
			firmLinkTemplate.AppendArgument = "SampleID=" + sSampleID + "&SampleGuid=" + SYDAFENString.ToString(sData.Tables["SampleAttrib"].Rows[0]["SampleGuid"]) +
				"&Type=C&FirmSortID=" + iTreeCode;
			UC_ConsResultManagerList.DataSource = ReportStateData;
			UC_ConsResultManagerList.DataMember = "ReportState";

			UC_ConsResultManagerList.DataBind();	

			// Saved for ItemCommand, which reads the sample ID back through GetAssistantData on a
			// postback.
			SetAssistantData("ConsResultManagerList","SampleID"			,sSampleID);
			SetAssistantData("ConsResultManagerList","SampleClass"		,sSampleClass);
		}

		
		/// <summary>
		/// 初始化数表格,设置表格式
		/// <summary>
		private void InitializeTable()
		{
			
			// Same sample lookup as GetInitializeData, but it runs during OnInit, so a bad
			// SampleID fails before Page_Load is reached.
			string sSampleID  = SYDAFENString.Trim(Request["SampleID"]);	

			SampleAttribSystem sSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));				
			SampleAttribData sData = new SampleAttribData();			
			sData = sSystem.GetSampleAttribByID(int.Parse(sSampleID));
			string sSampleClass = sData.Tables["SampleAttrib"].Rows[0]["SType"].ToString();
			string sSampleName = SYDAFENString.ToString(sData.Tables["SampleAttrib"].Rows[0]["SName"]);
			
			UC_ConsResultManagerList.OnItemCommandHandler += new TableCtlNoNavi.ItemCommandHandler(this.ItemCommand);
			//设置不可见字段
			TemplateColumn TC	= UC_ConsResultManagerList.AddDataColumn("");
			((DataColumnTemplate)TC.ItemTemplate).BindColumnCaption = "SurfaceID";			
			// Hidden column whose SurfaceID label ItemCommand reads as the instance ID.
			TC.Visible = false;

			//状态字段		
			ArrayList listMulState = new ArrayList();
			// Each state adds four entries in a fixed order: state code, icon path, button text
			// and confirmation prompt. States 0 and 7 get NO_AFFIRM for both texts, 1, 2 and 4
			// offer forced reporting, and 3, 5 and 6 offer cancelling.
			listMulState.Add( "0" );
			listMulState.Add( "../../../Image/sydafen/Table/Cease.gif" );	
			listMulState.Add( NO_AFFIRM );				
			listMulState.Add( NO_AFFIRM );				

			listMulState.Add( "1" );
			listMulState.Add( "../../../Image/sydafen/Table/Constraint.gif" );	
			listMulState.Add( FORCEREPORT );				
			listMulState.Add( FORCE_AFFIRM );		

			listMulState.Add( "2" );
			listMulState.Add( "../../../Image/sydafen/Table/Constraint.gif" );	
			listMulState.Add( FORCEREPORT );				
			listMulState.Add( FORCE_AFFIRM );	

			listMulState.Add( "3" );
			listMulState.Add( "../../../Image/sydafen/Table/Cancel.gif" );	
			listMulState.Add( CANCEL );				
			listMulState.Add( CANCEL_AFFIRM );	

			listMulState.Add( "4" );
			listMulState.Add( "../../../Image/sydafen/Table/Constraint.gif" );	
			listMulState.Add( FORCEREPORT );				
			listMulState.Add( FORCE_AFFIRM );	

			listMulState.Add( "5" );
			listMulState.Add( "../../../Image/sydafen/Table/Cancel.gif" );	
			listMulState.Add( CANCEL );				
			listMulState.Add( CANCEL_AFFIRM );	

			listMulState.Add( "6" );
			listMulState.Add( "../../../Image/sydafen/Table/Cancel.gif" );	
			listMulState.Add( CANCEL );				
			listMulState.Add( CANCEL_AFFIRM );	

			listMulState.Add( "7" );
			listMulState.Add( "../../../Image/sydafen/Table/Cease.gif" );	
			listMulState.Add( NO_AFFIRM );				
			listMulState.Add( NO_AFFIRM );				


			// The second argument, States, matches the command name that ItemCommand checks.
			TC = UC_ConsResultManagerList.AddMultiStateColumn( listMulState,"States" );			
			((MultiStateColumnTemplate)TC.ItemTemplate).BindColumnCaption = "State";

			//填报公司
			TC = UC_ConsResultManagerList.AddHyperLinkDataColumn(REPORTFIMR,"../../aspx/Consolidation/TempCell.htm");
			((HyperLinkDataColumnTemplate)TC.ItemTemplate).BindColumnCaption ="ReportFirmName";
			((HyperLinkDataColumnTemplate)TC.ItemTemplate).IdentityColumnCaptions = new string[]{"SurfaceID","STimeStamp","TypeValue","SortID","ReportFirmCode","ReportFirmName"};
			((HyperLinkDataColumnTemplate)TC.ItemTemplate).Target = "_blank";
			// Kept so GetInitializeData can set AppendArgument on every bind.
			firmLinkTemplate = (HyperLinkDataColumnTemplate)TC.ItemTemplate;
            //添加合并分类列
            TC = UC_ConsResultManagerList.AddDataColumn("合并分类");
            ((DataColumnTemplate)TC.ItemTemplate).BindColumnCaption = "SortName";

			//状态字段		
			string[] states = {"0",IS_ASSIGN,"1",REPORT,"2",NO_PASS,"3",PASS,"4",CANCEL,"5",FORCE,"6",APPLYCANCEL ,"7",NOTMOVE };													
			// Pairs each code with its display name, so a row whose State is 3 shows PASS.
			TC = UC_ConsResultManagerList.AddDataColumn( STATE,states );			
			((DataColumnTemplate)TC.ItemTemplate).BindColumnCaption = "State";
			
			//设置不可见字段
			TC = UC_ConsResultManagerList.AddDataColumn( "" );
			((DataColumnTemplate)TC.ItemTemplate).BindColumnCaption = "STimeStamp";			
			// Hidden STimeStamp column; ItemCommand passes its text to setState together with the
			// new state.
			TC.Visible = false;

			// Rows are identified by SurfaceID, matching the first hidden column.
			UC_ConsResultManagerList.IdentityColumnCaption = "SurfaceID";
		}

		///// <summary>
		///// 重载项命令动作函数procedure，决定具体的操作实施
		///// </summary>  
		///// <param name="source"></param>  
		///// <param name="e"></param>  
		private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) 
		{
            // Stays false for unmatched state text or a failed update, which skips both the tip
            // and the rebind.
            bool isSetStateOk = false;

            if( e.CommandName == "States" )
			{               
				//取得命令列对应的合并表的ID，时间戳
				Control C		= e.Item.FindControl( "SurfaceID" ); 
				string sInstanceID = SYDAFENString.Trim( ((Label)C).Text );			
				string sTimeStamp  = SYDAFENString.Trim( ((Label)e.Item.FindControl( "STimeStamp" )).Text );
				string sSampleID	= GetAssistantData("ConsResultManagerList", "SampleID" );
				// Compared as display text, not as a code; the branches below turn it into the
				// target state code.
				string sState = SYDAFENString.Trim( ((Label)e.Item.FindControl( "State" )).Text );              
           
				ReportStateSystem system = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

                // Text PASS, FORCEREPORT or APPLYCANCEL sets code 4, and REPORT, NO_PASS or CANCEL
                // sets code 5; any other text changes nothing. Example: a row reading PASS gets
                // code 4, which fits the cancel action offered for state 3.
                if (sState.Equals(PASS) || sState.Equals(FORCEREPORT) || sState.Equals(APPLYCANCEL))
                {
                    sState = "4";
                    // The row's timestamp goes with the update, and the boolean result decides
                    // whether the page reports success.
                    isSetStateOk = system.setState(sSampleID, sInstanceID, sState, sTimeStamp);
                }
                else if (sState.Equals(REPORT) || sState.Equals(NO_PASS) || sState.Equals(CANCEL))
                {
                    sState = "5";
                    isSetStateOk = system.setState(sSampleID, sInstanceID, sState, sTimeStamp);
                }


                if (isSetStateOk)
                {
                    SetPageTip(SYDAFENString.Trim(MODIFYOK));
                    // Rebinds with the current period and category so the grid shows the new
                    // state.
                    GetInitializeData(periodCtrl.ReturnPeriod, DDLTreeSelect.SelectedValue);
                }
			}
		}

		
		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Rebinds using the control's current period and the chosen category.
			GetInitializeData(periodCtrl.ReturnPeriod, DDLTreeSelect.SelectedValue);
		}
	}
}
