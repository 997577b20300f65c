/*
 * Offers static helpers that turn loosely typed input into strings, ints and decimals, test
 * strings for emptiness, length and email shape, and raise CommonException on two business checks.
 * ToInt chains ToString, Trim, IsInt and GetInt, so null, empty, non-numeric and out-of-range
 * input all end as -1. The Is checks work by calling the converter and catching its exceptions.
 * The two throwing checks get their error through CommonException.FindErrorByNumber.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary> 字符串类型的辅助类 </summary>
    public class SYDAFENString
    {
        /// <summary>
        /// Error numbers handed to FindErrorByNumber by IsSameTime and IsNullData; both constants
        /// hold the same value.
        /// </summary>
        private const long NoSameTime = 2L;
        private const long NoKey = 2L;

        public SYDAFENString()
        {
        }

        public static int GetInt(string strData)
        {
            // Null or "" gives -1 without parsing; whitespace-only or other text goes to
            // Convert.ToInt32, which throws FormatException, or OverflowException beyond the int
            // range.
            if (strData == null || ""==strData) return -1;
            else return Convert.ToInt32(strData);
        }

        /// <summary> 验证字符串是否为指定的数据类型 </summary>
        /// <returns>
        /// True    验证成功
        /// False   验证失败
        /// </returns>
        public static bool IsInt(string strData)
        {
            try
            {
                // Because GetInt maps null and "" to -1, IsInt returns true for them as well.
                GetInt(strData);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        public static decimal GetDecimal(string strData)
        {
            // Only "" is short-cut to 0; Convert.ToDecimal also returns 0 for a null string, while
            // non-numeric text throws FormatException.
            if (strData == "")
                return new System.Decimal(0);
            else
                return Convert.ToDecimal(strData);
        }

        /// <summary> 验证字符串是否为指定的数据类型 </summary>
        /// <returns>
        /// True    验证成功
        /// False   验证失败
        /// </returns>
        public static bool IsDecimal(string strData)
        {
            try
            {
                // Only FormatException is caught, so an OverflowException from a value beyond the
                // decimal range reaches the caller.
                SYDAFENString.GetDecimal(strData);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary> 字符串判空</summary>
        public static bool IsNull(string strData)
        {
            // Whitespace-only text does not count as empty here; callers needing that must Trim
            // first.
            if (strData == null || strData == "" || strData.Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary> 字符串去首尾空格 </summary>
        public static string Trim(string strData)
        {
            if (strData == null || strData == "" || strData.Length == 0)
            {
                strData = "";
            }
            else
            {
                strData = strData.Trim();
            }
            return strData;
        }

        /// <summary> 将字符串转换为字符串类型 </summary>
        public static string ToString(object objData)
        {
            string strData;
            if (objData == null)
            {
                strData = "";
            }
            else
            {
                strData = objData.ToString();
            }
            return strData;
        }

        /// <summary> 将字符串转换为整型 </summary>
        public static int ToInt(object objData)
        {
            string strData = SYDAFENString.ToString(objData);
            strData = SYDAFENString.Trim(strData);
            // For example " 42 " trims to "42" and returns 42, "abc" fails IsInt and returns -1,
            // and null becomes "" and also returns -1, the same as a real "-1".
            if (SYDAFENString.IsInt(strData))
            {
                return SYDAFENString.GetInt(strData);
            }
            return -1;
        }

        /// <summary> 验证字符串是否为Email格式及字符串长度是否合法 </summary>
        public static bool IsEmail(string strEmail, short nMaxLen)
        {
            //和代码生成工程中同步，该字符串为Email的合法格式
            String check = @"^\w+((-\w+)|(\.\w+))*\@\w+((\.|-)\w+)*\.\w+$";
            // The length test runs first on the trimmed text, so the regex is skipped for blank or
            // over-long input; a null address throws inside IsValidLen.
            bool result = SYDAFENString.IsValidLen(strEmail, nMaxLen);
            if (result)
            {
                // The pattern runs on the untrimmed string, so surrounding spaces that passed the
                // length test make the match fail.
                result = new Regex(check).IsMatch(strEmail);
            }
            return result;
        }

        /// <summary> 验证字符串是否在合法的长度范围内 </summary>
        public static bool IsValidLen(string strData, short nMaxLen)
        {
            // The trimmed length must lie in 1..nMaxLen; with nMaxLen 5, " abc " has length 3 and
            // passes.
            short nLen = (short)strData.Trim().Length;
            if (nLen < 1 || nLen > nMaxLen)
            {
                return false;
            }
            return true;
        }

        public static bool IsSameTime(string newTime,string oldTime)
        {
            // Returns true or throws, never false; a null newTime throws NullReferenceException
            // before any comparison.
            bool result=newTime.Equals(oldTime);
            if(!result)
            {
                CommonException commonException=new CommonException();
				commonException.FindErrorByNumber(NoSameTime);
                throw commonException;
            }
            return result;
        }

        public static bool IsNullData(DataBase data)
        {
			// Returns true for any non-null data, so callers use it as a throw-or-continue guard.
			if( null == data)
            {
				CommonException commonException=new CommonException();
				commonException.FindErrorByNumber(NoKey);
				throw commonException;
            }
            return true;
        }

    }
}
