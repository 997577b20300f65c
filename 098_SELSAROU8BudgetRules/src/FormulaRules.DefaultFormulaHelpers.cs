/*
 * Fills in and accumulates budget rows held in DataTables, as part of a partial class whose
 * column-name members such as Period_Field and Value_Field are declared elsewhere.
 * MergeFormsAndFormula adds rows to the caller's table for formula rows whose item and target pair
 * is missing. It either clones the rows of the item's own target or generates one row per year,
 * quarter or month. Two list helpers pick distinct target codes that start with 11 and do not end
 * in 5. The private regulation and budget helpers each build a detached row through a CreateNewRow
 * method, select matching rows with a filter string, and write a running total up to iPeriod into
 * that row before handing it to a bind method.
 */
using System;
using System.Data;
using System.Collections;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;
using System.Text;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 公式处理
    /// </summary>
    public partial class FormulaRules : RulesBase
    {
        //传入的参数是lineData体将其中期间数据为空的栏目进行替代，
        //itemCode是传入的具体的对应的行
        //表结构为cItemCode	varchar(4)	,cTargetCode	varchar(4)	,iPeriod	smallint	,iAmount	smallint	,cAmountDefine	varchar(2)	,cCaliberKey1	varchar(20)	,cCaliberCode1	varchar(20)	,cCaliberKey2	varchar(20)	,cCaliberCode2	varchar(20)	,cCaliberKey3	varchar(20)	,cCaliberCode3	varchar(20)	
        //sPeriodType 表示是年 季度 月

        public void MergeFormsAndFormula(string sPeriodType, string itemCode, ref DataTable table, SELSARO.U8.Budget.Common.Data.FormulaData fordata)
        {
            // Selecting with "1=1" returns every row of the formula table, so row1s holds all
            // formula rows.
            string strCmd = "1=1";
            string targetcode = "";
            #region 对于缺少的公式科目进行补齐
            DataRow[] row1s = fordata.Tables[0].Select(strCmd);
            // With no formula rows the method leaves the table untouched.
            if (row1s.Length > 0)///若有被引用的公式
            {
                // Only the first row of the item is used below: it supplies targetcode and the
                // caliber key order that generated rows are rearranged into. If the item has no
                // rows, targetcode stays empty and every slot keeps its own column.
                DataRow[] row2s = table.Select("cItemCode='" + itemCode + "'");//找到具体项目对应的科目表以及任意一种时间维度下的表
                // These six names default to the same slot, so a key that matches nothing in the
                // formula row is read from the column with the same number.
                string strCaliberKey1 = "cCaliberKey1";
                string strCaliberKey2 = "cCaliberKey2";
                string strCaliberKey3 = "cCaliberKey3";
                string strCaliberCode1 = "cCaliberCode1";
                string strCaliberCode2 = "cCaliberCode2";
                string strCaliberCode3 = "cCaliberCode3";
                if (row2s.Length > 0)
                {
                    targetcode = row2s[0]["cTargetCode"].ToString();//公式对应项目的科目名称
                    // Each slot of the item's first row is matched only against the keys of the
                    // first formula row, and the first equal slot wins. For example, if the item's
                    // cCaliberKey1 equals the formula row's cCaliberKey2, slot 1 of a generated
                    // row is read from cCaliberKey2 and cCaliberCode2. A DBNull key converts to an
                    // empty string, so two empty keys also count as equal.
                    if (row2s[0]["cCaliberKey1"].ToString() == row1s[0]["cCaliberKey1"].ToString())
                    {
                        strCaliberKey1 = "cCaliberKey1";
                        strCaliberCode1 = "cCaliberCode1";
                    }
                    else if (row2s[0]["cCaliberKey1"].ToString() == row1s[0]["cCaliberKey2"].ToString())
                    {
                        strCaliberKey1 = "cCaliberKey2";
                        strCaliberCode1 = "cCaliberCode2";
                    }
                    else if (row2s[0]["cCaliberKey1"].ToString() == row1s[0]["cCaliberKey3"].ToString())
                    {
                        strCaliberKey1 = "cCaliberKey3";
                        strCaliberCode1 = "cCaliberCode3";
                    }

                    // Slot 2 is matched the same way and independently of slot 1, so two slots can
                    // end up reading the same formula column.
                    if (row2s[0]["cCaliberKey2"].ToString() == row1s[0]["cCaliberKey1"].ToString())
                    {
                        strCaliberKey2 = "cCaliberKey1";
                        strCaliberCode2 = "cCaliberCode1";
                    }
                    else if (row2s[0]["cCaliberKey2"].ToString() == row1s[0]["cCaliberKey2"].ToString())
                    {
                        strCaliberKey2 = "cCaliberKey2";
                        strCaliberCode2 = "cCaliberCode2";
                    }
                    else if (row2s[0]["cCaliberKey2"].ToString() == row1s[0]["cCaliberKey3"].ToString())
                    {
                        strCaliberKey2 = "cCaliberKey3";
                        strCaliberCode2 = "cCaliberCode3";
                    }

                    // Slot 3 follows the same rule as the two slots above.
                    if (row2s[0]["cCaliberKey3"].ToString() == row1s[0]["cCaliberKey1"].ToString())
                    {
                        strCaliberKey3 = "cCaliberKey1";
                        strCaliberCode3 = "cCaliberCode1";
                    }
                    else if (row2s[0]["cCaliberKey3"].ToString() == row1s[0]["cCaliberKey2"].ToString())
                    {
                        strCaliberKey3 = "cCaliberKey2";
                        strCaliberCode3 = "cCaliberCode2";
                    }
                    else if (row2s[0]["cCaliberKey3"].ToString() == row1s[0]["cCaliberKey3"].ToString())
                    {
                        strCaliberKey3 = "cCaliberKey3";
                        strCaliberCode3 = "cCaliberCode3";
                    }
                }
                //以上的内容将需要替换屏蔽的公式中的caliber名称
                foreach (DataRow row1sub in row1s)
                {
                    // Each formula row is looked up in the table by its own item and target code.
                    // Rows added in earlier iterations are visible to this Select, so once a set
                    // of rows exists for a repeated item and target pair, no second set is added.
                    string[] ssconds=new string[5];
                    ssconds[0]="cItemCode='";
                    ssconds[1]=row1sub["cItemCode"].ToString();
                    ssconds[2]="' and cTargetCode='";
                    ssconds[3]=row1sub["cTargetCode"].ToString();
                    ssconds[4]="'";
                    
                    strCmd = string.Concat(ssconds);
                    row2s = table.Select(strCmd);

                    // A missing pair is filled from the rows of the same item under the item's own
                    // target code, if any exist.
                    if (row2s.Length <= 0)
                    {
                        ssconds=new string[5];
                        ssconds[0]="cItemCode='";
                        ssconds[1]=row1sub["cItemCode"].ToString();
                        ssconds[2]="' and cTargetCode='";
                        ssconds[3]=targetcode;
                        ssconds[4]="'";
                        strCmd =string.Concat(ssconds);
                        row2s = table.Select(strCmd);

                        if (row2s.Length > 0)
                        {
                            // Each template row is cloned under the formula row's target code with
                            // the same period. The new target therefore gets the same periods and
                            // caliber combinations as the item's target.
                            foreach (DataRow rowsub in row2s)
                            {
                                DataRow newRow = table.NewRow();

                                newRow["cItemCode"] = rowsub["cItemCode"].ToString();
                                newRow["cTargetCode"] = row1sub["cTargetCode"].ToString();
                                newRow[Period_Field] = DataTypeConvert.ConvertToInt16(rowsub[Period_Field]);
                                // The template rows are already in the item's layout, so keys and
                                // codes are copied slot for slot.
                                newRow["cCaliberKey1"] = rowsub["cCaliberKey1"].ToString();
                                newRow["cCaliberCode1"] = rowsub["cCaliberCode1"].ToString();
                                newRow["cCaliberKey2"] = rowsub["cCaliberKey2"].ToString();
                                newRow["cCaliberCode2"] = rowsub["cCaliberCode2"].ToString();
                                newRow["cCaliberKey3"] = rowsub["cCaliberKey3"].ToString();
                                newRow["cCaliberCode3"] = rowsub["cCaliberCode3"].ToString();
                                table.Rows.Add(newRow);

                            }
                        }
                        else
                        {
                            //没有任何满足条件的行。
                            switch (sPeriodType)
                            {
                                // With no template rows, the period type decides how many rows are
                                // generated. 年 gives one row with period 1, 季 gives periods 1 to
                                // 4, 月 gives periods 1 to 12, and any other value adds nothing.
                                case "年":
                                    DataRow newRow = table.NewRow();
                                    newRow["cItemCode"] = row1sub["cItemCode"].ToString();
                                    newRow["cTargetCode"] = row1sub["cTargetCode"].ToString();
                                    newRow[Period_Field] = 1;
                                    // Slot 1 of the new row takes the formula column mapped to the
                                    // item's slot 1. Key and code always come from the same column
                                    // pair.
                                    newRow["cCaliberKey1"] = row1sub[strCaliberKey1].ToString();
                                    newRow["cCaliberCode1"] = row1sub[strCaliberCode1].ToString();
                                    newRow["cCaliberKey2"] = row1sub[strCaliberKey2].ToString();
                                    newRow["cCaliberCode2"] = row1sub[strCaliberCode2].ToString();
                                    newRow["cCaliberKey3"] = row1sub[strCaliberKey3].ToString();
                                    newRow["cCaliberCode3"] = row1sub[strCaliberCode3].ToString();
                                    table.Rows.Add(newRow);
                                    break;
                                case "季":
                                    for (int ii = 1; ii <= 4; ii++)
                                    {
                                        DataRow nrow = table.NewRow();
                                        nrow["cItemCode"] = row1sub["cItemCode"].ToString();
                                        nrow["cTargetCode"] = row1sub["cTargetCode"].ToString();
                                        nrow[Period_Field] = ii;
                                        nrow["cCaliberKey1"] = row1sub[strCaliberKey1].ToString();
                                        nrow["cCaliberCode1"] = row1sub[strCaliberCode1].ToString();
                                        nrow["cCaliberKey2"] = row1sub[strCaliberKey2].ToString();
                                        nrow["cCaliberCode2"] = row1sub[strCaliberCode2].ToString();
                                        nrow["cCaliberKey3"] = row1sub[strCaliberKey3].ToString();
                                        nrow["cCaliberCode3"] = row1sub[strCaliberCode3].ToString();
                                        table.Rows.Add(nrow);
                                    }
                                    break;
                                case "月":
                                    for (int ii = 1; ii <= 12; ii++)
                                    {
                                        DataRow nrow = table.NewRow();
                                        nrow["cItemCode"] = row1sub["cItemCode"].ToString();
                                        nrow["cTargetCode"] = row1sub["cTargetCode"].ToString();
                                        nrow[Period_Field] = ii;
                                        nrow["cCaliberKey1"] = row1sub[strCaliberKey1].ToString();
                                        nrow["cCaliberCode1"] = row1sub[strCaliberCode1].ToString();
                                        nrow["cCaliberKey2"] = row1sub[strCaliberKey2].ToString();
                                        nrow["cCaliberCode2"] = row1sub[strCaliberCode2].ToString();
                                        nrow["cCaliberKey3"] = row1sub[strCaliberKey3].ToString();
                                        nrow["cCaliberCode3"] = row1sub[strCaliberCode3].ToString();
                                        table.Rows.Add(nrow);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

            }
            #endregion
        }

        /// <summary>
        /// 计算科目在总预算中出现的所有期间，也意味着项目对应的期间条数
        /// </summary>
        /// <param name="table">对象表</param>
        /// <returns></returns>
        public ArrayList GetTargetListByItemCode(DataTable table)
        {
            // Collects distinct target codes in the order they are first met after sorting by
            // period, and stops once 14 codes are collected.
            ArrayList rta = new ArrayList();
            // The filter keeps codes starting with 11 and drops codes ending in 5.
            string strCmd = "cTargetCode like '11%' and cTargetCode not like '%5'";
            // Sorting by Period_Field makes codes from the earliest periods enter the list first.
            DataRow[] rows = table.Select(strCmd, Period_Field);
            int i = 0;
            foreach (DataRow row in rows)
            {
                // ArrayList.IndexOf compares with Equals, so string codes are compared by value
                // and each code is added once.
                if (rta.IndexOf(row["cTargetCode"].ToString()) < 0)
                {
                    rta.Add(row["cTargetCode"].ToString());
                }
                i++;
                // The limit is checked after each row; at 14 the loop ends even if later rows hold
                // other codes.
                if (rta.Count >= 14) break;
            }
            return rta;
        }

        /// <summary>
        /// Uses the same filter and order as GetTargetListByItemCode, but collects distinct
        /// three-character prefixes and stops at four. A matching code shorter than three
        /// characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public ArrayList GetTargetList3(DataTable table)
        {
            ArrayList rta = new ArrayList();
            string strCmd = "cTargetCode like '11%' and cTargetCode not like '%5'";
            DataRow[] rows = table.Select(strCmd, Period_Field);
            foreach (DataRow row in rows)
            {
                // For example, "1101" and "1102" both give "110" and are counted once, while
                // "1111" adds "111".
                if (rta.IndexOf((row["cTargetCode"].ToString()).Substring(0, 3)) < 0)
                {
                    rta.Add(row["cTargetCode"].ToString().Substring(0, 3));
                }
                if (rta.Count >= 4) break;
            }
            return rta;
        }

        #region 日常调整算法内部使用。
        /// <summary>
        /// Writes the cumulative adjusted amount of target sFS for one caliber combination up to
        /// iPeriod into a new row of target sLJFS, together with the cumulative original amount,
        /// then passes the row to RegulateDataBind. The incoming nrow is replaced at once by the
        /// row from CreateNewRowForRg.
        /// </summary>
        private void CalcLJFSByRg(DataTable calcdata, string sItemCode, DataRow nrow, string sLJFS, DataRow row, string sPeriodType, string CurVersion, Int32 iPeriod, string sFS, ref RegulateData data, BudgetData olddata)
        {
            StringBuilder sbNewData_Strcmd = new StringBuilder();
            StringBuilder sbOldData_Strcmd = new StringBuilder();
            nrow = CreateNewRowForRg(calcdata, row, iPeriod, sPeriodType, CurVersion, sLJFS);


            // The adjustment filter keeps rows of sFS whose iPeriod is not above the requested
            // period. The original-data filter has no period condition because the original row is
            // read across its fPeriodN columns. Each caliber condition also accepts a null column,
            // and a DBNull value in row becomes an empty string in the filter text.
            sbNewData_Strcmd.Append("cItemCode='" + sItemCode + "'" + " and cTargetCode='" + sFS + "'" + " and (cCaliberCode1 is null or cCaliberCode1 = '" + row["cCaliberCode1"].ToString() + "')" + " and (cCaliberCode2 is null or cCaliberCode2 = '" + row["cCaliberCode2"].ToString() + "')" + " and (cCaliberCode3 is null or cCaliberCode3 = '" + row["cCaliberCode3"].ToString() + "')" + " and (cCaliberKey1 is null or cCaliberKey1='" + row["cCaliberKey1"].ToString() + "')" + " and (cCaliberKey2 is null or cCaliberKey2='" + row["cCaliberKey2"].ToString() + "')" + " and (cCaliberKey3 is null or cCaliberKey3='" + row["cCaliberKey3"].ToString() + "') and iPeriod<=" + Convert.ToString(iPeriod) + "");
            sbOldData_Strcmd.Append("cItemCode='" + sItemCode + "'" + " and cTargetCode='" + sFS + "'" + " and (cCaliberCode1 is null or cCaliberCode1 = '" + row["cCaliberCode1"].ToString() + "')" + " and (cCaliberCode2 is null or cCaliberCode2 = '" + row["cCaliberCode2"].ToString() + "')" + " and (cCaliberCode3 is null or cCaliberCode3 = '" + row["cCaliberCode3"].ToString() + "')" + " and (cCaliberKey1 is null or cCaliberKey1='" + row["cCaliberKey1"].ToString() + "')" + " and (cCaliberKey2 is null or cCaliberKey2='" + row["cCaliberKey2"].ToString() + "')" + " and (cCaliberKey3 is null or cCaliberKey3='" + row["cCaliberKey3"].ToString() + "') ");
            // Adjustments come from the second table of data and original amounts from the first
            // table of olddata; only oldrows[0] is read.
            DataRow[] newrows = data.Tables[1].Select(sbNewData_Strcmd.ToString());
            DataRow[] oldrows = olddata.Tables[0].Select(sbOldData_Strcmd.ToString());
            Decimal oldvalue = 0;//计算该行的原来值
            Decimal ljvalue = 0;//累计调整的值

            // ljvalue ends up as the adjusted values plus the original values of the periods
            // without an adjustment. Example, monthly with iPeriod 3: originals 10, 20 and 30 and
            // one adjustment of 25 for period 2 give 25 + (10 + 20 + 30) - 20 = 65.
            if (newrows.Length > 0)
            {
                foreach (DataRow subrow in newrows)
                {
                    ljvalue += DataTypeConvert.ConvertToDecimal(subrow["fNewValue"]);
                }
                if (oldrows.Length > 0)
                {
                    // For quarters, quarter j is read from column fPeriod(3j-2), so quarters 1 to
                    // 4 map to fPeriod1, fPeriod4, fPeriod7 and fPeriod10.
                    if (sPeriodType == "季")
                    {
                        for (int j = 1; j <= iPeriod; j++)
                        {
                            ljvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(j * 3 - 2).Trim()]);
                        }
                    }
                    else
                    {
                        for (int j = 1; j <= iPeriod; j++)
                        {
                            ljvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + j.ToString().Trim()]);
                        }
                    }

                    // Subtracting the original value of each adjusted period removes the amounts
                    // that the adjusted values replace.
                    foreach (DataRow subrow in newrows)
                    {
                        if (sPeriodType == "季")
                            ljvalue -= DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(Convert.ToInt16(subrow[Period_Field]) * 3 - 2).Trim()]);
                        else
                            ljvalue -= DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(subrow[Period_Field]).Trim()]);
                    }
                }
            }
            else
            {
                // Without adjustment rows the total is the sum of the original values of periods 1
                // to iPeriod; with no original row either, it stays 0.
                if (oldrows.Length > 0)
                {
                    if (sPeriodType == "季")
                    {
                        for (int j = 1; j <= iPeriod; j++)
                        {
                            ljvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(j * 3 - 2).Trim()]);
                        }
                    }
                    else
                    {
                        for (int j = 1; j <= iPeriod; j++)
                        {
                            ljvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + j.ToString().Trim()]);
                        }
                    }

                    foreach (DataRow subrow in newrows)
                    {
                        if (sPeriodType == "季")
                            ljvalue -= DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(Convert.ToInt16(subrow[Period_Field]) * 3 - 2).Trim()]);
                        else
                            ljvalue -= DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(subrow[Period_Field]).Trim()]);
                    }
                }
            }

            // oldvalue is the unadjusted running total, 60 in the example above, and 0 when no
            // original row matches.
            if (oldrows.Length > 0)
            {
                for (int j = 1; j <= iPeriod; j++)
                {
                    if (sPeriodType == "季")
                        oldvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + Convert.ToString(j * 3 - 2).Trim()]);
                    else
                        oldvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + j.ToString().Trim()]);
                }
            }
            // NewValue_Field gets the adjusted total and Value_Field the original total before the
            // row is bound into data.
            nrow[NewValue_Field] = ljvalue;
            nrow[Value_Field] = oldvalue;
            RegulateDataBind(nrow, ref data);
        }

        /// <summary>
        /// Writes the running total of target sFS for one caliber combination and version up to
        /// iPeriod into a new row of target sLJFS and passes it to BudgetDataBind. Here iPeriod
        /// counts months even for quarterly data; CreateNewRowDefault turns it into a quarter
        /// number for the row.
        /// </summary>
        private void CalcLJFSByBG(DataTable calcdata, string sItemCode, DataRow nrow, string sLJFS, DataRow row, string sPeriodType, string CurVersion, Int32 iPeriod, string sFS, ref BudgetData data, BudgetData olddata)
        {
            decimal ljvalue;
            StringBuilder sqlstatment = new StringBuilder();

            nrow = CreateNewRowDefault(calcdata, row, iPeriod, sPeriodType, CurVersion, sLJFS);

            GetQueryStringForDefaultFormula(ref sqlstatment, sItemCode, sFS, CurVersion, row);
            // One filter, which includes the version, selects from both the current data and the
            // original data.
            DataRow[] rows = data.Tables[0].Select(sqlstatment.ToString());
            DataRow[] oldrows = olddata.Tables[0].Select(sqlstatment.ToString());
            ljvalue = 0;
            // Current data takes precedence. When a current row exists, FillData is called with it
            // and the original rows before summing, and only rows[0] is summed.
            if (rows.Length > 0)
            {
                FillData(rows[0], oldrows);
                if (sPeriodType == "季")
                {
                    // For quarters j steps by 3 from 1, so iPeriod 7 sums fPeriod1, fPeriod4 and
                    // fPeriod7, the first three quarters.
                    for (int j = 1; j <= iPeriod; j += 3)
                    {
                        ljvalue += DataTypeConvert.ConvertToDecimal(rows[0]["fPeriod" + j.ToString().Trim()]);
                    }
                }
                else
                {
                    for (int j = 1; j <= iPeriod; j++)
                    {
                        ljvalue += DataTypeConvert.ConvertToDecimal(rows[0]["fPeriod" + j.ToString().Trim()]);
                    }
                }
            }
            else
            { //没有找到新数据，用老数据累加
                // With no current row the original row is summed the same way; with neither, the
                // total stays 0.
                if (oldrows.Length > 0)
                {
                    if (sPeriodType == "季")
                    {
                        for (int j = 1; j <= iPeriod; j += 3)
                        {
                            ljvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + j.ToString().Trim()]);
                        }
                    }
                    else
                    {
                        for (int j = 1; j <= iPeriod; j++)
                        {
                            ljvalue += DataTypeConvert.ConvertToDecimal(oldrows[0]["fPeriod" + j.ToString().Trim()]);
                        }
                    }
                }
            }

            // Only Value_Field is set here; unlike the regulation path, no separate adjusted total
            // is written.
            nrow[Value_Field] = ljvalue;
            BudgetDataBind(nrow, ref data);
        }

        /// <summary>
        /// Builds a row with calcdata's columns; NewRow does not add it to the table. It copies
        /// item code and caliber keys and codes from row, then adds target code, period type,
        /// version, period and the grid position from row's iRowPos and iColPos. The period is
        /// stored as passed, with no quarter conversion.
        /// </summary>
        private DataRow CreateNewRowForRg(DataTable calcdata, DataRow row, Int32 iPeriod, string sPeriodType, string CurVersion, string TargetCode)
        {
            DataRow rt = calcdata.NewRow();
            rt["cItemCode"] = row["cItemCode"].ToString();
            rt["cTargetCode"] = TargetCode;
            rt["cCaliberKey1"] = row["cCaliberKey1"].ToString();
            rt["cCaliberKey2"] = row["cCaliberKey2"].ToString();
            rt["cCaliberKey3"] = row["cCaliberKey3"].ToString();
            rt["cCaliberCode1"] = row["cCaliberCode1"].ToString();
            rt["cCaliberCode2"] = row["cCaliberCode2"].ToString();
            rt["cCaliberCode3"] = row["cCaliberCode3"].ToString();
            rt[PeriodType_Field] = sPeriodType;
            rt["cVersionCode"] = CurVersion;
            rt[Period_Field] = iPeriod;
            rt[IYPOS] = row["iRowPos"];
            rt[IXPOS] = row["iColPos"];

            return rt;
        }

        /// <summary>
        /// Works like CreateNewRowForRg without the grid position, and for quarters it stores the
        /// quarter holding month iPeriod. Integer division (iPeriod + 2) / 3 gives 1 for months 1
        /// to 3, 2 for months 4 to 6 and 4 for month 12.
        /// </summary>
        private DataRow CreateNewRowDefault(DataTable calcdata, DataRow row, Int32 iPeriod, string sPeriodType, string CurVersion, string TargetCode)
        {
            DataRow rt = calcdata.NewRow();

            rt["cItemCode"] = row["cItemCode"].ToString();
            rt["cTargetCode"] = TargetCode;
            rt["cCaliberKey1"] = row["cCaliberKey1"].ToString();
            rt["cCaliberKey2"] = row["cCaliberKey2"].ToString();
            rt["cCaliberKey3"] = row["cCaliberKey3"].ToString();
            rt["cCaliberCode1"] = row["cCaliberCode1"].ToString();
            rt["cCaliberCode2"] = row["cCaliberCode2"].ToString();
            rt["cCaliberCode3"] = row["cCaliberCode3"].ToString();
            rt[PeriodType_Field] = sPeriodType;
            rt["cVersionCode"] = CurVersion;
            if (sPeriodType == "季")
                rt[Period_Field] = (iPeriod + 2) / 3;
            else
                rt[Period_Field] = iPeriod;
            return rt;
        }

        private void GetQueryStringForDefaultFormula(ref StringBuilder strCmd, string sItemCode, string TargetCode, string CurVersion, DataRow row)
        {
            // Clearing first lets the caller reuse one StringBuilder, as CalcLJFSByBG does for
            // both of its selects.
            strCmd.Remove(0, strCmd.Length);
            // Each caliber condition also accepts a null column. Values are placed between single
            // quotes exactly as their text reads, and DBNull gives an empty string.
            strCmd.Append("cItemCode='" + sItemCode + "'" + " and cTargetCode='" + TargetCode + "'" +
                " and cVersionCode='" + CurVersion + "'" +
                " and (cCaliberCode1 is null or cCaliberCode1 = '" + row["cCaliberCode1"].ToString() + "')" +
                " and (cCaliberCode2 is null or cCaliberCode2 = '" + row["cCaliberCode2"].ToString() + "')" +
                " and (cCaliberCode3 is null or cCaliberCode3 = '" + row["cCaliberCode3"].ToString() + "')" +
                " and (cCaliberKey1 is null or cCaliberKey1='" + row["cCaliberKey1"].ToString() + "')" +
                " and (cCaliberKey2 is null or cCaliberKey2='" + row["cCaliberKey2"].ToString() + "')" +
                " and (cCaliberKey3 is null or cCaliberKey3='" + row["cCaliberKey3"].ToString() + "') ");
        }
        #endregion
    }
}
