/*
 * Static helpers for business rules on UFDataTable rows and plain values. They cover inclusive day
 * counts between dates, decimal conversion and precision-aware comparison, and sign and range
 * checks that raise UFBizException with a resource key. They also check row-number uniqueness,
 * compare a separator-joined list of source codes against a given value, copy a header value to
 * detail rows, and total FOB amounts. The methods share no state and work only on their arguments:
 * the checks throw, and the writers change cells in the rows or tables passed in.
 */
using System;
using System.Text;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.ExceptionProNet;


namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 公共规则
    /// </summary>
    public class CommonRule
    { 
        ///<summary>
        /// 两个日期类型的差的天数。+1处理。这是实际操作上业务规则：当前天和之前时间天数包括今天的这一天
        ///</summary>
        ///<param name="d1">不为空,是日期型</param>
        ///<param name="d2">不为空,是日期型</param>
        ///<returns></returns>
        public static int GetDateDiff(DateTime d1, DateTime d2)
        {
            // Either sentinel date gives the UFNull.IntValue sentinel. Otherwise the result is the
            // whole-day difference plus one, so the same day counts as 1 and the 8th to the 10th
            // counts as 3; TimeSpan.Days drops partial days.
            if (d1 == UFNull.DateValue || d2 == UFNull.DateValue)
                return UFNull.IntValue;
            //天数相减宜加一
            return (d1 - d2).Days + 1;
        }

        ///<summary>
        /// 两个日期类型的差的天数。
        ///</summary>
        ///<returns></returns>
        public static int GetDateDiff(object d1, object d2)
        {
            // DBNull on either side gives the UFNull.IntValue sentinel; other values must parse as
            // dates from their string form.
            if (d1 != System.DBNull.Value && d2 != System.DBNull.Value)
            {
                DateTime v1 = DateTime.Parse(d1.ToString());
                DateTime v2 = DateTime.Parse(d2.ToString());
                TimeSpan t = v1 - v2;
                // A negative whole-day difference raises ActualDateErr. Because Days truncates
                // toward zero, d1 falling less than a day before d2 still gives 0 and returns 1.
                if (t.Days < 0)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.ActualDateErr");
                }
                return t.Days + 1;
            }
            return UFNull.IntValue;
        }

        public static void SetFoBMoney(SelsaRo.U8.Framework.DataModel.UFDataRow r)
        {
            // An empty incoterm leaves the row unchanged; otherwise the value is parsed with
            // int.Parse, and only the id 4 case copies the two sum amounts into the FOB sum
            // columns.
            if (r["iincotermid"] == System.DBNull.Value)
            {
                return;
            }
            int iincotermid = int.Parse(r["iincotermid"].ToString());
            if (iincotermid == 4)//如果是Fob，则成本金额及本币成本金额等于原币成本金额及本币成本金额
            {
                r["ffobsummoney"] = r["fsummoney"];
                r["fnatfobsummoney"] = r["fnatsummoney"];
            }
        }



        /// <summary>
        /// 对象转十进制
        /// </summary>
        /// <param name="val">失败返回0，空也返回0</param>
        /// <returns></returns>
        public static decimal ConvertToDecimal(object val)
        {
            // null and DBNull give 0 without attempting a conversion; any conversion failure is
            // also caught and gives 0, so callers cannot tell bad input from zero.
            if (val == null || val == System.DBNull.Value)
                return new decimal(0);
            try
            {
                return System.Convert.ToDecimal(val);
            }
            catch (Exception e)
            {
                return new decimal(0);
            }
        }

        /// <summary>
        /// Compares two values after rounding both half away from zero to numpoint places. null,
        /// DBNull, 0 and the UFNull.DecimalValue sentinel all count as empty, and two empties are
        /// equal. Example: with numpoint 2, 1.005 and 1.01 both round to 1.01 and match, 0 and
        /// DBNull match, but 0 and 0.001 do not, since only one side is empty. Non-null values must
        /// parse as decimals.
        /// </summary>
        public static bool EqualForDecimal(object v1, object v2, int numpoint)
        {
            bool isnull1 = false;
            bool isnull2 = false;
            if (v1 == null || v1 == System.DBNull.Value || decimal.Parse(v1.ToString()) == 0)
            {
                isnull1 = true;
            }

            if (v2 == null || v2 == System.DBNull.Value || decimal.Parse(v2.ToString()) == 0)
            {

                isnull2 = true;
            }

            // A side that is not already empty is parsed again and also counts as empty when it
            // holds the sentinel.
            if (!isnull1 && decimal.Parse(v1.ToString()) == UFNull.DecimalValue)
            {
                isnull1 = true;
            }

            if (!isnull2 && decimal.Parse(v2.ToString()) == UFNull.DecimalValue)
            {

                isnull2 = true;
            }
            // Two empty sides are equal.
            if (isnull1 && isnull2)
            {
                return true;
            }
            if (!isnull1 && !isnull2 && decimal.Round(decimal.Parse(v1.ToString()),
                numpoint, MidpointRounding.AwayFromZero) == decimal.Round(decimal.Parse(v2.ToString()), numpoint, MidpointRounding.AwayFromZero))
                return true;
            return false;
        }

        /// <summary>
        /// 检测数量：必须大于0
        /// </summary>
        /// <param name="section">节点，在系统中的表（或栏目）名称</param>
        /// <param name="columnname">属性，在系统表中的字段名称</param>
        /// <param name="v">接收的数量</param>
        public static void CheckNumRatherThanZero(string section, string columnname, object v)
        {
            // null and the empty string skip the check; any other value must parse as a decimal,
            // and 0 or less raises MustRatherThanZero with section and columnname.
            if (v != null && v.ToString() != string.Empty)
            {
                if (decimal.Parse(v.ToString()) <= 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.MustRatherThanZero", section, columnname);
            }
        }

        /// <summary>
        /// 检测不能为负
        /// </summary>
        /// <param name="section">节点，在系统中的表（或栏目）名称</param>
        /// <param name="columnname">属性，在系统表中的字段名称</param>
        /// <param name="v"></param>
        public static void CheckNumNoSmallThanZero(string section, string columnname, object v)
        {
            // Only strictly negative values fail; 0 passes.
            if (v != null && v.ToString() != string.Empty)
            {
                if (decimal.Parse(v.ToString()) < 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CanInputNegative", section, columnname);
            }
        }
        /// <summary>
        /// 检测必须小于0
        /// </summary>
        /// <param name="section">节点，在系统中的表（或栏目）名称</param>
        /// <param name="columnname">属性，在系统表中的字段名称</param>
        /// <param name="v"></param>
        public static void CheckNumSmallThanZero(string section, string columnname, object v)
        {
            // 0 fails along with positive values; only negatives pass.
            if (v != null && v.ToString() != string.Empty)
            {
                if (decimal.Parse(v.ToString()) >= 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.NoGreaterZero", section, columnname);
            }
        }
        /// <summary>
        /// 检测数量：不能大于0
        /// </summary>
        /// <param name="section">节点，在系统中的表（或栏目）名称</param>
        /// <param name="columnname">属性，在系统表中的字段名称</param>
        /// <param name="v">接收的数量</param>
        public static void CheckNumNoGreaterThanZero(string section, string columnname, object v)
        {
            // 0 passes; only positive values raise SmallThanZero.
            if (v != null && v.ToString() != string.Empty)
            {
                if (decimal.Parse(v.ToString()) > 0)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.SmallThanZero", section, columnname);
            }
        }

        //检测行号不能重复
        public static void CheckRowNo(SelsaRo.U8.Framework.DataModel.UFDataTable dt, int row,
            string rownocolumnname)
        {
            // An empty row number on the checked row is never compared with others.
            if (dt.PrimaryView[row][rownocolumnname] == System.DBNull.Value || ((dt.PrimaryView[row][rownocolumnname]).ToString() == string.Empty))
            {
                return;
            }
            int count = dt.PrimaryView.Count;
            // Scans every row except row itself, comparing string forms; the first other non-empty
            // match throws RowNoUnique with the duplicate value, table name, column and row.
            // Example: for rows holding 10, 20 and 10, a check at row 2 throws on row 0.
            for (int i = 0; i < count; i++)
            {
                if (dt.PrimaryView[i][rownocolumnname] != System.DBNull.Value && ((dt.PrimaryView[i][rownocolumnname]).ToString() != string.Empty))
                {
                    bool isequal = row != i && ((dt.PrimaryView[i][rownocolumnname]).ToString() == (dt.PrimaryView[row][rownocolumnname]).ToString());
                    if (isequal)
                    {
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Common.RowNoUnique", new string[] { "n1", ((dt.PrimaryView[i][rownocolumnname]).ToString()) }, dt.TableName, rownocolumnname, row);
                    }
                }
            }
        }

        /// <summary>
        /// 校验单据号：节点名称，域名称，单据号对象，来源域名称，实际主键值
        /// </summary>
        public static void CheckReferSourceCode(string section, string codename, SelsaRo.U8.Framework.DataModel.UFDataTable dt, string columnname, object v, CalledContext context)
        {
            // Builds the distinct non-empty values of columnname in view order, joined by the
            // cSeparator option, and requires the string form of v to equal that list exactly,
            // order included. Example: rows A, B, A with separator "," give "A,B", so a v of "B,A"
            // raises VoucherCodeErr.
            string c = OptionRepManager.Option(context).cSeparator;
            StringBuilder sb = new StringBuilder();
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            foreach (UFDataRowView vv in dt.PrimaryView)
            {
                // The hashtable keeps only the first occurrence of each value, so repeats do not
                // extend the list.
                if (vv[columnname] != System.DBNull.Value && (vv[columnname]).ToString() != string.Empty && !ht.Contains((vv[columnname]).ToString()))
                {
                    ht.Add((vv[columnname]).ToString(), (vv[columnname]).ToString());
                    // The separator goes between entries and never before the first one.
                    if (sb.ToString() != string.Empty)
                    {
                        sb.Append(c);
                    }
                    sb.Append((vv[columnname]).ToString());
                }
            }
            if (sb.ToString() != v.ToString())
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.VoucherCodeErr", section, codename);
            }
        }

        //数量不能小于0
        public static void QuantityCanntLessThanZero(decimal val)
        {
            // Zero is allowed; only negatives raise QtyMustMoreThanZero.
            if (val < 0)
            {
                throw new UFBizException("", "SelsaRo.U8.EX.CommonErrNameRes", "SelsaRo.U8.EX.Common.QtyMustMoreThanZero");
            }
        }

        //价格，进仓价，运保价不能为负
        public static void PriceCanntLessThanZero(decimal val)
        {
            // Zero is allowed; only negatives raise PriceMustMoreThanZero.
            if (val < 0)
            {
                throw new UFBizException("", "SelsaRo.U8.EX.CommonErrNameRes", "SelsaRo.U8.EX.Common.PriceMustMoreThanZero");
            }
        }

        //起始日期必须小于截止日期
        public static void ValidMustSmallThanInvalid(DateTime valid, DateTime invalid)
        {
            // Equal dates pass; only a start strictly after the end fails.
            if (DateTime.Compare(valid, invalid) > 0)
            {
                throw new UFBizException("", "SelsaRo.U8.EX.CommonErrNameRes", "SelsaRo.U8.EX.Common.ValidLaterThanInvalid");
            }
        }

        public static DateTime ConvertValidDate(object val)
        {
            // An empty or sentinel start becomes DateTime.MinValue, so an open start never exceeds
            // any end in ValidMustSmallThanInvalid.
            if (val == System.DBNull.Value || System.Convert.ToDateTime(val) == UFNull.DateValue)
            {
                return DateTime.MinValue;
            }
            return System.Convert.ToDateTime(val);
        }

        public static DateTime ConvertInValidDate(object val)
        {
            // An empty or sentinel end becomes DateTime.MaxValue, the matching open upper bound.
            if (val == System.DBNull.Value || System.Convert.ToDateTime(val) == UFNull.DateValue)
            {
                return DateTime.MaxValue;
            }
            return System.Convert.ToDateTime(val);
        }

        //百分比
        public static void RateBetweenZeroAndHundred(decimal val)
        {
            // Both bounds are inclusive: 0 and 100 pass, while -0.01 and 100.01 fail.
            if (decimal.Compare(val, 0) < 0 || decimal.Compare(val, 100) > 0)
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.RateFail");
            }
        }

        //单据自卖自查，合同号在主表栏目上 
        public static void CarryProperty(UFDataTable dt1, string property1, int row, UFDataTable dt2, string property2)
        {
            // An empty source value leaves dt2 unchanged rather than clearing its cells.
            if (dt1.PrimaryView[row][property1] == System.DBNull.Value || ((dt1.PrimaryView[row][property1]).ToString() == string.Empty))
            {
                return;
            }
            object val = dt1.PrimaryView[row][property1];
            // The same object is written into property2 of every row in the primary view of dt2.
            foreach (UFDataRowView r in dt2.PrimaryView)
            {
                r[property2] = val;
            }
        }

        /// <summary>
        /// 离岸价加总
        /// </summary>
        /// <param name="header"></param>
        /// <param name="detail"></param>
        /// <param name="objectid"></param>
        public static void CaluteFOBSUMMONEY(UFDataTable header, UFDataTable detail, string objectid)
        {
            // Sums ffobmoney and fnatfobmoney over all detail rows; each cell must convert with
            // Convert.ToDecimal, and an empty detail view writes 0 to both totals.
            decimal d, b;
            d = b = 0;
            for (int h = 0; h < detail.PrimaryView.Count; h++)
            {
                d += Convert.ToDecimal(detail.PrimaryView[h]["ffobmoney"]);
                b += Convert.ToDecimal(detail.PrimaryView[h]["fnatfobmoney"]);
            }
            // Requires at least one header row; the totals replace whatever row 0 held before.
            header.PrimaryView[0]["ffobsummoney"] = d;
            header.PrimaryView[0]["fnatfobsummoney"] = b;
        }

    }
}
