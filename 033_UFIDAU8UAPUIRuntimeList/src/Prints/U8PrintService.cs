/*
 * Drives printing, print preview and export of the first band of the list grid through the print
 * control on the list panel. Initialize must run first, after ListService is set: it binds the
 * control and saves any layout change the user makes in the control's dialog. Print, Preview and
 * Export each build a style XML (paper, column widths, alignment) and a data XML (title, header
 * cells, one row per grid row, summary footers), hand both to the control, then act. Building the
 * style first refills _validColNames and _validColCaptions from the visible columns in display
 * order, and the data, footer and export steps read those lists, so that order must stay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.UAP.UI.Runtime.List;

namespace UFIDA.U8.UAP.UI.Runtime.List.Prints
{
    /// <summary>
    /// U8中的打印服务实现
    /// </summary>
    public class U8PrintService : System.ComponentModel.Component, IPrintService
    {
        /// <summary>
        /// Supplies the list panel (grid and print control), the list ID, login, title and query
        /// result; it must be set before Initialize.
        /// </summary>
        private UFGeneralListService _listService;
        /// <summary>
        /// 列表服务对象
        /// </summary>
        public UFGeneralListService ListService
        {
            get { return _listService; }
            set { _listService = value; }
        }


        /// <summary>
        /// 有效的列名称
        /// </summary>
        List<string> _validColNames;

        /// <summary>
        /// 有效的显示名称
        /// </summary>
        List<string> _validColCaptions;

        /// <summary>
        /// 构造函数
        /// </summary>
        public U8PrintService()
        {
            _validColNames = new List<string>();
            _validColCaptions = new List<string>();
        }

        /// <summary>
        /// The panel's print control, bound in Initialize; Print, Preview and Export fail before
        /// that.
        /// </summary>
        private AxPRINTCONTROLLib.AxPrintControl _prn;

        /// <summary>
        /// Reads and writes the saved print format for this list and user.
        /// </summary>
        private U8PrintUtil printUtil;

        /// <summary>
        /// 初始化 服务
        /// </summary>
        public void Initialize()
        {
            _prn = ListService.ListPanel.prnCtrl;
            _prn.EnableSave = true;
            _prn.SettingChanged += new AxPRINTCONTROLLib._DPrintControlEvents_SettingChangedEventHandler(_prn_SettingChanged);
            // Throws if the login object is missing, so a service without a login never finishes
            // initializing.
            printUtil = new U8PrintUtil(ListService.ListID, ListService.VbLogin as U8Login.clsLogin);
        }

        /// <summary>
        /// Fires when the user changes settings in the print control; wraps its local and module
        /// settings in a 格式 root and saves them, so the next GetPrintStyleXml loads this layout
        /// instead of the default.
        /// </summary>
        private void _prn_SettingChanged(object sender, AxPRINTCONTROLLib._DPrintControlEvents_SettingChangedEvent e)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-16\"?>";
            xml += "<格式>";
            xml += e.varLocalSettings.ToString();
            xml += e.varModuleSettings.ToString();
            xml += "</格式>";

            //保存打印格式
            printUtil.UpdatePrintXml(xml);
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            //获取打印格式信息
            string xmlPrintStyle = GetPrintStyleXml();
            //获取打印数据
            string xmlPrintData = GetPrintDataXml();

            //设置打印格式与数据
            _prn.SetDataStyleXML(xmlPrintData, false, xmlPrintStyle, false, "default");
            //开始打印
            _prn.DoPrint();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void Preview()
        {
            //获取打印格式信息
            string xmlPrintStyle = GetPrintStyleXml();
            //获取打印数据
            string xmlPrintData = GetPrintDataXml();

            //设置打印格式与数据
            _prn.SetDataStyleXML(xmlPrintData, false, xmlPrintStyle, false, "default");
            //开始预览
            _prn.PrintPreview();
        }

        /// <summary>
        /// 导出打印文件
        /// </summary>
        public void Export()
        {
            //获取打印格式信息
            string xmlPrintStyle = GetPrintStyleXml();
            //获取打印数据
            string xmlPrintData = GetPrintDataXml();

            //设置打印格式与数据
            _prn.SetDataStyleXML(xmlPrintData, false, xmlPrintStyle, false, "default");
            //设置导出EXCEL打印参数
            string strTypeList;
            // Type and size lists go to ExportToFileEx, one entry per printed column in
            // _validColNames order.
            string strSizeList;
            GetColumnTypeInfo(out strTypeList, out strSizeList);

            //标题选择
            string strLabelList = GetCaptionListString();
            //导出打印文件：excel
            int n = _prn.ExportToFileEx(0, strTypeList, strSizeList, strLabelList, "");
        }

        /// <summary>
        /// 获取打印格式XML设置信息（设置表头、表体信息）
        /// </summary>
        /// <returns></returns>
        string GetPrintStyleXml()
        {
            // Both strings are filled in display order; the style step also rebuilds the column
            // lists that the data step then uses.
            string colWidthInfos; //列宽信息
            string colAlignInfos; //列对齐信息
            GetColumnInfo(out colWidthInfos, out colAlignInfos);

            //默认打印方案
            string xmlPrintStyle = printUtil.ReadPrintXml();
            // A stored FormatXml of NULL comes back from ReadPrintXml as "", so it also falls back
            // to the built-in default template here.
            if (xmlPrintStyle == null || xmlPrintStyle == "")
            {
                // Built-in layout: {0} goes into the body's 列宽 attribute, {1} into the alignment
                // of the body rows and body footer.
                return string.Format(@"<?xml version=""1.0"" standalone=""yes""?><格式>    <打印设置 打印范围=""部分"" 页码范围="""" 打印份数=""1"" 压缩=""否"" 多任务重计页码=""是"" 多任务强制分页=""否"" 分页继承表头=""是""/>    <纸张设置 纸张类型=""9"" 纸张大小=""2100,2970"" 打印方向=""纵向"" 页边距=""200,180,180,180""/>    <页眉 对齐方式=""左"" 左顶点=""0,0"" 宽=""0"" 高=""100"" 字体名=""宋体"" 字体大小=""9""/>    <标题 打印=""是"" 对齐方式=""中"" 左顶点=""0,0"" 宽=""0"" 高=""300"" 字体名=""宋体"" 字体大小=""16"" 粗体=""是"" 下划线=""是""/>    <表体 左顶点=""0,200"" 宽=""0"" 高=""0"" 固定行数=""0"" 列宽=""{0}"" 页合计="""">        <表体头 对齐方式=""中"" 边框风格=""783"" 边框宽度=""1"" 行高=""80"" 字体名=""宋体"" 字体大小=""9"" 粗体=""是""/>        <表体行 对齐方式=""{1}"" 边框风格=""783"" 边框宽度=""1"" 行高=""60"" 字体名=""宋体"" 字体大小=""9""/> 　　　<表体尾 对齐方式=""{1}"" 边框风格=""783"" 边框宽度=""1"" 行高=""60"" 字体名=""宋体"" 字体大小=""9""/>    </表体>    <页脚 对齐方式=""右"" 左顶点=""0,2400"" 宽=""0"" 高=""50"" 字体名=""宋体"" 字体大小=""9""/></格式>", colWidthInfos, colAlignInfos);
            }
            else
            {//已经保存有打印方法(设置列宽与对齐方式并修改对话框的设置)
                // A saved layout keeps its paper and font settings; only the column widths and row
                // alignment are replaced to match the grid as it is now.
                return printUtil.SetPrintXmlStyle(xmlPrintStyle, colWidthInfos, colAlignInfos);
            }
        }

        /// <summary>
        /// 获取列信息(按列顺序)
        /// </summary>
        /// <param name="colWidthInfos"></param>
        /// <param name="colAlignInfos"></param>
        void GetColumnInfo(out string colWidthInfos, out string colAlignInfos)

        {
            // Empty results stay "" when every column is hidden or skipped.
            colWidthInfos = "";
            colAlignInfos = "";
            //获取列表中所有的列信息
            UltraGridBand band = this.ListService.ListPanel.gridList.DisplayLayout.Bands[0];
            // Cleared on every call so the lists always match the current columns, hidden columns
            // and order.
            _validColNames.Clear();
            _validColCaptions.Clear();

            foreach (UltraGridColumn col in GetColumnByDisplayOrder())
            {
                // The selection column is never printed or exported.
                if (col.Key == "UFGenerlListSel")
                {//跳过选择方案列
                    continue;
                }
                _validColNames.Add(col.Key);
                _validColCaptions.Add(col.Header.Caption);

                // Widths are turned from pixels into millimetres and joined with commas, for
                // example "30,25," before the trailing comma is trimmed to give "30,25".
                colWidthInfos = colWidthInfos + string.Format("{0},", ListUtil.PixelToMM(col.Width, true));
                colAlignInfos = colAlignInfos + string.Format("{0},", AlignToString(col.CellAppearance.TextHAlign));

            }//遍历列结束

            if (colWidthInfos.Trim() != "")
                colWidthInfos = colWidthInfos.TrimEnd(',');
            if (colAlignInfos.Trim() != "")
                colAlignInfos = colAlignInfos.TrimEnd(',');
        }

        /// <summary>
        /// Maps only Center and Right; any other alignment, including the default, prints as left.
        /// </summary>
        string AlignToString(HAlign align)
        {
            switch (align)
            {
                case HAlign.Center: return "中";
                case HAlign.Right: return "右";
                default: return "左";
            }
        }

        /// <summary>
        /// 获得打印数据XML
        /// </summary>
        /// <returns></returns>
        string GetPrintDataXml()
        {
            //标题
            string title = this.ListService.Title;
            // Header and body read the column lists filled earlier by GetColumnInfo, so
            // GetPrintStyleXml has to run before this.
            string strColHeaderXmls = GetTableHeaderXmls();
            string strBodyXmls = GetTableBodyXmls();

            // Footer rows, or "" when the grid has no summaries.
            string statisticInfo = GetStatisticInfo();


            //数据
            return string.Format(@""
                                + @"<?xml version=""1.0"" standalone=""yes""?>"
                                + @"<数据>"
                                + @"    <任务>"
                                + @"        <页眉/>"
                                + @"        <标题>{0}</标题>"
                                + @"        <表体>"
                                + @"            <表体头>{1}</表体头>"
                                + @"            {2}{3}"
                                + @"        </表体>"
                                + @"        <页脚>第 %p 页, 共 %P 页</页脚>"
                                + @"    </任务>"
                                + @"</数据>"
                                , title, strColHeaderXmls, strBodyXmls, statisticInfo);
        }

        /// <summary>
        /// 表头XmlDATA
        /// </summary>
        /// <returns></returns>
        string GetTableHeaderXmls()
        {
            // One 单元 per printed caption, in display order.
            string xmlHeader = "";
            foreach (string colCaption in _validColCaptions)
                xmlHeader += string.Format("<单元>{0}</单元>", colCaption);
            return xmlHeader;
        }

        string GetTableBodyXmls()
        {
            UltraGrid gridList = this.ListService.ListPanel.gridList;
            if (gridList.Rows.Count == 0)
                return "";

            string bodyXmls = "";

            // Walks the top-level Rows collection only.
            foreach (UltraGridRow row in gridList.Rows)
                bodyXmls += GridRowToTableBodyXml(row);

            return bodyXmls;
        }

        /// <summary>
        /// Builds two footer rows: a page subtotal that puts the %PAGE_SUM_F%[] placeholder in each
        /// summary column, and a grand total that puts in each summary column's value. The first
        /// column also carries the row label. For columns A, B (summed), C the rows are "页小计:",
        /// "%PAGE_SUM_F%[]", "" and "合计:", value of B, "". When the first column is itself summed,
        /// the label and the value share one cell.
        /// </summary>
        string GetStatisticInfo()
        {

            bool isFirst = true;
            //汇总统计部分
            UltraGrid gridList = this.ListService.ListPanel.gridList;
            // With no summary values the data has no footer at all.
            if (gridList.Rows.SummaryValues.Count < 1)
                return ""; //无汇总信息

            //表格行格式：
            StringBuilder sbRowXml = new StringBuilder();
            StringBuilder sbRowXmlPageSum = new StringBuilder();

            sbRowXml.Append("<表体尾>");
            sbRowXmlPageSum.Append("<表体尾>");

            foreach (string strCol in _validColNames)
            {
                if (IsStatisticCol(strCol))
                {
                    if (isFirst)
                    {
                        sbRowXml.Append("<单元>页小计:%PAGE_SUM_F%[]</单元>");
                        sbRowXmlPageSum.Append("<单元>合计:" + GetStatisticValue(strCol) + "</单元>");
                    }
                    else
                    {
                        sbRowXml.Append("<单元>%PAGE_SUM_F%[]</单元>");
                        sbRowXmlPageSum.Append("<单元>" + GetStatisticValue(strCol) + "</单元>");
                    }
                }
                else
                {
                    if (isFirst)
                    {
                        sbRowXml.Append("<单元>页小计:</单元>");
                        sbRowXmlPageSum.Append("<单元>合计:</单元>");
                    }
                    else
                    {
                        sbRowXml.Append("<单元></单元>");
                        sbRowXmlPageSum.Append("<单元></单元>");
                    }

                }

                // Only the first printed column gets the row label.
                isFirst = false;
            }

            sbRowXml.Append("</表体尾>");
            sbRowXmlPageSum.Append("</表体尾>");

            return sbRowXml.ToString() + sbRowXmlPageSum.ToString();
        }

        /// <summary>
        /// True when any grid summary has this column as its source.
        /// </summary>
        bool IsStatisticCol(string colName)
        {
            UltraGrid gridList = this.ListService.ListPanel.gridList;
            foreach (SummaryValue value in gridList.Rows.SummaryValues)
            {
                if (value.SummarySettings.SourceColumn.Key == colName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the value of the first summary on this column whose text starts with 全部数据统计,
        /// otherwise "".
        /// </summary>
        string GetStatisticValue(string colName)
        {
            UltraGrid gridList = this.ListService.ListPanel.gridList;
            foreach (SummaryValue value in gridList.Rows.SummaryValues)
            {
                if (value.SummarySettings.SourceColumn.Key == colName)
                {
                    if (value.SummaryText.StartsWith("全部数据统计"))
                        return value.Value.ToString();
                }
            }
            return "";
        }


        /// <summary>
        /// 将列表中的一行数据转换为数据
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        string GridRowToTableBodyXml(UltraGridRow row)
        {
            // Pushes any pending edit in the row to its data source before the cells are read.
            row.Update();
            string bodyXml = "<表体行>";
            int i = 0;
            foreach (string colName in _validColNames)
            {
                object value = row.Cells[colName].Value;
                if (colName == "UFGenerlListSel")
                    value = (bool)value ? "Y" : "";

                // Null and DBNull both give an empty self-closing cell.
                if (value == DBNull.Value || value == null)
                    bodyXml += "<单元/>";
                else
                {
                    // Booleans print as 是 or 否 instead of True or False.
                    if (value.GetType() == typeof(bool))
                    {
                        value = Convert.ToBoolean(value) ? "是" : "否";
                    }
                    // Escaping keeps characters such as < and & in cell text from breaking the
                    // XML.
                    bodyXml += string.Format("<单元>{0}</单元>", System.Security.SecurityElement.Escape(value.ToString()));
                }
                i++;
            }

            bodyXml += "</表体行>";
            return bodyXml;
        }

        /// <summary>
        /// 获取标题列信息
        /// </summary>
        /// <returns></returns>
        string GetCaptionListString()
        {
            // Joins captions with commas in column order; the list holds the captions already seen
            // so a repeat can be caught.
            string captionList = "";
            List<string> captions = new List<string>();

            foreach (string col in _validColCaptions)
            {
                if (captions.Contains(col))
                    throw new Exception(string.Format("标题'{0}'重复，不能够进行导出操作！请通过栏目设置区别开重复的标题。", col));

                captions.Add(col);
                captionList += string.Format("{0},", col);
            }

            if (captionList.Trim() != "")
                captionList = captionList.TrimEnd(',');
            return captionList;
        }

        /// <summary>
        /// 获取列类型信息
        /// </summary>
        void GetColumnTypeInfo(out string strTypeList, out string strSizeList)
        {
            // Each column defaults to type 10 and size 255, which applies to strings and to any
            // type not matched below.
            strTypeList = "";
            strSizeList = "";

            foreach (string fieldName in this._validColNames)
            {
                int type = 10;
                int size = 255;

                if (fieldName != "UFGenerlListSel")
                {
                    //查询返回结果
                    DataColumn dataCol = ((DataTable)ListService.QueryResult.ListData).Columns[fieldName];
                    System.Type t = dataCol.DataType;//字段类型

                    //根据列类型判断类型值
                    if (t == typeof(Int16) || t == typeof(UInt16) || t == typeof(Byte) || t == typeof(SByte))
                    {
                        type = 3;
                        size = 2;
                    }
                    else if (t == typeof(Int32) || t == typeof(UInt32) || t == typeof(Int64) || t == typeof(UInt64))
                    {
                        type = 4;
                        size = 8;
                    }
                    else if (t == typeof(Guid))
                    {
                        type = 15;
                        size = 16;
                    }
                    else if (t == typeof(bool) || t == typeof(Byte[]))
                    {
                        type = 10;
                        size = 10;
                    }
                    //图片资源
                    else if (t == typeof(System.Drawing.Image) || t == typeof(System.Drawing.Icon) || t == typeof(System.Drawing.Bitmap))
                    {
                        type = 11;
                        size = 0;
                    }
                    else if (t == typeof(float))
                    {
                        type = 7;
                        size = 8;
                    }
                    else if (t == typeof(Double) || t == typeof(decimal))
                    {
                        type = 6;
                        size = 4;
                    }
                    else if (t == typeof(DateTime) || t == typeof(TimeSpan))
                    {
                        type = 8;
                        size = 8;
                    }

                    //设置特殊列的类型
                    if (IsNeedSum(fieldName))
                    {
                        type = 7;
                        size = 8;
                    }
                }
                strTypeList = strTypeList + string.Format("{0},", type);
                strSizeList = strSizeList + string.Format("{0},", size);
            }

            // Both lists get one entry per column, so checking the type list is enough to trim
            // both.
            if (strTypeList.Trim() != "")
            {
                strTypeList = strTypeList.TrimEnd(new char[] { ',' });
                strSizeList = strSizeList.TrimEnd(new char[] { ',' });
            }
        }

        /// <summary>
        /// 是否需要汇总
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        bool IsNeedSum(string colName)
        {
            return false;
        }

        #region 按列显示的顺序获得列引用

        /// <summary>
        /// 按列显示的顺序获得列引用
        /// </summary>
        /// <returns></returns>
        public List<UltraGridColumn> GetColumnByDisplayOrder()
        {
            // Insertion sort by header VisiblePosition that skips hidden columns. A column goes in
            // before the first listed column with a larger position, so equal positions keep band
            // order. For positions 2, 0, 1: [2], then 0 goes in before 2, giving [0,2], then 1
            // goes in before 2, giving [0,1,2].
            List<UltraGridColumn> colList = new List<UltraGridColumn>();
            UltraGridBand band = this.ListService.ListPanel.gridList.DisplayLayout.Bands[0];
            foreach (UltraGridColumn col in band.Columns)
            {
                if (col.Hidden)   //排除隐藏列
                {
                    continue;
                }

                IComparable comparej = col.Header.VisiblePosition;
                int j = 0;
                foreach (UltraGridColumn existCol in colList)
                {
                    IComparable jCompare = existCol.Header.VisiblePosition;
                    if (jCompare.CompareTo(comparej) > 0)
                    {//小数项，立即插入
                        break;
                    }
                    j++;
                }

                if (j == colList.Count)
                    colList.Add(col);
                else
                    colList.Insert(j, col);
            }
            return colList;
        }

        #endregion
    }
}
