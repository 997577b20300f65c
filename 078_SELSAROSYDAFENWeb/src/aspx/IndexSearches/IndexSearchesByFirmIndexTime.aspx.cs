/*
 * Lets the user define a firm-by-index-over-time search and then run it or save it. The first
 * request reads the sample and search type from the query string and loads the sample's index
 * tree. It also sets up the start and end period controls and keeps the basic values in assistant
 * storage. When a saved parameter ID is given and its type, analysis type and sample all match,
 * the saved indexes, firm, periods and total flags are restored. The search and save buttons both
 * build one IndexSearchesParaInfo through BuildSearchePara. Searching puts it in session and opens
 * the report window, while saving either updates the saved record or inserts a new one, depending
 * on the stored ID.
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
using SELSARO.SYDAFEN.Common.Enum;
using static SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// IndexSearchesByFirmIndexTime 的摘要说明。
	/// </summary>
	public class IndexSearchesByFirmIndexTime : common.PageBase
	{
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox txtComplexIndexData;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.CheckBox chkIsTotal;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlStart;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlEnd;
		protected System.Web.UI.WebControls.Button btnSaveSeraches;
		/// <summary>
		/// Connection string from session; BuildSearchePara re-reads it because postbacks skip the
		/// assignment in Page_Load.
		/// </summary>
		private string strConn;
		protected System.Web.UI.HtmlControls.HtmlForm Form;
		protected System.Web.UI.WebControls.Button btnSearches;
		protected System.Web.UI.WebControls.Button btnSaveSearches;
		protected System.Web.UI.WebControls.Label Label4;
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
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSIndex;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.CheckBox chkYIsTotal;
		protected System.Web.UI.WebControls.TextBox txtFirmRefValue;

		private System.Resources.ResourceManager rm			= SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		public IndexSearchesByFirmIndexTime()
		{
		}

		#region 网页生成时执行页面初始化
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				strConn						= GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);

				string sampleID				= SYDAFENString.ToString(Request.Params["SampleID"]);
				string sampleName			= SYDAFENString.ToString(Request.Params["SampleName"]);
				string searchesTable		= SYDAFENString.ToString(Request.Params["SearchesTable"]);
				string sampleType			= SYDAFENString.ToString(Request.Params["SampleType"]);
				string searchesType			= SYDAFENString.ToString(Request.Params["SearchesType"]);
				int	   indexSearchesParaID	= SYDAFENString.ToInt(Request["IndexSearchesParaID"]);

				string formFirmCode			= SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_FIRMCODE));

				// Numeric form of the sample ID, used to load the index tree; the string form goes
				// to assistant storage.
				int nSampleID = SYDAFENString.ToInt(sampleID);

				// An empty sample ID stops the page with a CommonException whose cause is the
				// resource text "Error.ParaIsNull".
				if (sampleID == "" || sampleID.Equals(null))
				{
					CommonException e1 = new CommonException();
					e1.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw e1;
				}

				SELSARO.SYDAFEN.BusinessFacade.IndexDefineSystem indexDefine = new IndexDefineSystem(strConn);
				// Loads index definitions of the "complex" kind for this sample to fill the left
				// tree.
				SELSARO.SYDAFEN.Common.Data.IndexData data = indexDefine.GetDefineIndexNeedDataBySampleID(nSampleID, "complex");
				SetIndexTreeListSelect(data);

				// 设置日期空间 所需要的参数
				periodCtrlStart.UCSelfName = "periodCtrlStart";
				periodCtrlEnd.UCSelfName   = "periodCtrlEnd";
				periodCtrlStart.SampleType = sampleType;
				periodCtrlEnd.SampleType   = sampleType;

				txtSampleName.Text		   = sampleName;
				txtSearchesTable.Text	   = searchesTable;
				txtSampleType.Text		   = sampleType;
				// The X and Y total check boxes can be used only for the "Normal" analysis type.
				if (searchesType != "Normal")
				{
					chkXIsTotal.Enabled	   = false;
					chkYIsTotal.Enabled	   = false;
				}

				// 将基本信息放至页面局部存储中
				SetAssistantData("SampleAttrib", "SampleID", sampleID);
				SetAssistantData("SampleAttrib", "SampleType", sampleType);
				SetAssistantData("Searches", "AnalyType", searchesType);
				// The saved ID is kept so the save button can later choose between update and
				// insert.
				SetAssistantData("Searches", "IndexSearchesParaID", indexSearchesParaID.ToString());

				// 检查是否需要取得已保存的条件信息
				if (indexSearchesParaID > 0)
				{
					IndexSearchesParaInfo indexSearchesPara = new IndexSearchesParaInfo();
					IndexSearchesSystem indexSearches		= new IndexSearchesSystem(strConn);

					indexSearchesPara = indexSearches.GetIndexSearchesParaInfoByID(indexSearchesParaID, formFirmCode);
					// Saved parameters are restored only when their type is one of the by-firm
					// index-over-time types, their analysis type matches this request and their
					// sample matches; int.Parse throws FormatException on a non-numeric sample ID.
					if ((indexSearchesPara.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXIndexYTime
						||indexSearchesPara.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXIndexYTime
						|| indexSearchesPara.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXIndexYTime
						|| indexSearchesPara.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXIndexYTime)
						&& indexSearchesPara.AnalyType == GetAnalyTypeEnumByStringValue(searchesType)
						&& indexSearchesPara.SampleID == int.Parse(sampleID)
						)
					{
						SetIndexRightListSelect(indexSearchesPara);

						// 设置户别排序的结果
						if (indexSearchesPara.FirmSpreadType == FirmSpreadTypeEnum.ByFirmSort)
						{
							if (indexSearchesPara.FirmSortArray != null)
							{
								SetAssistantData("FirmRefValue", "ID", indexSearchesPara.FirmSortIDList);
								SetAssistantData("FirmRefValue", "Name", indexSearchesPara.FirmSortArray[0,1]);
								SetAssistantData("FirmRefValue", "Attribute", "Sort");

								txtFirm.Text = indexSearchesPara.FirmSortArray[0,1];
							}
						}
						else	// 如果不是取排序结果
						{
							if (indexSearchesPara.FirmCodeArray != null)
							{
								SetAssistantData("FirmRefValue", "Code", indexSearchesPara.FirmCodeArray[0,0]);
								SetAssistantData("FirmRefValue", "Name", indexSearchesPara.FirmCodeArray[0,1]);
								SetAssistantData("FirmRefValue", "Attribute", "Firm");

								txtFirm.Text = indexSearchesPara.FirmCodeArray[0,1];
							}
						}

						// 设置报表期间对象
						periodCtrlStart.CurrentTime  = indexSearchesPara.TimeArray[0,0];
						periodCtrlEnd.CurrentTime    = indexSearchesPara.TimeArray[1,0];
						periodCtrlStart.DataBind();
						periodCtrlEnd.DataBind();

						if (indexSearchesPara.XAxesIsTotal.ToUpper() == "Y")
							chkXIsTotal.Checked = true;
						if (indexSearchesPara.YAxesIsTotal.ToUpper() == "Y")
							chkYIsTotal.Checked = true;
					}

				}

				// Binds the tree after its left source and any restored right list have been
				// assigned.
				TreeLSIndex.DataBind();
			}
			else
			{
				// On postback the firm text box is refilled from the name kept in assistant
				// storage.
				txtFirm.Text = GetAssistantData("FirmRefValue", "Name");
			}
		}
		#endregion

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			// FunctionCode is set before base.OnInit runs.
			FunctionCode = "IndexSearches";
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
		}
		#endregion

		#region 设置左右 listbox 的值
		//设置左边的List显示数据
		private void SetIndexTreeListSelect(SELSARO.SYDAFEN.Common.Data.IndexData indexData)
		{
			TreeLSIndex.DataSourceTree = new TreeViewBuilderIndex(indexData);
			TreeLSIndex.SelectRule = "Index";
		}

		private void SetIndexRightListSelect(IndexSearchesParaInfo para)
		{
			if (para.IndexArray == null)
				return;

			DataTable dt = new DataTable("SelectedIndex");
			DataColumnCollection dtCol = dt.Columns;
			dtCol.Add("IndexName", typeof(string));
			dtCol.Add("IndexValue", typeof(string));

			for (int i = 0; i < para.IndexArray.GetLength(0); i++)
			{
				DataRow dr = dt.NewRow();
				dr["IndexName"] = para.IndexArray[i,3];
				// The right list value joins IndexArray columns 0, 1 and 2 with "&", so a row a,
				// b, c becomes "a&b&c".
				dr["IndexValue"]= para.IndexArray[i,0] + "&" + para.IndexArray[i,1] + "&" + para.IndexArray[i,2];
				dt.Rows.Add(dr);
			}

			TreeLSIndex.DataRightListText = "IndexName";
			TreeLSIndex.DataRightListValue = "IndexValue";
			TreeLSIndex.DataSourceRightList = dt;
		}
		#endregion

		//打开报表窗口
		protected void btnSearches_Click(object sender, System.EventArgs e)
		{
			IndexSearchesParaInfo indexSearchesPara = new IndexSearchesParaInfo();

			indexSearchesPara = BuildSearchePara();
			Session.Add("IndexSearchesParaInfo", indexSearchesPara);

			string uri = "IndexSearchesRpt.aspx?";
			// The parameters are stored in session before the script opens IndexSearchesRpt.aspx
			// in a new window.
			Response.Write("<script language=\"javascript\">window.open(\"" + uri + "\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
		}

		/// <summary>
		/// 保存查询条件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnSaveSearches_Click(object sender, System.EventArgs e)
		{
			IndexSearchesParaInfo para = new IndexSearchesParaInfo();

			para = BuildSearchePara();

			IndexSearchesSystem indexSearches = new IndexSearchesSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));

			// A positive ID saved on the first request means the saved record is updated;
			// otherwise a new one is inserted.
			int indexSearchesParaID = SYDAFENString.ToInt(GetAssistantData("Searches", "IndexSearchesParaID"));
			string strRtn;

			if (indexSearchesParaID > 0)		//更新保存
			{
				strRtn = SYDAFENString.ToString(indexSearches.UpdateIndexSearchesPara(para, indexSearchesParaID));

				// The facade result is compared with "true" ignoring case; any other text is
				// appended to the failure message.
				if (strRtn.ToLower() == "true")
				{
					SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}
				else
				{
					Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strRtn));
				}
			}
			else										//直接保存
			{
				strRtn = SYDAFENString.ToString(indexSearches.SaveIndexSearchesPara(para));

				if (strRtn.ToLower() == "true")
				{
					SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}
				else
				{
					Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strRtn));
				}
			}
		}

		private IndexSearchesParaInfo BuildSearchePara()
		{
			strConn				   = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
			string formFirmCode    = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			// int.Parse throws if the sample ID in assistant storage is missing or non-numeric.
			int	   sampleID		   = int.Parse(GetAssistantData("SampleAttrib", "SampleID"));
			string sampleType	   = SYDAFENString.ToString(txtSampleType.Text);

			IndexSearchesParaInfo para = new IndexSearchesParaInfo();

			//设置基本信息
			para.SampleID		   = sampleID;
			para.SampleType		   = sampleType;
			para.SampleName		   = txtSampleName.Text;

			//设置报表的名称/分析类型/户别分段类型等
			para.IndexSearchesType = GetSearchesType();
			// Only an Attribute of exactly "Firm" selects ByFirm; any other value, including
			// empty, selects ByFirmSort.
			if (GetAssistantData("FirmRefValue", "Attribute") == "Firm")
				para.FirmSpreadType = FirmSpreadTypeEnum.ByFirm;
			else
				para.FirmSpreadType = FirmSpreadTypeEnum.ByFirmSort;
			// The displayed type name is the search type name, two spaces, then the chosen firm or
			// firm sort name.
			para.SearchesTypeName	= SearchesTypeEnum.GetIndexSearchesTypeName(para.IndexSearchesType)
									  + "  " + SYDAFENString.ToString(GetAssistantData("FirmRefValue", "Name"));
			para.SearchesTableName  = txtSearchesTable.Text;

			//设置户别
			if (para.FirmSpreadType == FirmSpreadTypeEnum.ByFirmSort)
			{
				string strFirmSortIDList = GetAssistantData("FirmRefValue", "ID");
				para.FirmSortIDList  = strFirmSortIDList;
				para.FirmSortArray	 = new IndexSearchesSystem(strConn).GetSelectedFirmSortArray(strFirmSortIDList, sampleID, formFirmCode);
			}
			else
			{
				para.FirmCodeArray		= GetSelectedFirmData();
				// The firm code list holds the single chosen firm code from GetSelectedFirmData.
				para.FirmCodeList		= para.FirmCodeArray[0,0];
			}

			//设置指标
			string[,] indexArray = TreeLSIndex.GetSelectedDataArray();
			para.IndexIDList	= TreeLSIndex.GetRightValues();
			// The raw tree selection is converted into the index array layout used when restoring
			// and building XML.
			para.IndexArray		= new IndexSearches().GetSelectedIndexDataArray(indexArray);

			//设置报表单元格 ID
			para.SheetIDArray	= new IndexSearchesSystem(strConn).GetSheetIDArray(para.SampleID);

			//设置报表期间
			string[,] aPeriod = new string[2,1];
			aPeriod[0,0] = periodCtrlStart.ReturnPeriod; 
			aPeriod[1,0] = periodCtrlEnd.ReturnPeriod; 
			para.TimeArray = aPeriod;

			//设置分析类型
			string strValue		= GetAssistantData("Searches", "AnalyType");

			para.AnalyType		= GetAnalyTypeEnumByStringValue(strValue);

			para.XAxesIsTotal		= chkXIsTotal.Checked?"Y":"N";
			para.YAxesIsTotal		= chkYIsTotal.Checked?"Y":"N";
			return para;
		}

		//得到查询类型
		private IndexSearchesTypeEnum GetSearchesType()
		{
			// Uses the same Attribute test as BuildSearchePara, so the search type and the firm
			// spread type always agree.
			if (GetAssistantData("FirmRefValue", "Attribute") == "Firm")
				return IndexSearchesTypeEnum.ByFirmXIndexYTime;
			else
				return IndexSearchesTypeEnum.ByFirmSortXIndexYTime;
		}

		//得到选择的户别
		private string[,] GetSelectedFirmData()
		{
			// A 1×2 array: column 0 is the firm code, column 1 its name.
			string[,] aFirm = new string[1, 2];
			aFirm[0,0] = GetAssistantData("FirmRefValue", "Code"); 
			aFirm[0,1] = GetAssistantData("FirmRefValue", "Name"); 

			return aFirm;
		}
	}
}
