/*
 * Sets up a consolidated search over one consolidate sort, a start-to-end period range and a
 * chosen set of indexes, and then runs it or saves it. The first request does all the setup. It
 * reads the sample and firm-sort values from the query and the session, fills the sort dropdown,
 * the index tree and the two period controls, and stores the values that later requests need with
 * SetAssistantData. When a positive IndexSearchesParaID matches a saved record of this search
 * type, it restores that record's selections. On postback, both buttons call
 * BuildConsolidateSearchesPara, which reads the controls and those stored values back. Searching
 * puts the result in session and opens the report page; saving updates or inserts the record.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;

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
    /// Summary description for ConsolidateSearchesBySameSortXTimeYIndex.
    /// </summary>
    public class ConsolidateSearchesBySameSortXTimeYIndex : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form;
        protected System.Web.UI.WebControls.Button btnSearches;
        protected System.Web.UI.WebControls.Button btnSaveSearches;

        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label lblFirmSortName;
        protected System.Web.UI.WebControls.TextBox txtFirmSortName;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtSearchesTable;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.DropDownList drpSort;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
        /// <summary>
        /// Tree-and-list picker for indexes: the tree is filled from the sample's index data, and
        /// the right list holds the chosen indexes, which the builder reads back.
        /// </summary>
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSIndex;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.CheckBox chkYIsTotal;
        #region 控件信息
        /// <summary>
        /// Start and end of the period range; their ReturnPeriod values become TimeArray[0] and
        /// TimeArray[1] in the search parameters.
        /// </summary>
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlStart;
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrlEnd;
        #endregion
        //事实库连接字符串
        private string strConn;
        /// <summary>
        /// All setup runs only on the first request; a postback relies on control state and on the
        /// values stored with SetAssistantData.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // A new page object handles each request, so this field holds the connection
                // string only for this request, and BuildConsolidateSearchesPara reads it again.
                strConn = this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);

                //参数
                string SampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
                string SampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
                string SearchesTable = SYDAFENString.ToString(Request.Params["SearchesTable"]);   
                string SampleType = SYDAFENString.ToString(Request.Params["SampleType"]); 
                string SearchesType = SYDAFENString.ToString(Request.Params["SearchesType"]); 
                string FirmSortID = SYDAFENString.ToString(Request.Params["FirmSortID"]);
                string FirmSortName = SYDAFENString.ToString(Request.Params["FirmSortName"]);

                string FirmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
                // A positive value names a saved parameter set to edit; it is stored below whether
                // or not the saved record is restored.
                int    IndexSearchesParaID = SYDAFENString.ToInt(Request["IndexSearchesParaID"]);
		
                int sampleID = SYDAFENString.ToInt(SampleID);
                txtFirmSortName.Text = FirmSortName;

                // An empty SampleID stops the page with the Error.ParaIsNull resource message
                // before any database call.
                if(SampleID == "" || SampleID.Equals(null))
                {
                    CommonException ex = new CommonException();
                    ex.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw ex;
                }

                ConsolidateSortSystem sys = new ConsolidateSortSystem(strConn);
                // The sorts for this sample and firm sort become the dropdown items, in the order
                // of the ConsolidateSort table rows.
                ConsolidateSortData sortData = sys.GetConsolidateSortListBySampleAndFirmSort(int.Parse(SampleID), FirmSortID);

                SetSortDropListSelect(sortData);

                
                IndexDefineSystem indexSys = new IndexDefineSystem(strConn);
                IndexData indexData = indexSys.GetDefineIndexNeedDataBySampleID(sampleID,"complex");
                SetIndexTreeListSelect(indexData);

                // Each period control is given its own field name as UCSelfName, so the two
                // instances carry distinct names.
                periodCtrlStart.UCSelfName = "periodCtrlStart";
                periodCtrlEnd.UCSelfName = "periodCtrlEnd";

                periodCtrlStart.SampleType = SampleType;
                periodCtrlEnd.SampleType = SampleType;
                txtSampleName.Text = SampleName;
                txtSearchesTable.Text = SearchesTable;
                txtSampleType.Text = SampleType;

                // For any SearchesType other than "Normal", the user cannot change the total
                // flags, so the builder reads whatever state this page load leaves them in.
                if(SearchesType != "Normal")
                {
                    chkXIsTotal.Enabled = false;
                    chkYIsTotal.Enabled = false;
                }

                // These section/key pairs are read back on postback by
                // BuildConsolidateSearchesPara and btnSaveSearches_Click, so a key renamed here
                // must be renamed there too.
                SetAssistantData("SampleAttrib","SampleID",SampleID);
                SetAssistantData("SampleAttrib","SampleType",SampleType);
                SetAssistantData("Searches","AnalyType",SearchesType);

                SetAssistantData("Searches","IndexSearchesParaID",IndexSearchesParaID.ToString());
                SetAssistantData("Searches","FirmSortID",FirmSortID);

                if(IndexSearchesParaID > 0)
                {
                    SearchesTypeEnum.ConsolidateSearchesParaInfo searchesPara = new SearchesTypeEnum.ConsolidateSearchesParaInfo();
                    searchesPara = new IndexSearchesSystem(strConn).GetConsolidateSearchesParaInfoByID(IndexSearchesParaID,FirmCode,FirmSortID);

                    // Restores only a record of this search type that has the request's analysis
                    // type and sample. If it doesn't match, the page shows defaults, but the
                    // stored IndexSearchesParaID still makes Save update that record.
                    if((searchesPara.ConsolidateSearchesType == SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySameSortXTimeYIndex ||
                        searchesPara.ConsolidateSearchesType == SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySameSortXTimeYIndex)
                        && searchesPara.AnalyType == SearchesTypeEnum.GetAnalyTypeEnumByStringValue(SearchesType)
                        && searchesPara.SampleID == int.Parse(SampleID))
                    {
                        SetIndexRightListSelect(searchesPara.IndexArray);
                        // Only the first sort row is shown; the builder always writes a one-row
                        // SortIDArray.
                        if(searchesPara.SortIDArray.GetLength(0) > 0)
                            drpSort.SelectedValue = searchesPara.SortIDArray[0,0];//仅显示当前选择的一个操作
                        
                        // Index 0 is the start period and index 1 is the end, the same order the
                        // builder writes them in.
                        periodCtrlStart.CurrentTime = searchesPara.TimeArray[0];
                        periodCtrlEnd.CurrentTime = searchesPara.TimeArray[1];
                        // Binding after CurrentTime is set makes the controls show the saved
                        // periods.
                        periodCtrlStart.DataBind();
                        periodCtrlEnd.DataBind();
                        
                        // The flags are stored as "Y"/"N"; ToUpper also accepts a lowercase "y".
                        if(searchesPara.XAxesIsTotal.ToUpper() == "Y")
                            chkXIsTotal.Checked = true;
                        if(searchesPara.YAxesIsTotal.ToUpper() == "Y")
                            chkYIsTotal.Checked = true;
                    }
                 }

                // This binds again so that a right list set during the restore above is shown;
                // SetIndexTreeListSelect bound the tree before any right list existed.
                TreeLSIndex.DataBind();

            }
            
        }

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {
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
        /// <summary>
        /// Adds items without clearing the list, which is why it runs only on the first request. An
        /// empty table leaves the dropdown empty, and the builder then throws.
        /// </summary>
        private void SetSortDropListSelect(ConsolidateSortData sortData)
        {
            DataTable dt = sortData.Tables["ConsolidateSort"];//0:Sort
            string text,value;
            for(int i=0;i<dt.Rows.Count;i++)
            {
                text = SYDAFENString.ToString(dt.Rows[i]["SortName"]);
                value = SYDAFENString.ToString(dt.Rows[i]["ID"]);
                ListItem item = new ListItem(text,value);
                drpSort.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the chosen-index list from a saved array: column 3 is the shown text, and
        /// columns 0 to 2 joined by "&amp;" are the value. For example, the row
        /// {"12","A","B","Profit"} gives the text "Profit" and the value "12&amp;A&amp;B".
        /// </summary>
        private void SetIndexRightListSelect(string[,] indexArray)
        {
            DataTable dt = new DataTable("SelectedIndex");
            DataColumnCollection cols = dt.Columns;
            cols.Add("IndexName",typeof(string));
            cols.Add("IndexValue",typeof(string));

            for(int i=0;i<indexArray.GetLength(0);i++)
            {
                DataRow row = dt.NewRow();
                row["IndexName"] = indexArray[i,3];
                row["IndexValue"] = indexArray[i,0] + "&" + indexArray[i,1] + "&" + indexArray[i,2];
                dt.Rows.Add(row);
            }
            TreeLSIndex.DataRightListText = "IndexName";
            TreeLSIndex.DataRightListValue = "IndexValue";
            TreeLSIndex.DataSourceRightList = dt;

        }

        /// <summary>
        /// Attaches the index tree builder, sets the "Index" select rule and binds at once.
        /// </summary>
        private void SetIndexTreeListSelect(IndexData indexData)
        {
            TreeLSIndex.DataSourceTree = new TreeViewBuilderIndex(indexData);
            TreeLSIndex.SelectRule = "Index";

            TreeLSIndex.DataBind();
        }

        /// <summary>
        /// The parameters reach the report only through the session entry, since the URL carries no
        /// query. Session.Add replaces any earlier entry under the same key, and the window is
        /// opened by a script written into the response.
        /// </summary>
        protected void btnSearches_Click(object sender, System.EventArgs e)
        {
            SearchesTypeEnum.ConsolidateSearchesParaInfo searchesPara = new SearchesTypeEnum.ConsolidateSearchesParaInfo();
            searchesPara = BuildConsolidateSearchesPara();
            Session.Add("ConsolidateSearchesParaInfo",searchesPara);

            string RptUrl = "ConsolidateSearchesRpt.aspx?";
            
            Response.Write("<script language=\"javascript\">window.open(\"" + RptUrl + "\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
		
        }

        /// <summary>
        /// Updates the saved record when the stored id is positive and inserts a new one otherwise.
        /// The result becomes a string that counts as success only when it equals "true" in any
        /// letter case; any other text is appended to the failure message.
        /// </summary>
        protected void btnSaveSearches_Click(object sender, System.EventArgs e)
        {
            SearchesTypeEnum.ConsolidateSearchesParaInfo searchesPara = new SearchesTypeEnum.ConsolidateSearchesParaInfo();
            searchesPara = BuildConsolidateSearchesPara();

            IndexSearchesSystem indexSearchesSys = new IndexSearchesSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            int searchesParaID = SYDAFENString.ToInt(GetAssistantData("Searches","IndexSearchesParaID"));
            string ret;
            if(searchesParaID > 0)
            {
                ret = SYDAFENString.ToString(indexSearchesSys.UpdateConsolidateSearchesPara(searchesPara , searchesParaID));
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
                ret = SYDAFENString.ToString(indexSearchesSys.SaveConsolidateSearchesPara(searchesPara));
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
        /// throwing when no sort can be selected.
        /// </summary>
        private SearchesTypeEnum.ConsolidateSearchesParaInfo BuildConsolidateSearchesPara()
        {
            string FirmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
            string FirmName = this.GetSessionStringValue(PageBase.SESSION_FIRMNAME);
            // Refreshes the field, which is empty on a postback because Page_Load sets it only on
            // the first request.
            strConn = this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
            string sampleType = SYDAFENString.ToString(txtSampleType.Text);

            SearchesTypeEnum.ConsolidateSearchesParaInfo searchesPara = new SearchesTypeEnum.ConsolidateSearchesParaInfo();

            searchesPara.SampleID = int.Parse(GetAssistantData("SampleAttrib","SampleID"));
            searchesPara.SampleType = sampleType;
            searchesPara.SampleName = SYDAFENString.ToString(txtSampleName.Text);
            searchesPara.FirmCode = FirmCode;
            searchesPara.FirmName = FirmName;

            searchesPara.ConsolidateSearchesType = SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySameSortXTimeYIndex;
            // drpSort.SelectedItem is null when the dropdown is empty, and that case is reported
            // to the user.
            if (drpSort.SelectedItem == null)
            {
                CommonException sortEx = new CommonException();
                sortEx.ErrorCause = rm.GetString("Error.ParaIsNull");
                throw sortEx;
            }
            // A fixed label prefix followed by the selected sort's text names this search.
            searchesPara.SearchesTypeName = "分类名称  " + drpSort.SelectedItem.Text;
            searchesPara.SearchesTableName = txtSearchesTable.Text;

            string sortID = drpSort.SelectedValue;
            string sortName = drpSort.SelectedItem.Text;
            // A one-row array: [0,0] holds the sort id and [0,1] its name; SortIDList carries the
            // same single id.
            string[,] sortIDArray = new string[1,2];
            sortIDArray[0,0] = sortID;
            sortIDArray[0,1] = sortName;
            searchesPara.SortIDArray = sortIDArray;
            searchesPara.SortIDList = sortID;

            // The chosen indexes pass through GetSelectedIndexDataArray, while IndexIDList takes
            // the raw right-list values.
            string[,] indexArray = TreeLSIndex.GetSelectedDataArray();
            searchesPara.IndexArray = new IndexSearches().GetSelectedIndexDataArray(indexArray);
            searchesPara.IndexIDList = TreeLSIndex.GetRightValues();

            string[] timeArray = new string[2];
            timeArray[0] = periodCtrlStart.ReturnPeriod;
            timeArray[1] = periodCtrlEnd.ReturnPeriod;
            searchesPara.TimeArray = timeArray;
            // The request's SearchesType, stored on the first load, is turned into the
            // analysis-type enum here.
            string searchesType = GetAssistantData("Searches","AnalyType");

            searchesPara.AnalyType = SearchesTypeEnum.GetAnalyTypeEnumByStringValue(searchesType);

            // "Y"/"N" is the same format that Page_Load checks when restoring.
            searchesPara.XAxesIsTotal = chkXIsTotal.Checked? "Y":"N";
            searchesPara.YAxesIsTotal = chkYIsTotal.Checked? "Y":"N";

            // The firm sort id comes from the first request's query string, not from any control.
            searchesPara.FirmSortID =  GetAssistantData("Searches","FirmSortID");

            return searchesPara;
        }

        #region 资源文件定义
		//添加资源文件定义声明
		private System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		#endregion
    }
}
