/*
 * Prepares the index search page for consolidated samples. It fills a firm sort list and a list of
 * the samples the current firm can consolidate, pre-selecting the ones named in the request. The
 * request parameters that describe the search are carried forward as assistant data under
 * Searches, and the selected sample's name is saved under SampleValue, for later requests. A
 * comma-separated list of sample type codes, in the same order as the sample list, is written to a
 * text box. A client onchange call on the sample list is attached at PreRender on every request,
 * and a missing firm code in session stops the page with an exception.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Enum;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// ConsolidateSearchesGuid 的摘要说明。
	/// </summary>
	public class ConsolidateSearchesGuid : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Label Label6;
		/// <summary>
		/// Assigned only during the first request's Page_Load, so it stays null on postbacks.
		/// </summary>
		private string strConn;
		ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
	
	
		protected System.Web.UI.HtmlControls.HtmlForm SearchesGuidForm;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleType;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList drpSample;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtSearchesTable;
		protected System.Web.UI.WebControls.TextBox txtSampleTypeList;
		protected System.Web.UI.WebControls.Label lblSpan;
		protected System.Web.UI.WebControls.Label lblSame;
		protected System.Web.UI.WebControls.Label lblTimeIndex;
		protected System.Web.UI.WebControls.Label lblIndexTime;
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.Label lblLoop;
		protected System.Web.UI.WebControls.Label lblSortIndex;
		protected System.Web.UI.WebControls.Label lblIndexSort;
		protected System.Web.UI.WebControls.Label lblFix;
		protected System.Web.UI.WebControls.Label lblNormal;
		protected System.Web.UI.WebControls.DropDownList drpFirmSortName;
		protected System.Web.UI.WebControls.Label Label4;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

			if(!IsPostBack)
			{
				//Get connection string.
				strConn = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR);
				
				//	Get firm code.
				string strFirm = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_FIRMCODE);
				
				//Get user code.
				string strUserCode = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_USERCODE);
				
				//Get sample id.
				string strSampleID = SYDAFENString.ToString(Request["SampleID"]);
				
				//Get searches table name
				string strSearchesTableName = SYDAFENString.ToString(Request["SearchesTableName"]);

				//Get searches type.
				string strType = SYDAFENString.ToString(Request["IndexSearchesType"]);

				//Get analytype.
				string strAnalyType = SYDAFENString.ToString(Request["AnalyType"]);

				//FirmSortID to use.
				string strFirmSortID = SYDAFENString.ToString(Request["FirmSortID"]);

				//Get IndexSearchesParaTypeID
				string strIndexSearchesParaID = SYDAFENString.ToString(Request["IndexSearchesParaID"]);

				string sampleType;
				string sampleTypeList = "";


				// An empty firm code ends the request with a CommonException carrying the
				// Error.ParaIsNull text, before either list is bound.
				if (strFirm == "" || strFirm.Equals(null))
				{
					CommonException aexception = new CommonException();
					aexception.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw aexception;
				}

				//Bind firm sort list
				BindFirmSortList(strFirmSortID, strUserCode, strFirm);

				//Get can consolidation sample list.
				SampleAttribData attribData = new SampleAttribData();
				// Fetches the samples the firm can consolidate; their count is stored below even
				// when it is zero, unlike the values saved inside the row check.
				SampleEditSystem sampleEditSystem = new SampleEditSystem(strConn);
				attribData = sampleEditSystem.GetCanConsolidationSampleList(strFirm);

				#region Get sample type, and bind dropdownlist.

				int sampleCount = attribData.Tables["SampleAttrib"].Rows.Count;
				SetAssistantData("Searches",
					"OwnSampleCount",
					sampleCount.ToString());

				
				DataTable dt = attribData.Tables["SampleAttrib"];
				int rowCount = dt.Rows.Count;
				// With no samples, the list stays empty, and none of the text boxes or Searches
				// values below are set.
				if(rowCount > 0)
				{
					for(int i = 0; i < rowCount; i++)
					{
						string name = SYDAFENString.ToString(dt.Rows[i]["SName"]); 
						string id = SYDAFENString.ToString(dt.Rows[i]["SampleAttribID"]);
						// Type codes are appended in row order, so the n-th code matches the n-th
						// list item; rows of types Y, M, Y give "Y,M,Y".
						sampleType = SYDAFENString.ToString(dt.Rows[i]["SType"]);
						if(sampleTypeList == "")
							sampleTypeList = sampleType;
						else
							sampleTypeList = sampleTypeList + "," + sampleType;
						ListItem aitem = new ListItem(name, id);
						this.drpSample.Items.Add(aitem);
						// The item whose id equals the requested SampleID is selected and its type
						// name shown; if none matches, no item is marked and the type box stays
						// empty.
						if(id.Equals(strSampleID))
						{
							aitem.Selected = true;
							txtSampleType.Text = SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.FindAttribTypeEnum(sampleType));
						}
					}

					//Set default sample.
					if(rowCount > 0 && SYDAFENString.IsNull(strSampleID))
					{
						// With no SampleID in the request, the first sample becomes the default
						// and the type of row 0 is shown.
						drpSample.Items[0].Selected = true;
			
						sampleType = SYDAFENString.ToString(dt.Rows[0]["SType"]);
	
						txtSampleType.Text = SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.FindAttribTypeEnum(sampleType));
					}
			
					txtSampleTypeList.Text = sampleTypeList;
					txtSearchesTable.Text = strSearchesTableName;
					// When no item is marked, the dropdown's SelectedItem falls back to the first
					// item, so Name holds the first sample's text if the requested SampleID
					// matched nothing.
					SetAssistantData("SampleValue",
						"Name",
						SYDAFENString.ToString(drpSample.SelectedItem.Text));
					SetAssistantData("Searches",
						"Type",
						strType);
					SetAssistantData("Searches",
						"AnalyType",
						strAnalyType);
					SetAssistantData("Searches",
						"IndexSearchesParaID",
						strIndexSearchesParaID);
					SetAssistantData("Searches",
						"FirmSortID",
						strFirmSortID);
				}
				#endregion
			}
		}

		/// <summary>
		/// Bind firm sort list.
		/// </summary>
		/// <param name="strDefaultFirmSortID"></param>
		/// <param name="strUserCode"></param>
		/// <param name="strFirmCode"></param>
		private void BindFirmSortList(string strDefaultFirmSortID, 
			string strUserCode, 
			string strFirmCode)
		{
			// Lists every applied root firm sort, with SortID as the value and SortName as the
			// text, and marks the one matching the default id; if none matches, the dropdown shows
			// its first item.
			FirmSortSystem firmSortSystem = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmSortData firmSortData = firmSortSystem.GetAllApplyedRoot();

			int count = firmSortData.Tables["FirmSort"].Rows.Count;
			DataRow arow;
			for(int i = 0;i<count;i++)
			{
				arow = firmSortData.Tables["FirmSort"].Rows[i];
				ListItem aItem = new ListItem();
				aItem.Value = SYDAFENString.ToString(arow["SortID"]);
				aItem.Text = SYDAFENString.ToString(arow["SortName"]);
				drpFirmSortName.Items.Add(aItem);
				if(aItem.Value.Equals(strDefaultFirmSortID))
				{
					aItem.Selected = true;
				}
			}
		}

		#region Web form designer generated code
		override protected void OnInit(EventArgs e)
		{
			FunctionCode = "ConsolidateSearches";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.PreRender += new EventHandler(Frm_PreRender);
		}
		#endregion

		#region Event handlers.

		/// <summary>
		/// Runs on every request, postbacks included, and adds an onchange attribute that calls the
		/// client function drpSample_OnClick when the sample selection changes.
		/// </summary>
		protected void Frm_PreRender(Object sender, EventArgs e)
		{
			drpSample.Attributes.Add("onchange","drpSample_OnClick()");
		}
		#endregion	
			
	}
}
