/*
 * Defines an index search with time on the X axis and either firms or firm categories on the Y
 * axis. On the first request, Page_Load reads the query parameters, fills the firm and
 * firm-category TreeListSelect controls and the period controls, and records sample and search
 * values through SetAssistantData. When IndexSearchesParaID is positive and the saved set matches
 * this page, it also restores that set into the controls. On postback, BuildSearchePara reads
 * those stored values and the controls back into an IndexSearchesParaInfo. Search hands that
 * object to IndexSearchesRpt.aspx through Session; Save updates the stored parameter ID if it is
 * positive and otherwise inserts a new set.
 */
namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	using System;
	using System.Data;
	using System.Resources;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Microsoft.Web.UI.WebControls;
	using System.Text;




	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Enum;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.WebControls;
	using SELSARO.SYDAFEN.SystemFramework.UserException;

	public class IndexSearchesByIndexTimeFirm : SELSARO.SYDAFEN.Web.common.PageBase
	{
        protected Button btnSaveSeraches;
		protected System.Web.UI.HtmlControls.HtmlForm Form;

		protected System.Web.UI.WebControls.Button btnSearches;
		protected System.Web.UI.WebControls.Button btnSaveSearches;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.TextBox txtSampleType;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtSearchesTable;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox txtIndexRefValue;
		protected System.Web.UI.WebControls.TextBox txtIndex;
		protected System.Web.UI.WebControls.Label lblSearchesType;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.RadioButtonList rbtFirmSpreadType;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.CheckBox chkYIsTotal;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlStart;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlEnd;
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirm;
		/// <summary>
		/// Fields do not survive postbacks, so BuildSearchePara reloads this from session instead
		/// of relying on Page_Load.
		/// </summary>
		private string strConn;
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirmSort;
		/// <summary>
		/// Supplies the localized error and save messages used below.
		/// </summary>
		private System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// All setup runs only on the first request. Later postbacks depend on the values
			// stored with SetAssistantData here.
			if (!IsPostBack)
			{
				strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
				string strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);

				string strSampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
				string strSampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
				string strSearchesTable = SYDAFENString.ToString(Request.Params["SearchesTable"]);
				string strSampleType = SYDAFENString.ToString(Request.Params["SampleType"]);
				int iSampleID = SYDAFENString.ToInt(strSampleID);

				string strAnalyType = SYDAFENString.ToString(Request.Params["SearchesType"]);

				// A positive value means a saved parameter set is restored further down; 0 leaves
				// the page at its defaults.
				int iIndexSearchesParaID = SYDAFENString.ToInt(Request["IndexSearchesParaID"]);

				// An empty SampleID is rejected before any lookup. The equality test with null
				// never succeeds, since SYDAFENString.ToString returns a string.
				if (strSampleID == "" || strSampleID.Equals(null))
				{
					CommonException vCommonException = new CommonException();
					vCommonException.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw vCommonException;
				}

				FirmData firmData = new IndexSearchesSystem(strConn).GetFirmExactDataBySampleID(iSampleID, strFirmCode);

				FirmSortData firmSortData = new FirmSortData();
				// The category data is fetched twice. The true call feeds the "TL" mode, which
				// fills the firm tree and the company list, and the false call feeds the "T" mode,
				// which fills the category tree.
				firmSortData = new IndexSearches().GetExactFirmSortDataForSearches(strConn, firmData, true);
				SetFirmTreeListSelect(firmData, firmSortData, "TL");

				//带明细
				firmSortData = new IndexSearches().GetExactFirmSortDataForSearches(strConn, firmData, false);
				SetFirmTreeListSelect(null, firmSortData, "T");

				periodCtrlStart.UCSelfName = "periodCtrlStart" ;
				periodCtrlEnd.UCSelfName = "periodCtrlEnd" ;
				periodCtrlStart.SampleType = strSampleType;
				periodCtrlEnd.SampleType = strSampleType;

				txtSampleName.Text = strSampleName;
				txtSearchesTable.Text = strSearchesTable;
				txtSampleType.Text = strSampleType;

				// Any analysis type other than "Normal" disables both total checkboxes.
				if(strAnalyType != "Normal")
				{
					chkXIsTotal.Enabled = false;
					chkYIsTotal.Enabled = false;
				}

				//设置助手
				SetAssistantData("SampleAttrib", "SampleID", strSampleID);
				// BuildSearchePara later reads SampleID back with int.Parse, so it must be stored
				// here as an integer string.
				SetAssistantData("SampleAttrib", "SampleType", strSampleType);
				SetAssistantData("Searches", "AnalyType", strAnalyType);
				// btnSaveSearches reads this back to choose between updating and inserting.
				SetAssistantData("Searches", "IndexSearchesParaID", iIndexSearchesParaID.ToString());

				//反调查询条件。
				if (iIndexSearchesParaID > 0)
				{
					Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
					indexSearchesParaInfo = new IndexSearchesSystem(strConn).GetIndexSearchesParaInfoByID(iIndexSearchesParaID, strFirmCode);
					// The saved set is applied only if it is a time/firm or time/firm-category
					// search with the same analysis type and the same sample. Otherwise the page
					// keeps its defaults.
					if (((indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirm) ||
						(indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirm) ||
						(indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirmSort) ||
						(indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirmSort)) &&
						(indexSearchesParaInfo.AnalyType == SearchesTypeEnum.GetAnalyTypeEnumByStringValue(strAnalyType)) &&
						(indexSearchesParaInfo.SampleID == int.Parse(strSampleID)))
					{
						// The spread type decides which control's right-hand list is refilled.
						if (indexSearchesParaInfo.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort)
						{
							//企业分类
							SetFirmSortRightListSelect(indexSearchesParaInfo);
						}
						else
						{
							//企业
							SetFirmRightListSelect(indexSearchesParaInfo);
						}

						//时间
						periodCtrlStart.CurrentTime = indexSearchesParaInfo.TimeArray[0, 0];
						// Row 0 holds the start period and row 1 the end period, the same layout
						// BuildSearchePara writes.
						periodCtrlEnd.CurrentTime = indexSearchesParaInfo.TimeArray[1, 0];
						this.periodCtrlStart.DataBind();
						this.periodCtrlEnd.DataBind();

						//合计X/Y轴
						if (indexSearchesParaInfo.XAxesIsTotal.ToUpper() == "Y")
							chkXIsTotal.Checked = true;
						// "y" and "Y" both count as checked.
						if (indexSearchesParaInfo.YAxesIsTotal.ToUpper() == "Y")
							chkYIsTotal.Checked = true;

						if (indexSearchesParaInfo.FirmSortIDList.Length > 0)
							rbtFirmSpreadType.SelectedIndex = 1;
						// Firm mode is checked last, so it wins when both lists are non-empty: a
						// set with FirmSortIDList "3" and FirmCodeList "A01" ends on index 0.
						if (indexSearchesParaInfo.FirmCodeList.Length > 0)
							rbtFirmSpreadType.SelectedIndex = 0;


						// Columns 0 to 3 of row 0 hold alias, type, is-total and name. Copying
						// them back into assistant data lets a later save keep the same index.
						if (indexSearchesParaInfo.IndexArray != null)
						{
							SetAssistantData("IndexRefValue", "IndexAlias", indexSearchesParaInfo.IndexArray[0, 0]);
							SetAssistantData("IndexRefValue", "Type", indexSearchesParaInfo.IndexArray[0, 1]);
							SetAssistantData("IndexRefValue", "IsTotal", indexSearchesParaInfo.IndexArray[0, 2]);
							SetAssistantData("IndexRefValue", "Name", indexSearchesParaInfo.IndexArray[0, 3]);
							txtIndex.Text = indexSearchesParaInfo.IndexArray[0, 3];
						}
					}
				}

				// Binding again here picks up any right-hand lists that the restore assigned after
				// SetFirmTreeListSelect had already bound.
				TreeLSFirm.DataBind();
				TreeLSFirmSort.DataBind();
			}
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			this.FunctionCode = "IndexSearches";
			// FunctionCode is assigned before InitializeComponent and base.OnInit.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ID = "PageBase";
			this.PreRender += new System.EventHandler(this.Frm_PreRender);
		}
		#endregion
		/// <summary>
		/// "T" fills only the category tree, and firmData is not read, so null may be passed. Any
		/// other value fills the firm tree from the categories and uses the Company table as the
		/// left list, showing cComAbbName and storing cComCode.
		/// </summary>
		private void SetFirmTreeListSelect(FirmData firmData, FirmSortData firmSortData, string type)
		{
			if (type != "T")
			{
				TreeLSFirm.DataSourceTree = FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
				TreeLSFirm.DataLeftListText = "cComAbbName";
				TreeLSFirm.DataLeftListValue = "cComCode";
				TreeLSFirm.DataSourceLeftList = firmData.Tables["Company"];
				TreeLSFirm.DataBind();
			}
			if (type == "T")
			{
				TreeLSFirmSort.DataSourceTree = FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
				TreeLSFirmSort.DataBind();
			}
		}
		/// <summary>
		/// Rebuilds the selected firms from FirmCodeArray, where column 0 is the code and column 1
		/// the name. A null array leaves the right list untouched.
		/// </summary>
		private void SetFirmRightListSelect(SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo para)
		{
			if (para.FirmCodeArray == null)
				return;

			DataTable dt = new DataTable("SelectedFirm");
			DataColumnCollection columnCollection = dt.Columns;
			columnCollection.Add("FirmName", System.Type.GetType("System.String"));
			columnCollection.Add("FirmCode", System.Type.GetType("System.String"));

			for (int i = 0; i < para.FirmCodeArray.GetLength(0); i++)
			{
				DataRow row = dt.NewRow();
				row["FirmName"] = para.FirmCodeArray[i, 1];
				row["FirmCode"] = para.FirmCodeArray[i, 0];
				dt.Rows.Add(row);
			}

			TreeLSFirm.DataRightListText = "FirmName";
			TreeLSFirm.DataRightListValue = "FirmCode";
			TreeLSFirm.DataSourceRightList = dt;
		}
		/// <summary>
		/// Names come from column 1 of FirmSortArray, but values come from the i-th entry of the
		/// comma-split FirmSortIDList. Both must be in the same order, and the list needs at least
		/// as many entries as the array has rows, or the index throws. For example, "3,7" with two
		/// rows gives values 3 and 7.
		/// </summary>
		private void SetFirmSortRightListSelect(SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo para)
		{
			if (para.FirmSortArray == null)
				return;

			DataTable dt = new DataTable("SelectedFirm");
			DataColumnCollection columnCollection = dt.Columns;
			columnCollection.Add("FirmName", System.Type.GetType("System.String"));
			columnCollection.Add("FirmCode", System.Type.GetType("System.String"));

			for (int i = 0; i < para.FirmSortArray.GetLength(0); i++)
			{
				DataRow row = dt.NewRow();
				row["FirmName"] = para.FirmSortArray[i, 1];
				row["FirmCode"] = para.FirmSortIDList.Split(System.Convert.ToChar(","))[i];
				dt.Rows.Add(row);
			}

			TreeLSFirmSort.DataRightListText = "FirmName";
			TreeLSFirmSort.DataRightListValue = "FirmCode";
			TreeLSFirmSort.DataSourceRightList = dt;
		}

		private void Frm_PreRender(object sender, System.EventArgs e)
		{
			// Makes each click on the radio list call the client-side function
			// rbtFirmSpreadType_OnClick.
			rbtFirmSpreadType.Attributes.Add("onclick", "rbtFirmSpreadType_OnClick()");
		}

		/// <summary>
		/// The parameters reach the report page through Session under "IndexSearchesParaInfo", so
		/// the URL carries no query string. The window is opened by script written into the
		/// response.
		/// </summary>
		protected void btnSearches_Click(object sender, System.EventArgs e)
		{
			SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
			indexSearchesParaInfo = BuildSearchePara();
			Session.Add("IndexSearchesParaInfo", indexSearchesParaInfo);
			string URL = "IndexSearchesRpt.aspx?";
			Response.Write("<script language=\"javascript\">window.open(\"" + URL + "\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
		}
		/// <summary>
		/// Both branches treat the result as success only when it reads "true" in any letter case.
		/// Any other text is appended to the failure message shown in a message box.
		/// </summary>
		protected void btnSaveSearches_Click(object sender, System.EventArgs e)
		{
			SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
			indexSearchesParaInfo = BuildSearchePara();
			IndexSearchesSystem indexSearchesSystem = new IndexSearchesSystem(this.GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR));
			int indexSearchesParaID = SYDAFENString.ToInt(GetAssistantData("Searches", "IndexSearchesParaID"));
			if (indexSearchesParaID > 0)
			{
				string strResult = SYDAFENString.ToString(indexSearchesSystem.UpdateIndexSearchesPara(indexSearchesParaInfo, indexSearchesParaID));
				if (strResult.ToLower() == "true")
				{
					SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strResult));
				}

			}
			else
			{
				string strResult = SYDAFENString.ToString(indexSearchesSystem.SaveIndexSearchesPara(indexSearchesParaInfo));
				if (strResult.ToLower() == "true")
				{
					SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strResult));
				}
			}
		}
		private SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo BuildSearchePara()
		{
			strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
			string strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
			// Throws if the stored SampleID is missing or not numeric.
			int iSampleID = int.Parse(GetAssistantData("SampleAttrib", "SampleID"));
			string sampleType = SYDAFENString.ToString(txtSampleType.Text);
			SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();

			//sampleAttrib
			indexSearchesParaInfo.SampleID = iSampleID;
			indexSearchesParaInfo.SampleType = sampleType;
			indexSearchesParaInfo.SampleName = txtSampleName.Text;

			//firm
			string strFirmSpreadType = GetAssistantData("FirmSpreadType", "FirmSort");

			string strFirmCodeStr;

			// Index 1 selects category mode; any other index, including no selection, falls to
			// firm mode.
			if (rbtFirmSpreadType.SelectedIndex == 1)
			{
				indexSearchesParaInfo.IndexSearchesType = SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirmSort;
				indexSearchesParaInfo.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort;
				strFirmCodeStr = TreeLSFirmSort.GetRightValues();
				indexSearchesParaInfo.FirmSortArray = new IndexSearchesSystem(strConn).GetSelectedFirmSortArray(strFirmCodeStr, iSampleID, strFirmCode);
				// The raw right-hand values are stored so that Page_Load can split them again when
				// this set is restored.
				indexSearchesParaInfo.FirmSortIDList = strFirmCodeStr;
			}
			else
			{
				indexSearchesParaInfo.IndexSearchesType = SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirm;
				indexSearchesParaInfo.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm;
				indexSearchesParaInfo.FirmCodeArray = TreeLSFirm.GetSelectedDataArray();
				indexSearchesParaInfo.FirmCodeList = TreeLSFirm.GetRightValues();
			}

			indexSearchesParaInfo.SearchesTableName = txtSearchesTable.Text;
			// The display name is the search type name, two spaces, then the index name.
			indexSearchesParaInfo.SearchesTypeName = SearchesTypeEnum.GetIndexSearchesTypeName(indexSearchesParaInfo.IndexSearchesType) + "  " + SYDAFENString.ToString(GetAssistantData("IndexRefValue", "Name"));
			//index
			string[,] strArrayIndexAlias = new string[1, 4];
			strArrayIndexAlias[0, 0] = GetAssistantData("IndexRefValue", "IndexAlias");
			strArrayIndexAlias[0, 1] = GetAssistantData("IndexRefValue", "Type");
			strArrayIndexAlias[0, 2] = GetAssistantData("IndexRefValue", "IsTotal");
			strArrayIndexAlias[0, 3] = GetAssistantData("IndexRefValue", "Name");
			indexSearchesParaInfo.IndexArray = strArrayIndexAlias;
			// The four index values are joined with "&", so alias "A", type "T", total "Y" and
			// name "N" give "A&T&Y&N".
			string strIndexIDList = strArrayIndexAlias[0, 0] + "&" + strArrayIndexAlias[0, 1] + "&" +
				strArrayIndexAlias[0, 2] + "&" + strArrayIndexAlias[0, 3];
			indexSearchesParaInfo.IndexIDList = strIndexIDList;

			//Sheet
			indexSearchesParaInfo.SheetIDArray = new IndexSearchesSystem(strConn).GetSheetIDArray(indexSearchesParaInfo.SampleID);

			//Time
			string[,] timeArray = new string[2, 1];
			// The start period goes in row 0 and the end period in row 1, the layout Page_Load
			// reads when restoring.
			timeArray[0, 0] = periodCtrlStart.ReturnPeriod;
			timeArray[1, 0] = periodCtrlEnd.ReturnPeriod;
			indexSearchesParaInfo.TimeArray = timeArray;

			//IndexSearchesType
			string strAnalyType = GetAssistantData("Searches", "AnalyType");
			indexSearchesParaInfo.AnalyType = SearchesTypeEnum.GetAnalyTypeEnumByStringValue(strAnalyType);

			//Y Axes Means
			indexSearchesParaInfo.XAxesIsTotal = chkXIsTotal.Checked ? "Y" : "N";
			// Stored as "Y" or "N", matching the upper-case check in Page_Load.
			indexSearchesParaInfo.YAxesIsTotal = chkYIsTotal.Checked ? "Y" : "N";

			return indexSearchesParaInfo;
		}
	}
}
