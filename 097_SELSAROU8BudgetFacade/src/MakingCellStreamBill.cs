/*
 * Builds a budget execution detail report on a Cell sheet. ShowDetailBill parses InParam for the
 * date range, the budget and actual values and the constitute XML, then resolves names through
 * ConstituteFacade. It lays out a fixed header block, then writes the rows of Data.Tables[0]
 * sorted by department. A subtotal row is inserted each time a new department label appears, and
 * the method ends with a grand total and a difference figure. InParam must be set before DO is
 * reached.
 */
using System;
using System.Collections;
using CELL50LibU;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Xml;
using System.Data;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Facade
{
    public class MakingCellStreamBill : MakingCellStream
    {
        /// <summary>
        /// Empty until InParam is set; LoadXml throws on an empty string.
        /// </summary>
        private string mInParam = "";

        public MakingCellStreamBill(LoginData objLogin)
            : base(objLogin)
        {
        }

        protected override void DO(CellClass cell)
        {
            ShowDetailBill(cell);
        }

        /// <summary>
        /// 指标执行明细
        /// </summary>
        /// <param name="styleCell"></param>
        private void ShowDetailBill(CellClass styleCell)
        {
            //'InParam --- <beginDate>日期</beginDate><endDate>日期</endDate> <fValue1>预算指标</fValue1>
            //<fValue2>实际执行数</fValue2><cellConstitute>
            //<Item Code="00001" id="" Order="1" Name="三级预算体系" PreBudgetSel="" RepeatRecord="" HelpDesc="" PreBudgetProject="" Describe="" />
            //<Target Code="03" id=""Order="4" Name="直接材料" TargetType="0" DriverType="" BillID="" Relately="" FillType="" URL=""/>
            //<Dept/><Item/><Person/><Define/><Project/><Archive><ArchiveItem Name="指标体系" ItemName="[指标体系]00001三级预算体系" MType="Text" ValueContent="00001三级预算体系" IsAllItem="true"/>
            //<ArchiveItem Name="预算期间" ItemName="[预算期间]01 2005年" MType="Text" ValueContent="01 2005年" IsAllItem="false"/><ArchiveItem Name="预算币种" ItemName="[预算币种]人民币 人民币" MType="Text" ValueContent="人民币 人民币" IsAllItem="true"/>
            //<ArchiveItem Name="预算责任中心" ItemName="[预算责任中心]张三 000201张三" MType="Text" ValueContent="000201张三" IsAllItem="false"/><ArchiveItem Name="单位" ItemName="[单位]000001卡车1号（车辆/租金） 1" MType="Text" ValueContent="000001卡车1号（车辆/租金） 1" IsAllItem="false"/>
            //<ArchiveItem Name="假设" ItemName="[假设]00022通货膨胀因素 2" MType="Text" ValueContent="00022通货膨胀因素 2" IsAllItem="false" /></Archive></cellConstitute>
            XmlDocument doc = new XmlDocument();
            // InParam must be XML whose first two children are the begin date and the end date;
            // the other values are found by name.
            doc.LoadXml(InParam);
            // 日期范围
            string beginDate = doc.DocumentElement.ChildNodes[0].InnerText;
            string endDate = doc.DocumentElement.ChildNodes[1].InnerText;
            // 预算数
            int index = XmlFunction.XmlHasChildNode(doc.DocumentElement, "fValue1");
            // XmlHasChildNode returns the position of the named child, which is then used as an
            // index into ChildNodes.
            double fValue1 = DataTypeConvert.ConvertToDouble(doc.DocumentElement.ChildNodes[index].InnerText);
            // 实际执行数
            index = XmlFunction.XmlHasChildNode(doc.DocumentElement, "fValue2");
            double fValue2 = DataTypeConvert.ConvertToDouble(doc.DocumentElement.ChildNodes[index].InnerText);
            // 构成信息(责任中心、预算指标、预算项目)
            index = XmlFunction.XmlHasChildNode(doc.DocumentElement, "CellConstitute");
            // The inner text of this node goes to FillConstituteName, which returns XML whose
            // Item, Target and Archive parts carry names.
            XmlNode xmlConstitute = doc.DocumentElement.ChildNodes[index];
            string itemName;
            string targetCode;
            string targetName;
            string archive = "";
            string strConstitute;
            XmlNode xmlNode;
            XmlNodeList xmlNL;
            // The facade is disposed when this block ends, so every name lookup happens inside it.
            using (ConstituteFacade facade = new ConstituteFacade(GetLoginData()))
            {
                strConstitute = facade.FillConstituteName(xmlConstitute.InnerText);
                doc.LoadXml(strConstitute);
                xmlNode = doc.DocumentElement.SelectSingleNode("Item");
                itemName = xmlNode.Attributes["Name"].InnerText;
                xmlNode = doc.DocumentElement.SelectSingleNode("Target");
                targetCode = xmlNode.Attributes["Code"].InnerText;
                targetName = xmlNode.Attributes["Name"].InnerText;
                xmlNL = doc.DocumentElement.SelectNodes("Archive/@ItemName");
                // ItemName values are joined with '—' and the trailing separator is then cut, so
                // the entries A and B give "A—B".
                foreach (XmlNode xnTemp in xmlNL)
                {
                    archive += xnTemp.InnerText + "—";
                }
                if (archive.Length > 0) archive = archive.Substring(0, archive.Length - 1);
            }

            // 开始显示数据
            styleCell.SetCols(11, 0);
            // The layout starts at row 1, column 1. After SetCols(11), cols is 11, so the title
            // and the right-hand block end at column 10.
            int r = 1;//固定开始 Row
            int c = 1;//固定开始 Col
            int cols = styleCell.GetCols(0);
            styleCell.S(c, r, 0, "预算执行明细查询表");
            styleCell.SetCellFontSize(r, c, 0, 12);
            styleCell.SetCellFontStyle(r, c, 0, 2);
            styleCell.SetRowHeight(1, 50, c, 0);
            styleCell.SetCellAlign(r, c, 0, 36);
            // Merges the title across columns 1 to cols-1 of row 1.
            styleCell.MergeCells(r, c, styleCell.GetCols(0) - 1, c);
            styleCell.S(c, r + 1, 0, "预算项目：");
            styleCell.S(c + 1, r + 1, 0, itemName);
            styleCell.S(c + 2, r + 1, 0, "日期范围：");
            // The date range spans columns 4 to 6 of row 2.
            styleCell.MergeCells(c + 3, r + 1, c + 5, r + 1);
            styleCell.S(c + 3, r + 1, 0, beginDate + "——" + endDate);
            styleCell.S(c, r + 2, 0, "预算指标：");
            styleCell.S(c + 1, r + 2, 0, targetName);
            styleCell.S(c + 2, r + 2, 0, "预算数：");
            styleCell.S(c + 4, r + 2, 0, "实际执行数：");

            //金额
            if (BudgetTarget.GetTargetType(targetCode) == BGEnum.TargetType.Detail || BudgetTarget.GetTargetType(targetCode) == BGEnum.TargetType.SumDown || BudgetTarget.GetTargetType(targetCode) == BGEnum.TargetType.TotalDown)
            {
                // This branch runs only for Detail, SumDown and TotalDown targets. It gives the
                // budget and actual cells the yuan precision from options and number type 1; other
                // targets keep the sheet's format.
                string strYuanValue = new OptionDataFacade(GetLoginData()).GetYuanPrecision("0");
                styleCell.SetCellDigital(c + 3, r + 2, 0, Convert.ToInt32(strYuanValue));
                styleCell.SetCellDigital(c + 5, r + 2, 0, Convert.ToInt32(strYuanValue));
                styleCell.SetCellNumType(c + 3, r + 2, 0, 1);
                styleCell.SetCellNumType(c + 5, r + 2, 0, 1);
            }

            // The budget goes to column 4 and the actual to column 6, both on row 3.
            styleCell.D(c + 3, r + 2, 0, DataTypeConvert.ConvertToDouble(fValue1));
            styleCell.D(c + 5, r + 2, 0, DataTypeConvert.ConvertToDouble(fValue2));

            styleCell.S(c, r + 3, 0, "预算实际执行比例：");
            // The ratio is written only for a nonzero budget, which avoids dividing by zero;
            // actual 80 against budget 200 shows 0.4 with two decimals.
            if (DataTypeConvert.ConvertToDouble(fValue1) != 0)
            {
                // 预算只能与实际查询比
                styleCell.SetCellNumType(c + 1, r + 3, 0, 5);
                //百分比保留小数位数
                styleCell.SetCellDigital(c + 1, r + 3, 0, 2);
                styleCell.D(c + 1, r + 3, 0, DataTypeConvert.ConvertToDouble(fValue2) / DataTypeConvert.ConvertToDouble(fValue1));
            }
            // Columns 7 to 10 over rows 2 to 4 become one block holding the responsibility center
            // label and the joined archive string.
            styleCell.MergeCells(c + 6, r + 1, styleCell.GetCols(0) - 1, r + 3);
            styleCell.S(c + 6, r + 1, 0, "预算责任中心：\n\r" + archive);
            styleCell.SetCellAlign(c + 6, r + 1, 0, 36);
            styleCell.S(c + 2, r + 3, 0, "联查与实际执行差异：");
            
            // 六行数据起始行
            int r2 = r + 4;
            // Columns 1-2, 3-4 and 5-6 are merged in pairs from the header row to the current last
            // row. Department, date and summary therefore each span two columns, and the amount
            // sits in column 7.
            for (int i = r2; i < styleCell.GetRows(0); i++)
            {
                styleCell.MergeCells(c, i, c + 1, i);
                styleCell.MergeCells(c + 2, i, c + 3, i);
                styleCell.MergeCells(c + 4, i, c + 5, i);
            }
            styleCell.MergeCells(c, r2, c + 1, r2);
            //填默认数据表头
            styleCell.S(c, r2, 0, "部门");
            styleCell.S(c + 2, r2, 0, "日期");
            styleCell.S(c + 4, r2, 0, "摘要");
            styleCell.S(c + 6, r2, 0, "金额");
            styleCell.S(c + 7, r2, 0, "制单人");
            styleCell.S(c + 8, r2, 0, "单据类型");
            styleCell.S(c + 9, r2, 0, "单据号");
            // Styles the header cells on row 5 for columns 1 to cols-1.
            for (int ci = r; ci < cols; ci++)
            {
                styleCell.SetCellFontSize(ci, r2, 0, 10);
                styleCell.SetCellFontStyle(ci, r2, 0, 2);
                styleCell.SetRowHeight(1, 25, r2, 0);
                styleCell.SetCellAlign(ci, r2, 0, 36);
            }

            // Pre-sizes the sheet to 200 rows so the grid lines cover a fixed block; row counts
            // are recalculated from the data below.
            styleCell.SetRows(200, 0);
            styleCell.DrawGridLine(c, r, cols - 1, r, 1, 2, -1);
            styleCell.DrawGridLine(c, c + 1, cols - 1, r + 3, 1, 2, -1);
            styleCell.DrawGridLine(c, r2, cols - 1, styleCell.GetRows(0) - 1, 0, 2, -1);

            //展开数据表为合计数值 - 多余行 
            DataView dv = new DataView(this.Data.Tables[0]);
            // Sorting by dept_id first keeps each department's rows together. The grouping below
            // needs this because a label opens a group only the first time it appears.
            if (dv.Count > 0) dv.Sort = "dept_id,date,voucher_type,voucher_id";
            // Data rows start at row 7. Row 6, just under the header on row 5, receives the grand
            // total.
            int dvI = r + 6;

            //分组统计列
            int statisCol = 0;
            
            //明细的预算数
            double fYusuan = 0;
            //明细的实际数
            double fShiji = 0;
            
            //检查是不是重新开始统计的前一行
            bool isPreColumnExists = true;
            ArrayList htStype = new ArrayList();
            // The sheet is sized for the data rows only; each subtotal inserted later adds one
            // row.
            styleCell.SetRows(dv.Count + dvI + statisCol, 0);
            for (int i = 0; i < dv.Count; i++)
            {
                //取得资金块或支出类型的名称，此处用的是编号
                string lStype = GetAssName(dv, i);

                if (i == 0)
                {
                    htStype.Add(lStype);
                }
                else
                {
                    // Example: rows 0 and 1 have label A and row 2 has label B. The subtotal for A
                    // goes to row 7+2+0=9, statisCol becomes 1, and row 2's data goes to row 10.
                    if (!htStype.Contains(lStype))
                    {
                        htStype.Add(lStype);
                        styleCell.SetRows(styleCell.GetRows(0) + 1, 0);
                        styleCell.MergeCells(c + 2, dvI + i + statisCol, c + 5, dvI + i + statisCol);
                        if (fValue1 == 0)
                            styleCell.S(2 + c, dvI + i + statisCol, 0, "合计：" + fYusuan + "（预算执行比例：）");
                        else
                            styleCell.S(2 + c, dvI + i + statisCol, 0, "合计：" + fYusuan + "（预算执行比例：" + Convert.ToDouble(fYusuan / fValue1).ToString("P") + "）");
                        statisCol++;
                        fYusuan = 0;
                        isPreColumnExists = true;
                    }
                    else
                        isPreColumnExists = false;
                }
                // Adding statisCol moves each data row down by the number of subtotal rows written
                // before it.
                styleCell.S(c, dvI + i + statisCol, 0, lStype);
                // fYusuan sums the amounts of the current group and is reset when a new label
                // starts; fShiji at the end of the loop sums every row.
                fYusuan += DataTypeConvert.ConvertToDouble(dv[i]["mvalue"]);
                styleCell.S(c + 2, dvI + i + statisCol, 0, dv[i]["date"].ToString());
                styleCell.S(c + 4, dvI + i + statisCol, 0, dv[i]["digest"].ToString());
                styleCell.SetCellNumType(c+6,dvI+i+statisCol, 0,1);
                styleCell.SetCellDigital(c + 6, dvI + i + statisCol, 0, 2);
                styleCell.SetCellSeparator(c + 6, dvI + i + statisCol, 0, 2);
                styleCell.D(c + 6, dvI + i + statisCol, 0, DataTypeConvert.ConvertToDouble(dv[i]["mvalue"]));
                styleCell.S(c + 7, dvI + i + statisCol, 0, dv[i]["bill"].ToString());
                styleCell.S(c + 8, dvI + i + statisCol, 0, dv[i]["voucher_typename"].ToString());
                // The note on the type cell keeps the voucher type code behind the displayed type
                // name.
                styleCell.SetCellNote(c + 8, dvI + i + statisCol, 0, dv[i]["voucher_type"].ToString());                              

                //存入和url相关的单据参数
                styleCell.S(c + 9, dvI + i + statisCol, 0, dv[i]["voucher_id"].ToString());
                // The note on the voucher number cell holds SysID, VoucherID, VoucherType and
                // VoucherDate elements with no root element around them.
                string voucher_param = "<SysID>" + dv[i]["SysID"].ToString() + "</SysID>" +
                                          "<VoucherID>" + dv[i]["voucher_id"].ToString() + "</VoucherID>" +
                                          "<VoucherType>" + dv[i]["voucher_type"].ToString() + "</VoucherType>" +
                                          "<VoucherDate>" + dv[i]["date"].ToString() + "</VoucherDate>";
                styleCell.SetCellNote(c + 9, dvI + i + statisCol, 0, voucher_param);

                fShiji += DataTypeConvert.ConvertToDouble(dv[i]["mvalue"]);
                // After the last data row, one more row holds the subtotal of the final group.
                if (i == dv.Count - 1)
                {
                    if (htStype.Count > 0)
                    {
                        statisCol++;
                        styleCell.MergeCells(c + 2, dvI + i + statisCol, c + 5, dvI + i + statisCol);
                        if (fValue1 == 0)
                            styleCell.S(2 + c, dvI + i + statisCol, 0, "合计：" + fYusuan + "（预算执行比例：）");
                        else
                            styleCell.S(2 + c, dvI + i + statisCol, 0, "合计：" + fYusuan + "（预算执行比例：" + Convert.ToDouble(fYusuan / fValue1).ToString("P") + "）");
                    }
                }
            }

            // The grand total fills columns 1 to 6 of row 6. Its ratio is left blank when the
            // budget is zero.
            styleCell.MergeCells(r, r2 + 1, c + 5, r2 + 1);
            if (fValue1 == 0)
                styleCell.S(r, r2 + 1, 0, "总计：" + fShiji + "（预算执行比例：）");
            else
                styleCell.S(r, r2 + 1, 0, "总计：" + fShiji + "（预算执行比例：" + Convert.ToDouble(fShiji / fValue1).ToString("P") + "）");
            // Summed detail amounts minus fValue2, computed as decimal and placed beside the
            // difference label on row 4.
            styleCell.D(c + 3, r + 3, 0, Convert.ToDouble((decimal)fShiji - (decimal)fValue2));
            // Final height: data rows, plus the start offset, plus one row per subtotal.
            styleCell.SetRows(dv.Count + dvI + statisCol, 0);
        }

        public string InParam
        {
            get { return mInParam; }
            set { mInParam = value; }
        }

        /// <summary>
        /// 添加部门前缀
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private string GetAssName(DataView dv, int pos)
        {
            //支出类型，预算资源有重复记录的会造成数据重复，所以先把项目分开，再用循环的方式添加。
            //（1）先把<逐个分开
            string[] strDept = dv[pos]["dept_id"].ToString().Split('<');
            // Ids and names are split on '<' and paired by index as "(id)name" joined by '-'. For
            // example, "01<02" with "Sales<HR" gives "(01)Sales-(02)HR". The name list needs at
            // least as many parts as the id list.
            string[] strItemDeptName = dv[pos]["dept_name"].ToString().Split('<');
            string strDeptRet = "";

            //返回空值，只针对会计分录穿透脱离了预算约束进行处理。
            if (dv[pos]["dept_id"].ToString() == "")
                return "";
            // An empty dept_id has already returned an empty label before this loop.
            for (int i = 0; i < strDept.Length; i++)
            {
                strDeptRet = strDeptRet + "(" + strDept[i] + ")" + strItemDeptName[i] + "-";
            }
            // TrimEnd removes every trailing '-'.
            if (strDeptRet.Length > 0) strDeptRet = strDeptRet.TrimEnd('-');
            return strDeptRet;
        }
    }
}
