/*
 * Shows the audit formulas of one sample table in a grid, with a drop-down list for switching
 * between the samples the firm can use. OnInit runs InitializeTable first, so the grid's columns
 * and delete handler are rebuilt on every request, postbacks included. On the first load,
 * Page_Load takes the sample ID either from the session (when coming back from the edit page) or
 * from InitDDL. InitDDL binds the list, restores the remembered selection and fills the
 * sample-type label. InitFormCtr then loads and binds the formulas for that ID. A change in the
 * list writes the ID and index into two session keys that the next first load reads, and a delete
 * rebinds the grid after a stamp-checked removal.
 */
using System;
using System.Drawing;
using System.Resources;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.SystemFramework.UserException;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.aspx.Audit
{
	/// <summary>
	/// AuditFormulaList 的摘要说明。
	/// </summary>
	public class AuditFormulaList : SELSARO.SYDAFEN.Web.common.PageBase
	{
		#region controls
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.DropDownList DDLSample;
		protected System.Web.UI.WebControls.Label txtSampleType;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_AuditFormulaList;
		#endregion
		private System.Resources.ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
		/// <summary>
		/// 页面加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			FunctionCode="AuditList";
			//-----（执行流程）
			//1、检查有无参数设置
			//2、设置页面参数变量

			if (!IsPostBack)
			{
				string sampleID="";

				// The two session keys are written only by DDLSample_SelectedIndexChanged, so they
				// are present only after the user has picked a sample during this session.
				if(Session["AuditList_SampleID"]!=null)
				{
					//从编辑页返回,取下拉列表框中的选定值
					sampleID=Convert.ToString(Session["AuditList_SampleID"]);
					// InitDDL must still run to rebind the list and restore the selection. Its
					// return value is dropped because it reads the same session key and would
					// return the same ID.
					this.InitDDL() ;
				}
				else
				{
					//第一次进入页面
					sampleID=InitDDL() ;
				}

				//-----（2）初始化控件
				InitFormCtr(sampleID);
			}
		}

		/// <summary>
		/// 初始化控件
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode="AuditList";
			InitializeComponent();
			InitializeTable();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{
		}
		#region 列表初始化操作
		/// <summary>
		/// 初始化列表
		/// </summary>
		/// <param name="sampleID"></param>
		private void InitFormCtr(string sampleID)
		{
			// Records the sample ID under the "AuditList"/"SampleID" key, so each rebind,
			// including the one after a delete or a list change, overwrites the earlier value.
			SetAssistantData("AuditList","SampleID",sampleID);

			AuditFormulaData anDateInfo = new AuditFormulaData();
			AuditFormulaDefineSystem anFormSys = new AuditFormulaDefineSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
			anDateInfo = anFormSys.GetAuditFormulaDataBySampleID(sampleID);
			
			UC_AuditFormulaList.DataSource    = anDateInfo;
			// The grid binds to the table named "HB_AuditFormula" in the returned set, so the
			// lookup result must contain a table with that name.
			UC_AuditFormulaList.DataMember    = anDateInfo.Tables["HB_AuditFormula"].TableName;
			UC_AuditFormulaList.DataBind();
		}
		
		
		/// <summary>
		/// 加载当前样表样表名称
		/// </summary>
		private string InitDDL()
		{
			string theFirmCode=GetSessionStringValue(SESSION_FIRMCODE);
			SampleAttribSystem sampleAttribSystem=new SampleAttribSystem (GetSessionStringValue(SESSION_ACCCONNSTR) );
			SampleAttribData sampleData=new SampleAttribData();
			// Only samples usable by the session's firm are listed. The display text comes from
			// SName and the value from SampleAttribID.
			sampleData=sampleAttribSystem.GetCanUsedSampleByFirmID(theFirmCode);
			DDLSample.DataSource =sampleData;
			DDLSample.DataTextField="SName";		
			DDLSample.DataValueField ="SampleAttribID";
			DDLSample.DataBind();

			string theID=null;
			if(Session["AuditList_SampleID"]!=null)
			{
				int k=Convert.ToInt32(Session["AuditList_SelectIndex"]);
				theID=Convert.ToString(Session["AuditList_SampleID"]);
				// Restores the selection by the stored index, not by the stored ID. This assumes
				// the rebound list has the same order as when the index was saved; an index past
				// the end of the list throws.
				this.DDLSample.Items[Convert.ToInt32(Session["AuditList_SelectIndex"])].Selected=true;
			}
			else
			{
				// The freshly bound list is read here. When it has no items, SelectedValue is an
				// empty string rather than null, so the emptiness check below raises error 1302.
				if((DDLSample.SelectedValue==null))
					theID=Convert.ToString(sampleData.Tables["SampleAttrib"].Rows[0]["SampleAttribID"]);
				else 
					theID=DDLSample.SelectedValue;
			}
			//数据检测，为空代表样表不存在,添加时主页面判断样表为空则不给添加公式
			if(theID.Equals(""))
			{
				CommonException exp=new CommonException(1302);//样表不存在,不能添加审核公式
				throw exp;
			}
			//根据合并样表id取样表类型
			InitSampleType(theID);
			// The caller uses this ID both for binding the grid and, on the first visit, as the
			// page's current sample.
			return theID;
		}
		
		/// <summary>
		/// 根据合并样表id取样表类型
		/// </summary>
		/// <param name="sampleID"></param>
		private void InitSampleType(string sampleID)
		{
			SampleAttribSystem sampleStyleSys = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			SampleAttribData sampleInfo = new  SampleAttribData();
			// The sample ID must be numeric; Convert.ToInt32 throws on any other text. Only the
			// first row of the result is read.
			sampleInfo = sampleStyleSys.GetSampleAttribByID(System.Convert.ToInt32(sampleID) );
			string theSampleType= Convert.ToString(sampleInfo.Tables["SampleAttrib"].Rows[0]["SType"]);
			// Maps the type code to a label: D is daily, Y yearly, H half-yearly and M monthly.
			// Every other value, including an empty one, falls through to quarterly.
			if(  theSampleType == "D")
				txtSampleType.Text = "日报";
			else if( theSampleType == "Y")
				txtSampleType.Text = "年报";
			else if( theSampleType =="H")
				txtSampleType.Text = "半年报";
			else if( theSampleType == "M")
				txtSampleType.Text = "月报";
			else
				txtSampleType.Text = "季报";
		}
		#endregion
		
		#region 表格样式设置
		/// <summary>
		/// 初始化表格
		/// </summary>
		private void InitializeTable()
		{
			// The handler is attached on every request. Without it, the delete click raised on a
			// postback would reach no code.
			this.UC_AuditFormulaList.OnItemCommandHandler +=  new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(ItemCommand);
     		
			System.Web.UI.WebControls.TemplateColumn tcSampleID;
			System.Web.UI.WebControls.TemplateColumn tcStamp;
			System.Web.UI.WebControls.TemplateColumn tcOperator;
			
			//表格栏位的定义

			//样表编码
			tcSampleID = this.UC_AuditFormulaList.AddDataColumn("");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)tcSampleID.ItemTemplate).BindColumnCaption = "SampleID";
			// Hidden column that only carries SampleID in each row.
			tcSampleID.Visible = false;
			
			//时间戳
			tcStamp = this.UC_AuditFormulaList.AddDataColumn("");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)tcStamp.ItemTemplate).BindColumnCaption = "Stamp";
			// Hidden column holding each row's Stamp. ItemCommand reads its label and passes it to
			// the delete, so the column must stay in the grid even though it is not shown.
			tcStamp.Visible = false;
			
			//操作按钮列
			tcOperator = UC_AuditFormulaList.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif","删除此条公式","您确认删除此条审核公式么？","Cancel");
			// tcOperator is reassigned here, so the template settings below apply to the modify
			// column only. Its script opens the definition page in a new window and returns false,
			// so the click itself does not post back.
			tcOperator = UC_AuditFormulaList.AddImageButtonColumn("../../../image/sydafen/Table/Modify.gif","更改","UpdateAudit") ;
			((SELSARO.SYDAFEN.Web.modules.component.ImageButtonColumnTemplate)tcOperator.ItemTemplate).EventName = "OnClick";
			((SELSARO.SYDAFEN.Web.modules.component.ImageButtonColumnTemplate)tcOperator.ItemTemplate).ScriptBlock ="javascript:window.open('DefineAuditFormula.aspx?Type=U&SampleID=%SampleID%&FormulaID=%FormulaID%','_blank','location=no,menubar=no,toolbar=no,resizable=yes,width='+screen.width+',height='+screen.height +',top=0,left=0');return false;";

			//公式编码
			System.Web.UI.WebControls.TemplateColumn tcFormulaID;
			tcFormulaID = this.UC_AuditFormulaList.AddDataColumn("公式编码");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)tcFormulaID.ItemTemplate).BindColumnCaption = "FormulaID";
			
			//审核公式名称
			System.Web.UI.WebControls.TemplateColumn tcFormulaName;
			tcFormulaName = this.UC_AuditFormulaList.AddDataColumn("审核公式名称");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)tcFormulaName.ItemTemplate).BindColumnCaption = "FormulaName";
			
            //display中显示的内容,value中的值传入到数据库,应该与非验证公式保持一致			
            String[] displayArr={"0", "警告" ,"1", "错误" };						
			System.Web.UI.WebControls.TemplateColumn tcMsgLayer;
			// The array alternates stored value and shown text: 0 is shown as a warning and 1 as
			// an error.
			tcMsgLayer = this.UC_AuditFormulaList.AddDataColumn("处理级别",displayArr);
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)tcMsgLayer.ItemTemplate).BindColumnCaption = "MsgLayer";
			// Uses SampleID as the grid's identity column.
			UC_AuditFormulaList.IdentityColumnCaption = "SampleID";
		}
		#endregion
		
		#region 表格事件处理
		/// <summary>
		/// 表格列表删除操作
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Any other command name is ignored.
			if (e.CommandName == "Cancel") 
			{
				//根据选取的公式ID、时间戳更新主体;			
				//检查列表选取的记录
				Control tempControl = e.Item.FindControl ("FormulaID");
				// Prefixing with an empty string turns a null label text into an empty ID rather
				// than failing.
				string formulaID = Convert.ToString ("" + ((System.Web.UI.WebControls.Label) tempControl).Text);
				tempControl = e.Item.FindControl("Stamp");
				string theStamp = Convert.ToString("" + ((System.Web.UI.WebControls.Label) tempControl).Text); 

				bool result=false;
				AuditFormulaDefineSystem audFormSys = new AuditFormulaDefineSystem (GetSessionStringValue(SESSION_ACCCONNSTR));
				// The stored stamp is passed together with the formula ID. A false result means
				// the row no longer matches that stamp, so nothing was deleted.
				result=audFormSys.DeleteAuditFormulaData(formulaID,theStamp) ;
				if (result)
				{
					SetPageTip(SYDAFENString.Trim("删除成功！"));
					// Rebinds using the list's current value, so the grid stays on the sample the
					// user is viewing.
					this.InitFormCtr(this.DDLSample.SelectedValue) ;
				}
					
				else	//时间戳错误，数据被修改
				{
					// Writes a message-box script straight into the response instead of using the
					// page tip used on success.
					Response.Write(CommonFunction.WinMsgBox("由于数据被其他用户更改，建议刷新页面并查看新的公式内容后再进行删除操作！" ));
				}
								
			}
		}
		#endregion
		
		#region 实现其他功能

		/// <summary>
		/// 当样表更改,重绑数据表格并重新生成样表id
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void DDLSample_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// These keys are what Page_Load and InitDDL read on the next first load, to return to
			// this sample and list position.
			Session["AuditList_SampleID"]=this.DDLSample.SelectedValue;	//使用返回
			Session["AuditList_SelectIndex"]=this.DDLSample.SelectedIndex;
			//重新绑定表格
			InitFormCtr(this.DDLSample.SelectedValue);
			//重生成样表类型
			InitSampleType(DDLSample.SelectedValue);
		}

		#endregion
	}
}
