/*
 * Shows one sample's details and lets the user pick one elimination relation for that sample's
 * firm, then starts reconciliation for it. On the first request, Page_Load reads SampleID from the
 * query string, loads the sample's name, type and firm code, and sets up the period control. It
 * then binds the firm's elimination relations to the table. OnInit wires the table's columns and
 * its row-command handler. Choosing a row rebinds the table with that row marked and saves its ID
 * with SetAssistantData. Button1_Click reads the saved values back and either redirects to the
 * relation page or opens the self-reconciliation result in a new window.
 */
namespace SELSARO.SYDAFEN.Web.Balance
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.Security;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Web.modules.component;
	using SELSARO.SYDAFEN.Common.Resources;
	using System.Resources;
	using SELSARO.SYDAFEN.BusinessFacade;

	/// <summary>
	///		BalanceSearch 的摘要说明。
	/// </summary>
	public class BalanceSearch : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CreateSampleAssign;
		protected System.Web.UI.WebControls.TextBox txtSelectIndex;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button2;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Label lblSampleName;
		protected System.Web.UI.WebControls.Label lblSampleValue;
		protected System.Web.UI.WebControls.Label lblSampleType;
		protected System.Web.UI.WebControls.Label lblSampleClass;
		protected System.Web.UI.WebControls.Label lblPeriod;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi InstanceModule;

		private System.Resources.ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected System.Web.UI.WebControls.Label lblBalanceType;
		protected System.Web.UI.WebControls.DropDownList drpBanlanceType;

	
		/// <summary>
		/// Runs only on the first request. SampleID must be a numeric query value, because
		/// int.Parse throws on anything else; the sample is loaded once here and once inside
		/// InitializeDate.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				InitializeDate();
				string sampleID=SYDAFENString.ToString(Request["SampleID"]);
				SetAssistantData("BalanceSearch","SampleID",sampleID);
				SampleAttribData sampleAttribData=new SampleAttribData();
				SampleAttribSystem sampleAttribSystem=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				sampleAttribData=sampleAttribSystem.GetSampleAttribByID(int.Parse(sampleID));
				// Rows[0] requires the sample to exist. The firm code is kept in ViewState so that
				// InitTalbeData, when called again from ItemCommand on a postback, can build
				// EliminationRelateSystem without loading the sample again.
				this.ViewState["firmCode"] = sampleAttribData.Tables["SampleAttrib"].Rows[0]["FirmCode"].ToString();

				//对账类型下拉列表
				this.drpBanlanceType.Items.Add(new ListItem("对帐","Balance"));
				// Button1_Click checks only for the value "Balance"; this item, or any other
				// value, takes the new-window self-reconciliation path.
				this.drpBanlanceType.Items.Add(new ListItem("自对帐","SelfBalance"));

				// A null id matches no row, so every relation starts with State "0" and is shown
				// as not chosen.
				InitTalbeData(null);
			}
		}

		/// <summary>
		/// Reloads the firm's relation list on each call and compares each row's
		/// EliminationRelateID, as a string, with id. For example, id "7" sets State "1" on the row
		/// whose ID is 7 and "0" on all other rows, so the multi-state column shows the selected
		/// image only on that row.
		/// </summary>
		private void InitTalbeData(string id)
		{
			EliminationRelateSystem eliminationRelateSystem = new EliminationRelateSystem(this.ViewState["firmCode"].ToString(),SYDAFENString.ToString(GetSessionStringValue(SESSION_ACCCONNSTR)));
			EliminationRelateData eliminationRelateData=new EliminationRelateData();
			eliminationRelateData=eliminationRelateSystem.RetrieveEliminationRelateList(-1);
			// With no relations there is nothing to choose, so the start button is hidden.
			if(eliminationRelateData.Tables[0].Rows.Count==0)
				this.Button1.Visible=false;
			
			//标记选中的抵销关系
			for(int i=0;i<eliminationRelateData.Tables[0].Rows.Count;i++)
			{
				if(SYDAFENString.ToString(eliminationRelateData.Tables[0].Rows[i]["EliminationRelateID"])==id)
				{
					eliminationRelateData.Tables[0].Rows[i]["State"]="1";
				}
				else
				{
					eliminationRelateData.Tables[0].Rows[i]["State"]="0";
				}
			}

			InstanceModule.DataSource=eliminationRelateData;
			InstanceModule.DataMember=eliminationRelateData.Tables["EliminationRelate"].TableName;
			InstanceModule.DataBind();
		}

		/// <summary>
		/// FunctionCode is set, and the table's columns and handler are built, before base.OnInit.
		/// Because the columns are added during Init, they exist when postback row commands are
		/// raised.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			this.FunctionCode = "BalanceSampleList";
			//
			// CODEGEN: 该调用是 ASP.NET Windows 窗体设计器所必需的。
			//
			InitializeComponent();
			InitializeTable();
			base.OnInit(e);
		}
		#region Web 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ID = "PageBase";
		}
		#endregion

		/// <summary> 
		/// 初始化
		/// </summary>
		private void InitializeDate()
		{
			string sampleID=SYDAFENString.Trim(Request["SampleID"]);

			SampleAttribData sampleAttribData=new SampleAttribData();
			SampleAttribSystem sampleAttribSystem=new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			sampleAttribData=sampleAttribSystem.GetSampleAttribByID(int.Parse(sampleID));
			string sampleValue=SYDAFENString.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SName"]);
			lblSampleValue.Text = sampleValue;
			// The sample type drives the period control and is also saved as SampleClass.
			string type = sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"].ToString();
			
			SetAssistantData("BalanceSearch","SampleClass",type);

			periodCtrl.SampleType = type;
			// The Period query value, if one is given, becomes the period control's starting
			// period.
			periodCtrl.CurrentTime = SYDAFENString.ToString(Request["Period"]);
			lblSampleClass.Text = periodCtrl.SampleTypeName;
		}

		/// <summary> 
		/// 初始化表格
		/// </summary> 
		private void InitializeTable()
		{
			// Row commands from the table, such as "Choose", are routed to ItemCommand.
			this.InstanceModule.OnItemCommandHandler += new TableCtlNoNavi.ItemCommandHandler(ItemCommand);

			System.Web.UI.WebControls.TemplateColumn widthColumn;

			// The elements of the State array are assigned field by field without new, so State is
			// a value type. Value "0" shows the unselected image and value "1" the selected one,
			// chosen by the row's State column.
			State[] states = new State[2];
			states[0].Value = "0";
			states[0].Enabled = true;
			states[0].ImageUrl = "../../../Image/sydafen/Table/noSelect.gif";
			states[0].ToolTip = "请点击选择";

			states[1].Value = "1";
			states[1].Enabled = true;
			states[1].ImageUrl = "../../../Image/sydafen/Table/YesSelect.gif";
			states[1].ToolTip = "已选择";
			widthColumn = InstanceModule.AddMultiState2Column(states, "Choose");
			((SELSARO.SYDAFEN.Web.modules.component.MultiStateColumnTemplate2)widthColumn.ItemTemplate).BindColumnCaption = "State";

			widthColumn = InstanceModule.AddDataColumn("抵销关系");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)widthColumn.ItemTemplate).BindColumnCaption = "EliminationRelateName";

			// This hidden column holds the relation ID. ItemCommand reads it through the row's
			// EliminationRelateID control.
			widthColumn = InstanceModule.AddDataColumn("");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)widthColumn.ItemTemplate).BindColumnCaption = "EliminationRelateID";
			widthColumn.Visible = false;

			widthColumn = InstanceModule.AddDataColumn("借方科目编码");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)widthColumn.ItemTemplate).BindColumnCaption = "DebtorItemCode";

			widthColumn = InstanceModule.AddDataColumn("借方科目名称");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)widthColumn.ItemTemplate).BindColumnCaption = "DebtorItemName";

			widthColumn = InstanceModule.AddDataColumn("贷方科目编码");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)widthColumn.ItemTemplate).BindColumnCaption = "LenderItemCode";

			widthColumn = InstanceModule.AddDataColumn("贷方科目名称");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)widthColumn.ItemTemplate).BindColumnCaption = "LenderItemName";

			

			// Rows are identified by EliminationRelateID.
			InstanceModule.IdentityColumnCaption = "EliminationRelateID";
		}

		/// <summary> 
		/// 表格控件事件
		/// </summary> 
		private void ItemCommand(Object source, DataGridCommandEventArgs e)
		{
			if(e.CommandName == "Choose")
			{
				// txtSelectIndex keeps the index of the last highlighted row across postbacks. For
				// example, clicking row 2 after row 0 resets row 0 to transparent, paints row 2
				// aqua and stores "2".
				string indexString = SYDAFENString.ToString(txtSelectIndex.Text);
				if(!SYDAFENString.IsNull(indexString))
				{
					int index = SYDAFENString.ToInt(indexString);
					((DataGrid)e.Item.Parent.Parent).Items[index].BackColor = Color.Transparent;
				}				
				e.Item.BackColor = Color.Aqua;
				txtSelectIndex.Text = SYDAFENString.ToString(e.Item.DataSetIndex);

				System.Web.UI.Control identityLabel = e.Item.FindControl("EliminationRelateID");
				string identity = ((System.Web.UI.WebControls.Label)identityLabel).Text;
				// The table is rebound so that State marks only the chosen relation, and the ID is
				// saved for Button1_Click.
				this.InitTalbeData(identity);
				SetAssistantData("BalanceSearch","EliminationRelateID",identity);

				MessageLabel.Text = "";
			}
		}

		/// <summary> 
		/// 开始对帐
		/// </summary> 
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			//验证是否输入了年
			if(this.periodCtrl.IsRightYear() == false)
			{
				// The year is checked first; an invalid year ends the click with a message box and
				// no navigation.
				Response.Write(Common.Util.CommonFunction.WinMsgBox("请输入正确的年份！"));
				return;
			}

			//获取样本ID
			string sampleID=this.GetAssistantData("BalanceSearch","SampleID");
			//获取抵销关系id;
			string eliminationRelateID=this.GetAssistantData("BalanceSearch","EliminationRelateID");
			//获取样本类型;
			string sampleClass=this.GetAssistantData("BalanceSearch","SampleClass");
			//获取当前期间;必须每次读取
			string period=this.periodCtrl.ReturnPeriod;

			// A null or empty ID means no row has been chosen yet in this session of the page.
			if(eliminationRelateID == null || "".Equals(eliminationRelateID))
			{
				Response.Write(Common.Util.CommonFunction.WinMsgBox("请选择一条抵销关系！"));
				return;
			}

			// Reconciliation saves the period and redirects with the raw query values.
			// Self-reconciliation instead writes a script that opens a new window, with
			// URL-encoded values, the session firm code list and IsSelf=T.
			if(drpBanlanceType.SelectedItem.Value.Equals("Balance"))
			{
				this.SetAssistantData("BalanceSearch","Period",period);
				Response.Redirect("../../aspx/Balance/BalanceRelation.aspx?SampleID="+sampleID+"&EliminationRelateID="+eliminationRelateID+"&Period="+period);
			}
			else
			{
				//在新窗口打开自对帐结果界面
				string scriptString = "<script>window.open('../../aspx/Balance/BalanceResult.aspx?SampleID="+HttpUtility.UrlEncode(sampleID)+"&EliminationRelateID=" +
					HttpUtility.UrlEncode(eliminationRelateID) + "&Period="+HttpUtility.UrlEncode(period)+"&FirmCodeList=" + HttpUtility.UrlEncode(GetSessionStringValue(SESSION_FIRMCODE))+"&IsSelf=T','_blank','location=no,menubar=no,toolbar=no,resizable=yes')</script>";
				Response.Write(scriptString);	
			}

		}

		/// <summary> 
		/// 返回
		/// </summary> 
		protected void Button2_ServerClick(object sender, System.EventArgs e)
		{
			// Goes back to the sample list with an empty SampleID.
			Response.Redirect("../../aspx/Balance/SampleList.aspx?SampleID=");
		}
		

		

	}//end of class 
}//end of namespace
