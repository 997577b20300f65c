/*
 * Lets the user set up a cross-sectional comparison of indexes at one period, across chosen firms
 * or chosen firm groups, and then run or save it. On the first request, Page_Load reads the query
 * string, fills three tree-list selectors (indexes, firms with a flat company list, and firm
 * groups), and stores the sample and search values in assistant data so that later postbacks can
 * read them. When a saved parameter ID is passed and its record fits this page, the saved
 * selections, period and total flags are restored. Both buttons call BuildSearchePara to turn the
 * controls into an IndexSearchesParaInfo. The search button hands it to a report window through
 * the session, and the save button updates or inserts it. The IndexSearches helper reshapes the
 * selected index node IDs and narrows the firm group data.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework;
using UserException = SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.WebControls;


namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// 基本指标横比（按公司和指标）
	/// </summary>
	public class IndexSearchesByTimeFirmIndex : PageBase
	{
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
        protected System.Web.UI.WebControls.Label lblSearchesType;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.RadioButtonList rbtFirmSpreadType;
        protected System.Web.UI.WebControls.CheckBox chkXIsTotal;
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirmSort;
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSFirm;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.CheckBox chkYIsTotal;
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeLSIndex;
        protected System.Web.UI.WebControls.Label Label6;
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;

        /// <summary>
        /// Set in Page_Load only on the first request; each postback uses a new page instance, so
        /// BuildSearchePara reads it again from the session.
        /// </summary>
        private string strConn;
        protected System.Web.UI.WebControls.Button btnSaveSeraches;
		protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.IsPostBack)
            {
                strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
                string firmCode = GetSessionStringValue(SESSION_FIRMCODE);
                string sampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
                string sampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
                string searchesTable = SYDAFENString.ToString(Request.Params["SearchesTable"]);
                string sampleType = SYDAFENString.ToString(Request.Params["SampleType"]);
                string searchesType = SYDAFENString.ToString(Request.Params["SearchesType"]);

                // A value above zero means an earlier saved parameter set is to be loaded; it is
                // also kept for the save button, where it chooses update or insert.
                int indexSearchesParaID = SYDAFENString.ToInt(Request["IndexSearchesParaID"]);
                int intSampleID = SYDAFENString.ToInt(sampleID);
                // A missing SampleID stops the page with a CommonException whose cause comes from
                // the resource "Error.ParaIsNull".
                if (sampleID == "" || sampleID.Equals(null))
                {
                    UserException.CommonException ex = new UserException.CommonException();
                    ex.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw ex;
                }

                // 设置横比的指标
                IndexDefineSystem indexDefineSys = new IndexDefineSystem(strConn);
                IndexData allwaveIndexData = indexDefineSys.GetDefineIndexNeedDataBySampleID(intSampleID, "complex");
                SetIndexTreeListSelect(allwaveIndexData);

                // 公司列表（得到所有有效公司的数据（包括对比表）
                FirmData allFirms = (new FirmSystem(strConn)).GetAllFirms();

                // 设置横比公司类型（类型选择下有效）
                FirmSortData sortData = new FirmSortData();
                // The firm selector gets a tree plus a flat left list of all firms; the second
                // call fills the firm-group selector, which has a tree only.
                sortData = (new IndexSearches()).GetExactFirmSortDataForSearches(strConn, allFirms, true);
                SetFirmTreeListSelect(allFirms, sortData, "TL");
                sortData = (new IndexSearches()).GetExactFirmSortDataForSearches(strConn, allFirms, false);
                // Passing null is fine here, because firmData is read only when the type is not
                // "T".
                SetFirmTreeListSelect(null, sortData, "T");

                // 绑定周期控件
                periodCtrl.UCSelfName = "periodCtrl";
                periodCtrl.SampleType = sampleType;

                // 样表名和对比表名
                txtSampleName.Text = sampleName;
                txtSearchesTable.Text = searchesTable;
                txtSampleType.Text = sampleType;

                // 设置SessionAssistant
                SetAssistantData("SampleAttrib", "SampleID", sampleID);
                SetAssistantData("Searches", "AnalyType", searchesType);
                SetAssistantData("Searches", "IndexSearchesParaID", indexSearchesParaID.ToString());

                //*************************************************
                // 加载历史参数
                //*************************************************
                if (indexSearchesParaID > 0)
                {
                    // 获取历史参数
                    SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
                    indexSearchesParaInfo = (new IndexSearchesSystem(strConn)).GetIndexSearchesParaInfoByID(indexSearchesParaID, firmCode);
                    // Saved parameters are restored only if the record is one of the two by-time
                    // types, its analysis type matches SearchesType, and its SampleID matches this
                    // request's sample.
                    if (((indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmSortYIndex) || 
                        (indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmYIndex) ||
                        (indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmSortYIndex) || 
                        (indexSearchesParaInfo.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmYIndex)) && 
                        (indexSearchesParaInfo.AnalyType == SearchesTypeEnum.GetAnalyTypeEnumByStringValue(searchesType)) && (indexSearchesParaInfo.SampleID == int.Parse(sampleID)))
                    {
                        // 设置指标右列表
                        SetIndexRightListSelect(indexSearchesParaInfo);

                        // 设置公司／分组右列表
                        if (indexSearchesParaInfo.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort)
                        {
                            SetFirmSortRightListSelect(indexSearchesParaInfo);
                        }
                        else
                        {
                            SetFirmRightListSelect(indexSearchesParaInfo);
                        }

                        // 重新设置时间
                        periodCtrl.CurrentTime = indexSearchesParaInfo.TimeArray[0, 0];
                        periodCtrl.DataBind();

                        // 设置X轴、Y轴是否显示合计
                        if (indexSearchesParaInfo.XAxesIsTotal.ToUpper() == "Y")
                            chkXIsTotal.Checked = true;
                        if (indexSearchesParaInfo.YAxesIsTotal.ToUpper() == "Y")
                            chkYIsTotal.Checked = true;
                        // 设置横比类型
                        if (indexSearchesParaInfo.FirmSortIDList.Length > 0)
                            rbtFirmSpreadType.SelectedIndex = 1;
                        if (indexSearchesParaInfo.FirmCodeList.Length > 0)
                            rbtFirmSpreadType.SelectedIndex = 0;
                    }
                }
                // Bound again after the right lists are set, so that restored selections show;
                // SetFirmTreeListSelect already bound the firm trees once without them.
                TreeLSFirm.DataBind();
                TreeLSFirmSort.DataBind();
                TreeLSIndex.DataBind();
            }
        }

        override protected void OnInit(EventArgs e)
        {
            // Set before base.OnInit, so PageBase sees this function code while it initialises.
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
        #region 页面控件构造部分的函数
        /// <summary>
        /// 设置指标的ListSelect
        /// </summary>
        /// <param name="indexData"></param>
        private void SetIndexTreeListSelect(IndexData indexData)
        {
            // The "Index" select rule is also applied by the IndexSearches helper's version of
            // this method, which binds straight away, while this one leaves binding to Page_Load.
            TreeLSIndex.DataSourceTree = new TreeViewBuilderIndex(indexData);
            TreeLSIndex.SelectRule = "Index";
        }
        /// <summary>
        /// 设置公司的ListSelect
        /// </summary>
        /// <param name="firmData"></param>
        /// <param name="firmSortData"></param>
        private void SetFirmTreeListSelect(FirmData firmData, FirmSortData firmSortData, string type)
        {
            // Any type other than "T" fills the firm selector; only "T" fills the firm-group
            // selector.
            if (type != "T")
            {
                TreeLSFirm.DataSourceTree = FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
                // Left-list entries show cComAbbName and post back cComCode, both from the Company
                // table.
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
        /// 设置历史保存的公司列表
        /// </summary>
        /// <param name="para"></param>
        private void SetFirmRightListSelect(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            // With no saved firms, the right list is left unset and the selector shows an empty
            // selection.
            if (para.FirmCodeArray == null) return;
            // 构造表
            DataTable selectDataTable = new DataTable("SelectedFirm");
            DataColumnCollection _columns = selectDataTable.Columns;
            _columns.Add("FirmName", typeof(String));
            _columns.Add("FirmCode", typeof(String));

            // Each row of FirmCodeArray holds the code in column 0 and the name in column 1.
            for (int i = 0; i < para.FirmCodeArray.GetLength(0); i++)
            {
                DataRow dr = selectDataTable.NewRow();
                dr["FirmName"] = para.FirmCodeArray[i, 1];
                dr["FirmCode"] = para.FirmCodeArray[i, 0];
                selectDataTable.Rows.Add(dr);
            }

            TreeLSFirm.DataRightListText = "FirmName";
            TreeLSFirm.DataRightListValue = "FirmCode";
            TreeLSFirm.DataSourceRightList = selectDataTable;
        }

        /// <summary>
        /// 设置保存的公司分组列表
        /// </summary>
        /// <param name="para"></param>
        private void SetFirmSortRightListSelect(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            // The right list reuses the FirmName/FirmCode column names, but the value column holds
            // firm group IDs.
            if (para.FirmSortArray == null) return;
            // 构造表
            DataTable selectDataTable = new DataTable("SelectedFirm");
            DataColumnCollection _columns = selectDataTable.Columns;
            _columns.Add("FirmName", typeof(String));
            _columns.Add("FirmCode", typeof(String));

            for (int i = 0; i < para.FirmSortArray.GetLength(0); i++)
            {
                DataRow dr = selectDataTable.NewRow();
                dr["FirmName"] = para.FirmSortArray[i, 1];
                // Pairs row i of FirmSortArray with the i-th comma-separated ID, so both must be
                // in the same order; for example, "3,7" gives values "3" then "7" for rows 0 and
                // 1.
                dr["FirmCode"] = para.FirmSortIDList.Split(Convert.ToChar(","))[i];
                selectDataTable.Rows.Add(dr);
            }

            TreeLSFirmSort.DataRightListText = "FirmName";
            TreeLSFirmSort.DataRightListValue = "FirmCode";
            TreeLSFirmSort.DataSourceRightList = selectDataTable;
        }

        /// <summary>
        /// 设置保存的指标列表
        /// </summary>
        /// <param name="para"></param>
        private void SetIndexRightListSelect(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            // Rebuilds the index right list from the four-column array that
            // GetSelectedIndexDataArray produced when the parameters were built.
            if (para.IndexArray == null) return;
            // 构造表
            DataTable selectDataTable = new DataTable("SelectedIndex");
            DataColumnCollection _columns = selectDataTable.Columns;
            _columns.Add("IndexName", typeof(String));
            _columns.Add("IndexValue", typeof(String));

            for (int i = 0; i < para.IndexArray.GetLength(0); i++)
            {
                DataRow dr = selectDataTable.NewRow();
                dr["IndexName"] = para.IndexArray[i, 3];
                // Puts the value back into the node ID form "time&index&extent" that
                // GetSelectedIndexDataArray splits; for example, the stored row
                // {"2","15","1",text} gives "2&15&1".
                dr["IndexValue"] = (para.IndexArray[i, 0]) + "&" + (para.IndexArray[i, 1]) + "&" + (para.IndexArray[i, 2]);
                selectDataTable.Rows.Add(dr);
            }

            TreeLSIndex.DataRightListText = "IndexName";
            TreeLSIndex.DataRightListValue = "IndexValue";
            TreeLSIndex.DataSourceRightList = selectDataTable;
        }
        #endregion

        #region
        protected void btnSearches_Click(object sender, System.EventArgs e)
        {
            // 构造参数IndexSearchesParaInfo
            SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
            indexSearchesParaInfo = BuildSearchePara();

            // 打开报表页面
            Session.Add("IndexSearchesParaInfo", indexSearchesParaInfo);
            string _url = "IndexSearchesRpt.aspx?";
            // Writes an inline script into the response that opens the report in a new window with
            // no address bar, menu or toolbar.
            Response.Write("<script language=\"javascript\">window.open(\"" + _url + "\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");
        }

        protected void btnSaveSearches_Click(object sender, System.EventArgs e)
        {
            // 构造参数IndexSearchesParaInfo
            SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
            indexSearchesParaInfo = BuildSearchePara();

            IndexSearchesSystem indexSearchesSys = new IndexSearchesSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // Reads back the ID that Page_Load stored; a positive ID updates that saved record,
            // and anything else inserts a new one.
            int indexSearchesParaID = SYDAFENString.ToInt(GetAssistantData("Searches", "IndexSearchesParaID"));
            string strSuccess;
            if (indexSearchesParaID > 0)
            {
                strSuccess = SYDAFENString.ToString(indexSearchesSys.UpdateIndexSearchesPara(indexSearchesParaInfo, indexSearchesParaID));
                // The service result is turned into a string and compared with "true" ignoring
                // case; any other text is added to the failure message.
                if (strSuccess.ToLower() == "true")
                {
                    SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strSuccess));
                }
            }
            else
            {
                strSuccess = SYDAFENString.ToString(indexSearchesSys.SaveIndexSearchesPara(indexSearchesParaInfo));
                if (strSuccess.ToLower() == "true")
                {
                    SetPageTip(SYDAFENString.Trim(rm.GetString("Info.SaveSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(rm.GetString("Info.SaveFailure") + strSuccess));
                }
            }
        }

        /// <summary>
        /// 构造查询参数
        /// </summary>
        /// <returns></returns>
        private SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo BuildSearchePara()
        {
            // Read again from the session because the field is filled only on the first load of
            // the page.
            strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
            string firmCode = GetSessionStringValue(SESSION_FIRMCODE);

            // 体内对象要素
            int sampleID = int.Parse(GetAssistantData("SampleAttrib", "SampleID"));
            string sampleType = SYDAFENString.ToString(txtSampleType.Text);
            // 参照时段：当前时段所在的时段类型
            string currentPeriod = periodCtrl.ReturnPeriod;
            // The readable period label is used both in SearchesTypeName and as the second cell of
            // TimeArray.
            string chinesePeriod = SYDAFENDate.GetChinesePeriod(currentPeriod, sampleType);

            // 构造参数IndexSearchesParaInfo
            SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo indexSearchesParaInfo = new SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo();
            indexSearchesParaInfo.SampleID = sampleID;
            indexSearchesParaInfo.SampleType = sampleType;
            indexSearchesParaInfo.SampleName = txtSampleName.Text;


            string strSearcheType = GetAssistantData("FirmSpreadType", "FirmSort");
            // Index 1 chooses firm groups; index 0, or no selection (-1), chooses individual
            // firms.
            if (rbtFirmSpreadType.SelectedIndex == 1)
            {
                indexSearchesParaInfo.IndexSearchesType = SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmSortYIndex;
                indexSearchesParaInfo.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort;

                // 取公司分组树选中的内容
                string firmSortIDList = TreeLSFirmSort.GetRightValues();

                IndexSearchesSystem indexSearchesSys = new IndexSearchesSystem(strConn);
                // FirmSortIDList keeps the raw comma-separated IDs so that
                // SetFirmSortRightListSelect can pair them with FirmSortArray rows when restoring.
                indexSearchesParaInfo.FirmSortArray = indexSearchesSys.GetSelectedFirmSortArray(firmSortIDList, sampleID, firmCode);
                indexSearchesParaInfo.FirmSortIDList = firmSortIDList;
            }
            else
            {
                indexSearchesParaInfo.IndexSearchesType = SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmYIndex;
                indexSearchesParaInfo.FirmSpreadType = SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm;

                // 取公司树选中的内容
                indexSearchesParaInfo.FirmCodeArray = TreeLSFirm.GetSelectedDataArray();
                // In firm mode only the firm fields are set, and in group mode only the group
                // fields; the restore code in Page_Load uses whichever list is non-empty to choose
                // the radio option.
                indexSearchesParaInfo.FirmCodeList = TreeLSFirm.GetRightValues();
            }

            indexSearchesParaInfo.SearchesTableName = txtSearchesTable.Text;
            // The name is the type name, two spaces, then the period label.
            indexSearchesParaInfo.SearchesTypeName = SearchesTypeEnum.GetIndexSearchesTypeName(indexSearchesParaInfo.IndexSearchesType) + "  " + chinesePeriod;

            // 取指标树的选中内容
            string[,] indexArray = TreeLSIndex.GetSelectedDataArray();
            indexSearchesParaInfo.IndexIDList = TreeLSIndex.GetRightValues();
            // The selector's raw rows are reshaped into the four-column time/index/extent/text
            // form that the report and the restore path expect.
            indexSearchesParaInfo.IndexArray = (new IndexSearches()).GetSelectedIndexDataArray(indexArray);

            indexSearchesParaInfo.SheetIDArray = (new IndexSearchesSystem(strConn)).GetSheetIDArray(indexSearchesParaInfo.SampleID);

            // A single row: {period code, readable period}.
            string[,] _timeArray = {{currentPeriod, chinesePeriod}};
            indexSearchesParaInfo.TimeArray = _timeArray;
            // Totals are stored as "Y" or "N", and Page_Load compares them upper-cased.
            indexSearchesParaInfo.XAxesIsTotal = chkXIsTotal.Checked ? "Y" : "N";
            indexSearchesParaInfo.YAxesIsTotal = chkYIsTotal.Checked ? "Y" : "N";
            return indexSearchesParaInfo;

        }
        #endregion

        /// <summary>
        /// The onclick calls a client function named rbtFirmSpreadType_OnClick, which must exist in
        /// the page's script.
        /// </summary>
        private void Frm_PreRender(object sender, System.EventArgs e)
        {
            // 添加rbtFirmSpreadType的客户端代码
            rbtFirmSpreadType.Attributes.Add("onclick", "rbtFirmSpreadType_OnClick()");
        }
        private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
	}

    /// <summary>
    /// Stateless helper; the page creates a new instance at each use.
    /// </summary>
    public class IndexSearches
    {
        /// <summary>
        /// 设置指标的ListSelect
        /// </summary>
        public void SetIndexTreeListSelect(IndexData indexData, TreeListSelect ctrlTree)
        {
            // Unlike the page's private version, this binds the control at once.
            ctrlTree.DataSourceTree = new TreeViewBuilderIndex(indexData);
            ctrlTree.SelectRule = "Index";
            ctrlTree.DataBind();
        }

        /// <summary>
        /// 从指标树中获得最佳指标数据
        /// </summary>
        /// <param name="indexDataArray"></param>
        /// <returns></returns>
        public string[,] GetSelectedIndexDataArray(string[,] indexDataArray)
        {
            string indexSheetID;
            string indexID;
            string timeID;
            string extentID;

            // One output row for each selected row, with four columns: time, index, extent, then
            // the selector's second column.
            string[,] selectedIndexArray = new string[indexDataArray.GetLength(0), 4];
            string[] nodeID;
		
            for (int i = 0; i < indexDataArray.GetLength(0); i++)
            {
                indexSheetID = indexDataArray[i, 1];
                // Each node ID must hold at least three "&"-separated parts ordered time, index,
                // extent; for example, "2&15&1" gives time "2", index "15", extent "1".
                nodeID = indexDataArray[i, 0].Split("&".ToCharArray());
                indexID = nodeID[1];
                timeID = nodeID[0];
                extentID = nodeID[2];

                selectedIndexArray[i, 3] = indexSheetID;
                selectedIndexArray[i, 0] = timeID;
                selectedIndexArray[i, 1] = indexID;
                selectedIndexArray[i, 2] = extentID;
            }
            return selectedIndexArray;
        }

        /// <summary>
        /// 取得横比的公司分组数据（取出有关联的公司树，截去无关联的公司结点）
        /// </summary>
        /// <returns></returns>
        public FirmSortData GetExactFirmSortDataForSearches(string conn, FirmData firmData, bool isIncludeOther)
        {
            FirmSortData exactSortData = new FirmSortData();

            // 取出所有有效（启用）的无重复的结点
            exactSortData = (new FirmSortSystem(conn)).GetAllApplyedNode();
            // 取出firmData中涉及的公司所有涉及到的结点
            exactSortData = (new FirmSortSystem(conn)).GetNodeInList(exactSortData, firmData, "cComCode");

            return exactSortData;
        }
    }
}
