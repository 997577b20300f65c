/*
 * Implements the formula function s. For each s(...) call it reads an alias and date offsets,
 * shifts every date of the calculation agent's current period, hands the alias and shifted dates
 * to the agent, and asks the agent to compute. FindAndCalc replaces each call in a formula with
 * its computed value, and FindAndReplaceZero replaces it with "0". Parse must run before
 * calc.Calc, because the agent reads the Alias and FuncsPeriod that Parse sets. Any failure while
 * parsing surfaces as UserFuncParseException.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary> 自定义函数S </summary>
    public class UserFuncSelect : IUserFunc
    {
        private ICalc calc;

        /// <summary>
        /// When true, Calc keeps each distinct call text with its first result in Result.
        /// </summary>
        private bool IsOutResult = false;

        private StringDictionary result = new StringDictionary();

        /// <summary> 自定义函数S的构造器 </summary>
        public UserFuncSelect(ICalc calc)
        {
            // A null agent leaves the field unset, so a later Parse fails and is reported as
            // UserFuncParseException.
            if (calc != null)
            {
                this.calc = calc;
            }
        }

        public UserFuncSelect(ICalc calc, bool IsOutResult) : this(calc)
        {
            this.IsOutResult = IsOutResult;
        }

        /// <summary> 名称 </summary>
        public string Name { get { return "s"; } }

        public StringDictionary Result
        {
            get
            {
                return result;
            }
        }

        /// <summary> 解析函数 </summary>
        public bool Parse(String func)
        {
            try
            {
                // Splitting s("A",-1y,3m) on commas and brackets gives s, "A", -1y, 3m and an
                // empty last piece. Index 1 is the alias, and indexes 2 through Length - 2 are the
                // offsets.
                string[] words = func.Split(new char[] { ',', '(', ')' });

                calc.Alias = words[1].Replace("\"", "").Trim();

                #region 修改后的计算期间
                // Works on a copy, so the agent's CurrentPeriod dates stay unchanged; every offset
                // is applied in order to each copied date.
                DateTime[] tmpDate = (DateTime[])calc.CurrentPeriod.Clone();
                //不从计算代理的CurrentPeriod减去时间，指定性更强，避免可能的BUG
                string[] periods = new string[tmpDate.Length];
                for (int i = 0; i < calc.CurrentPeriod.Length; i++)
                {
                    for (int j = 2; j < words.Length - 1; j++)
                    {
                        OperateDate(words[j].Replace("\"", "").Trim(), ref tmpDate[i]);
                    }
                    // Each shifted date reaches the agent as yyyy-MM-dd text.
                    periods[i] = tmpDate[i].ToString("yyyy-MM-dd");
                }
                calc.FuncsPeriod = periods;
                #endregion

                return true;
            }
            catch (Exception)
            {
                // Any exception, such as a missing alias or a malformed offset, is replaced by
                // UserFuncParseException carrying the formula text.
                throw new UserFuncParseException(func);

            }
        }


        /// <summary> 为tmpDate计算新的值 </summary>
        /// <param name="key">运算标记</param>
        /// <param name="tmpDate">运算的值</param>
        private void OperateDate(string key, ref DateTime tmpDate)
        {
            // A key is an optional sign, digits, then a unit. With a sign the number shifts the
            // date; without one it sets that field.
            key = key.Replace(" ", "");
            bool isR = false;//从最近数开始计算的标记
            int year = tmpDate.Year, month = tmpDate.Month;
            int i = 0;//从key的第几个字符开始

            if (key[0] == '+' || key[0] == '-')
            {
                isR = true;//从计算期计算
                i = 1;
            }

            // The digit scan needs a unit after the number; an all-digit key indexes past its end
            // and throws.
            while (key[i] >= '0' && key[i] <= '9')
            {
                i++;
            }
            // The sign stays in the substring, so "-2" parses to -2 and the Add calls move
            // backward.
            int num = int.Parse(key.Substring(0, i));
            // An unknown unit falls to default and leaves the date unchanged.
            switch (key.Substring(i))
            {
                case "年":
                case "y":
                case "Y":
                    if (isR)
                    {
                        tmpDate = tmpDate.AddYears(num);
                    }
                    else
                    {
                        // Adding the difference sets the year to num, so a key of N years without
                        // a sign puts the date in year N.
                        tmpDate = tmpDate.AddYears(num - tmpDate.Year);
                    }
                    break;
                case "月":
                case "m":
                case "M":
                    if (isR)
                    {
                        // A relative month shift that leaves the starting year becomes a fixed
                        // date in year 9999. For example, month 5 shifted by -6 lands in the
                        // previous year and becomes January of year 9999.
                        tmpDate = tmpDate.AddMonths(num);
                        //溢出判断
                        if (tmpDate.Year > year)
                        {
                            tmpDate = new DateTime(9999, 12, 1);
                        }
                        else if (tmpDate.Year < year)
                        {
                            tmpDate = new DateTime(9999, 1, 1);
                        }
                    }
                    else
                    {
                        // Adds num minus the current month, so 3m on month 5 adds -2 and lands in
                        // month 3 of the same year; AddMonths clamps the day when the target month
                        // is shorter.
                        tmpDate = tmpDate.AddMonths(num - tmpDate.Month);
                    }
                    break;
                case "日":
                case "d":
                case "D":
                    if (isR)
                    {
                        tmpDate = tmpDate.AddDays(num);
                        //溢出判断
                        if (tmpDate.Year > year)
                        {
                            tmpDate = new DateTime(9999, 12, 31);
                        }
                        else if (tmpDate.Year < year)
                        {
                            tmpDate = new DateTime(9999, 1, 1);
                        }
                    }
                    else
                    {
                        // Adds num minus the current day, so 1d moves to the first day of the same
                        // month.
                        tmpDate = tmpDate.AddDays(num - tmpDate.Day);
                    }
                    break;
                // Quarters count as three months; without a sign, 2s moves to month 6, the last
                // month of the second quarter.
                case "季":
                case "s":
                case "S":
                    if (isR)
                    {
                        tmpDate = tmpDate.AddMonths(3 * num);
                        if (tmpDate.Year > year)
                        {
                            tmpDate = new DateTime(9999, 10, 1);
                        }
                        else if (tmpDate.Year < year)
                        {
                            tmpDate = new DateTime(9999, 1, 1);
                        }
                    }
                    else
                        tmpDate = tmpDate.AddMonths(num * 3 - tmpDate.Month);
                    break;
                // Half years count as six months; without a sign, 1h moves to month 6 and 2h to
                // month 12.
                case "半年":
                case "h":
                case "H":
                    if (isR)
                    {
                        tmpDate = tmpDate.AddMonths(6 * num);
                        if (tmpDate.Year > year)
                        {
                            tmpDate = new DateTime(9999, 7, 1);
                        }
                        else if (tmpDate.Year < year)
                        {
                            tmpDate = new DateTime(9999, 1, 1);
                        }
                    }
                    else
                        tmpDate = tmpDate.AddMonths(num * 6 - tmpDate.Month);
                    break;
                default: break;
            }

        }

        /// <summary> 计算包含公式 </summary>
        public string Calc(string func)
        {
            Parse(func);
            // The agent computes with the Alias and FuncsPeriod that Parse has just set.
            string result = calc.Calc();

            if (IsOutResult)
            {
                // 必须key值相同
                if (!this.result.ContainsKey(func))
                {
                    // StringDictionary keys are case-insensitive, so s(...) and S(...) with the
                    // same text share one entry, and the first result is kept.
                    this.result.Add(func, result);
                }
            }

            return result;
        }

        /// <summary> 查找公式并替换或计算 </summary>
        private string FindAndReplace(string func, bool isCalc)
        {
            // The lazy pattern stops at the first closing bracket, so each match is one call with
            // no nested brackets.
            Regex regex = new Regex(@"[sS]\(.+?\)");
            for (Match m = regex.Match(func); m.Success; m = m.NextMatch())
            {
                string str = isCalc ? this.Calc(m.Value) : "0";
                // Replace swaps every occurrence of the call text at once. Matches still come from
                // the original formula, so a repeated call is computed again but changes nothing.
                func = func.Replace(m.Value, str);
            }
            return func;
        }
        /// <summary> 查找公式并替换为0 </summary>
        public string FindAndReplaceZero(string func)
        {
            return this.FindAndReplace(func, false);
        }
        /// <summary> 查找并计算 </summary>
        public string FindAndCalc(string func)
        {
            return this.FindAndReplace(func, true);
        }
    }
}
