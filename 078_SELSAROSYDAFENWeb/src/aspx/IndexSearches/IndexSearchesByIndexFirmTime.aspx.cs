/*
 * Lets the user set up an index search laid out by firm or by firm category against a time range,
 * then preview it in a new window or save it. The first request reads template and search settings
 * from the query string, binds the firm tree with its firm list and the firm-category tree, and
 * stores the values needed later as hidden assistant data. With an existing IndexSearchesParaID it
 * also restores a saved search's selections. On postback both buttons call BuildSearchePara, which
 * rebuilds an IndexSearchesParaInfo from the controls and that hidden data; btnSearches_Click
 * hands it over through the session, and btnSaveSearches_Click inserts or updates it.
 */
using System;
using System.Resources;
using System.Web;
using System.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// IndexSearchesByIndexFirmTime 的摘要说明。
	/// </summary>
	public class IndexSearchesByIndexFirmTime : SELSARO.SYDAFEN.Web.common.PageBase
	{
		#region Web控件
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
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.RadioButtonList rbtFirmSpreadType;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirmSort;
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirm;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.CheckBox chkYIsTotal;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		protected System.Web.UI.WebControls.TextBox txtFirmSortLevel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
    protected SELSARO.SYDAFEN.WebControls.DualListBox firmList;
    protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlStart;
    protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlEnd;
		#endregion
		#region 变量

    /// <summary>
    /// Set in Page_Load only on the first request and again in BuildSearchePara, because each
    /// postback runs on a new page instance where this field starts empty.
    /// </summary>
    private string strConn;
    /// <summary>
    /// Source of the resource texts used for the error and save messages.
    /// </summary>
    private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		#endregion
		#region Web 控件
    protected System.Web.UI.WebControls.Button btnSaveSeraches;
		#endregion
		#region Page_Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				strConn = this.GetSessionStringValue(SESSION_ACCCONNSTR);
				string firmCode=this.GetSessionStringValue(SESSION_FIRMCODE);


				string sampleIDParam=SYDAFENString.ToString(Request.Params["SampleID"]);
				string sampleNameParam=SYDAFENString.ToString(Request.Params["SampleName"]);
				string searchesTableParam=SYDAFENString.ToString(Request.Params["SearchesTable"]);
				string sampleTypeParam=SYDAFENString.ToString(Request.Params["SampleType"]);

				int sampleID=SYDAFENString.ToInt(sampleIDParam);
				string searchesTypeParam=SYDAFENString.ToString(Request.Params["SearchesType"]);
				int indexSearchesParaID=SYDAFENString.ToInt(Request["IndexSearchesParaID"]);
				
				// Without a template id the page stops with a CommonException whose cause is the
				// resource text Error.ParaIsNull.
				if(sampleIDParam==""||sampleIDParam.Equals(null))
				{
					SELSARO.SYDAFEN.SystemFramework.UserException.CommonException comEx=new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
					comEx.ErrorCause=rm.GetString("Error.ParaIsNull");
					throw comEx;
				}
				
				//指定单位数据
				SELSARO.SYDAFEN.Common.Data.FirmData firmData=(new SELSARO.SYDAFEN.BusinessFacade.IndexSearchesSystem(strConn)).GetFirmExactDataBySampleID(sampleID,firmCode);
				SELSARO.SYDAFEN.Common.Data.FirmSortData firmSortData=new SELSARO.SYDAFEN.Common.Data.FirmSortData();
				//横列
				firmSortData=(new SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearches()).GetExactFirmSortDataForSearches(strConn,firmData,true);
				// The firm data for this template and the logged-in firm is used only here. The
				// "TL" call fills the firm tree and its left list of firms, while the "T" call
				// below fills only the category tree, so it can pass null firm data.
				SetFirmTreeListSelect(firmData,firmSortData,"TL");
                 
				//纵列
				firmSortData=(new SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearches()).GetExactFirmSortDataForSearches(strConn,firmData,false);
				SetFirmTreeListSelect(null,firmSortData,"T");

                //期间 
                this.periodCtrlStart.UCSelfName = "periodCtrlStart";
                // Each period control is given its own name and the template type from the query
                // string.
                this.periodCtrlEnd.UCSelfName = "periodCtrlEnd";
                this.periodCtrlStart.SampleType = sampleTypeParam;
                this.periodCtrlEnd.SampleType = sampleTypeParam;
			
				//表名称
				txtSampleName.Text=sampleNameParam;
				txtSearchesTable.Text=searchesTableParam;
				//表类型
				txtSampleType.Text=sampleTypeParam;
				// Any search type other than "Normal" turns off both total checkboxes.
				if(searchesTypeParam!="Normal")
				{
					chkXIsTotal.Enabled=false;
					chkYIsTotal.Enabled=false;
				}

				//保存数据到Hidden控件
				SetAssistantData("SampleAttrib","SampleID",sampleIDParam);
				// These hidden values outlive the request. BuildSearchePara reads SampleID and
				// AnalyType back, and btnSaveSearches_Click uses IndexSearchesParaID to choose
				// between update and insert.
				SetAssistantData("SampleAttrib","SampleType",sampleTypeParam);
				SetAssistantData("Searches","AnalyType",searchesTypeParam);
				SetAssistantData("Searches","IndexSearchesParaID",indexSearchesParaID.ToString());

				//如果是分析表编辑，显示数据
				if(indexSearchesParaID>0)
				{
					SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo=new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
					indexSearchesParaInfo=(new SELSARO.SYDAFEN.BusinessFacade.IndexSearchesSystem(strConn)).GetIndexSearchesParaInfoByID(indexSearchesParaID,firmCode);
					// A saved search is restored only when it is one of the two by-index,
					// time-axis types, has the analysis type named in the query string and belongs
					// to the same template; otherwise the page keeps its fresh defaults.
					if((indexSearchesParaInfo.IndexSearchesType==SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmYTime||
						indexSearchesParaInfo.IndexSearchesType==SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmSortYTime||
						indexSearchesParaInfo.IndexSearchesType==SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmYTime||					
						indexSearchesParaInfo.IndexSearchesType==SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmSortYTime)&&
						indexSearchesParaInfo.AnalyType==SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.GetAnalyTypeEnumByStringValue(searchesTypeParam)&&
						indexSearchesParaInfo.SampleID==int.Parse(sampleIDParam))
					{
						//单位选择数据
						if(indexSearchesParaInfo.FirmSpreadType==SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort)
							SetFirmSortRightListSelect(indexSearchesParaInfo);
						else
							SetFirmRightListSelect(indexSearchesParaInfo);
						
						//时间范围
                        this.periodCtrlStart.CurrentTime = indexSearchesParaInfo.TimeArray[0, 0];
                        // Row 0 of TimeArray goes to the start control and row 1 to the end
                        // control, matching the layout BuildSearchePara writes; DataBind then
                        // shows the restored periods.
                        this.periodCtrlEnd.CurrentTime = indexSearchesParaInfo.TimeArray[1, 0];
                        this.periodCtrlStart.DataBind();
                        this.periodCtrlEnd.DataBind();
						//合计数据
						if(indexSearchesParaInfo.XAxesIsTotal.ToUpper()=="Y")
							chkXIsTotal.Checked=true;
						// Totals are saved as "Y" or "N" and the comparison ignores case; any
						// other value leaves the box unchecked.
						if(indexSearchesParaInfo.YAxesIsTotal.ToUpper()=="Y")
							chkYIsTotal.Checked=true;
						//单位展开方式
						if(indexSearchesParaInfo.FirmSortIDList.Length>0)
							rbtFirmSpreadType.SelectedIndex=1;
						// Both lists are checked in turn, so when both are non-empty the firm
						// option (index 0) wins; when both are empty the radio list keeps its
						// default.
						if(indexSearchesParaInfo.FirmCodeList.Length>0)
							rbtFirmSpreadType.SelectedIndex=0;
						//指标数据
						if(indexSearchesParaInfo.IndexArray!=null)
						{
							// The four index values go back into hidden data in the order
							// BuildSearchePara reads them: alias, type, total flag and name. The
							// name is also shown in txtIndex.
							SetAssistantData("IndexRefValue","IndexAlias",indexSearchesParaInfo.IndexArray[0,0]);
							SetAssistantData("IndexRefValue","Type",indexSearchesParaInfo.IndexArray[0,1]);
							SetAssistantData("IndexRefValue","IsTotal",indexSearchesParaInfo.IndexArray[0,2]);
							SetAssistantData("IndexRefValue","Name",indexSearchesParaInfo.IndexArray[0,3]);
							txtIndex.Text=indexSearchesParaInfo.IndexArray[0,3];								
						}
					}
				}
				// The trees are bound last so that the right-hand lists restored above are
				// included.
				TreeLSFirm.DataBind();
				TreeLSFirmSort.DataBind();
			}
		}
		#endregion
		#region 库调用

    /// <summary>
    /// Type "T" binds only the category tree. Any other value binds the firm tree with the category
    /// tree view plus the Company table as its left list, taking text from cComAbbName and values
    /// from cComCode. Both branches build the tree through
    /// FirmSortSystem.GetFirmSortTreeViewBuilder.
    /// </summary>
    private void SetFirmTreeListSelect(SELSARO.SYDAFEN.Common.Data.FirmData firmData,SELSARO.SYDAFEN.Common.Data.FirmSortData firmSortData,string type)
    {


      if (type != "T")
      {
        TreeLSFirm.DataSourceTree = SELSARO.SYDAFEN.BusinessFacade.FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
        TreeLSFirm.DataLeftListText = "cComAbbName";
        TreeLSFirm.DataLeftListValue = "cComCode";
        TreeLSFirm.DataSourceLeftList = firmData.Tables["Company"];
        TreeLSFirm.DataBind();
      }
      if (type == "T")
      {
        TreeLSFirmSort.DataSourceTree = SELSARO.SYDAFEN.BusinessFacade.FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
        TreeLSFirmSort.DataBind();
      }
    }

    /// <summary>
    /// Turns a saved search's firm array (column 0 is the code, column 1 the name) into the
    /// SelectedFirm table shown as the firm tree's right list. A null array leaves the right list
    /// unset, and an array with zero rows gives an empty table.
    /// </summary>
    private void SetFirmRightListSelect(SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo para)
    {
      //如果为空直接返回
      if (para.FirmCodeArray == null)
        return;

      DataTable selectFirmTable = new DataTable("SelectedFirm");
      DataColumnCollection columns = selectFirmTable.Columns;
      columns.Add("FirmName", typeof(System.String));
      columns.Add("FirmCode", typeof(System.String));

      for (int i = 0; i < para.FirmCodeArray.GetLength(0); i++)
      {
        DataRow row = selectFirmTable.NewRow();
        row["FirmName"] = para.FirmCodeArray[i, 1];
        row["FirmCode"] = para.FirmCodeArray[i, 0];
        selectFirmTable.Rows.Add(row);
      }
      TreeLSFirm.DataRightListText = "FirmName";
      TreeLSFirm.DataRightListValue = "FirmCode";
      TreeLSFirm.DataSourceRightList = selectFirmTable;
    }

    /// <summary>
    /// Works like SetFirmRightListSelect for categories, but the codes come from the
    /// comma-separated FirmSortIDList, matched to FirmSortArray by position. For example, "3,7"
    /// with two array rows gives codes "3" and "7". The list needs at least as many entries as the
    /// array has rows, or indexing the split result throws.
    /// </summary>
    private void SetFirmSortRightListSelect(SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo para)
    {
      //如果为空直接返回
      if (para.FirmSortArray == null)
        return;

      DataTable selectFirmTable = new DataTable("SelectedFirm");
      DataColumnCollection columns = selectFirmTable.Columns;
      columns.Add("FirmName", typeof(System.String));
      columns.Add("FirmCode", typeof(System.String));

      for (int i = 0; i < para.FirmSortArray.GetLength(0); i++)
      {
        DataRow row = selectFirmTable.NewRow();
        row["FirmName"] = para.FirmSortArray[i, 1];
        row["FirmCode"] = para.FirmSortIDList.Split(Convert.ToChar(","))[i];
        selectFirmTable.Rows.Add(row);
      }
      TreeLSFirmSort.DataRightListText = "FirmName";
      TreeLSFirmSort.DataRightListValue = "FirmCode";
      TreeLSFirmSort.DataSourceRightList = selectFirmTable;
    }
		#endregion
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// FunctionCode is set before base.OnInit runs.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			this.FunctionCode="IndexSearches";

			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
			this.PreRender += new System.EventHandler(this.Frm_PreRender);
		}

		#endregion
		#region 事件处理
		/// <summary>
		/// Just before rendering on every request, the radio list is given a client onclick that
		/// calls rbtFirmSpreadType_OnClick().
		/// </summary>
		private void Frm_PreRender(object sender, System.EventArgs e)
		{
			rbtFirmSpreadType.Attributes.Add("onclick","rbtFirmSpreadType_OnClick()");
		}
		#endregion
    #region Web 控件事件
    /// <summary>
    /// 生成组合分析
    /// </summary>
    protected void btnSearches_Click(object sender, System.EventArgs e)
    {
      // The built parameters are put in the session under IndexSearchesParaInfo, and a script
      // written into the response opens IndexSearchesRpt.aspx in a new window. The URL carries no
      // query parameters, so the session entry is all this handler leaves for that page.
      SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo para=new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
      para=BuildSearchePara();

      //先将数据放在Session中
      Session.Add("IndexSearchesParaInfo",para);
      string strPage="IndexSearchesRpt.aspx?"; 
      Response.Write("<script language=\"javascript\">window.open(\""+strPage
        +"\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
    }

    /// <summary>
    /// 保存分析表格
    /// </summary>
    protected void btnSaveSearches_Click(object sender, System.EventArgs e)
    {
      SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo para=new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
      para=BuildSearchePara();

      SELSARO.SYDAFEN.BusinessFacade.IndexSearchesSystem indexSearches=new SELSARO.SYDAFEN.BusinessFacade.IndexSearchesSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
      // An ID above zero, stored in hidden data when an existing search is being edited, updates
      // that search; otherwise a new search is saved.
      int IndexSearchesParaIDValue=SYDAFENString.ToInt(GetAssistantData("Searches","IndexSearchesParaID"));
      string result;
      if(IndexSearchesParaIDValue>0)
      {

        // The result is compared as text with "true", ignoring case. Any other value is shown
        // after the SaveFailure text, so the returned message reaches the user.
        result=SYDAFENString.ToString(indexSearches.UpdateIndexSearchesPara(para,IndexSearchesParaIDValue));
        if(result.ToLower()=="true")
        {
          this.SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
          return;
        }
        else
        {
          Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure")+result));
          return;

        }
      }
      else
      {
        result=SYDAFENString.ToString(indexSearches.SaveIndexSearchesPara(para));
        if(result.ToLower()=="true")
        {
          this.SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
          return;
        }
        else
        {
          Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure")+result));
          return;
        }
      }

    }

    /// <summary>
    /// Builds the search parameters from the current controls and hidden data. Radio index 1 means
    /// by firm category, with IDs taken from the category tree's right list and names looked up
    /// through GetSelectedFirmSortArray. Any other index means by firm, with both the array and the
    /// list taken from the firm tree's right list.
    /// </summary>
    private SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo BuildSearchePara()
    {
      strConn = this.GetSessionStringValue(SESSION_ACCCONNSTR);
      string firmCode=this.GetSessionStringValue(SESSION_FIRMCODE);

      // SampleID comes from the hidden data saved on the first request; an empty or non-numeric
      // value makes int.Parse throw.
      int sampleID=int.Parse(GetAssistantData("SampleAttrib","SampleID"));
      string sampleType=SYDAFENString.ToString(txtSampleType.Text);

      //创建数据集
      SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo para=new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
      para.SampleID=sampleID;
      para.SampleType=sampleType;
      para.SampleName=txtSampleName.Text;
      
      //分析类型
      if(rbtFirmSpreadType.SelectedIndex==1)
      {
        para.IndexSearchesType=SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmSortYTime;
        para.FirmSpreadType=SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort;
        string firmSortIDList=TreeLSFirmSort.GetRightValues();
        //取得FirmName和FirmCode
        para.FirmSortArray=(new SELSARO.SYDAFEN.BusinessFacade.IndexSearchesSystem(strConn)).GetSelectedFirmSortArray(firmSortIDList,sampleID,firmCode);
        para.FirmSortIDList=firmSortIDList;
      }
      else
      {
        para.IndexSearchesType=SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmYTime;
        para.FirmSpreadType=SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm;
        para.FirmCodeArray=TreeLSFirm.GetSelectedDataArray();  //取选中的单位
        para.FirmCodeList=TreeLSFirm.GetRightValues();  //取选中的单位
      }
      para.SearchesTableName=txtSearchesTable.Text;
      // The display name is the search type's name, then two spaces, then the index name.
      para.SearchesTypeName=SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.GetIndexSearchesTypeName(para.IndexSearchesType)+"  "+SYDAFENString.ToString(GetAssistantData("IndexRefValue","Name"));

      string[,] indexArray=new string[1,4];
      indexArray[0,0]=GetAssistantData("IndexRefValue","IndexAlias");
      indexArray[0,1]=GetAssistantData("IndexRefValue","Type");
      indexArray[0,2]=GetAssistantData("IndexRefValue","IsTotal");
      indexArray[0,3]=GetAssistantData("IndexRefValue","Name");
      para.IndexArray=indexArray;
      // IndexIDList joins the four index values with "&": alias "A1", type "N", total "Y" and name
      // "Sales" give "A1&N&Y&Sales".
      para.IndexIDList=indexArray[0,0]+"&"+indexArray[0,1]+"&"
        +indexArray[0,2]+"&"+indexArray[0,3];
      
      //留下报表ID数组
      para.SheetIDArray=(new SELSARO.SYDAFEN.BusinessFacade.IndexSearchesSystem(strConn)).GetSheetIDArray(para.SampleID);

      //往来期初期间
      string [,] timeArray=new string[2,1];
      // Row 0 holds the start period and row 1 the end period, the layout Page_Load reads back
      // when editing.
      timeArray[0,0]=this.periodCtrlStart.ReturnPeriod;
      timeArray[1,0]=this.periodCtrlEnd.ReturnPeriod;
      para.TimeArray=timeArray;

      //创建分析方式（自定义，多单位，多行业，多报表）
      string searchesTypeParam=GetAssistantData("Searches","AnalyType");
      para.AnalyType=SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.GetAnalyTypeEnumByStringValue(searchesTypeParam);
      // The total flags are stored as "Y" or "N", which Page_Load compares after ToUpper.
      para.XAxesIsTotal=chkXIsTotal.Checked?"Y":"N";
      para.YAxesIsTotal=chkYIsTotal.Checked?"Y":"N";
      return para;
    }
    #endregion



    
	}
}
