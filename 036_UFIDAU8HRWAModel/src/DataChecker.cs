/*
 * Static helpers that test whether a loosely typed value can be read as a GUID, number, date,
 * boolean or e-mail address, and that convert it to string, int, bool, double or formatted date
 * text. The tests work by attempting the conversion and catching any exception. Most converters
 * call a test first and fall back to "", 0 or null instead of throwing. ToStr is the common base:
 * it turns null and DBNull into "", which IsNullEmpty and the EntityElement change comparison rely
 * on.
 */
using System;
using System.Text;

namespace UFIDA.U8.HR.WA.Model
{
    /// <summary>
    /// 数据检查
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class DataChecker
    {
        /// <summary>
        /// 是否guid
        /// </summary>
        public static bool IsGuid(object val)
        {
            try
            {
                if (val == null)
                {
                    return false;
                }
                // new Guid throws FormatException for text that is not a GUID, and the catch turns
                // that into false.
                Guid guid = new Guid(val.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 判断是不是null或者empty
        /// </summary>
        public static bool IsNullEmpty(object val)
        {
            // null, DBNull, an empty string and an empty byte array all give "" from ToStr.
            // Whitespace such as " " does not count as empty.
            if (ToStr(val) == "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断一个字符串是否数字
        /// </summary>
        public static bool IsInt(object val)
        {
            if (val == null)
            {
                return false;
            }
            else
            {
                try
                {
                    // Convert.ToInt32 rounds numeric types but rejects text with a fraction: 4.6
                    // passes, while "4.6" fails with FormatException. Overflow and DBNull also
                    // land in the catch.
                    int i = Convert.ToInt32(val);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 判断一个字符串是否数字
        /// </summary>
        public static bool IsNum(object val)
        {
            if (IsNullEmpty(val))
            {
                return false;
            }
            else
            {
                try
                {
                    double d = Convert.ToDouble(val);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 判断合法的Email地址
        /// </summary>
        public static bool IsEmail(object val)
        {
            if (val == null)
            {
                return false;
            }
            string zz = @"^\w+([-+.']\w+)*@\w+([-.]\w+)*$";
            if (System.Text.RegularExpressions.Regex.IsMatch(val.ToString(),
             zz))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断一个字符串是否日期
        /// </summary>
        public static bool IsDate(object val)
        {
            try
            {
                if (val == null)
                {
                    return false;
                }
                // Text is parsed with the current culture. A number such as 5 throws
                // InvalidCastException and gives false.
                DateTime dt = Convert.ToDateTime(val);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 是否布尔
        /// </summary>
        public static bool IsBool(object val)
        {
            try
            {
                // Convert.ToBoolean(null) returns false without throwing, so null counts as a
                // boolean here. "true" and "False" pass, "1" fails, and any number passes.
                bool bReturn = Convert.ToBoolean(val);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #region 转换格式

        /// <summary>
        /// 转换为日期字符格式
        /// </summary>
        public static string ToDate(object val)
        {
            if (IsDate(val))
            {
                // Invalid input gives an empty string rather than throwing.
                return Convert.ToDateTime(val).ToString("yyyy-MM-dd");
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 转换为时间字符格式
        /// </summary>
        public static string ToTime(object val)
        {
            if (IsDate(val))
            {
                return Convert.ToDateTime(val).ToString("HH:mm:ss");
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 转换为时间格式 精确到分
        /// </summary>
        public static string ToTime2(object val)
        {
            if (IsDate(val))
            {
                return Convert.ToDateTime(val).ToString("HH:mm");
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 转为日期时间字符格式
        /// </summary>
        public static string ToDateTime(object val)
        {
            if (IsDate(val))
            {
                return Convert.ToDateTime(val).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                // Unlike ToDate and ToTime, invalid input yields null here, not "".
                return null;
            }
        }
        /// <summary>
        /// 数据库字段值转为Sting
        /// </summary>
        public static string ToStr(object val)
        {
            if (val == null || System.Convert.IsDBNull(val))
            {
                return "";
            }
            else if (val is System.Byte[])//文本二进制
            {
               // Byte arrays are read as UTF-8 text.
               System.IO.MemoryStream ms = new System.IO.MemoryStream( ((byte[])val));
                System.IO.StreamReader reader=new System.IO.StreamReader( ms, Encoding.UTF8);
                return reader.ReadToEnd();
            }
            else if (val is System.Boolean)
            {
                // Booleans become "是" for true and "否" for false, so IsNullEmpty never treats a
                // bool as empty.
                if (ToBool(val))
                {
                    return "是";
                }
                else
                {
                    return "否";
                }
            }
            else
                return val.ToString();
        }

        /// <summary>
        /// 根据格式,数据库字段值转为Sting
        /// </summary>
        public static string ToStr(string format, object val)
        {
            string strReturn = ToStr(val);
            string strformat = "{0:" + format + "}";
            // The ToStr result above is overwritten, so formatting applies to the raw value and
            // the bool and byte[] handling does not apply. For example, ToStr("0.00", 3.14159)
            // gives "3.14".
            strReturn = string.Format(strformat, val);
            return strReturn;
        }
        /// <summary>
        /// 数据库字段值转为Int
        /// </summary>
        public static int ToInt(object val)
        {
            // IsInt has already ruled out values Convert.ToInt32 cannot take, so the final
            // conversion does not throw. "4.6" gives 0, while 4.6 gives 5.
            if (val == null || System.Convert.IsDBNull(val) || !IsInt(val))
            {
                return 0;
            }
            else if (val is System.Boolean)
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
            else
                return Convert.ToInt32(val);
        }
        /// <summary>
        /// 数据库字段值转为bool
        /// </summary>
        public static bool ToBool(object val)
        {
            if (val == null || System.Convert.IsDBNull(val))
            {
                return false;
            }
            // Can throw FormatException for text other than "true" or "false", and
            // InvalidCastException for types such as DateTime.
            return Convert.ToBoolean(val);
        }

        /// <summary>
        /// 数据库字段值转为数字
        /// </summary>
        public static double ToNum(object val)
        {
            if (IsNum(val))
            {
                // Non-numeric, null, DBNull and empty input all give 0.
                return Convert.ToDouble(val);
            }
            return 0;
        }
        #endregion
    }
}
