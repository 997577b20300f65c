/*
 * Computes default per-period values for one budget item's related indicator codes in a working
 * budget table, filling in whichever codes of a four-code group the report lacks from the ones it
 * has. CalcDefaultFormula loads the item's report rows and period type, merges them with the
 * formula data, and hands the whole job to mFormulaAccess whenever any report row remains.
 * Otherwise, for each target code it forms four sibling codes, picks the first case matching which
 * siblings are listed, and for every report period builds rows with CreateNewRowDefault. It fills
 * each row from sibling values read from data, falling back to freshly loaded olddata, binds it
 * with BudgetDataBind, and then calls CalcLJFSByBG.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;

using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
    public partial class FormulaRules : RulesBase
    {
        /// <summary>
        /// 计算默认指标公式
        /// </summary>
        /// <param name="sItemCode">项目编码</param>
        /// <param name="data">预算版本表数据</param>
        /// <param name="olddata">计算前版本表数据</param>
        /// <param name="fordata">预算报表公式数据</param>
        /// <returns>True:执行成功</returns>
        public bool CalcDefaultFormula(string sItemCode, ref BudgetData data, BudgetData olddata, FormulaData fordata)
        {
            // This and mitemperioddata below are instance fields. Clearing them at entry means
            // nothing an earlier call on this object left in them is used for this item.
            mCurBgFormData = null;
            string tname = "", tname1 = "";

            // BindQueryString1 fills tname and tname1 by ref from the working table and the item
            // code. tname1 is the extra filter text appended to both the report query and the
            // old-data query below.
            this.BindQueryString1(data.Tables[0], ref tname, ref tname1, sItemCode);

            // Quoted once and reused as the cItemCode literal in the DataTable.Select filters and
            // access calls of this method. For example, item A'1 becomes 'A''1'.
            string sItemList = QuoteItemCodeLiteral(sItemCode);

            // Report rows for the item, narrowed to target codes that start with 11 and do not end
            // with 5, plus the tname1 filter. This table later decides whether the access layer
            // takes over. It also supplies the periods for the manual path.
            DataTable dtadata = GetBgFormAccess().GetFormsProjectGroupData(sItemList, " and (cTargetCode like '11%'  and cTargetCode not like '%5')" + tname1);

            // The version code comes from the first working row, so data.Tables[0] must hold at
            // least one row. With none, Rows[0] throws before any calculation starts.
            string sVersionCode = data.Tables[0].Rows[0]["cVersionCode"].ToString();

            // dtable is the table handed to every CreateNewRowDefault call and to CalcLJFSByBG.
            DataTable dtable = this.GetCalcTable();

            // Set to null right before GetItemPeriodDataByItemList runs, so that lookup starts
            // from an empty field.
            mitemperioddata = null;
            DataTable dtyp = this.GetItemPeriodDataByItemList(sItemList); //获取项目 期间 性质
            string typ;
            // The period type found here drives all period arithmetic below. With 季 (quarterly),
            // the carry-over reads step 3 columns back. With any other value they step 1 back.
            DataRow[] sdr1 = dtyp.Select("cItemCode=" + sItemList);
            if (sdr1.Length > 0)
            {
                // Only the first matching period row is used.
                typ = sdr1[0]["cPeriod"].ToString(); //周期性质
            }
            else
            {
                typ = "月"; //默认值
            }
            //合并预算报表和取数公式
            this.MergeFormsAndFormula(typ, sItemCode, ref dtadata, fordata);
            // alcode is the list of target codes the loop below walks. Its entries are cast to
            // string by the foreach, and each must be at least four characters long for the
            // Substring calls.
            ArrayList alcode = this.GetTargetListByItemCode(dtadata);
            //已录入累计数，本期数，月均余额年底余额该公式不能走默认公式
            
            if (dtadata.Rows.Count >= 1)
            {
                // Whenever the merged report still has a row, the access layer computes the
                // defaults for all of alcode and its result is returned as is. None of the
                // sibling-code logic below runs in that case.
                return mFormulaAccess.CalcDefaultFormula(alcode, ref data, sItemCode, sVersionCode);
            }

            // Replaces the olddata argument with rows loaded for this item list, version and
            // tname1 filter. Since the parameter is not ref, the caller's reference is unchanged.
            // Every sibling lookup below checks data first and falls back to this table.
            olddata = this.GetMakingAccess().GetBudgetDataByItemList(sItemList, sVersionCode, tname1);
            #region 第 0,1 点
            DataRow rowMake;
            DataRow[] row1, row2;
            string sPre1;
            string sPre2;
            string sPre3;
            string sPre4;
            // sbCon is the single filter buffer for every Select below. Each case clears it before
            // writing its cTargetCode filter, and GetQueryStringForDefaultFormula receives it by
            // ref for the sibling lookups.
            StringBuilder sbCon = new StringBuilder();
            // Holds the sPre1 code of every group already handled. Codes sharing their first two
            // and their fourth characters are therefore computed only once.
            ArrayList alPren = new ArrayList();

            // The target code of the item's first report row becomes curtarcode. Every case
            // selects that code's report rows to get the periods to compute. With no row it is
            // empty, so those Selects match only rows whose code is empty.
            DataRow[] sdr = dtadata.Select("cItemCode=" + sItemList); //预算项目所对应的报表
            string curtarcode;
            if (sdr.Length > 0)
            {
                curtarcode = sdr[0]["cTargetCode"].ToString();
            }
            else
            {
                curtarcode = "";
            }

            DataRow[] rowpremake;
            int periodnumber;
            decimal wholemoney;
            // dflag marks that a case has already handled the current group and is reset per
            // group. Each case after the first tests it and jumps to the next code, so at most one
            // case runs per group. The cases are tried in the order 1-2-4, 1-2, 1-4, 2-4, 2, 1, 4.
            bool dflag = false;

            foreach (string sTarCode in alcode)
            {
                // Sibling codes keep the first two and the fourth characters and put 1, 2, 3 or 4
                // in third place. For example, 1123 gives 1113, 1123, 1133 and 1143. Any
                // characters after the fourth are dropped.
                sPre1 = sTarCode.Substring(0, 2) + "1" + sTarCode.Substring(3, 1);
                if (alPren.IndexOf(sPre1) > -1) continue; //避免重复计算
                sPre2 = sTarCode.Substring(0, 2) + "2" + sTarCode.Substring(3, 1);
                sPre3 = sTarCode.Substring(0, 2) + "3" + sTarCode.Substring(3, 1);
                sPre4 = sTarCode.Substring(0, 2) + "4" + sTarCode.Substring(3, 1);
                alPren.Add(sPre1);
                dflag = false;
                // Case with codes 1, 2 and 4 all listed. Each period's code 1 is carried from the
                // previous period's code 4, and code 4 is recomputed as code 1 plus code 2.
                if ((alcode.IndexOf(sPre1) >= 0 && alcode.IndexOf(sPre2) >= 0 && alcode.IndexOf(sPre4) >= 0))
                {
                    dflag = true;
                    //还原编码 计算当期值
                    sbCon.Remove(0, sbCon.Length);
                    sbCon.Append("cTargetCode ='" + curtarcode + "'");
                    // Sorted by Period_Field ascending, so each period is handled after the one
                    // before it. Its carry-over read comes after the earlier period's rows were
                    // bound.
                    rowpremake = dtadata.Select(sbCon.ToString(), Period_Field);
                    foreach (DataRow p1 in rowpremake)
                    {
                        // Quarterly periods are mapped to the month that starts the quarter, so
                        // quarter 3 becomes 7. That number then picks the fPeriod column directly.
                        periodnumber = Convert.ToInt16(p1[Period_Field]);
                        if (typ=="季")
                        {
                            periodnumber=periodnumber*3 - 2; //第几季度1,4,7,10
                        }

                        // Period 1 has no earlier column to read, since n-1 or n-3 would fall
                        // below 1. In this case no code-1 row is produced for it.
                        if (periodnumber != 1)
                        {
                            //第一期不计算 当期合计
                            rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre1); //当期合计
                            //累计的公式值
                            wholemoney = 0;
                            // Looks up code 4's row for this period. The value taken is the
                            // previous period's column, n-1 for monthly or n-3 for quarterly.
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;
                            // The working row wins over the reloaded one, and only the first match
                            // of each is used. FillData is handed both before the read. If neither
                            // table has the row, the value stays 0.
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                if (typ == "季")
                                {
                                    // Quarterly example: period 7 (quarter 3) reads fPeriod4, and
                                    // period 4 reads fPeriod1.
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    // Monthly example: period 5 reads fPeriod4.
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            else if (row2.Length > 0)
                            {
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }

                            // The carried value becomes the new code-1 row's value. It is bound
                            // into data before code 4 is computed for the same period.
                            rowMake[Value_Field] = wholemoney;
                            this.BudgetDataBind(rowMake, ref data);
                        }

                        //累计发生公式值
                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre4);
                        // Code 4 for period n is code 1 plus code 2 in the same column. For
                        // example, 100 in code 1 and 30 in code 2 give 130.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());

                        wholemoney = 0;
                        if (row1.Length > 0)
                        {
                            // Same preference as above: working row first, reloaded row second, 0
                            // if neither exists.
                            FillData(row1[0], row2);

                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        // Second operand of the sum. The code-2 value is added to the code-1 value
                        // already in wholemoney.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre2, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);

                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        rowMake[Value_Field] = wholemoney;
                        this.BudgetDataBind(rowMake, ref data);

                        // Receives the code-4 row just bound together with codes 3 and 2. It runs
                        // once per period, after the code-4 value has been bound.
                        this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                    }
                }
                // Case with codes 1 and 2 but not 4, since the three-code case already claimed
                // groups with all three. It uses the same arithmetic: code 1 from the previous
                // code-4 column, and code 4 as code 1 plus code 2.
                if ((alcode.IndexOf(sPre1) >= 0 && alcode.IndexOf(sPre2) >= 0))
                {
                    if (dflag)
                    {
                        continue;
                    }
                    dflag = true;
                    //还原编码 计算当期值
                    sbCon.Remove(0, sbCon.Length);
                    sbCon.Append("cTargetCode ='" + curtarcode + "'");
                    rowpremake = dtadata.Select(sbCon.ToString(), Period_Field);
                    foreach (DataRow p1 in rowpremake)
                    {
                        // Same quarter-to-month mapping as in the first case.
                        periodnumber = Convert.ToInt16(p1[Period_Field]);
                        if (typ == "季")
                        {
                            periodnumber = periodnumber * 3 - 2; //第几季度1,4,7,10
                        }

                        if (periodnumber != 1)
                        {
                            //第一期不计算 当期合计
                            rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sTarCode); //当期合计
                            //累计的公式值
                            wholemoney = 0;
                            // Reads code 4 at the previous column (n-3 quarterly, n-1 otherwise),
                            // as in the first case.
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            else if (row2.Length > 0)
                            {
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }

                            rowMake[Value_Field] = wholemoney;
                            //固定一下编码
                            rowMake["cTargetCode"] = sPre1;
                            this.BudgetDataBind(rowMake, ref data);
                        }


                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre4); //累计发生公式值
                        // Code 4 is again code 1 plus code 2 at column n.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        wholemoney = 0;
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);

                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        // Adds code 2 to the code-1 value read just above.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre2, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);

                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        rowMake[Value_Field] = wholemoney;
                        this.BudgetDataBind(rowMake, ref data);

                        //计算累计发生
                        this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                    }
                }
                // Case with codes 1 and 4 but not 2. Code 1 is still carried from the previous
                // code-4 column, but code 2 is now derived as code 4 minus code 1.
                if (alcode.IndexOf(sPre1) >= 0 && alcode.IndexOf(sPre4) >= 0)
                {
                    if (dflag)
                    {
                        continue;
                    }
                    dflag = true;
                    //还原编码 计算当期值
                    sbCon.Remove(0, sbCon.Length);
                    sbCon.Append("cTargetCode ='" + curtarcode + "'");
                    rowpremake = dtadata.Select(sbCon.ToString(), Period_Field);
                    foreach (DataRow p1 in rowpremake)
                    {
                        periodnumber = Convert.ToInt16(p1[Period_Field]);
                        if (typ == "季")
                        {
                            periodnumber = periodnumber * 3 - 2; //第几季度1,4,7,10
                        }

                        // From period 2 on, code 1 is carried as before. For period 1, only code 2
                        // is produced below.
                        if (periodnumber != 1)
                        {
                            //第一期不计算 当期合计
                            rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sTarCode); //当期合计

                            //累计的公式值
                            wholemoney = 0;
                            // Previous-column read of code 4, which becomes this period's code 1.
                            this.GetQueryStringForDefaultFormula(ref sbCon,sItemCode, sPre4, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            else if (row2.Length > 0)
                            {
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }

                            rowMake[Value_Field] = wholemoney;
                            // Relabels the row created under sTarCode as the group's code 1 before
                            // it is bound.
                            rowMake["cTargetCode"] = sPre1;
                            this.BudgetDataBind(rowMake, ref data);
                        }

                        // Code 2 for period n is code 4 minus code 1 in column n. For example, 130
                        // in code 4 and 100 in code 1 give 30.
                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre2);
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        wholemoney = 0;
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);

                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        // Code 1's value at column n is subtracted from the code-4 value read just
                        // above.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);

                            wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        rowMake[Value_Field] = wholemoney;
                        this.BudgetDataBind(rowMake, ref data);
                        // Here CalcLJFSByBG receives the code-2 row rather than a code-4 row.
                        this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                    }
                }

                // Case with codes 2 and 4 but not 1. From period 2 on it behaves like the first
                // case. Period 1 has no previous column, so code 1 is instead derived as code 4
                // minus code 2, and code 4 is not recomputed.
                if (alcode.IndexOf(sPre2) >= 0 && alcode.IndexOf(sPre4) >= 0)
                {
                    if (dflag)
                    {
                        continue;
                    }
                    dflag = true;
                    //还原编码 计算当期值
                    sbCon.Remove(0, sbCon.Length);
                    sbCon.Append("cTargetCode ='" + curtarcode + "'");
                    rowpremake = dtadata.Select(sbCon.ToString(), Period_Field);
                    foreach (DataRow p1 in rowpremake)
                    {
                        periodnumber = Convert.ToInt16(p1[Period_Field]);
                        if (typ == "季")
                        {
                            periodnumber = periodnumber * 3 - 2; //第几季度1,4,7,10
                        }

                        // Later periods: code 1 is carried from the previous code-4 column, code 4
                        // is recomputed as code 1 plus code 2, and then CalcLJFSByBG runs.
                        if (periodnumber != 1)
                        {
                            rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sTarCode); //当期合计
                            //累计的公式值
                            wholemoney = 0;
                            // Previous-column read of code 4 (n-3 quarterly, n-1 otherwise).
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            else if (row2.Length > 0)
                            {
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            rowMake[Value_Field] = wholemoney;
                            rowMake["cTargetCode"] = sPre1;
                            this.BudgetDataBind(rowMake, ref data);

                            //累计发生公式值
                            rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre4);
                            // Code 4 at column n is code 1 plus code 2. Code 1 for this period was
                            // bound just above.
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }
                            else if (row2.Length > 0)
                            {
                                wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }

                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre2, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }
                            else if (row2.Length > 0)
                            {
                                wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }

                            rowMake[Value_Field] = wholemoney;
                            this.BudgetDataBind(rowMake, ref data);
                            // CalcLJFSByBG gets the code-4 row for this period.
                            this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                        }
                        else
                        {
                            // Period 1: code 1 is code 4 minus code 2 at column 1. For example,
                            // 130 and 30 give 100.
                            rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre1); //当期合计
                            //累计的公式值
                            wholemoney = 0;
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }
                            else if (row2.Length > 0)
                            {
                                wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }

                            // The code-2 value is subtracted from the code-4 value read just
                            // above.
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre2, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }
                            else if (row2.Length > 0)
                            {
                                wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                            }
                            rowMake[Value_Field] = wholemoney;
                            this.BudgetDataBind(rowMake, ref data);
                            // For period 1, CalcLJFSByBG receives the code-1 row.
                            this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                        }
                    }
                }
                //当计合计=累计发生
                if (alcode.IndexOf(sPre2) >= 0)
                {
                    if (dflag)
                    {
                        continue;
                    }
                    dflag = true;
                    //还原编码 计算当期值
                    sbCon.Remove(0, sbCon.Length);
                    sbCon.Append("cTargetCode ='" + curtarcode + "'");
                    rowpremake = dtadata.Select(sbCon.ToString(), Period_Field);
                    foreach (DataRow p1 in rowpremake)
                    {
                        periodnumber = Convert.ToInt16(p1[Period_Field]);
                        if (typ == "季")
                        {
                            periodnumber = periodnumber * 3 - 2; //第几季度1,4,7,10
                        }

                        // Created before the period check under sTarCode, and relabelled sPre1
                        // before it is bound.
                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sTarCode); //当期合计

                        wholemoney = 0;
                        if (periodnumber != 1)
                        {
                            //累计的公式值
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;
                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            else if (row2.Length > 0)
                            {
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }

                            rowMake[Value_Field] = wholemoney;
                            //固定编码
                            rowMake["cTargetCode"] = sPre1;
                            this.BudgetDataBind(rowMake, ref data);

                        }

                        //累计发生公式值
                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre4);
                        // For period 1 no code-1 row is produced in this case. Code 1's value here
                        // comes from whatever data or olddata already hold.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        wholemoney = 0;
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);
                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        // Code 2 at column n is added to give code 4.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre2, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);
                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        rowMake[Value_Field] = wholemoney;
                        this.BudgetDataBind(rowMake, ref data);
                        // Receives the code-4 row with codes 3 and 2, as in the first case.
                        this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                    }
                }

                // Case with code 1 alone. Code 4 for period n is taken from code 1 of the next
                // period, and code 2 is then code 4 minus code 1.
                if (alcode.IndexOf(sPre1) >= 0)
                {
                    if (dflag)
                    {
                        continue;
                    }
                    dflag = true;
                    //还原编码 计算当期值
                    sbCon.Remove(0, sbCon.Length);
                    sbCon.Append("cTargetCode ='" + curtarcode + "'");
                    rowpremake = dtadata.Select(sbCon.ToString(), Period_Field);
                    foreach (DataRow p1 in rowpremake)
                    {
                        periodnumber = Convert.ToInt16(p1[Period_Field]);
                        if (typ == "季")
                        {
                            periodnumber = periodnumber * 3 - 2; //第几季度1,4,7,10
                        }
                        // The code-4 row is built first, because code 2 below is derived from it.
                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre4); //累计发生数
                        wholemoney = 0;

                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        wholemoney = 0;
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);
                            // The next-period column is n+3 for quarterly and n+1 for monthly. For
                            // example, monthly 3 reads fPeriod4 and quarterly 4 (quarter 2) reads
                            // fPeriod7. The last period (10 quarterly, 12 monthly) has no next
                            // column and gets 0.
                            if (typ == "季")
                            {
                                if (periodnumber<10)
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber + 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += new decimal(0);
                                }
                            }

                            // Only 月 and 季 are handled here. With any other period type, code 4
                            // stays 0.
                            if (typ == "月")
                            {
                                if (periodnumber!=12)
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber + 1).Trim()]);
                                }
                                else
                                {
                                    wholemoney += new decimal(0);
                                }
                            }
                        }
                        else if (row2.Length > 0)
                        {
                            // Same next-column rule, applied to the reloaded row when the working
                            // table has none.
                            if (typ == "季")
                            {
                                if (periodnumber < 10)
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber + 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += new decimal(0);
                                }
                            }

                            if (typ == "月")
                            {
                                if (periodnumber != 12)
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber + 1).Trim()]);
                                }
                                else
                                {
                                    wholemoney += new decimal(0);
                                }
                            }
                        }

                        // Bound before code 2 is computed, so the code-4 lookup just below runs
                        // after this row is in data.
                        rowMake[Value_Field] = wholemoney;
                        this.BudgetDataBind(rowMake, ref data);

                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre2);
                        
                        // Code 2 is code 4 minus code 1 in column n.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        wholemoney = 0;
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);
                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);
                            wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        rowMake[Value_Field] = wholemoney;
                        this.BudgetDataBind(rowMake, ref data);
                        // CalcLJFSByBG receives the code-2 row for this period.
                        this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                    }
                }

                // Case with code 4 alone. Code 1 is carried from the previous code-4 column from
                // period 2 on, and code 2 is code 4 minus code 1 for every period.
                if (alcode.IndexOf(sPre4) >= 0)
                {
                    if (dflag)
                    {
                        continue;
                    }
                    dflag = true;
                    //还原编码 计算当期值
                    sbCon.Remove(0, sbCon.Length);
                    sbCon.Append("cTargetCode ='" + curtarcode + "'");
                    rowpremake = dtadata.Select(sbCon.ToString(), Period_Field);
                    foreach (DataRow p1 in rowpremake)
                    {
                        periodnumber = Convert.ToInt16(p1[Period_Field]);
                        if (typ == "季")
                        {
                            periodnumber = periodnumber * 3 - 2; //第几季度1,4,7,10
                        }
                        // Created under sPre1, and cTargetCode is set to sPre1 again before
                        // binding. For period 1, no code-1 row is bound.
                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre1); //当期合计

                        wholemoney = 0;
                        if (periodnumber != 1)
                        {
                            // Previous-column read of code 4: n-3 quarterly, n-1 otherwise.
                            this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                            row1 = data.Tables[0].Select(sbCon.ToString());
                            row2 = olddata.Tables[0].Select(sbCon.ToString());
                            wholemoney = 0;

                            if (row1.Length > 0)
                            {
                                FillData(row1[0], row2);
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            else if (row2.Length > 0)
                            {
                                if (typ == "季")
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 3).Trim()]);
                                }
                                else
                                {
                                    wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber - 1).Trim()]);
                                }
                            }
                            rowMake[Value_Field] = wholemoney;
                            rowMake["cTargetCode"] = sPre1;
                            this.BudgetDataBind(rowMake, ref data);
                        }
                        rowMake = this.CreateNewRowDefault(dtable, p1, periodnumber, typ, sVersionCode, sPre2);
                        
                        // Code 2 is code 4 at column n minus code 1 at column n. For example, 130
                        // and 100 give 30.
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre4, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        wholemoney = 0;
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);
                            wholemoney += DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney += DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        this.GetQueryStringForDefaultFormula(ref sbCon, sItemCode, sPre1, sVersionCode, p1);
                        row1 = data.Tables[0].Select(sbCon.ToString());
                        row2 = olddata.Tables[0].Select(sbCon.ToString());
                        if (row1.Length > 0)
                        {
                            FillData(row1[0], row2);
                            wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row1[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }
                        else if (row2.Length > 0)
                        {
                            wholemoney = wholemoney - DataTypeConvert.ConvertToDecimal(row2[0]["fPeriod" + Convert.ToString(periodnumber).Trim()]);
                        }

                        rowMake[Value_Field] = wholemoney;
                        this.BudgetDataBind(rowMake, ref data);
                        // Receives the code-2 row with codes 3 and 2.
                        this.CalcLJFSByBG(dtable, sItemCode, rowMake, sPre3, p1, typ, sVersionCode, periodnumber, sPre2, ref data, olddata);
                    }
                }
            }
            #endregion

            // The manual path returns true once every group in alcode has been processed. A
            // failure in it surfaces as an exception, never as false.
            return true;
        }

        /// <summary>
        /// Builds a single-quoted literal for DataTable.Select filters and access queries. Embedded
        /// quotes are doubled and null becomes an empty literal; for example, O'B gives 'O''B' and
        /// null gives ''.
        /// </summary>
        private static string QuoteItemCodeLiteral(string sItemCode)
        {
            return "'" + (sItemCode ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
