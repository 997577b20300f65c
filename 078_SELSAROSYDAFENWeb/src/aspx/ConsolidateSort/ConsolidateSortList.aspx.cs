/*
 * Lists the consolidation sorts of one sample and one firm sort in a grid, and lets the user
 * delete a sort or open related pages. The grid's columns and command handler are built in OnInit
 * on every request. Its data is loaded only on the first request, from the SampleID and FirmSortID
 * in the request. Those two ids are saved as assistant data so that a delete posted back from the
 * grid can find them again and reload the list once the business layer has removed the row. Each
 * row carries hidden ID, FirmSortID, SampleID and SortStamp values, which the links and the delete
 * command read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SelsaRo.U8.Framework.Login.UI;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
	/// <summary>
	/// ConsolidateSortList 继承自 PageBase 
	/// <see href="../../../common/PageBasePg.html">PageBase.</see> 
	/// </summary>
	public class ConsolidateSortList : SELSARO.SYDAFEN.Web.common.PageBase
	{		
		/// <summary>
		/// Grid with one row per consolidation sort; InitializeTable defines its columns, and
		/// Page_Load or Delete supplies its rows.
		/// </summary>
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi TableCtlNoNavi_ConsolidateSort;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.DropDownList DropDownList_SampleName;
		protected System.Web.UI.WebControls.DropDownList DropDownList_FirmSortName;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label lblConsoSortList;
		
		/// <summary>
		/// Source of the localized column captions, tooltips, confirmation text and failure message
		/// used in InitializeTable and Delete.
		/// </summary>
		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtFirmSortName;

		public ConsolidateSortList()
		{
		}

		private void JudgeLogin()
		{
			//得到登录平台上的登录上下文
			clsLogin objLogin =new clsLogin();

			bool isSucceed = false;
			try
			{
				string appServer,optDate,dataSourc,unitId,loginSerial;
				appServer = GetSessionStringValue(SESSION_APPSERVER);
				optDate = GetSessionStringValue(SESSION_LOGINDATE);
				dataSourc = GetSessionStringValue(SESSION_DATASOURCE);
				unitId = GetSessionStringValue(SESSION_ACCID);
				loginSerial = GetSessionStringValue(SESSION_LOGINSERIAL);
				// An empty data source falls back to the account id alone; otherwise the two are
				// joined with an at sign, so "srv" and "001" give "srv@001".
				if(dataSourc.Equals(""))
					dataSourc = unitId;
				else
					dataSourc = dataSourc +"@"+unitId;
				isSucceed = objLogin.login( "CR" ,"<login-user>","<login-password>",appServer,optDate,dataSourc,loginSerial);
				CommonException ta = new CommonException();
				ta.ErrorCause = "appserver:" + appServer;
				ta.ErrorResolve = "OptDate:" + optDate;
				ta.ErrorTitle = "datasource:" + dataSourc + ",loginSerial:" + loginSerial;
				throw ta;
			}
			catch(Exception)
			{
				CommonException aexception = new CommonException();
				aexception.ErrorCause = "后台登陆异常。"+objLogin.ErrDescript;
				aexception.ErrorResolve = "请重试";
				aexception.ErrorTitle = "后台登陆异常";
				throw aexception;
			}
		}


		#region Handle page event.
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Everything below runs only on the first request; on postbacks the controls keep
			// their previous state, and only Delete rebinds the grid.
			if(!IsPostBack)
			{
				#region Get arguments.

				string firmCode;
				string firmSortIDSelected;
				string sampleIDSelected;
				// The firm code comes from session, while the sample and firm sort ids come from
				// the request.
				firmCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));
				firmSortIDSelected = SYDAFENString.ToString(Request["FirmSortID"]);

				sampleIDSelected = SYDAFENString.ToString(Request["SampleID"]);
				// Saved so that ItemCommand and Delete, which run on later postbacks without these
				// request values, can recover the sample and firm sort.
				SetAssistantData("ConsolidateSortList","SampleID",sampleIDSelected);
				SetAssistantData("ConsolidateSortList","FirmSortID",firmSortIDSelected);
				#endregion
				

				//Get consolidate sort list.
				ConsolidateSortData data;
				
					ConsolidateSortSystem consolidateSortSystem = new ConsolidateSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					// int.Parse needs SampleID to be a numeric string, so a missing or non-numeric
					// value throws before any query runs; the firm sort id and firm code are
					// passed as strings.
					data = consolidateSortSystem.GetConsolidateSortListBySampleAndFirmSort(int.Parse(sampleIDSelected),firmSortIDSelected,firmCode);

					// With at least one sort, the sample name is taken from the first row and the
					// grid is bound; with none, the grid stays unbound and the name comes from the
					// sample's own attributes.
					if(data.Tables["ConsolidateSort"].Rows.Count > 0)
					{
						DataRow arow = data.Tables["ConsolidateSort"].Rows[0];
						this.txtSampleName.Text = SYDAFENString.ToString(arow["SampleName"]);

						//Bind consolidate sort list.
						SortLsit_Bind(data);
					}
					else
					{
						// Row 0 is read without a count check, so this branch expects the
						// SampleAttrib table to hold a row for this id.
						SampleAttribSystem sampleAttrib = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
						SampleAttribData sampData = sampleAttrib.GetSampleAttribByID(int.Parse(sampleIDSelected));
						DataTable dt = sampData.Tables["SampleAttrib"];
						this.txtSampleName.Text = SYDAFENString.ToString(dt.Rows[0]["SName"]);
					}

					// The firm sort name is filled in both branches; FirmSortID must parse as an
					// Int32 here, although elsewhere it is passed on as a string.
					FirmSortSystem firmSort = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					FirmSortData firmsortData = firmSort.GetFirmSortByID(Int32.Parse(firmSortIDSelected));

					this.txtFirmSortName.Text = SYDAFENString.ToString(firmsortData.Tables["FirmSort"].Rows[0]["SortName"]);
			}

		}

		/// <summary>
		/// Queries through the two-argument helper, which takes no firm code, then points the grid
		/// at the ConsolidateSort table and binds it, the same way the overload below does.
		/// </summary>
		private void SortLsit_Bind(string strFirmCode,string strFirmSortIDSelected, string strSampleIDSelected)
		{
			ConsolidateSortData Tempdata;
				Tempdata = GetConsolidateSortListBySampleAndFirmSort(Int32.Parse(strSampleIDSelected),strFirmSortIDSelected);

				this.TableCtlNoNavi_ConsolidateSort.DataSource = Tempdata;
				this.TableCtlNoNavi_ConsolidateSort.DataMember = Tempdata.Tables["ConsolidateSort"].TableName;
				TableCtlNoNavi_ConsolidateSort.DataBind();

		}
		/// <summary>
		/// Binds the grid to the ConsolidateSort table of the given data set; that table must
		/// exist, since the Tables indexer yields null for an unknown name and TableName would then
		/// throw.
		/// </summary>
		private void SortLsit_Bind(SELSARO.SYDAFEN.Common.Data.ConsolidateSortData sortData)
		{
			TableCtlNoNavi_ConsolidateSort.DataSource = sortData;
			TableCtlNoNavi_ConsolidateSort.DataMember = sortData.Tables["ConsolidateSort"].TableName;
			TableCtlNoNavi_ConsolidateSort.DataBind();
		}

		
		/// <summary>
		/// Creates the business object on the session's account connection string and calls the
		/// query overload that takes no firm code.
		/// </summary>
		private ConsolidateSortData GetConsolidateSortListBySampleAndFirmSort(int sampleID,string strFirmSortIDSelected)
		{
			ConsolidateSortData data;

			ConsolidateSortSystem consolidateSortSystem = new ConsolidateSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			data = consolidateSortSystem.GetConsolidateSortListBySampleAndFirmSort(sampleID,strFirmSortIDSelected);

			return data;
		}
		
		#endregion

		#region Table control.
		/// <summary>
		/// Builds the grid's columns in display order: a modify link, a delete button, a
		/// report-first-data button, three hidden key columns, the sort name link, the father firm,
		/// the report-first flag, the creator, the create time and a hidden time stamp. The modify
		/// link and the sort name link both carry SampleID, ID and FirmSortID as keys; they point
		/// to ModifyConsolidateSort.aspx and ConSolidateInstanceList.aspx. The delete button raises
		/// the Delete command that ItemCommand handles.
		/// </summary>
		private void InitializeTable()	
		{
			//Set TableCtNoNavi_ConsolidateSort event.
			TableCtlNoNavi_ConsolidateSort.OnItemCommandHandler+=new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(ItemCommand);

			//Add HyperLinkColumn for Modify fuction.
			TemplateColumn templateColumnModify = 
				TableCtlNoNavi_ConsolidateSort.AddHyperLinkColumn("../../aspx/ConsolidateSort/ModifyConsolidateSort.aspx",
				"../../../Image/sydafen/Table/Modify.gif",
				resMgr.GetString("Sort.Modify"));
			//Set table key at modify column.
			((HyperLinkColumnTemplate)templateColumnModify.ItemTemplate).IdentityColumnCaptions = new string[]{"SampleID","ID","FirmSortID"};

			//Add ImageButton column for Delete function.
			TemplateColumn templateColumnDelete = 
				TableCtlNoNavi_ConsolidateSort.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif",
				resMgr.GetString("Sort.Delete"),
				resMgr.GetString("Sort.DeleteInfo"),
				"Delete");

			// On click, this button runs client script: it opens ReportFirstConsolidateData.aspx
			// in a new window, with the %SampleID% and %ID% markers in its query string, and its
			// return false stops the button from submitting the form.
			TemplateColumn templateColumnReportFirstData = TableCtlNoNavi_ConsolidateSort.AddImageButtonColumn(
					"../../../image/sydafen/Table/record.gif",
					resMgr.GetString("Content.ConsolidateSortReportFirstData"),
					"ReportFirstData");
			((ImageButtonColumnTemplate)templateColumnReportFirstData.ItemTemplate).EventName = "OnClick";
			((ImageButtonColumnTemplate)templateColumnReportFirstData.ItemTemplate).ScriptBlock 
				=  "javascript:window.open('ReportFirstConsolidateData.aspx?SampleID=%SampleID%&ConsolidateSortID=%ID%','_blank','fullscreen=0,location=no,menubar=no,toolbar=no,resizable=yes');return false;";

			// Hidden columns are not shown, but they still give each row its key values;
			// ItemCommand looks up the ID control of the clicked row.
			TemplateColumn templateColumnID = TableCtlNoNavi_ConsolidateSort.AddDataColumn("");
			((DataColumnTemplate)templateColumnID.ItemTemplate).BindColumnCaption = "ID";
			templateColumnID.Visible = false;

			TemplateColumn templateColumnFirmSortID = TableCtlNoNavi_ConsolidateSort.AddDataColumn("");
			((DataColumnTemplate)templateColumnFirmSortID.ItemTemplate).BindColumnCaption = "FirmSortID";
			templateColumnFirmSortID.Visible = false;

			TemplateColumn templateColumnSampleID = TableCtlNoNavi_ConsolidateSort.AddDataColumn("");
			((DataColumnTemplate)templateColumnSampleID.ItemTemplate).BindColumnCaption = "SampleID";
			templateColumnSampleID.Visible = false;
			
			//Bind consolidate sort name column.
			TemplateColumn templateColumnSortName = 
				TableCtlNoNavi_ConsolidateSort.AddHyperLinkDataColumn(resMgr.GetString("Content.ConsolidateSortName"),
				"../../aspx/ConsolidateSort/ConSolidateInstanceList.aspx"); 

			((HyperLinkDataColumnTemplate)templateColumnSortName.ItemTemplate).BindColumnCaption = "SortName";
			((HyperLinkDataColumnTemplate)templateColumnSortName.ItemTemplate).IdentityColumnCaptions = new string[]{"SampleID","ID","FirmSortID"};

			//Bind consolidate sort father firm column.
			TemplateColumn templateColumnFatherFirmName = TableCtlNoNavi_ConsolidateSort.AddDataColumn(resMgr.GetString("Sort.FatherFirm"));
			((DataColumnTemplate)templateColumnFatherFirmName.ItemTemplate).BindColumnCaption = "FirmName";

			//Bind consolidate sort report first column.
			string[] reportFirst = new string[]{"True","是","False","否"};
			// HasReportFirstData is displayed through the reportFirst array, which pairs True with
			// 是 (yes) and False with 否 (no).
			TemplateColumn templateColumnreportFirstData = 
				TableCtlNoNavi_ConsolidateSort.AddDataColumn(resMgr.GetString("Content.ConsolidateSortHasReportFirstData"),reportFirst);
			((DataColumnTemplate)templateColumnreportFirstData.ItemTemplate).BindColumnCaption = "HasReportFirstData";

			//Bind consolidate sort creater column.
			TemplateColumn templateColumnCreater = TableCtlNoNavi_ConsolidateSort.AddDataColumn(resMgr.GetString("Content.ConsolidateSortCreater"));
			((DataColumnTemplate)templateColumnCreater.ItemTemplate).BindColumnCaption = "Creater";

			//Bind consolidate sort create time column.
			TemplateColumn templateColumnCreateTime = TableCtlNoNavi_ConsolidateSort.AddDataColumn(resMgr.GetString("Content.ConsolidateSortCreateTime"));
			((DataColumnTemplate)templateColumnCreateTime.ItemTemplate).BindColumnCaption = "CreateTime";
			
			//Bind time stamp.
			TemplateColumn templateColumnTimeStamp = TableCtlNoNavi_ConsolidateSort.AddDataColumn("");
			((DataColumnTemplate)templateColumnTimeStamp.ItemTemplate).BindColumnCaption = "SortStamp";
			// The hidden SortStamp value is read from the clicked row and passed, together with
			// the sort ID, to DeleteConsolidateSortBySortID.
			templateColumnTimeStamp.Visible = false;

			//Table identifying lable.
			TableCtlNoNavi_ConsolidateSort.IdentityColumnCaptions = new string[]{"SampleID","ID","FirmSortID"};
		}

		/// <summary>
		/// Acts only on the Delete command and ignores other command names. The sample ID comes
		/// from assistant data saved in Page_Load, the firm code from session, and the sort ID and
		/// time stamp from Label controls in the clicked row.
		/// </summary>
		private void ItemCommand(object source,System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(e.CommandName == "Delete")
			{
				string sampleID = GetAssistantData("ConsolidateSortList","SampleID");
				string firmCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));
				Control c1 = e.Item.FindControl("ID");
				Control c2 = e.Item.FindControl("SortStamp");

				string sortID = SYDAFENString.ToString(((Label)c1).Text);
				string timeStamp = SYDAFENString.ToString(((Label)c2).Text);

				Delete(firmCode,sampleID,sortID,timeStamp);
			}
		}

		/// <summary>
		/// Deletes through the business layer. On success it reloads the list with the same sample,
		/// the FirmSortID saved in Page_Load and the firm code, then rebinds the grid so the
		/// removed row disappears.
		/// </summary>
		private void Delete(string firmCode,string sampleID,string sortID,string timeStamp)
		{
			ConsolidateSortSystem consolidateSortSystem = new ConsolidateSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			bool isSucceed = consolidateSortSystem.DeleteConsolidateSortBySortID(firmCode,sampleID,sortID,timeStamp);

			if(isSucceed)
			{
				//Retrieve consolidate sort.
				string firmSortID = this.GetAssistantData("ConsolidateSortList","FirmSortID");

				ConsolidateSortData data;
				
				ConsolidateSortSystem consolidateSortSystem1 = new ConsolidateSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// Int32.Parse expects the saved SampleID to be numeric, as Page_Load already
				// required when it first loaded the list.
				data = consolidateSortSystem1.GetConsolidateSortListBySampleAndFirmSort(Int32.Parse(sampleID),firmSortID,firmCode);

				TableCtlNoNavi_ConsolidateSort.DataSource = data;
				TableCtlNoNavi_ConsolidateSort.DataMember = data.Tables["ConsolidateSort"].TableName;
				TableCtlNoNavi_ConsolidateSort.DataBind();
				
			}
			else
			{
				// On failure, a message box script built from the Sort.DeleteFaild text is written
				// into the response, and the grid is not rebound.
				Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Sort.DeleteFaild")));
			}
		}
		#endregion
		
		#region Web Form designer generated code
		/// <summary>
		/// Columns and the item command handler are added on every request, postbacks included, so
		/// the grid can raise Delete for a row; FunctionCode is set before InitializeComponent,
		/// InitializeTable and the base OnInit run.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			FunctionCode = "ConsolidateSortList";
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
			this.ID = "PageBase";
		}
		#endregion
	}
}
