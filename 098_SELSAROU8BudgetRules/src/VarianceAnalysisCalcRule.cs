/*
 * Filters variance-analysis amounts using an XML settings string that the constructor parses once
 * into an over-budget side and a short-of-budget side, each with a flag, a type code and a value
 * range. GetValue3 applies the ranges whose type code is "0" and GetValue4 those whose type code
 * is "1". Each returns either the amount or 0, and records the row's ckey in filtrateHt when it
 * filters the row. FiltratData then zeroes fPeriod in rows whose ckey was recorded, so it must run
 * after the GetValue calls have seen the rows. filtrateHt is never cleared, so keys accumulate for
 * the life of the instance.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
    public class VarianceAnalysisCalcRule : RulesBase
    {
        #region 变量

        /// <summary>
        /// When either flag is true, GetValue3 and GetValue4 return the amount unchanged and skip
        /// every filter.
        /// </summary>
        bool avail = false;
        bool disadvantage = false;
        /// <summary>
        /// The over-budget side governs negative amounts: the flag enables range filtering, the
        /// type code picks GetValue3 ("0") or GetValue4 ("1"), and value1..value2 is the inclusive
        /// range for the absolute amount.
        /// </summary>
        bool overBudget = false;
        string overBudgetType = "0";
        decimal overBudgetValue1 = 0;
        decimal overBudgetValue2 = 0;
        /// <summary>
        /// The short-of-budget side governs positive amounts the same way, but its range is checked
        /// against the amount itself.
        /// </summary>
        bool shortOfBudget = false;
        string shortOfBudgetType = "0";
        decimal shortOfBudgetValue1 = 0;
        decimal shortOfBudgetValue2 = 0;

        //色彩分析
        Hashtable colorHt = new Hashtable();
        //查询分析
        Hashtable filtrateHt = new Hashtable();

        #endregion

        #region 构造函数

        /// <summary>
        /// Parses the settings here, so a malformed string fails at construction rather than during
        /// filtering.
        /// </summary>
        public VarianceAnalysisCalcRule(LoginData objLogin, TransactionWrapper objTrans, string analysisStr)
            : base(objLogin, objTrans)
        {
            InitAnalysisStr(analysisStr);
        }

        #endregion

        #region  方法
        /// <summary>
        /// Needs a root element with OverBudget and ShortOfBudget children. A missing node or
        /// attribute makes SelectSingleNode return null and the .Value access throw, and a
        /// non-numeric value1 or value2 makes Convert.ToDecimal throw. Inner text "-1" enables a
        /// side and loads its range; other text leaves the flag false and the range at 0.
        /// </summary>
        void InitAnalysisStr(string analysisStr)
        {
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(analysisStr);
            XmlElement xe = xd.DocumentElement;
            
            //超支分析
            if (xe.SelectSingleNode("OverBudget").InnerText == "-1")
            {
                overBudget = true;
                overBudgetType = xe.SelectSingleNode("OverBudget/@Type1").Value;
                overBudgetValue1 = Convert.ToDecimal(xe.SelectSingleNode("OverBudget/@value1").Value);
                overBudgetValue2 = Convert.ToDecimal(xe.SelectSingleNode("OverBudget/@value2").Value);
            }
            else
            {
                // The type is read even for a disabled side, because FiltrateZero compares both
                // type codes whatever the flags are.
                overBudgetType = xe.SelectSingleNode("OverBudget/@Type1").Value;
            }
            //未达到预算        
            if (xe.SelectSingleNode("ShortOfBudget").InnerText == "-1")
            {
                
                shortOfBudget = true;
                shortOfBudgetType = xe.SelectSingleNode("ShortOfBudget/@Type2").Value;
                shortOfBudgetValue1 = Convert.ToDecimal(xe.SelectSingleNode("ShortOfBudget/@value1").Value);           
                shortOfBudgetValue2 = Convert.ToDecimal(xe.SelectSingleNode("ShortOfBudget/@value2").Value);
            }
            else
            {
                shortOfBudgetType = xe.SelectSingleNode("ShortOfBudget/@Type2").Value;
            }

        }

        /// <summary>
        /// Returns true only when all six identifying fields match. A single difference, such as
        /// the same item under another period type, makes the rows distinct.
        /// </summary>
        bool IsSameCalcBudgetRow(CalcBudgetRow obj1, CalcBudgetRow obj2)
        {
            if (obj1.CaliberKey1 != obj2.CaliberKey1
                || obj1.CaliberKey2 != obj2.CaliberKey2
                || obj1.CaliberKey3 != obj2.CaliberKey3
                || obj1.ItemCode != obj2.ItemCode
                || obj1.TargetCode != obj2.TargetCode
                || obj1.PeriodType != obj2.PeriodType
                )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the slot that factvalue falls into among ascending boundaries: the first index
        /// whose boundary exceeds it, or Length if it is past them all. On an exact match, a sign
        /// of "0" at that index keeps it at i, and any other sign gives i+1. Example: with
        /// boundaries {10, 20}, 15 gives 1 and 25 gives 2, while 10 gives 0 or 1 depending on the
        /// sign at index 0.
        /// </summary>
        int GetIndex(decimal[] sortedList, decimal factvalue, Hashtable FormulaDetailSignHt)
        {
            for (int i = 0; i < sortedList.Length; i++)
            {
                if (factvalue < sortedList[i])
                {
                    return i;
                }
                else if (factvalue == sortedList[i])
                {
                    if (FormulaDetailSignHt[i].ToString() == "0")
                    {
                        return i;
                    }
                    return i + 1;
                }
            }
            return sortedList.Length;
        }

        /// <summary>
        /// Compares with value on the left, so "&gt;" with value 10 and factvalue 5 is true. Any
        /// sign other than the four listed yields false.
        /// </summary>
        bool IsMatchFormular(string sign, decimal value, decimal factvalue)
        {
            switch (sign)
            {
                case ">":
                    if (value > factvalue)
                    {
                        return true;
                    }
                    break;
                case ">=":
                    if (value >= factvalue)
                    {
                        return true;
                    }
                    break;
                case "<":
                    if (value < factvalue)
                    {
                        return true;
                    }
                    break;
                case "<=":
                    if (value <= factvalue)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Type "2" accepts every period. Type "1" reads schemePeriod as a number n that covers
        /// periods 3n-2 to 3n, and 0 accepts all; for n = 2 that is periods 4 to 6. Other types
        /// return false, and a non-numeric schemePeriod makes Convert.ToInt32 throw.
        /// </summary>
        bool IsInperiod(PeriodType periodType, int curPeriod, string schemePeriodType, string schemePeriod)
        {
            if (schemePeriodType == "2")
            {
                return true;
            }
            else if (schemePeriodType == "1")
            {
                if (Convert.ToInt32(schemePeriod) == 0) return true;
                if (Convert.ToInt32(schemePeriod) * 3 - 2 <= curPeriod && Convert.ToInt32(schemePeriod) * 3 >= curPeriod) return true;
                return false;
            }
            return false;
        }

        #region 过滤数据
        /// <summary>
        /// 过滤超支——年
        /// </summary>
        public decimal GetValue3(decimal v, CalcBudgetRow obj, DataRow row)
        {
            if (avail || disadvantage == true)//有效性分析或者反向
            {
            }
            else
            {
                if (!overBudget && !shortOfBudget)//超支分析和未达到预算都未选中
                {
                    return v;
                }
                else
                {
                    // A filtered row is zeroed whether or not its ckey is already recorded; the key
                    // is recorded once.
                    if (!overBudget && v < 0)//超支分析未选中并且金额小于0
                    {
                        if (!filtrateHt.Contains(row["ckey"].ToString()))
                        {
                            filtrateHt.Add(row["ckey"].ToString(), "0");
                        }
                        return 0;
                    }
                    // A positive amount is dropped when the short-of-budget side is disabled,
                    // mirroring the negative case above.
                    if (!shortOfBudget && v > 0)
                    {
                        if (!filtrateHt.Contains(row["ckey"].ToString()))
                        {
                            filtrateHt.Add(row["ckey"].ToString(), "0");
                        }
                        return 0;
                    }
                    //金额过滤
                    if (overBudget && v < 0 && overBudgetType == "0")
                    {
                        // Example: with value1 100 and value2 500, -300 passes unchanged, while
                        // -600 or -50 becomes 0 and its ckey is recorded. When the over-budget
                        // type is "1", negative amounts skip this check and come back unchanged.
                        if (Math.Abs(v) >= overBudgetValue1 && Math.Abs(v) <= overBudgetValue2)
                        {
                            return v;
                        }
                        else
                        {
                            if (!filtrateHt.Contains(row["ckey"].ToString()))
                            {
                                filtrateHt.Add(row["ckey"].ToString(), "0");
                            }
                            return 0;
                        }
                    }
                    if (shortOfBudget && v > 0 && shortOfBudgetType == "0")
                    {
                        if (v >= shortOfBudgetValue1 && v <= shortOfBudgetValue2)
                        {
                            return v;
                        }
                        else
                        {
                            if (!filtrateHt.Contains(row["ckey"].ToString()))
                            {
                                filtrateHt.Add(row["ckey"].ToString(), "0");
                            }
                            return 0;
                        }
                    }
                    // A zero amount returns 0 either way. The call is made so that FiltrateZero
                    // can record the row's ckey.
                    if (v == 0)//过滤零值
                    {
                        if (FiltrateZero(row, 0))
                        {
                            return 0;
                        }
                    }
                }
            }
            return v;
        }

        /// <summary>
        /// Records a zero-valued row's ckey unless an enabled side whose type code matches the
        /// granularity ("0" for type 0, "1" for type 1) has a lower bound of 0, or both type codes
        /// belong to the other granularity. Example for type 0: short-of-budget enabled with type
        /// "0" and value1 0 leaves the row unrecorded, so FiltratData keeps its fPeriod. Every path
        /// returns true.
        /// </summary>
        private bool FiltrateZero(DataRow row, int type)
        {
            //type = 0 此方法时过滤年。
            bool f = true;
            if (type == 0)
            {
                if (shortOfBudgetType == "0")
                {
                    if (shortOfBudget && shortOfBudgetValue1 == 0)
                    {
                        f = false;
                    }
                }
                if (overBudgetType == "0")
                {
                    if (overBudget && overBudgetValue1 == 0)
                    {
                        f = false;
                    }
                }
                if (shortOfBudgetType == "1" && overBudgetType == "1")
                {
                    f = false;
                }
            }
            if (type == 1)//月
            {
                if (shortOfBudgetType == "1")
                {
                    if (shortOfBudget && shortOfBudgetValue1 == 0)
                    {
                        f = false;
                    }
                }
                if (overBudgetType == "1")
                {
                    if (overBudget && overBudgetValue1 == 0)
                    {
                        f = false;
                    }
                }
                if (shortOfBudgetType == "0" && overBudgetType == "0")
                {
                    f = false;
                }
            }
            if (f)
            {
                if (!filtrateHt.Contains(row["ckey"].ToString()))
                {
                    filtrateHt.Add(row["ckey"].ToString(), "0");
                }
            }
            return true;
        }
        /// <summary>
        /// 过滤超支——月
        /// </summary>
        public decimal GetValue4(decimal v, CalcBudgetRow obj, DataRow row)
        {
            // Works like GetValue3, but applies only ranges whose type code is "1" and judges zero
            // amounts with FiltrateZero type 1.
            if (avail || disadvantage == true)//有效性分析或者反向
            {
            }
            else
            {
                if (!overBudget && !shortOfBudget)//超支分析和未达到预算都未选中
                {
                    return v;
                }
                else
                {
                    if (!overBudget && v < 0)//超支分析未选中并且金额小于0
                    {
                        if (!filtrateHt.Contains(row["ckey"].ToString()))
                        {
                            filtrateHt.Add(row["ckey"].ToString(), "0");
                        }
                        return 0;
                    }
                    if (!shortOfBudget && v > 0)
                    {
                        if (!filtrateHt.Contains(row["ckey"].ToString()))
                        {
                            filtrateHt.Add(row["ckey"].ToString(), "0");
                        }
                        return 0;
                    }
                    //金额过滤
                    if (overBudget && v < 0 && overBudgetType == "1")
                    {
                        if (Math.Abs(v) >= overBudgetValue1 && Math.Abs(v) <= overBudgetValue2)
                        {
                            return v;
                        }
                        else
                        {
                            if (!filtrateHt.Contains(row["ckey"].ToString()))
                            {
                                filtrateHt.Add(row["ckey"].ToString(), "0");
                            }
                            return 0;
                        }
                    }
                    if (shortOfBudget && v > 0 && shortOfBudgetType == "1")
                    {
                        if (v >= shortOfBudgetValue1 && v <= shortOfBudgetValue2)
                        {
                            return v;
                        }
                        else
                        {
                            if (!filtrateHt.Contains(row["ckey"].ToString()))
                            {
                                filtrateHt.Add(row["ckey"].ToString(), "0");
                            }
                            return 0;
                        }
                    }

                    //过滤零值
                    if (v == 0)
                    {
                        if (FiltrateZero(row, 1))
                        {
                            return 0;
                        }
                    }
                }
            }
            return v;
        }

        /// <summary>
        /// 过滤月值
        /// </summary>
        public void FiltratData(DataRow row)
        {
            // Depends on GetValue3 or GetValue4 having already recorded the row's ckey. Rows whose
            // key was never recorded are left untouched.
            if (filtrateHt.ContainsKey(row["ckey"].ToString()))
            {
                row["fPeriod"] = 0;
            }
        }

        #endregion

        /// <summary>
        /// Checks cCaliberKey1 to cCaliberKey3 in order and returns the 1-based number of the first
        /// column whose text equals key, or -1 if none does. A DBNull cell compares as an empty
        /// string.
        /// </summary>
        private int GetCaliberKeyIndex(DataRow dr, string key)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (dr["cCaliberKey" + i].ToString() == key)
                {
                    return i;
                }
            }
            return -1;
        }


        #endregion
    }
}
