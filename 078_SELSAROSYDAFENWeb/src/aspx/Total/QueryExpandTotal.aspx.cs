/*
 * Builds drill-down data for a total sort. For each selected sheet it lists the index values of
 * every member firm and of the total, and hands the result to the browser as XML in a hidden
 * field. On the first request Page_Load saves the query parameters, the firm name and the
 * formatted period in the ExpandQuery assistant-data group, then loads the total sort and its
 * member firms. It refuses the drill-down by setting FirmCountFlag to extra when there are more
 * than 240 firms, or by storing CancelFirmList when some member has no report for the sample and
 * period. Otherwise it sets FirmCountFlag to ok and calls GetShowData, which passes each sheet
 * through AddSheet and AssembleNodeData to build Sheet, Firm, Index and Total nodes.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.Total
{
    public class QueryExpandTotal : PageBase
    {
        protected  HtmlInputHidden Hidden1;
        protected  Label LabTitle;
        protected  HtmlForm CellForm;
        protected  HtmlInputButton ExportExcel;
        protected  Label Label1;
        protected  TextBox txtBZFirmName;
        protected  Label Label2;
        protected  TextBox txtPeriodShow;
        /// <summary>
        /// Receives the XML from GetShowData; it is not assigned when the drill-down is refused.
        /// </summary>
        protected  HtmlInputHidden txtShowData;
        /// <summary>
        /// Hidden copy of the formatted period, rendered with the page next to the visible
        /// txtPeriodShow box.
        /// </summary>
        protected  HtmlInputHidden txtChinesePeriod;
        protected  HtmlInputHidden txtOperFirmName;
        protected  HtmlInputHidden txtTotalSortID;
        protected void Page_Load(object sender, System.EventArgs e)
        {

            // All work happens on the first request; postbacks change nothing here.
            if (!IsPostBack)
            {
                //设置编制单位默认值为当前企业
                string firmName = GetSessionStringValue(SESSION_FIRMNAME);
                txtOperFirmName.Value = firmName;
                txtBZFirmName.Text = firmName;
                SetAssistantData("ExpandQuery", "BZFirmName", firmName);

                #region 获取参数并保存到辅助数据中

                //样表ID
                string SampleID = SYDAFENString.ToString(Request["SampleID"]);
                string SampleGUID = SYDAFENString.ToString(Request["SampleGUID"]);
                string SampleType = SYDAFENString.ToString(Request["SampleType"]);
                //汇总表ID
                string TotalSortID = SYDAFENString.ToString(Request["TotalSortID"]);
                //选择表页
                string SelectSheet = SYDAFENString.ToString(Request["SelectSheet"]);
                //会计期间
                string Period = SYDAFENString.ToString(Request["Period"]);

                // Stored so that later requests in the ExpandQuery group can read the parameters
                // back.
                SetAssistantData("ExpandQuery", "SampleID", SampleID);
                SetAssistantData("ExpandQuery", "TotalSortID", TotalSortID);
                SetAssistantData("ExpandQuery", "Period", Period);
                SetAssistantData("ExpandQuery", "SampleGUID", SampleGUID);
                SetAssistantData("ExpandQuery", "SelectSheet", SelectSheet);
                SetAssistantData("ExpandQuery", "SampleType", SampleType);

                string OperateFirmName = GetSessionStringValue(SESSION_FIRMNAME);
                SetAssistantData("ExpandQuery", "OperateFirmName", OperateFirmName);

                #endregion
                //保存总体表Id,用以GetExtra.aspx
                txtTotalSortID.Value = TotalSortID;

                #region 生成会计期间
                // The raw period is formatted once, by sample type, and the result is reused for
                // both display fields and the assistant data.
                string ChinesePeriod = SYDAFENDate.GetChinesePeriod(Period, SampleType);
                txtChinesePeriod.Value = ChinesePeriod;
                txtPeriodShow.Text = ChinesePeriod;
                SetAssistantData("ExpandQuery", "ChinesePeriod", ChinesePeriod);
                #endregion

                #region 前台刷新数据，判断表页在总体表及其下面报表家数
                TotalSystem totalSys = new TotalSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                TotalSortData totalsortdata = totalSys.GetTotalSortByID(TotalSortID);
                DataTable parent_total = totalsortdata.Tables["HB_TotalSort"];
                DataTable total_son = totalsortdata.Tables["HB_TotalSortSon"];
                // The member firms of the total sort are the rows of HB_TotalSortSon.
                int firmCount = total_son.Rows.Count;
                // For example, 241 member firms set the flag to extra and stop here, so no show
                // data is built; exactly 240 firms still continue.
                if (firmCount > 240)     //法人超过240家，则不做下钻
                {
                    SetAssistantData("ExpandQuery", "FirmCountFlag", "extra");
                    return;
                }
                // A non-empty list of member firms without a report also stops the page, and in
                // that case FirmCountFlag is not set at all.
                string cancelFirmListString = GetCancelReportFirmList(SampleID, Period, total_son);
                if (cancelFirmListString.Length > 0)
                {
                    //则不做下钻操作,在JS里面去Alert提示
                    SetAssistantData("ExpandQuery", "CancelFirmList", cancelFirmListString);
                    return;
                }

             
                string SampleName = "";  //样表名称
                string TotalSortName = "";  //总体表名称

                // The names are saved only when the total sort has a master row.
                if (parent_total.Rows.Count > 0)
                {
                    TotalSortName = parent_total.Rows[0]["TotalName"].ToString();
                    SampleName = parent_total.Rows[0]["SampleName"].ToString();
                    SetAssistantData("ExpandQuery", "SampleName", SampleName);
                    SetAssistantData("ExpandQuery", "TotalSortName", TotalSortName);
                }

                SetAssistantData("ExpandQuery", "FirmCountFlag", "ok");

                // firmArray keeps the member firms in table order. That order decides both the
                // firm codes requested for report data and the order of the Firm nodes.
                string[,] firmArray = GetFirmArray(total_son);
                string firmStr = GetFirmStr(total_son);
                string strWholelyTitle = parent_total.Rows[0]["SampleName"].ToString();

                #region 组织前台数据，构造javascript数据传给前台

                // SelectSheet must be a comma-separated list of name:id pairs; see GetShowData.
                string showData = GetShowData(SelectSheet, SampleID, Period, firmArray);

                txtShowData.Value = showData;

                #endregion

                #endregion

            }

        }

        // 检查参数是否合乎样表与法人的关系
        private string GetCancelReportFirmList(string sampleID, string period, DataTable sortSonTable)
        {
            //获取到样表上报过的法人
            ReportStateSystem reportSys = new ReportStateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // Firm codes that reported for this sample and period are loaded into a
            // StringDictionary for lookup.
            ReportFirmListData reportFirmData = reportSys.GetReportFirmList(sampleID, period);
            DataTable reportFirmTable = reportFirmData.Tables["ReportFirmList"];

            //将上述的法人也放到StringDictionary中
            StringDictionary reportFirmDict = new StringDictionary();
            for (int i = 0; i < reportFirmTable.Rows.Count; i++)
            {
                string firmCode = reportFirmTable.Rows[i]["ReportFirmCode"].ToString();
                // StringDictionary compares keys without regard to case, and Add throws if the
                // same firm code appears twice in the reported list.
                reportFirmDict.Add(firmCode, "1");
            }


            string cancelFirmList = "";
            //与SortSonTable中法人DataTable相互对比，看是否存在总表和非总表中的法人编码不一致的情况
            for (int i = 0; i < sortSonTable.Rows.Count; i++)
            {
                // Only member firms are checked against the reported set. Reported firms outside
                // the total sort are ignored.
                string firmCode = sortSonTable.Rows[i]["FirmCode"].ToString();
                string firmName = sortSonTable.Rows[i]["FirmName"].ToString();

                //只需要保证非总表的编码存在总表中即可
                if ( !reportFirmDict.ContainsKey(firmCode))
                    cancelFirmList += firmName + ",";
            }
            // Example: reported 110101 and 110102, with members 110101 A, 110103 C and 110104 D,
            // give "C,D" once the trailing comma is cut. When every member reported, the result is
            // empty.
            if (cancelFirmList.Length > 0)
                cancelFirmList = cancelFirmList.Substring(0, cancelFirmList.Length - 1);

            return cancelFirmList;
        }
        //返回法人编码、法人名称数组
        private string[,] GetFirmArray(DataTable total_son)
        {
            // Column 0 holds the firm code and column 1 the firm name, one row per member firm.
            int firmCount = total_son.Rows.Count;
            string[,] firmArray = new string[firmCount, 2];
            for (int i = 0; i < firmCount; i++)
            {
                firmArray[i, 0] = total_son.Rows[i]["FirmCode"].ToString();
                firmArray[i, 1] = total_son.Rows[i]["FirmName"].ToString();
            }

            return firmArray;
        }
        //返回法人名称字符串
        private string GetFirmStr(DataTable total_son)
        {
            // Joins member firm names with commas, so A, B and C give "A,B,C" and no members give
            // an empty string.
            string firmStr = "";
            int firmCount = total_son.Rows.Count;
            for (int i = 0; i < firmCount; i++)
            {
                firmStr += total_son.Rows[i]["FirmName"].ToString() + ",";
            }
            if (firmStr.Length > 0)
                firmStr = firmStr.Substring(0, firmStr.Length - 1);

            return firmStr;
        }

        //返回法人ID数组
        private string[] GetFirmCodeArray(string[,] firmArray)
        {
            // Length of a two-dimensional array counts every element, so three firms with two
            // columns give 6, and 6 / 2 = 3 codes.
            int firmCount = firmArray.Length / 2;
            string[] firmCodeArray = new string[firmCount];
            for (int i = 0; i < firmCount; i++)
            {
                firmCodeArray[i] = firmArray[i, 0];
            }
            return firmCodeArray;
        }
        //返回组织后的数据
        private string[] GetAliasArray(IndexData index)
        {
            // Aliases keep the BasicIndex row order and become the column list requested for the
            // report data.
            DataTable indexTable = index.Tables["BasicIndex"];
            int indexCount = indexTable.Rows.Count;
            string[] aliasArray = new string[indexCount];
            for (int i = 0; i < indexCount; i++)
            {
                aliasArray[i] = indexTable.Rows[i]["BasicIndexAlias"].ToString();
            }
            return aliasArray;

        }


        //根据样表ID、表页ID列表、法人顺序等参数，实现取报表数据的方法
        //传入前台的showData格式
        //<Root><Sheet><Firm><Index><Index></Firm><Total></Total></Sheet></Root>
        private string GetShowData(string selectSheetAll, string sampleID, string period, string[,] firmArray)
        {
            //构造xml
            XmlDocument xml = new XmlDocument();
            // Each Sheet node carries its name as an attribute and holds the Firm and Total nodes
            // added by AddSheet.
            xml.LoadXml("<Root></Root>");
            XmlElement rootNode = xml.DocumentElement;

            //取出每一列，添加数据
            string[] cols = selectSheetAll.Split(',');
            // Example: "Assets:12,Income:15" gives two Sheet nodes named Assets and Income, built
            // from sheet IDs 12 and 15. Every entry must contain a colon, because pair[1] is read.
            int colCount = cols.Length;
            for (int i = 0; i < colCount; i++)
            {
                string currentCol = cols[i];
                string[] pair = currentCol.Split(':');
                string sheetName = pair[0];
                string sheetID = pair[1];
                XmlElement sheetNode = xml.CreateElement("Sheet");
                sheetNode.SetAttribute("SheetName", sheetName);
                //向Sheet节点添加表页数据
                sheetNode = AddSheet(sampleID, period, sheetID, firmArray, xml, sheetNode);
                rootNode.AppendChild(sheetNode);
            }

            // The document is returned as XML text for the hidden field.
            return xml.InnerXml;
        }

        /// <summary>
        /// Handles one sheet at a time. The sheet's index definitions give the aliases and
        /// firmArray gives the firm codes, both go to GetReportData, and AssembleNodeData then
        /// builds the nodes.
        /// </summary>
        private XmlElement AddSheet(string sampleID, string period, string sheetID, string[,] firmArray, XmlDocument xml, XmlElement sheetNode)
        {
            //设置数据
            string[] sheetIDArray = { sheetID };
            IndexData index = GetIndexData(sheetIDArray);
            string[] aliasArray = GetAliasArray(index);
            string[] firmCodeArray = GetFirmCodeArray(firmArray);
            DataSet reportData = GetReportData(sampleID, sheetIDArray, firmCodeArray, aliasArray, period);

            //构造dom树
            sheetNode = AssembleNodeData(index, reportData, xml, sheetNode, firmArray);

            return sheetNode;
        }


        //根据法人编码在报表数据的datatable里面获取对应的行号
        private int GetReportDataRowIndexByFirmCode(string firmCode, DataSet reportData)
        {
            /*
             * ReportData格式
             * FirmCode,CodeType,A0001,A0002,....,A1100
             * 
             * 总计编码,0,null,null,.....null
             * 110101,2,34,56,......90
             * */

            DataTable reportTable = reportData.Tables[0];

            // Linear search on the first column, which holds the firm code. The first match wins,
            // and -1 means the firm has no report row.
            for (int i = 0; i < reportTable.Rows.Count; i++)
            {
                string currFirmCode = reportTable.Rows[i][0].ToString();
                if (currFirmCode.Equals(firmCode))
                    return i;
            }
            return -1;
        }
        private XmlElement AssembleNodeData(IndexData index, DataSet reportData, XmlDocument xml, XmlElement sheetNode, string[,] firmArray)
        {
            DataTable indexTable = index.Tables["BasicIndex"];
            DataTable reportTable = reportData.Tables[0];

            /*reportTable的datatable格式
            "FirmCode","CodeType"
                           "A0001","A0002","A0003".....,"A1100"
                         
             总计编码,“0”,null,null,null.....null
             "110101",“2”,34,56,67,......90*/
            //添加总体数据
            int reportCount = reportTable.Rows.Count;
            int indexCount = indexTable.Rows.Count;

            //添加法人数据
            for (int i = 0; i < firmArray.Length / 2; i++)
            {
                #region 设置表对象
                // Firm nodes follow firmArray order, not the order of the report rows.
                string currFirmCode = firmArray[i, 0];
                string currFirmName = firmArray[i, 1];
                XmlElement firmNode = xml.CreateElement("Firm");
                firmNode.SetAttribute("FirmName", currFirmName);
                #endregion
                #region 为表添加指标值
                // When the firm has no report row, the else branch still writes one Index node per
                // index with an empty IndexValue, so every Firm node lists the same indexes.
                int indexRow = GetReportDataRowIndexByFirmCode(currFirmCode, reportData);
                if (indexRow >= 0)
                {
                    for (int j = 0; j < indexCount; j++)
                    {
                        //取出指标名称及别名
                        string indexName = indexTable.Rows[j]["BasicIndexName"].ToString();
                        // The alias is the name of the report column that holds this index's
                        // value.
                        string alias = indexTable.Rows[j]["BasicIndexAlias"].ToString();

                        //根据指标名称及别名，到datatable中去取得对应位置的值
                        string indexValue = reportTable.Rows[indexRow][alias].ToString();
                        XmlElement indexNode = xml.CreateElement("Index");
                        indexNode.SetAttribute("IndexName", indexName);
                        indexNode.SetAttribute("IndexValue", indexValue);
                        firmNode.AppendChild(indexNode);
                    }
                }
                else
                {
                    for (int j = 0; j < indexCount; j++)
                    {
                        string indexName = indexTable.Rows[j]["BasicIndexName"].ToString();
                        XmlElement indexNode = xml.CreateElement("Index");
                        indexNode.SetAttribute("IndexName", indexName);
                        indexNode.SetAttribute("IndexValue", "");
                        firmNode.AppendChild(indexNode);
                    }
                }
                #endregion
                sheetNode.AppendChild(firmNode);
            }

            #region 设置汇总数据，对汇总数据进行处理，它是报表数据的最后一条数据
            // The total reads the same aliases from the last report row and puts each value in a
            // TotalValue attribute instead of IndexValue.
            XmlElement totalNode = xml.CreateElement("Total");
            for (int j = 0; j < indexCount; j++)
            {
                //取出指标名称及别名
                string indexName = indexTable.Rows[j]["BasicIndexName"].ToString();
                string alias = indexTable.Rows[j]["BasicIndexAlias"].ToString();

                //根据指标名称及别名，到datatable中去取得对应位置的值
                string indexValue = reportTable.Rows[reportCount - 1][alias].ToString();
                XmlElement indexNode = xml.CreateElement("Index");
                indexNode.SetAttribute("IndexName", indexName);
                indexNode.SetAttribute("TotalValue", indexValue);
                totalNode.AppendChild(indexNode);
            }
            sheetNode.AppendChild(totalNode);

            #endregion
            return sheetNode;
        }

        //获取单个表页指标的列别名
        private IndexData GetIndexData(string[] sheetIDArray)
        {

            IndexDefineSystem IndexSys = new IndexDefineSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // Index definitions for the listed sheet IDs; their BasicIndex table supplies the
            // names and aliases.
            return IndexSys.GetDefinedIndexDataBySheetIDList(sheetIDArray);

        }
        //获取报表数据
        private DataSet GetReportData(string sampleID, string[] sheetIDArray, string[] firmCodeArray, string[] aliasArray, string period)
        {

            /*
             DataTable格式
             * 
             * FirmCode CodeType A0001 A0002 ........ A11000
               总计编码   0      null null null.......null
               110101     1      58.1  23.1  45.1.......67.1
               110102     2      21.2  34.3  56.45......89.4
               ...                    ... ... .....
               110104     N    21.2  34.3  56.45......89.4
             * */
            TotalSystem totalSystem = new TotalSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // Report values for the given firms and aliases in this sample and period; callers
            // read only the first table of the returned set.
            return totalSystem.GetReportTotalData(sampleID, sheetIDArray, firmCodeArray, aliasArray, period);
        }



        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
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
    }
}
