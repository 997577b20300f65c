/*
 * Sets up an index search for one period, a set of indexes and either chosen firms or chosen firm
 * sorts, and then runs it or saves it. The first request fills the index tree, the firm picker (a
 * firm-sort tree with a company list) and a separate firm-sort tree, sets up the period control
 * and stores the values needed later with SetAssistantData. When a positive IndexSearchesParaID
 * matches a saved record, it restores that record's selections. rbtFirmSpreadType picks the mode:
 * 0 for firms, 1 for firm sorts. BuildSearchePara branches on it when either button posts back.
 * Searching puts the parameters in session and opens the report page, and saving updates or
 * inserts the record.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;

using Microsoft.Web.UI.WebControls;
using System.Resources;

using SELSARO.SYDAFEN.SystemFramework.UserException ;
using SELSARO.SYDAFEN.Common.Resources ;
using SELSARO.SYDAFEN.Common.Util ;
using SELSARO.SYDAFEN.Common.Data ;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;


namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
    /// <summary>
    /// Summary description for IndexSearchesByTimeIndexFirm.
    /// </summary>
    public class IndexSearchesByTimeIndexFirm : PageBase
    {
        #region 控件信息
        /// <summary>
        /// A single period: the search covers one period, stored as a one-row TimeArray.
        /// </summary>
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;
        
        #endregion
        //事实库连接字符串
        private string strConn;
        protected System.Web.UI.WebControls.Button btnSaveSeaches;
        protected System.Web.UI.HtmlControls.HtmlForm Form;
        protected System.Web.UI.WebControls.Button btnSearches;
        protected System.Web.UI.WebControls.Button btnSaveSearches;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtSearchesTable;
        protected System.Web.UI.WebControls.Label lblSearchesType;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSIndex;
        /// <summary>
        /// Index 0 means spread by firm (TreeLSFirm), and index 1 means spread by firm sort
        /// (TreeLSFirmSort).
        /// </summary>
        protected System.Web.UI.WebControls.RadioButtonList rbtFirmSpreadType;
        
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.CheckBox chkYIsTotal;
        /// <summary>
        /// Shows a firm-sort tree with a company list, from which individual firms are picked.
        /// </summary>
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirm;
        /// <summary>
        /// Shows a firm-sort tree only, from which whole firm sorts are picked.
        /// </summary>
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirmSort;
        

        /// <summary>
        /// All setup runs only on the first request; a postback relies on control state and on the
        /// values stored with SetAssistantData.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            if(!IsPostBack)
            {
                // This field lasts only for the current request; BuildSearchePara reads the
                // session again on postback.
                strConn = this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
                string strFirmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);

                //参数
                string SampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
                string SampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
                string SearchesTable = SYDAFENString.ToString(Request.Params["SearchesTable"]);   
                string SampleType = SYDAFENString.ToString(Request.Params["SampleType"]); 
                string SearchesType = SYDAFENString.ToString(Request.Params["SearchesType"]);
                int    IndexSearchesParaID = SYDAFENString.ToInt(Request["IndexSearchesParaID"]);
		
                int sampleID = SYDAFENString.ToInt(SampleID);

                // The check runs after SYDAFENString.ToInt has already converted SampleID, so an
                // empty id is only rejected here, before any data is loaded for it.
                if(SampleID == "" || SampleID.Equals(null))
                {
                    CommonException ex = new CommonException();
                    ex.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw ex;
                }

                IndexDefineSystem indexSys = new IndexDefineSystem(strConn);
                IndexData indexData = indexSys.GetDefineIndexNeedDataBySampleID(sampleID,"complex");
                SetIndexTreeListSelect(indexData);

                IndexSearchesSystem sys = new IndexSearchesSystem(strConn);
                // The sample's firms for the session firm code feed both the company list and both
                // firm-sort lookups below.
                FirmData firmData = sys.GetFirmExactDataBySampleID(sampleID,strFirmCode);

                FirmSortData firmSortData = new FirmSortData();
                IndexSearches searchSys = new IndexSearches();
                // The call with true fills TreeLSFirm (type "TL") with a tree and the company
                // list, and the call with false fills TreeLSFirmSort (type "T"). Passing null
                // firmData for "T" works because that branch never reads it.
                firmSortData = searchSys.GetExactFirmSortDataForSearches(strConn,firmData,true);
                SetFirmTreeListSelect(firmData,firmSortData,"TL");
                firmSortData = searchSys.GetExactFirmSortDataForSearches(strConn,firmData,false);
                SetFirmTreeListSelect(null,firmSortData,"T");


                periodCtrl.UCSelfName = "periodCtrl";
                periodCtrl.SampleType = SampleType;
                txtSampleName.Text = SampleName;
                txtSearchesTable.Text = SearchesTable;
                txtSampleType.Text = SampleType;
                SetAssistantData("SampleAttrib","SampleID",SampleID);
                SetAssistantData("Searches","AnalyType",SearchesType);

                // Stored so that Save can choose between update and insert; it is kept even when
                // the saved record is not restored.
                SetAssistantData("Searches","IndexSearchesParaID",IndexSearchesParaID.ToString());
                             
                
                if(IndexSearchesParaID > 0)
                {
                    SearchesTypeEnum.IndexSearchesParaInfo searchesPara = new SearchesTypeEnum.IndexSearchesParaInfo();
                    searchesPara = sys.GetIndexSearchesParaInfoByID(IndexSearchesParaID,strFirmCode);
                    
                    // Restores only a by-firm or by-firm-sort record of this search that has the
                    // request's analysis type and sample.
                    if((searchesPara.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirm
                        || searchesPara.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirmSort
                        || searchesPara.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirmSort
                        || searchesPara.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirm)
                        && searchesPara.AnalyType == SearchesTypeEnum.GetAnalyTypeEnumByStringValue(SearchesType)
                        && searchesPara.SampleID == int.Parse(SampleID))
                    {
                        SetIndexRightListSelect(searchesPara);
                        // The saved spread type decides which right list is rebuilt; the other
                        // picker stays empty.
                        if(searchesPara.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort)
                        {
                            SetFirmSortRightListSelect(searchesPara);
                        }
                        else
                        {
                            SetFirmRightListSelect(searchesPara);
                        }

                        
                        // Only the period code [0,0] goes to the control, because the builder
                        // rebuilds the display text [0,1].
                        periodCtrl.CurrentTime = searchesPara.TimeArray[0,0];
                        periodCtrl.DataBind();
                        
                        if(searchesPara.XAxesIsTotal.ToUpper() == "Y")
                            chkXIsTotal.Checked = true;
                        if(searchesPara.YAxesIsTotal.ToUpper() == "Y")
                            chkYIsTotal.Checked = true;

                        // Both lists are checked in turn, so if both are non-empty, the firm-code
                        // check runs last and index 0 (by firm) wins.
                        if(searchesPara.FirmSortIDList.Length > 0)
                            rbtFirmSpreadType.SelectedIndex = 1;
                        if(searchesPara.FirmCodeList.Length > 0)
                            rbtFirmSpreadType.SelectedIndex = 0;

                    }
                }

                // The binds run after any right lists are set; the firm trees were bound earlier
                // in SetFirmTreeListSelect before those lists existed.
                TreeLSFirm.DataBind();
                TreeLSFirmSort.DataBind();
                TreeLSIndex.DataBind();

            }
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// FunctionCode is set before InitializeComponent attaches Frm_PreRender and before
        /// base.OnInit runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.FunctionCode = "IndexSearches";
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
            this.ID = "PageBase";
            this.PreRender += new System.EventHandler(this.Frm_PreRender);
        }
        #endregion

        /// <summary>
        /// Unlike the bind in SetFirmTreeListSelect, this does not bind; Page_Load binds
        /// TreeLSIndex at the end of setup.
        /// </summary>
        private void SetIndexTreeListSelect(IndexData indexData)
        {
            TreeLSIndex.DataSourceTree = new TreeViewBuilderIndex(indexData);
            TreeLSIndex.SelectRule = "Index";
        }

        /// <summary>
        /// For type "T", only TreeLSFirmSort gets a tree. For any other value, TreeLSFirm gets the
        /// tree plus the Company table as its left list, showing cComAbbName and using cComCode as
        /// the value.
        /// </summary>
        private void SetFirmTreeListSelect(FirmData firmData,FirmSortData firmSortData,string type)
        {
            if(type != "T")
            {
                TreeLSFirm.DataSourceTree = FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
                TreeLSFirm.DataLeftListText = "cComAbbName";
                TreeLSFirm.DataLeftListValue = "cComCode";
                TreeLSFirm.DataSourceLeftList = firmData.Tables["Company"];

                TreeLSFirm.DataBind();
            }
            
            if(type == "T")
            {
                TreeLSFirmSort.DataSourceTree = FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
                TreeLSFirmSort.DataBind();
            }
        }

        /// <summary>
        /// Column 1 of FirmCodeArray is the shown name, and column 0 is the firm code used as the
        /// value.
        /// </summary>
        private void SetFirmRightListSelect(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            DataTable dt = new DataTable("SelectedFirm");
            DataColumnCollection cols = dt.Columns;
            cols.Add("FirmName",typeof(string));
            cols.Add("FirmCode",typeof(string));

            for(int i=0;i<para.FirmCodeArray.GetLength(0);i++)
            {
                DataRow row = dt.NewRow();
                row["FirmName"] = para.FirmCodeArray[i,1];
                row["FirmCode"] = para.FirmCodeArray[i,0];
                dt.Rows.Add(row);
            }
            TreeLSFirm.DataRightListText = "FirmName";
            TreeLSFirm.DataRightListValue = "FirmCode";
            TreeLSFirm.DataSourceRightList = dt;

        }

        /// <summary>
        /// Names come from FirmSortArray, but each value is the entry at the same position in the
        /// comma-split FirmSortIDList, so both must list the same sorts in the same order. For
        /// example, "3,7" gives row 0 the value "3" and row 1 the value "7".
        /// </summary>
        private void SetFirmSortRightListSelect(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            DataTable dt = new DataTable("SelectedFirm");
            DataColumnCollection cols = dt.Columns;
            cols.Add("FirmName",typeof(string));
            cols.Add("FirmCode",typeof(string));

            for(int i=0;i<para.FirmSortArray.GetLength(0);i++)
            {
                DataRow row = dt.NewRow();
                row["FirmName"] = para.FirmSortArray[i,1];
                row["FirmCode"] = para.FirmSortIDList.Split(Convert.ToChar(","))[i];
                dt.Rows.Add(row);
            }

            TreeLSFirmSort.DataRightListText = "FirmName";
            TreeLSFirmSort.DataRightListValue = "FirmCode";
            TreeLSFirmSort.DataSourceRightList = dt;

        }

        /// <summary>
        /// Column 3 is the index name, and columns 0 to 2 joined by "&amp;" form the value, the
        /// same layout the TreeLSIndex right list uses.
        /// </summary>
        private void SetIndexRightListSelect(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            DataTable dt = new DataTable("SelectedIndex");
            DataColumnCollection cols = dt.Columns;
            cols.Add("IndexName",typeof(string));
            cols.Add("IndexValue",typeof(string));

            for(int i=0;i<para.IndexArray.GetLength(0);i++)
            {
                DataRow row = dt.NewRow();
                row["IndexName"] = para.IndexArray[i,3];
                row["IndexValue"] = para.IndexArray[i,0] + "&" + para.IndexArray[i,1] + "&" + para.IndexArray[i,2];
                dt.Rows.Add(row);
            }
            TreeLSIndex.DataRightListText = "IndexName";
            TreeLSIndex.DataRightListValue = "IndexValue";
            TreeLSIndex.DataSourceRightList = dt;

        }


        /// <summary>
        /// Adds the client onclick handler to the radio list on every request, postbacks included.
        /// </summary>
        private void Frm_PreRender(object sender,EventArgs e)
        {
            rbtFirmSpreadType.Attributes.Add("onclick","rbtFirmSpreadType_OnClick()");
        }

        /// <summary>
        /// The parameters reach the report only through the session entry, which Session.Add
        /// replaces under the same key; the new window is opened by a script written into the
        /// response.
        /// </summary>
        protected void btnSearches_Click(object sender, System.EventArgs e)
        {
            SearchesTypeEnum.IndexSearchesParaInfo searchesPara = new SearchesTypeEnum.IndexSearchesParaInfo();
            searchesPara = BuildSearchePara();
            Session.Add("IndexSearchesParaInfo",searchesPara);

            string RptUrl = "IndexSearchesRpt.aspx?";
            
            Response.Write("<script language=\"javascript\">window.open(\"" + RptUrl + "\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
		
        }

        /// <summary>
        /// Updates the record when the stored id is positive and inserts one otherwise; only a
        /// result that equals "true" in any letter case counts as success, and any other text is
        /// appended to the failure message.
        /// </summary>
        protected void btnSaveSearches_Click(object sender, System.EventArgs e)
        {
            SearchesTypeEnum.IndexSearchesParaInfo searchesPara = new SearchesTypeEnum.IndexSearchesParaInfo();
            searchesPara = BuildSearchePara();

            IndexSearchesSystem indexSearchesSys = new IndexSearchesSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            int searchesParaID = SYDAFENString.ToInt(GetAssistantData("Searches","IndexSearchesParaID"));
            string ret;
            if(searchesParaID > 0)
            {
                ret = SYDAFENString.ToString(indexSearchesSys.UpdateIndexSearchesPara(searchesPara , searchesParaID));
                if(ret.ToLower() == "true")
                {
                    SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + ret));
                }
            }
            else
            {
                ret = SYDAFENString.ToString(indexSearchesSys.SaveIndexSearchesPara(searchesPara));
                if(ret.ToLower() == "true")
                {
                    SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + ret));
                }
            }
        }

        /// <summary>
        /// Builds the search parameters from the session, the controls and the stored values,
        /// filling either the firm fields or the firm-sort fields according to the radio choice.
        /// </summary>
        private SearchesTypeEnum.IndexSearchesParaInfo BuildSearchePara()
        {
            strConn = this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
            string strFirmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);

            int sampleID = int.Parse(GetAssistantData("SampleAttrib","SampleID"));
            string sampleType = SYDAFENString.ToString(txtSampleType.Text);
            string time = periodCtrl.ReturnPeriod;
            // The period is turned into display text for the sample type; that text is used both
            // in the search's name and in TimeArray[0,1].
            string timeView = SYDAFENDate.GetChinesePeriod(time,sampleType);

            SearchesTypeEnum.IndexSearchesParaInfo searchesPara = new SearchesTypeEnum.IndexSearchesParaInfo();
            searchesPara.SampleID = sampleID;
            searchesPara.SampleType = sampleType;
            searchesPara.SampleName = txtSampleName.Text;
            string FirmSort = GetAssistantData("FirmSpreadType","FirmSort");
            

            // Only index 1 selects firm sorts; any other index, including -1 when nothing is
            // selected, builds a by-firm search.
            if(rbtFirmSpreadType.SelectedIndex == 1)
            {
                searchesPara.IndexSearchesType = SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirmSort;
                searchesPara.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort;

                string firmSortIDList = TreeLSFirmSort.GetRightValues();
                searchesPara.FirmSortIDList = firmSortIDList;
                // The chosen firm-sort ids are looked up to build FirmSortArray, which
                // SetFirmSortRightListSelect later pairs by position with FirmSortIDList.
                searchesPara.FirmSortArray = new IndexSearchesSystem(strConn).GetSelectedFirmSortArray(firmSortIDList,sampleID,strFirmCode);
            }
            else
            {
                searchesPara.IndexSearchesType = SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirm;
                searchesPara.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm;
                searchesPara.FirmCodeArray = TreeLSFirm.GetSelectedDataArray();
                searchesPara.FirmCodeList = TreeLSFirm.GetRightValues();
            }

            searchesPara.SearchesTableName = txtSearchesTable.Text;
            // The type's name, two spaces and the period text, as in "Name  PeriodText".
            searchesPara.SearchesTypeName = SearchesTypeEnum.GetIndexSearchesTypeName(searchesPara.IndexSearchesType) + "  " + timeView;

            searchesPara.IndexIDList = TreeLSIndex.GetRightValues();
            string[,] indexArray = TreeLSIndex.GetSelectedDataArray();
            searchesPara.IndexArray = new IndexSearches().GetSelectedIndexDataArray(indexArray);

            // The sheet ids are loaded for the sample on every build, not taken from any control.
            searchesPara.SheetIDArray = new IndexSearchesSystem(strConn).GetSheetIDArray(searchesPara.SampleID);

            // A one-row array: [0,0] is the period code that Page_Load restores, and [0,1] is its
            // display text.
            string[,] timeArray = new string[1,2];
            timeArray[0,0] = time;
            timeArray[0,1] = timeView;
            searchesPara.TimeArray = timeArray;

            // The "Y"/"N" flags match the format that Page_Load checks when restoring.
            searchesPara.XAxesIsTotal = chkXIsTotal.Checked? "Y":"N";
            searchesPara.YAxesIsTotal = chkYIsTotal.Checked? "Y":"N";
            return searchesPara;
        }

        #region 资源文件定义
		//添加资源文件定义声明
		private System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		#endregion
    }
}
