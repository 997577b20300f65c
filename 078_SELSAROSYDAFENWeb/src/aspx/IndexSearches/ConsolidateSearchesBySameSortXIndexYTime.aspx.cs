/*
 * A web page where the user picks one sort, a set of indexes and a start and end period for a
 * consolidated search of one sample. The user can then open a report window or store the choices.
 * On the first request, Page_Load reads the query parameters, fills the sort drop-down and the
 * index tree, and records sample and search details as assistant data. If a saved parameter ID is
 * passed and the stored record matches, the earlier choices are restored. Both buttons rebuild the
 * parameters through BuildConsolidateSearchesPara, which reads back the assistant values written
 * on that first load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// 指标统计相关界面 周期序列分析内含排序方式下按指标分类分析
	/// </summary>
	public class ConsolidateSearchesBySameSortXIndexYTime : PageBase
	{
		#region 控件

		protected System.Web.UI.WebControls.Label lblEndYear;
		protected System.Web.UI.WebControls.Label lblStartYear;
		protected System.Web.UI.WebControls.Label Label11;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlStart;
		protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlEnd;
		protected System.Web.UI.HtmlControls.HtmlForm Form;
		protected System.Web.UI.WebControls.Button btnSearches;
		protected System.Web.UI.WebControls.Button btnSaveSearches;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtSampleType;
		protected System.Web.UI.WebControls.TextBox txtFirmSortName;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtSearchesTable;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DropDownList drpSort;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSIndex;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.CheckBox chkYIsTotal;

		#endregion

		#region 变量

		/// <summary>
		/// Page instances are per request, so this field is empty on postbacks until
		/// BuildConsolidateSearchesPara reads it from session again.
		/// </summary>
		private string strConn;

		/// <summary>
		/// Supplies the error and information texts, looked up by key.
		/// </summary>
		private global::System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#endregion 

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Setup runs only on the first request; button postbacks rely on the controls' state
			// and the assistant data stored here.
			if(!IsPostBack) 
			{
				strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
                //获得上一界面传递的参数
				string strSampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
				string strSampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
				string strSearchesTable = SYDAFENString.ToString(Request.Params["SearchesTable"]);
				string strSampleType = SYDAFENString.ToString(Request.Params["SampleType"]);
				string strSearchesType = SYDAFENString.ToString(Request.Params["SearchesType"]);
                string strFirmSortID = SYDAFENString.ToString(Request.Params["FirmSortID"]);
                string strFirmSortName = SYDAFENString.ToString(Request.Params["FirmSortName"]);
				//获取当前企业代码
				string strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
                this.txtFirmSortName.Text = strFirmSortName; 
				//获取编制方案存储ID参数
				int indexDefineSampleID = SYDAFENString.ToInt(strSampleID);
				// A value above zero means an earlier saved search is being reopened: its choices
				// are restored below, and saving later updates that record instead of inserting a
				// new one.
				int indexSearchesParaID = SYDAFENString.ToInt(Request.Params["IndexSearchesParaID"]);

				// An empty SampleID stops the page with the ParaIsNull message before any data is
				// loaded.
				if (strSampleID == "" || strSampleID.Equals(null))
				{
					CommonException  ex = new CommonException();
					ex.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw ex;
				}

                //排序类别
                ConsolidateSortSystem sortSys = new ConsolidateSortSystem(strConn);  
                // int.Parse throws on a non-numeric sample ID, so the check above only guards
                // against an empty value.
                ConsolidateSortData dsSort = sortSys.GetConsolidateSortListBySampleAndFirmSort(int.Parse(strSampleID), strFirmSortID);
                SetSortDropListSelect(dsSort);

                //指标
                IndexDefineSystem idefSys	= new IndexDefineSystem(strConn);
                IndexData indexData = idefSys.GetDefineIndexNeedDataBySampleID(indexDefineSampleID, "complex");
                SetIndexTreeListSelect(indexData);

				// Each period control gets its own name and the sample type before any of them is
				// data bound.
				this.periodCtrlStart.UCSelfName = "periodCtrlStart";
				this.periodCtrlEnd.UCSelfName = "periodCtrlEnd";
				this.periodCtrlStart.SampleType = strSampleType;
				this.periodCtrlEnd.SampleType = strSampleType;
				txtSampleName.Text = strSampleName;
				txtSearchesTable.Text = strSearchesTable;
				txtSampleType.Text = strSampleType;
				// Only "Normal" leaves the two total check boxes editable; any other source
				// disables both.
				if(strSearchesType != "Normal")//判断从哪个界面跳转过来的
				{
					this.chkXIsTotal.Enabled = false;
					this.chkYIsTotal.Enabled = false;
				}
				//保存辅助数据在Assistant中
				SetAssistantData("SampleAttrib", "SampleID", strSampleID);
				SetAssistantData("SampleAttrib", "SampleType", strSampleType);
				SetAssistantData("Searches", "AnalyType", strSearchesType);
				SetAssistantData("Searches", "IndexSearchesParaID", indexSearchesParaID.ToString());
                SetAssistantData("Searches", "FirmSortID", strFirmSortID);

				//在界面中显示之前查询的结果
				if(indexSearchesParaID > 0)
				{		
					SearchesTypeEnum.ConsolidateSearchesParaInfo cparaInfo =  new IndexSearchesSystem(strConn).GetConsolidateSearchesParaInfoByID(indexSearchesParaID, strFirmCode, strFirmSortID);
					// The earlier choices are restored only if the stored record has this page's
					// search type, the same analysis type and the same sample; otherwise the form
					// keeps its defaults.
					if((cparaInfo.ConsolidateSearchesType == SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySameSortXIndexYTime
						|| cparaInfo.ConsolidateSearchesType == SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySameSortXIndexYTime)
						&&(cparaInfo.AnalyType == SearchesTypeEnum.GetAnalyTypeEnumByStringValue(strSearchesType))
						&&(cparaInfo.SampleID == int.Parse(strSampleID)))
					{
						SetIndexRightListSelect(cparaInfo.IndexArray);
						// Row 0, column 0 holds the sort ID, matching the one-row layout written
						// by BuildConsolidateSearchesPara.
						if(cparaInfo.SortIDArray.GetLength(0)>0)
							this.drpSort.SelectedValue = cparaInfo.SortIDArray[0,0];
						// Index 0 is the start period and index 1 the end period, the same order
						// BuildConsolidateSearchesPara writes.
						periodCtrlStart.CurrentTime = cparaInfo.TimeArray[0];
						periodCtrlEnd.CurrentTime = cparaInfo.TimeArray[1];
						periodCtrlStart.DataBind();
						periodCtrlEnd.DataBind();
						// The flags are stored as "Y" or "N"; the comparison ignores case.
						if(cparaInfo.XAxesIsTotal.ToUpper() == "Y")
							this.chkXIsTotal.Checked = true;
						if(cparaInfo.YAxesIsTotal.ToUpper() == "Y")
							this.chkYIsTotal.Checked = true;
					}
				}
				// Binds the tree again so the right-hand list set by SetIndexRightListSelect is
				// shown; the earlier bind in SetIndexTreeListSelect ran before that list existed.
				this.TreeLSIndex.DataBind();
			}
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			this.FunctionCode = "IndexSearches";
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


		/// <summary>
		/// 从数据库中取得排序类型的数据以下拉菜单的形式展现
		/// </summary>
		/// <param name="sortData">数据集合</param>
		private void SetSortDropListSelect(ConsolidateSortData sortData)
		{
			string strTitle;
			string strValue;
			// Each row becomes one item, with SortName as its text and ID as its value, in table
			// order. With an empty table the list stays empty, and BuildConsolidateSearchesPara
			// then rejects the request.
			DataTable dt = sortData.Tables["ConsolidateSort"];
			for(int i=0; i<dt.Rows.Count; i++)
			{
				strTitle = SYDAFENString.ToString(dt.Rows[i]["SortName"]);
				strValue = SYDAFENString.ToString(dt.Rows[i]["ID"]);
				System.Web.UI.WebControls.ListItem li = new ListItem(strTitle, strValue);
				drpSort.Items.Add(li);
			}
		}

		/// <summary>
		/// 展现已选择的指标列表
		/// </summary>
		/// <param name="indexArray">指标树节点值</param>
		private void SetIndexRightListSelect(string[,] indexArray)
		{
			DataTable dt = new System.Data.DataTable("SelectedIndex");
			DataColumnCollection columns = dt.Columns;
			columns.Add("IndexName", typeof(string));
			columns.Add("IndexValue", typeof(string));

			for(int i = 0; i <indexArray.GetLength(0); i++)
			{
				DataRow dr = dt.NewRow();
				// Columns 0 to 2 are joined with "&" to form the item value, and column 3 is the
				// display name; for example, "12", "3" and "x" give "12&3&x".
				dr["IndexName"] = indexArray[i, 3];
				dr["IndexValue"] = indexArray[i, 0] + "&" + indexArray[i, 1] + "&" + indexArray[i, 2];
				dt.Rows.Add(dr);
			}
			// These field names must match the column names added above.
			TreeLSIndex.DataRightListText = "IndexName";
			TreeLSIndex.DataRightListValue = "IndexValue";
			TreeLSIndex.DataSourceRightList = dt;
		}

		/// <summary>
		/// 把数据集合转化为树视图类型展现(左边窗口)
		/// </summary>
		/// <param name="indexData">数据集合</param>
		private void SetIndexTreeListSelect(IndexData indexData)
		{
			TreeLSIndex.DataSourceTree = new TreeViewBuilderIndex(indexData);
			TreeLSIndex.SelectRule = "Index";
			TreeLSIndex.DataBind();
		}

		/// <summary>
		/// “统计”按钮响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnSearches_Click(object sender, System.EventArgs e)
		{
			//获取用户输入角度后
			SearchesTypeEnum.ConsolidateSearchesParaInfo info = new SearchesTypeEnum.ConsolidateSearchesParaInfo();
			info = BuildConsolidateSearchesPara();
			//保存参数格式的数据
			Session.Add("ConsolidateSearchesParaInfo", info);
			string strURL="ConsolidateSearchesRpt.aspx?";
			//以新的窗体打开当前指标统计界面
			Response.Write("<script language=\"javascript\">window.open(\""+strURL+"\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
		}

		/// <summary>
		/// “保存表样”按钮响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnSaveSearches_Click(object sender, System.EventArgs e)
		{
			SearchesTypeEnum.ConsolidateSearchesParaInfo info = new SearchesTypeEnum.ConsolidateSearchesParaInfo();
			info = BuildConsolidateSearchesPara();
			IndexSearchesSystem iSearchesSys = new IndexSearchesSystem	(GetSessionStringValue(SESSION_ACCCONNSTR));
			// The ID stored on the first load decides whether the existing record is updated or a
			// new one is inserted.
			int indexSearchesParaID = SYDAFENString.ToInt(GetAssistantData("Searches", "IndexSearchesParaID"));
			string strResult;
			if(indexSearchesParaID > 0)
			{
				strResult = SYDAFENString.ToString(iSearchesSys.UpdateConsolidateSearchesPara(info, indexSearchesParaID));
				// The result is turned into text and compared with "true" ignoring case; any other
				// text is appended to the failure message.
				if(strResult.ToLower() == "true")
				{
					this.SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strResult));
				}
			}
			else
			{
				strResult = SYDAFENString.ToString(iSearchesSys.SaveConsolidateSearchesPara(info));
				if(strResult.ToLower() == "true")
				{
					this.SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strResult));
				}
			}

		}

		/// <summary>
		/// 从界面控件中获取用户选择的汇总统计的条件
		/// </summary>
		/// <returns>多指标关联分类类型的数据汇总统计的参数</returns>
		private SearchesTypeEnum.ConsolidateSearchesParaInfo BuildConsolidateSearchesPara()
		{	
			string strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);//企业编码
			string strFirmName = GetSessionStringValue(SESSION_FIRMNAME); 
			//连接字符串
			this.strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
			string strSampleType = SYDAFENString.ToString(this.txtSampleType.Text);

			//保存存储用户选择条件的参数
			SearchesTypeEnum.ConsolidateSearchesParaInfo info = new SearchesTypeEnum.ConsolidateSearchesParaInfo();
			//取出上一界面所传递的参数
			info.SampleID = int.Parse(GetAssistantData("SampleAttrib", "SampleID"));
			info.SampleType = strSampleType;
			info.SampleName = SYDAFENString.ToString(this.txtSampleName.Text);
			info.FirmCode = strFirmCode;
			info.FirmName = strFirmName;
			info.ConsolidateSearchesType = SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySameSortXIndexYTime;
			// drpSort.SelectedItem is null when the sample has no sorts, and that case is reported
			// to the user.
			if(drpSort.SelectedItem == null)
			{
				CommonException sortEx = new CommonException();
				sortEx.ErrorCause = rm.GetString("Error.ParaIsNull");
				throw sortEx;
			}
			info.SearchesTypeName = "分类名称  " + drpSort.SelectedItem.Text;
			info.SearchesTableName = this.txtSearchesTable.Text;
			//排序统计sortID
			string strSortID = this.drpSort.SelectedItem.Value;
			string strSortName = this.drpSort.SelectedItem.Text;
			// A one-row array, with [0,0] as the sort ID and [0,1] as its name; Page_Load reads
			// [0,0] back when restoring.
			string[,] strSortIDArray = new string[1, 2];
			strSortIDArray[0, 0] = strSortID;
			strSortIDArray[0, 1] = strSortName;
			info.SortIDArray = strSortIDArray;
			info.SortIDList = strSortID;
			//获取指标集合
			string[,] strColIndexArray = TreeLSIndex.GetSelectedDataArray();
			IndexSearches iSearches	= new IndexSearches();
			// The raw selection from the tree is converted by IndexSearches, while IndexIDList
			// takes the right-hand list values directly.
			info.IndexArray = iSearches.GetSelectedIndexDataArray(strColIndexArray);
			info.IndexIDList = TreeLSIndex.GetRightValues();

			//统计时间
			string[] dTimes = new string[2];
			// The start period goes in first and the end period second, the order Page_Load
			// expects when restoring.
			dTimes[0] = periodCtrlStart.ReturnPeriod;
			dTimes[1] = periodCtrlEnd.ReturnPeriod;
			info.TimeArray = dTimes;

			//来源类型
			string strAnalyType;
			strAnalyType = GetAssistantData("Searches", "AnalyType");
			info.AnalyType = SearchesTypeEnum.GetAnalyTypeEnumByStringValue(strAnalyType);//是否是从“表内重算”菜单跳转来

			// Stored as "Y" or "N", the form Page_Load checks when restoring.
			info.XAxesIsTotal = chkXIsTotal.Checked?"Y":"N";
			info.YAxesIsTotal = chkYIsTotal.Checked?"Y":"N";
            // FirmSortID was stored on the first load from the query parameters.
            info.FirmSortID = GetAssistantData("Searches", "FirmSortID");
			return info;
		}
	}
}
