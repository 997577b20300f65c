/*
 * Sets up and runs an index search that lays firms, or one firm sort, along X and time along Y. On
 * the first load it reads the sample and search settings from the query string. It fills the index
 * tree for that sample and records the settings with SetAssistantData. If a saved parameter set of
 * a matching kind is named, it also pre-fills the form from that set. On later postbacks the
 * buttons call BuildSearchePara, which reads those values back through GetAssistantData. The
 * search button then passes the result to the report page through the session, and the save button
 * updates or inserts it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component; 
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Enum; 

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	public class IndexSearchesByFirmTimeIndex : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form;
		protected System.Web.UI.WebControls.Button btnSearches; 
		protected System.Web.UI.WebControls.Button btnSaveSearches;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleType;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtSearchesTable;
		protected System.Web.UI.WebControls.Label lblSearchesType;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.CheckBox chkYIsTotal;

		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSIndex; 


		/// <summary>
		/// Connection string taken from the session; it is refilled in Page_Load and in
		/// BuildSearchePara because page fields start empty on every request.
		/// </summary>
		string strConn;
		protected System.Web.UI.WebControls.TextBox txtFirmRefValue;
		/// <summary>
		/// Source of the localized message texts, such as "Error.ParaIsNull" and
		/// "Info.SaveSuccess".
		/// </summary>
		ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;


		/// <summary>
		/// Start and end of the time range: CurrentTime is filled from TimeArray rows 0 and 1 when
		/// loading, and ReturnPeriod is read back when building the parameters.
		/// </summary>
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlStart;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlEnd;
		protected System.Web.UI.WebControls.Button btnSaveSeraches;
		


		/// <summary>
		/// Only the first request initializes the form; on a postback the firm text box is restored
		/// from the stored "FirmRefValue"/"Name" entry instead.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置初始化页的用户代码
			if (!IsPostBack)
			{

				strConn = GetSessionStringValue(SESSION_ACCCONNSTR);


				 string strSampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
				 string strSampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
				 string strSearchesTable = SYDAFENString.ToString(Request.Params["SearchesTable"]);
				 string strSampleType = SYDAFENString.ToString(Request.Params["SampleType"]);
				 string strSearchesType = SYDAFENString.ToString(Request.Params["SearchesType"]);
				 // A value above zero means an existing saved parameter set is being edited; it
				 // decides both the pre-fill below and whether saving updates or inserts.
				 int nIndexSearchesParaID = SYDAFENString.ToInt(Request["IndexSearchesParaID"]);

				 String strFirmSortCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));

				 int nSampleID = SYDAFENString.ToInt(strSampleID);

				 // Without a sample ID nothing else on the page can be loaded, so an empty value
				 // stops the request with a CommonException carrying the localized message.
				 if(strSampleID==""||strSampleID.Equals(null))
				 {
					CommonException rex = new CommonException();
					rex.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw rex;
				 }

			     IndexDefineSystem indexDefineSys=new IndexDefineSystem(strConn);
				 // Loads the index definitions for this sample that feed the selection tree; the
				 // "complex" argument is passed through as-is.
				 SELSARO.SYDAFEN.Common.Data.IndexData nIndexData  = indexDefineSys.GetDefineIndexNeedDataBySampleID ( nSampleID ,"complex");
				 

				 this.SetIndexTreeListSelect(nIndexData);

				 periodCtrlStart.UCSelfName = "periodCtrlStart";
				 periodCtrlEnd.UCSelfName = "periodCtrlEnd";

				 periodCtrlStart.SampleType = strSampleType;
				 periodCtrlEnd.SampleType = strSampleType;

				 txtSampleName.Text = strSampleName;
				 txtSearchesTable.Text = strSearchesTable;
				 txtSampleType.Text = strSampleType;

				 // The exact, case-sensitive value "Normal" keeps the two total checkboxes usable;
				 // any other value, including "normal" or an empty string, disables them.
				 if(strSearchesType!="Normal")
				 {
					chkXIsTotal.Enabled = false;
					chkYIsTotal.Enabled = false;
				 }
				 // These entries carry the first-load settings into later postbacks:
				 // BuildSearchePara reads SampleID and AnalyType, and the save handler reads
				 // IndexSearchesParaID.
				 SetAssistantData("SampleAttrib","SampleID",strSampleID);
				 SetAssistantData("SampleAttrib","SampleType",strSampleType);
				 SetAssistantData("Searches","AnalyType",strSearchesType);
				 SetAssistantData("Searches","IndexSearchesParaID",nIndexSearchesParaID.ToString());


				 if(nIndexSearchesParaID>0)
				 {
					 SearchesTypeEnum.IndexSearchesParaInfo strIndexSearchesParaInfo=new SearchesTypeEnum.IndexSearchesParaInfo();
					 strIndexSearchesParaInfo = new IndexSearchesSystem(strConn).GetIndexSearchesParaInfoByID(nIndexSearchesParaID,strFirmSortCode);

				
					// A loaded set is applied only if it is a firm-by-time or firm-sort-by-time
					// search for the same analysis type and sample. Otherwise the form stays
					// empty, but the ID stored above still makes a save update that record.
					// int.Parse throws on a non-numeric sample ID.
					if((strIndexSearchesParaInfo.IndexSearchesType==SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmXTimeYIndex 
						|| strIndexSearchesParaInfo.IndexSearchesType==SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXTimeYIndex
						|| strIndexSearchesParaInfo.IndexSearchesType==SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmXTimeYIndex
						|| strIndexSearchesParaInfo.IndexSearchesType==SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXTimeYIndex)
						&& strIndexSearchesParaInfo.AnalyType == SearchesTypeEnum.GetAnalyTypeEnumByStringValue(strSearchesType)
						&& strIndexSearchesParaInfo.SampleID == int.Parse(strSampleID))
					{
                       
						 this.SetIndexRightListSelect(strIndexSearchesParaInfo);

						 // A firm-sort set keeps the whole sort ID list but shows only the name in
						 // row 0, column 1. Attribute "Sort" later makes GetSearchesType and
						 // BuildSearchePara choose the sort branch.
						 if(strIndexSearchesParaInfo.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort)
						 {
							if(strIndexSearchesParaInfo.FirmSortArray!=null)
							{
								
								SetAssistantData("FirmRefValue", "ID", strIndexSearchesParaInfo.FirmSortIDList);
								SetAssistantData("FirmRefValue", "Name", strIndexSearchesParaInfo.FirmSortArray[0,1]);
								SetAssistantData("FirmRefValue", "Attribute", "Sort");
								txtFirm.Text = strIndexSearchesParaInfo.FirmSortArray[0,1];
							}	 
						 }
						 else
						 {
							// A single-firm set stores row 0's code (column 0) and name (column
							// 1); attribute "Firm" selects the single-firm branch on save.
							if(strIndexSearchesParaInfo.FirmCodeArray!=null)
							{
								SetAssistantData("FirmRefValue", "Code", strIndexSearchesParaInfo.FirmCodeArray[0,0]);
								SetAssistantData("FirmRefValue", "Name", strIndexSearchesParaInfo.FirmCodeArray[0,1]);
								SetAssistantData("FirmRefValue", "Attribute", "Firm");
								txtFirm.Text = strIndexSearchesParaInfo.FirmCodeArray[0,1];
							}
						}

						 // Row 0 holds the start period and row 1 the end period, the same 2x1
						 // layout that BuildSearchePara writes.
						 periodCtrlStart.CurrentTime = strIndexSearchesParaInfo.TimeArray[0,0];
						 periodCtrlEnd.CurrentTime = strIndexSearchesParaInfo.TimeArray[1,0];

						 periodCtrlStart.DataBind();
						 periodCtrlEnd.DataBind();


						 // Stored flags are compared case-insensitively, so "y" also checks the
						 // box; any other value leaves it unchecked.
						 if(strIndexSearchesParaInfo.XAxesIsTotal.ToUpper()=="Y")
							chkXIsTotal.Checked = true;

						 if(strIndexSearchesParaInfo.YAxesIsTotal.ToUpper()=="Y")
						    chkYIsTotal.Checked = true;

					}

				 }

				
				// Bound last, after both the tree source and the optional right-hand list of
				// already chosen indexes have been set.
				this.TreeLSIndex.DataBind();

			   
				 
			}
			else
				txtFirm.Text = GetAssistantData("FirmRefValue", "Name");
			
		}

		#region Web窗体设计器生成的代码
		/// <summary>
		/// FunctionCode is assigned before base.OnInit runs.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			FunctionCode = "IndexSearches";
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		
		}
		#endregion

		/// <summary>
		/// Shows the indexes of a saved set as already chosen. For example, row
		/// {"12","3","A","Sales"} becomes text "Sales" with value "12&amp;3&amp;A". A set without
		/// indexes leaves the right-hand list unset.
		/// </summary>
		private void SetIndexRightListSelect(SearchesTypeEnum.IndexSearchesParaInfo para)
		{
			if(para.IndexArray==null)
				return;

			DataTable indexTable = new DataTable("SelectedIndex");
			DataColumnCollection cols = indexTable.Columns;

			cols.Add("IndexName",typeof(string));
			cols.Add("IndexValue",typeof(string));

			for(int i=0; i<para.IndexArray.GetLength(0); i++)
			{
				DataRow row = indexTable.NewRow();
 
				row["IndexName"] = para.IndexArray[i,3];
				row["IndexValue"] = para.IndexArray[i,0]
									+"&"+para.IndexArray[i,1]
									+"&"+para.IndexArray[i,2];
				indexTable.Rows.Add(row);
			}
		
			this.TreeLSIndex.DataRightListText= "IndexName";
			this.TreeLSIndex.DataRightListValue = "IndexValue";
			this.TreeLSIndex.DataSourceRightList = indexTable;
		}

		/// <summary>
		/// The tree is built from the sample's index data, and SelectRule "Index" is passed to the
		/// control.
		/// </summary>
		private void SetIndexTreeListSelect(IndexData indexData)
		{
			this.TreeLSIndex.DataSourceTree = new TreeViewBuilderIndex(indexData);
			this.TreeLSIndex.SelectRule = "Index";
		}

		/// <summary>
		/// The built parameters go into the session under "IndexSearchesParaInfo". The report URL
		/// carries no query values, so the session entry is the only thing handed over. A script
		/// written to the response then opens the report in a new window.
		/// </summary>
		protected void btnSearches_Click(object sender, System.EventArgs e)
		{          
			 
			SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo strIndexSearchesParaInfo =new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
			strIndexSearchesParaInfo = BuildSearchePara();
			Session.Add("IndexSearchesParaInfo", strIndexSearchesParaInfo);
		
					
			//查询
			string strPath="";
			strPath = "IndexSearchesRpt.aspx?";
			Response.Write("<script language=\"javascript\">window.open(\""+strPath+"\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
				

		}

		/// <summary>
		/// A stored parameter ID above zero updates that record; otherwise a new record is saved.
		/// The result is turned into a string and must equal "true" in any letter case. Any other
		/// result is appended to the failure message and shown in a message box.
		/// </summary>
		protected void btnSaveSearches_Click(object sender, System.EventArgs e)
		{
			SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo  strIndexSearchesParaInfo = new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo ();
			strIndexSearchesParaInfo = BuildSearchePara();
			IndexSearchesSystem  IndexSearchesSys = new IndexSearchesSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			int nIndexSearchesParaID = SYDAFENString.ToInt(GetAssistantData("Searches","IndexSearchesParaID"));
			string strUpdateResult;
			if(nIndexSearchesParaID>0)
			{

				strUpdateResult = SYDAFENString.ToString(IndexSearchesSys.UpdateIndexSearchesPara(strIndexSearchesParaInfo,nIndexSearchesParaID));


				if (strUpdateResult.ToLower() == "true")
				{
					SetPageTip( SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));  
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strUpdateResult)); 
				}
			}
			else
			{
				strUpdateResult = SYDAFENString.ToString(IndexSearchesSys.SaveIndexSearchesPara(strIndexSearchesParaInfo));


				if (strUpdateResult.ToLower() == "true")
				{
					SetPageTip( SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));  
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strUpdateResult)); 
				}

			}

			
		}
		/// <summary>
		/// Collects everything a search needs from the stored settings, the text boxes, the period
		/// controls, the tree selection and the checkboxes. int.Parse throws if the stored sample
		/// ID is missing or not numeric.
		/// </summary>
		private SearchesTypeEnum.IndexSearchesParaInfo BuildSearchePara()
		{
			strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
			String  strFirmSortCode = GetSessionStringValue(SESSION_FIRMCODE);

			int SampleID = int.Parse(GetAssistantData("SampleAttrib","SampleID"));
			string SampleType = SYDAFENString.ToString(this.txtSampleType.Text);
		

			SearchesTypeEnum.IndexSearchesParaInfo strIndexSearchesParaInfo=new SearchesTypeEnum.IndexSearchesParaInfo();
			strIndexSearchesParaInfo.SampleID = SampleID;
			strIndexSearchesParaInfo.SampleType = SampleType;
			strIndexSearchesParaInfo.SampleName = this.txtSampleName.Text;
			strIndexSearchesParaInfo.IndexSearchesType = this.GetSearchesType();

			// Only the exact attribute "Firm" means a single firm; "Sort", empty or any other
			// value falls to the firm-sort branch.
			if(GetAssistantData("FirmRefValue", "Attribute")=="Firm")
				strIndexSearchesParaInfo.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm;
			else
				strIndexSearchesParaInfo.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort;

			// For example, a type name T and firm name F give "T  F", with two spaces between; a
			// missing firm name leaves only the type name and the spaces.
			strIndexSearchesParaInfo.SearchesTypeName = SearchesTypeEnum.GetIndexSearchesTypeName(strIndexSearchesParaInfo.IndexSearchesType) + "  "
							+ SYDAFENString.ToString(GetAssistantData("FirmRefValue", "Name"));
			strIndexSearchesParaInfo.SearchesTableName = this.txtSearchesTable.Text;

			if(strIndexSearchesParaInfo.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort)
			{
				string firmSortIDList;
				firmSortIDList = GetAssistantData("FirmRefValue", "ID");
				// The firm-sort rows are fetched again from the stored ID list for this sample and
				// the session's firm code, rather than kept from the first load.
				strIndexSearchesParaInfo.FirmSortArray =  new IndexSearchesSystem(strConn).GetSelectedFirmSortArray(firmSortIDList,SampleID,strFirmSortCode);
				strIndexSearchesParaInfo.FirmSortIDList = firmSortIDList;
			}
			else
			{
				// A single firm gives a 1x2 array, so FirmCodeList holds just that one code.
				strIndexSearchesParaInfo.FirmCodeArray =  GetSelectedFirmData();
				strIndexSearchesParaInfo.FirmCodeList = strIndexSearchesParaInfo.FirmCodeArray[0,0];
			}

			// Index choices come from the tree control's right-hand list: the raw selection is
			// turned into the index array, and the right values become the ID list.
			string[,] nDataArray=this.TreeLSIndex.GetSelectedDataArray();
			strIndexSearchesParaInfo.IndexIDList = this.TreeLSIndex.GetRightValues();
			strIndexSearchesParaInfo.IndexArray=new IndexSearches().GetSelectedIndexDataArray(nDataArray); 
			strIndexSearchesParaInfo.SheetIDArray = new IndexSearchesSystem(strConn).GetSheetIDArray(strIndexSearchesParaInfo.SampleID);

			// Two rows of one column each: row 0 is the start period and row 1 the end period,
			// matching the pre-fill in Page_Load.
			string[,] timeArray={{periodCtrlStart.ReturnPeriod},{periodCtrlEnd.ReturnPeriod}};

			strIndexSearchesParaInfo.TimeArray = timeArray;


            string ss=GetAssistantData("Searches","AnalyType");
			strIndexSearchesParaInfo.AnalyType = SearchesTypeEnum.GetAnalyTypeEnumByStringValue(ss);
			// Checkbox states are saved as "Y" or "N", the form that Page_Load tests when
			// pre-filling.
			strIndexSearchesParaInfo.XAxesIsTotal = chkXIsTotal.Checked?"Y":"N";
			strIndexSearchesParaInfo.YAxesIsTotal = chkYIsTotal.Checked?"Y":"N";

			return strIndexSearchesParaInfo;
 
		}
		/// <summary>
		/// Uses the same rule as BuildSearchePara: only the exact attribute "Firm" gives the
		/// firm-on-X type, and anything else gives the firm-sort type.
		/// </summary>
		private SearchesTypeEnum.IndexSearchesTypeEnum GetSearchesType()
		{
			if(GetAssistantData("FirmRefValue", "Attribute")=="Firm")
				return SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmXTimeYIndex;
			else
				return SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXTimeYIndex;
		}

		/// <summary>
		/// Returns a 1x2 array with the stored firm code in column 0 and the stored name in column
		/// 1, the same shape Page_Load reads from FirmCodeArray.
		/// </summary>
		private string[,] GetSelectedFirmData()
		{
			string[,] hiddenValue=new string[1,2];

			hiddenValue[0,0]=GetAssistantData("FirmRefValue", "Code");
			hiddenValue[0,1]=GetAssistantData("FirmRefValue", "Name");

			return hiddenValue;
		}
	}
}
