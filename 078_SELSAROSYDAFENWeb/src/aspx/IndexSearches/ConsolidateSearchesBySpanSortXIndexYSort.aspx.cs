/*
 * Lets a user pick consolidation sorts in a dual list box, indexes in a tree list and one period,
 * then either opens a report window or saves the choices as a query definition of type
 * BySpanSortXIndexYSort. The first, non-postback load reads the sample and firm-sort values from
 * the request, fills both selectors from the business layer, and stores SampleID,
 * IndexSearchesParaID, FirmSortID and other values as assistant data. When a saved definition ID
 * is passed and the definition matches, its selections, period and total flags are restored before
 * the selectors are bound. On postback, each button handler rebuilds a ConsolidateSearchesParaInfo
 * from the controls and those stored values through BuildConsolidateSearchesPara.
 */
namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
    using System;
    using System.Data;
    using System.Resources;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.Common.Resources;
    using SELSARO.SYDAFEN.Common.Enum;
    using SELSARO.SYDAFEN.SystemFramework.UserException;
    using SELSARO.SYDAFEN.WebControls;
    using SELSARO.SYDAFEN.Web.common;
    using ConsolidateSearchesParaInfo = SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.ConsolidateSearchesParaInfo;
    using ConsolidateSearchesTypeEnum = SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.ConsolidateSearchesTypeEnum;

    /// <summary>
    /// 财务指标板块查询界面类
    /// </summary>
    public class ConsolidateSearchesBySpanSortXIndexYSort : PageBase
    {

        #region 变量定义
        /// <summary>
        /// 资源管理对象
        /// </summary>
        private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// 抛个连接字符串
        /// </summary>
        private string strConn;
        #endregion

        #region 控件定义
        /// <summary>
        /// 表单
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form;
        /// <summary>
        /// 查询按钮
        /// </summary>
        protected Button btnSearches;
        /// <summary>
        /// 保存查询定义按钮
        /// </summary>
        protected Button btnSaveSearches;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label6;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label1;
        /// <summary>
        /// 企业名
        /// </summary>
        protected TextBox txtSampleName;
        /// <summary>
        /// 企业类型
        /// </summary>
        protected TextBox txtSampleType;
        /// <summary>
        /// x轴排序名
        /// </summary>
        protected TextBox txtFirmSortName;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label2;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label4;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label3;
        /// <summary>
        /// 查询表名
        /// </summary>
        protected TextBox txtSearchesTable;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label5;
        /// <summary>
        /// 面板
        /// </summary>
        protected Panel Panel1;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label10;
        /// <summary>
        /// 是否X轴合计
        /// </summary>
        protected CheckBox chkXIsTotal;
        /// <summary>
        /// 树形下拉列表控件
        /// </summary>
        protected TreeListSelect TreeLSIndex;
        /// <summary>
        /// 标签
        /// </summary>
        protected Label Label7;
        /// <summary>
        /// 是否y轴合计
        /// </summary>
        protected CheckBox chkYIsTotal;
        /// <summary>
        /// 选择排序
        /// </summary>
        protected DualListBox LSelectSort;
        /// <summary>
        /// 时间控件
        /// </summary>
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;

        #endregion

        #region 存储对象定义
        /// <summary>
        /// 排序管理的表
        /// </summary>
        private ConsolidateSortData sortData = new ConsolidateSortData();
        #endregion

        #region 页面初始化
        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected override void OnInit(EventArgs e)
        {
            // InitializeComponent has an empty body, so base.OnInit does all the work; anything
            // added to InitializeComponent later runs before the base class initialises.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 页面初始化代码
        /// </summary>
        private void InitializeComponent()
        {    
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"><see cref="object(sender)"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // This block runs only on the first request, and a new page instance serves each
            // request, so the button handlers cannot rely on fields set here; they read the
            // session and the assistant data again.
            if (!IsPostBack)
            {
                // strConn set here serves only this request; BuildConsolidateSearchesPara reads
                // the session again on postback.
                strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
                string sid = SYDAFENString.ToString(Request.Params["SampleID"]);
                string samplename = SYDAFENString.ToString(Request.Params["SampleName"]);
                string searchestable = SYDAFENString.ToString(Request.Params["SearchesTable"]);
                string sampletype = SYDAFENString.ToString(Request.Params["SampleType"]);
                string firmsortid = SYDAFENString.ToString(Request.Params["FirmSortID"]);
                string firmsortname = SYDAFENString.ToString(Request.Params["FirmSortName"]);
                string sType = "Normal";
                string firmcode = GetSessionStringValue(SESSION_FIRMCODE);
                // The int copy feeds the index lookup, while the sid string is kept for the empty
                // check, the int.Parse calls and the assistant data.
                int sampleID = SYDAFENString.ToInt(sid);
                // This ID decides whether a saved definition is restored below and, once stored in
                // assistant data, whether btnSaveSearches_Click updates or inserts.
                int indexSearchesParaID = SYDAFENString.ToInt(Request.Params["IndexSearchesParaID"]);
                this.txtFirmSortName.Text = firmsortname;

                #region 参数判断
                //参数判断
                CommonException ce;
                // A missing SampleID stops the page with a CommonException that carries the
                // localized "Error.ParaIsNull" text, before any business object is created.
                if (sid == "" || sid.Equals(null))
                {
                    ce = new CommonException();
                    ce.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw ce;
                }
                #endregion

                // The sort list for this sample and firm sort is kept in the sortData field
                // because SetConsolidateSortRightListSelect later adds the restored right-hand
                // table to that same data set.
                ConsolidateSortSystem cdsort = new ConsolidateSortSystem(strConn);
                
                //取得排序列表集合
                this.sortData = cdsort.GetConsolidateSortListBySampleAndFirmSort(int.Parse(sid), firmsortid);
                //排序
                SetSortListSelect(this.sortData);
                // Index definitions for the sample, fetched with the "complex" argument, become
                // the left-hand tree of TreeLSIndex through SetIndexTreeListSelect.
                IndexDefineSystem indexDefine = new IndexDefineSystem(strConn);
                //取得已定义的指标、系统带过来的指标和新增指标
                IndexData defineIndex = indexDefine.GetDefineIndexNeedDataBySampleID(sampleID, "complex");
                //指标值
                SetIndexTreeListSelect(defineIndex);
                //给界面控制传值，为了保留时间选择
                periodCtrl.UCSelfName = "periodCtrl";//界面名称
                // The same sample type also goes into txtSampleType, which
                // BuildConsolidateSearchesPara reads back to format the chosen period with
                // GetChinesePeriod.
                periodCtrl.SampleType = sampletype;
                //显示企业名称
                this.txtSampleName.Text = samplename;
                //显示查询表名
                this.txtSearchesTable.Text = searchestable;
                //分析类型与浏览类型一致
                this.txtSampleType.Text = sampletype;
                // Assistant data carry values from this first load to postbacks:
                // BuildConsolidateSearchesPara reads SampleID and FirmSortID, and
                // btnSaveSearches_Click reads IndexSearchesParaID.
                this.SetAssistantData("SampleAttrib", "SampleID", sid);
                this.SetAssistantData("SampleAttrib", "SampleType", sampletype);
                this.SetAssistantData("Searches", "AnalyType", sType);

                // The ID is stored even when it is 0, so a later save sees 0 and takes the insert
                // path instead of the update path.
                this.SetAssistantData("Searches", 
                    "IndexSearchesParaID", indexSearchesParaID.ToString());
                this.SetAssistantData("Searches", 
                    "FirmSortID", firmsortid);

                //如果indexSearchesParaID大于0
                if (indexSearchesParaID > 0)
                {
                    //返回查询综合指标板块的参数
                    ConsolidateSearchesParaInfo scoparaInfo = new ConsolidateSearchesParaInfo();
                    // The saved definition is loaded for the login firm and firm sort, but it is
                    // applied only if its type is one of the two span-sort layouts, its AnalyType
                    // equals Normal and its SampleID equals this page's; for example, a definition
                    // saved for sample 12 opened with SampleID=13 leaves every selector at its
                    // default.
                    scoparaInfo = new IndexSearchesSystem(strConn).GetConsolidateSearchesParaInfoByID(
                        indexSearchesParaID, firmcode, firmsortid);

                    //查询的表为综合指标板块横纵轴同维度表-003、
                    //003财务指标板块横纵轴不同维度表，类型的指标查询
                    //类型为正常,并且是本企业
                    if ((scoparaInfo.ConsolidateSearchesType == ConsolidateSearchesTypeEnum.BySpanSortXSortYIndex 
                        || scoparaInfo.ConsolidateSearchesType == ConsolidateSearchesTypeEnum.BySpanSortXIndexYSort)
                        && scoparaInfo.AnalyType == SearchesTypeEnum.GetAnalyTypeEnumByStringValue(sType)
                        && scoparaInfo.SampleID == int.Parse(sid))
                    {
                        //显示指标值
                        this.SetIndexRightListSelect(scoparaInfo.IndexArray);
                        //显示账套值
                        this.SetConsolidateSortRightListSelect(scoparaInfo);
                        //取出时间，选择时间
                        this.periodCtrl.CurrentTime = scoparaInfo.TimeArray[0];
                        // Only TimeArray[0] is restored, and the period control is bound at once,
                        // while the two selectors are bound at the end of the load.
                        this.periodCtrl.DataBind();
                        //X轴是否合计
                        if (scoparaInfo.XAxesIsTotal.ToUpper() == "Y")
                        {
                            // Each flag is compared after ToUpper, so "y" or "Y" ticks the box;
                            // any other value, including "N", leaves the box at its default.
                            this.chkXIsTotal.Checked = true;
                        }
                        //Y轴是否合计
                        if (scoparaInfo.YAxesIsTotal.ToUpper() == "Y")
                        {
                            this.chkYIsTotal.Checked = true;
                        }
                    }
                }
                //把控件绑定
                this.LSelectSort.DataBind();
                // Both selectors are bound last, after the optional restore has attached
                // right-hand data, so saved selections show in the same render.
                this.TreeLSIndex.DataBind();
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 设置指标选定值列表
        /// </summary>
        /// <param name="indexArray">选定的指标集合</param>
        private void SetIndexRightListSelect(string[,] indexArray)
        {

            // Each row of the saved index array becomes one right-hand entry: column 3 is the
            // display text and columns 0, 1 and 2 are joined with "&" into the value; for example,
            // the row {"A","B","C","Cash"} gives text "Cash" and value "A&B&C".
            DataTable selectedIndex = new DataTable("SelectedIndex");
            DataColumnCollection columns = selectedIndex.Columns;
            columns.Add("IndexName",typeof(string));
            columns.Add("IndexValue",typeof(string));
            // An array with zero rows leaves the table empty, so the right-hand list starts empty.
            for(int i=0;i<indexArray.GetLength(0);i++)
            {
                DataRow tRow = selectedIndex.NewRow();
                tRow["IndexName"] = indexArray[i, 3];
                tRow["IndexValue"] = indexArray[i, 0] + "&" + indexArray[i, 1] + "&" + indexArray[i, 2];
                selectedIndex.Rows.Add(tRow);
            }
            // These names must match the two columns added above, or the control cannot find its
            // text and value fields.
            this.TreeLSIndex.DataRightListText = "IndexName";
            this.TreeLSIndex.DataRightListValue = "IndexValue";
            this.TreeLSIndex.DataSourceRightList = selectedIndex;
            

        }

        /// <summary>
        /// 取得排序列表
        /// </summary>
        /// <param name="sortData"><see cref="ConsolidateSortData"/></param>
        private void SetSortListSelect(ConsolidateSortData sortData)
        {
            //数据名
            this.LSelectSort.DataLeftBoxText = "SortName";
            //数据值
            this.LSelectSort.DataLeftBoxValue = "ID";
            //表名
            this.LSelectSort.DataLeftBoxMember = "ConsolidateSort";
            //绑定数据
            this.LSelectSort.DataSource = sortData;
        }

        /// <summary>
        /// 设置企业排序选定值列表
        /// </summary>
        /// <param name="para"><see cref="ConsolidateSearchesParaInfo"/></param>
        private void SetConsolidateSortRightListSelect(ConsolidateSearchesParaInfo para)
        {
            // Rebuilds the right box of LSelectSort from SortIDArray, reading column 1 as SortName
            // and column 0 as SortID; for example, the row {"7","Group A"} shows "Group A" with
            // value 7.
            DataTable selectedConsolidateSort = new DataTable("SelectedConsolidateSort");
            DataColumnCollection columns = selectedConsolidateSort.Columns;

            columns.Add("SortName",typeof(string));
            columns.Add("SortID",typeof(string));

            for(int i=0;i<para.SortIDArray.GetLength(0);i++)
            {
                DataRow tRow = selectedConsolidateSort.NewRow();
                tRow["SortName"] = para.SortIDArray[i,1];
                tRow["SortID"] = para.SortIDArray[i,0];
                selectedConsolidateSort.Rows.Add(tRow);
            }
            this.LSelectSort.DataRightBoxText = "SortName";
            this.LSelectSort.DataRightBoxValue = "SortID";
            // The right box is pointed at this table by its name, "SelectedConsolidateSort", and
            // the table is added to sortData, the data set SetSortListSelect gave to LSelectSort;
            // so this must run after sortData is loaded and before LSelectSort.DataBind.
            this.LSelectSort.DataRightBoxMember = selectedConsolidateSort.TableName;
            // A DataSet rejects a second table with the same name, so this method can run only
            // once per request.
            sortData.Tables.Add(selectedConsolidateSort);
        }

        /// <summary>
        /// 设置指标值
        /// </summary>
        /// <param name="indexData"><see cref="IndexData"/></param>
        private void SetIndexTreeListSelect(IndexData indexData)
        {
            // The tree is built from the fetched index data, and the "Index" rule is passed to the
            // control as its selection rule.
            this.TreeLSIndex.DataSourceTree = new TreeViewBuilderIndex(indexData);
            this.TreeLSIndex.SelectRule = "Index";
        }
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected void btnSearches_Click(object sender, EventArgs e)
        {

            //构建查询企业财务指标板块的参数
            ConsolidateSearchesParaInfo para = new ConsolidateSearchesParaInfo();
            // The parameters come from the current control state and the stored assistant data, so
            // they include whatever the user changed since the first load.
            para = this.BuildConsolidateSearchesPara();
            //保存查询条件到Session
            Session.Add("ConsolidateSearchesParaInfo", para);
            
            //取得组装的查询路径
            string url = "ConsolidateSearchesRpt.aspx?";

            // The parameters travel only in the session under "ConsolidateSearchesParaInfo", which
            // each click overwrites; the written script opens ConsolidateSearchesRpt.aspx in a new
            // resizable window without address, menu or tool bars.
            Response.Write("<script language=\"javascript\">" 
                + "window.open(\"" 
                + url
                + "\",\"_blank\",\"location=no,menubar=no,toolbar=no,resizable=yes\");</script>");

        }

        /// <summary>
        /// 保存查询参数
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected void btnSaveSearches_Click(object sender, EventArgs e)
        {

            //构建查询企业财务指标板块的参数
            ConsolidateSearchesParaInfo para = new ConsolidateSearchesParaInfo();

            para = this.BuildConsolidateSearchesPara();
            //保存查询参数表
            IndexSearchesSystem searches;
            // The connection string is read from the session again because the strConn field is
            // set only on the first load.
            searches = new IndexSearchesSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
            //保存查询参数到数据库
            int indexSearchesParaID = SYDAFENString.ToInt(this.GetAssistantData(
                "Searches", "IndexSearchesParaID"));
            string strReturn;
            // A positive stored ID updates that definition; 0 inserts a new one.
            if(indexSearchesParaID>0)
            {
                strReturn  = Common.Util.SYDAFENString.ToString(searches.UpdateConsolidateSearchesPara(para, indexSearchesParaID));
                // The business result is turned into text and compared in lower case, so "True"
                // counts as success; any other text is appended to the failure message.
                if(strReturn.ToLower() == "true")
                {
                    SetPageTip(Common.Util.SYDAFENString.Trim(this.rm.GetString("Info.SaveSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(this.rm.GetString("Info.SaveFailure") + strReturn));
                }
            }
            else
            {
                // The insert path reports its result in the same way as the update path.
                strReturn = Common.Util.SYDAFENString.ToString(searches.SaveConsolidateSearchesPara(para));
                if(strReturn.ToLower() == "true")
                {
                    this.SetPageTip(Common.Util.SYDAFENString.Trim(this.rm.GetString("Info.SaveSuccess")));
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(this.rm.GetString("Info.SaveFailure") + strReturn));
                }
            }

        }

        /// <summary>
        /// 填充ConsolidateSearchesParaInfo结构
        /// </summary>
        /// <returns></returns>
        private ConsolidateSearchesParaInfo BuildConsolidateSearchesPara()
        {
            #region 1.页面值得初始化

            //抛个连接字符串
            strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
            //登陆企业编码
            string firmcode = this.GetSessionStringValue(SESSION_FIRMCODE);
            //登陆企业名称
            string firmname = this.GetSessionStringValue(SESSION_FIRMNAME);
            ///企业类型
            string stype = Common.Util.SYDAFENString.ToString(this.txtSampleType.Text); 
            //取得所选择的时间
            string firstTime = this.periodCtrl.ReturnPeriod;
            //返回中文的报表期间
            string chperiod = Common.Util.SYDAFENDate.GetChinesePeriod(firstTime,stype);
            #endregion

            //构造查询企业财务指标板块的参数
            Common.Enum.SearchesTypeEnum.ConsolidateSearchesParaInfo para = new Common.Enum.SearchesTypeEnum.ConsolidateSearchesParaInfo();
            // SampleID comes from the value Page_Load stored, which passed the non-empty check
            // there.
            para.SampleID = int.Parse(this.GetAssistantData("SampleAttrib", "SampleID")); ;
            para.SampleType = stype;
            para.SampleName = Common.Util.SYDAFENString.ToString(this.txtSampleName.Text);
            para.FirmCode = firmcode;
            para.FirmName = firmname;
            // The type is fixed, while Page_Load restores definitions of either span-sort layout,
            // so a definition restored here and then saved carries this page's type in para.
            para.ConsolidateSearchesType = ConsolidateSearchesTypeEnum.BySpanSortXIndexYSort;
            // The caption is a fixed prefix followed by the period text that GetChinesePeriod
            // formats for the sample type.
            para.SearchesTypeName = "时间  " + chperiod;
            para.SearchesTableName = this.txtSearchesTable.Text;
            //存储排序
            para.SortIDArray = this.LSelectSort.GetSelectedDataArray();//取得选定值对象
            // SortIDArray keeps ID and name pairs for the right box, which
            // SetConsolidateSortRightListSelect reads as columns 0 and 1 on reload; SortIDList
            // holds only the values.
            para.SortIDList = this.LSelectSort.GetRightValues();//取得选定值列值
            //存储指标
            string[,] indexSelectValues = this.TreeLSIndex.GetSelectedDataArray();
            // The tree's raw selection is reshaped by GetSelectedIndexDataArray;
            // SetIndexRightListSelect later reads columns 0 to 3 of the stored IndexArray.
            para.IndexArray = new IndexSearches().GetSelectedIndexDataArray(indexSelectValues);
            para.IndexIDList = this.TreeLSIndex.GetRightValues();//取得选定值列值

            //存储期间
            string[] times = { firstTime, firstTime };
            // The one chosen period fills both slots, for example "P" gives {"P","P"}, and
            // Page_Load restores only the first.
            para.TimeArray = times;
            //存储分析类型
            string stringAnalyType = "Normal";
            // AnalyType is fixed to Normal, the same value Page_Load requires, so definitions
            // saved here pass that check on reload.
            para.AnalyType = SearchesTypeEnum.GetAnalyTypeEnumByStringValue(stringAnalyType);
            //存储查询选项
            para.XAxesIsTotal = this.chkXIsTotal.Checked == true ? "Y" : "N";
            // Each checkbox becomes "Y" or "N", matching the ToUpper test that restores the boxes
            // on load.
            para.YAxesIsTotal = this.chkYIsTotal.Checked == true ? "Y" : "N";
            //存储对比基础指标
            para.FirmSortID = this.GetAssistantData("Searches",
                "FirmSortID");
            // FirmSortID in the returned para is the value stored from the query string on the
            // first load, not anything the user can change on this page.
            return para;
        }
        #endregion
    }
}
