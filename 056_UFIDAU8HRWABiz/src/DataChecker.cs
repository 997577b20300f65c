/*
 * Static helpers that test whether a value converts to a Guid, int, double, date, bool or e-mail
 * shape, and that convert values to strings, numbers and booleans. On null, DBNull or
 * unconvertible input they return a fallback ("", 0, false) instead of throwing. ToStr and ToBool
 * share two localized strings as the text forms of true and false, so text made by one is read
 * back by the other. FormatValue chooses display text for an EntityElement from the Field's data
 * type, and the instance wrappers expose it to COM clients through the AutoDual class interface.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions ;

using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using EVVOLIN.HR.PR.MultiLan;

namespace UFIDA.U8.HR.WA.Biz
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DataChecker
    {
        public DataChecker()
        { }

        #region 判断数据类型

        /// <summary>
        /// True only when the value's ToString text parses through the Guid constructor; any parse
        /// exception gives false.
        /// </summary>
        public static bool IsGuid(object val)
        {
            try
            {
                if (val == null)
                {
                    return false;
                }
                Guid guid = new Guid(val.ToString());

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Null, DBNull and "" all count as empty because ToStr maps the first two to "";
        /// whitespace such as " " does not count, since nothing is trimmed.
        /// </summary>
        public static bool IsNullEmpty(object val)
        {
            if (ToStr(val) == "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Convert.ToInt32 decides: the string "12" and the double 12.5 pass, but the string "12.5"
        /// and DBNull throw and give false.
        /// </summary>
        public static bool IsInt(object val)
        {
            if (val == null)
            {
                return false;
            }

            try
            {
                int i;
                i = Convert.ToInt32(val);
                return true;
            }
            catch
            {
                return false;
            }

        }

        public static bool IsNum(object val)
        {
            // Rejecting empty values first means "" and DBNull are never numbers, even where a
            // conversion might otherwise succeed.
            if (IsNullEmpty(val))
            {
                return false;
            }

            try
            {
                double i;
                i = Convert.ToDouble(val);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// The pattern needs at least one word, dot or hyphen character before "@" and a domain
        /// made of hyphen or word labels; a dot in the domain is optional, so "a@b" matches.
        /// </summary>
        public static bool IsEmail(object val)
        {
            if (val == null)
            {
                return false;
            }

            // define the regex pattern 
            string sPattern = @"^[\w\.\-]+@[\w\-]+(\.[\w\-]+)*$";

            // test email against regex
            bool success = System.Text.RegularExpressions.Regex.IsMatch(val.ToString(),
                   sPattern);

            // if success, return true
            if (success)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Parsing uses Convert.ToDateTime, so string values are read according to the current
        /// culture.
        /// </summary>
        public static bool IsDate(object val)
        {
            try
            {
                if (val == null)
                {
                    return false;
                }

                DateTime dt;
                dt = Convert.ToDateTime(val);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Convert.ToBoolean(null) returns false without throwing, so a null value counts as a bool
        /// here; non-numeric strings pass only as "True" or "False".
        /// </summary>
        public static bool IsBool(object val)
        {
            try
            {
                bool i;
                i = Convert.ToBoolean(val);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The time part is dropped, so 2024-03-05 14:30 gives "2024-03-05"; non-dates give "".
        /// </summary>
        public static string ToDate(object val)
        {
            if (IsDate(val))
            {
                return Convert.ToDateTime(val).ToString("yyyy-MM-dd");
            }

            return "";

        }

        public static string ToTime(object val)
        {
            if (IsDate(val))
            {
                return Convert.ToDateTime(val).ToString("HH:mm:ss");
            }

            return "";

        }

        /// <summary>
        /// Formats hours and minutes on the 24-hour clock, for example 14:30:59 gives "14:30".
        /// </summary>
        public static string ToTime2(object val)
        {
            if (IsDate(val))
            {
                return Convert.ToDateTime(val).ToString("HH:mm");
            }

            return "";

        }

        /// <summary>
        /// Unlike its sibling formatters, this one returns null rather than "" when the value is
        /// not a date.
        /// </summary>
        public static string ToDateTime(object val)
        {
            if (IsDate(val))
            {
                return Convert.ToDateTime(val).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return null ;

        }

        /// <summary>
        /// Central text conversion that many other helpers here rely on to handle null and DBNull.
        /// </summary>
        public static string ToStr(object val)
        {
            if (val == null || Convert.IsDBNull(val))
            {
                return "";
            }
            // A byte array is read back as UTF-8 text rather than being shown as its type name.
            if (val is byte[])
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])val);
                System.IO.StreamReader sr = new System.IO.StreamReader(ms, System.Text.Encoding.UTF8);
                return sr.ReadToEnd();
            }
            //如果字段是布尔类型
            if (val is bool)
            {
                if (ToBool(val))
                {
                    return MngMultiLan.LoadID("U8.HR.HT.HTSQL.frmdispuedit.00265");
                }
                else
                {
                    return MngMultiLan.LoadID("U8.HR.HT.HTSQL.frmdispuedit.00266");
                }
            }

            return val.ToString();
        }

        /// <summary>
        /// 根据指定格式格式化数据为字符串
        /// </summary>
        /// <param name="format"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string ToStr(string format, object val)
        {
            string s = ToStr(val);

            // Builds a composite format such as "{0:0.00}", so format "0.00" with 3.14159 gives
            // "3.14"; a null value formats as "".
            string pattern = "{0:" + format + "}"; // 样式处理， 根据参数样式进行填充

            s = string.Format(pattern, val);

            return s;
        }

        /// <summary>
        /// The IsInt check comes first, so anything Convert.ToInt32 cannot handle gives 0 instead
        /// of an exception.
        /// </summary>
        public static int ToInt(object val)
        {
            if (val == null || Convert.IsDBNull(val) || IsInt(val) == false)
            {
                return 0;
            }

            //如果字段是布尔类型
            if (val is bool)
            {
                if (ToBool(val))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            // Doubles are rounded to even, so 2.5 gives 2 and 3.5 gives 4.
            return Convert.ToInt32(val);
        }

        /// <summary>
        /// The localized true/false strings are checked before Convert.ToBoolean, so text from
        /// ToStr converts back; other strings must be "True" or "False", or Convert throws
        /// FormatException.
        /// </summary>
        public static bool ToBool(object val)
        {
            if (val == null || Convert.IsDBNull(val))
            {
                return false;
            }
            if (val.ToString() == MngMultiLan.LoadID("U8.HR.HT.HTSQL.frmdispuedit.00265")) return true;
            if (val.ToString() == MngMultiLan.LoadID("U8.HR.HT.HTSQL.frmdispuedit.00266")) return false;

            return Convert.ToBoolean(val);
        }

        /// <summary>
        /// Empty or non-numeric values give 0 through the IsNum guard.
        /// </summary>
        public static double ToNum(object val)
        {
            if (IsNum(val))
            {
                return Convert.ToDouble(val);

            }
            return 0;

        }

        #endregion 判断数据类型

        /// <summary>
        /// Reference fields pass retvalue in both value positions of the three-argument
        /// EntityElement constructor; all other types use the two-argument form.
        /// </summary>
        public string FormatValue(Field item, object retvalue)
        {
            EntityElement Ele;
            if (item.DataType == FieldDataType.UFreference) Ele = new EntityElement(item.ItemCode, retvalue, retvalue);
            else Ele = new EntityElement(item.ItemCode, retvalue);

            return FormatValue(item, Ele);

        }

        /// <summary>
        /// 主要服务VB，VB不支持重载
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ele"></param>
        /// <returns></returns>
        public string FormatValueForVB(Field item, EntityElement ele)
        {
            return FormatValue(item, ele);

        }

        /// <summary>
        /// Text-like types show ele.Display as it is, Int and Bit are derived from ele.Value, and
        /// any data type not listed returns "".
        /// </summary>
        public static string FormatValue(Field item, EntityElement ele)
        {
            string fmtRetValue = "";
            switch (item.DataType)
            {
                case FieldDataType.Varchar:
                case FieldDataType.UFtext:
                case FieldDataType.UFDate:
                case FieldDataType.UFreference:
                case FieldDataType.Char:
                case FieldDataType.UFUID:

                    fmtRetValue = ele.Display.ToString();
                    break;
                case FieldDataType.Int:
                    // "#0" always prints at least one digit, so 0 gives "0" and 7.6 rounds to "8".
                    fmtRetValue = ToInt(ele.Value).ToString("#0");

                    break;

                case FieldDataType.Numeric:
                    if (item.ItemDec > 0)
                        fmtRetValue = ToNum(ele.Value).ToString("#0." + "".PadRight(item.ItemDec, System.Convert.ToChar("0")));
                    else
                        fmtRetValue = ToInt(ele.Value).ToString("#0");

                    break;

                case FieldDataType.Bit:
                    // Shows the same localized true/false strings that ToStr and ToBool use.
                    if (ToBool(ele.Value))
                        fmtRetValue = MngMultiLan.LoadID("U8.HR.HT.HTSQL.frmdispuedit.00265");
                    else
                        fmtRetValue = MngMultiLan.LoadID("U8.HR.HT.HTSQL.frmdispuedit.00266");

                    break;
            }

            return fmtRetValue;

        }


    }
}
