/*
 * Static string helpers that keep no state. Two of the measures count any character above code 255
 * as two units. InStrA and ReplaceA share one scanning rule: they walk the expression a character
 * at a time, count double quotes, and accept a match only while that count is even, meaning
 * outside quoted text. The three-argument ReplaceA passes IsParm false, which turns off the
 * argument-boundary checks.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    /// <summary>
    /// 字符串相关的常用辅助方法。
    /// </summary>
    public class StringFunction
    {
        /// <summary>
        /// The last count characters of text (all of it when it is shorter).
        /// </summary>
        public static string Right(string text, int count)
        {
            if (text == null) return "";
            // For "ABCDE" with count 2 this returns "DE". A negative count pushes the start index
            // past the length, and Substring throws ArgumentOutOfRangeException.
            return text.Length <= count ? text : text.Substring(text.Length - count);
        }

        public static string ReplaceA(string expression, string find, string replace)
        {
            return ReplaceA(expression, find, replace, false);
        }

        /// <summary>
        /// 获取含有中文的字符串的指定长度子串，中文字符算两个字符。
        /// </summary>
        /// <param name="text">指定的字符串</param>
        /// <param name="index">索引长度</param>
        /// <returns>指定长度的字符串</returns>
        public static string GetSubstringWithChinese(string text, int index)
        {
            int temp = 0;//中文占两个字符的替换
            // Returns the longest prefix whose weighted width does not exceed index, dropping a
            // wide character that would overshoot. For "中A文": index 2 gives "中", index 3 gives
            // "中A", and index 4 also gives "中A", because 文 would bring the width to 5. An index of
            // 0 or less gives "", a text narrower than index is returned whole, and null text
            // throws.
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] > 255) temp += 2;//中文占两个字符
                else temp++;
                if (temp >= index) return text.Substring(0, temp == index ? i + 1 : i);
            }
            return text;
        }

        /// <summary>
        /// 是否能转换为Int32格式。
        /// </summary>
        /// <param name="text">要转换的字符串</param>
        /// <returns>如果可以转换返回ture，否则返回false</returns>
        public static bool IsInt32(string text)
        {
            try
            {
                // Convert.ToInt32 returns 0 for a null string, so null counts as convertible. "",
                // "1.5" and values outside the Int32 range throw and give false. Surrounding
                // spaces, as in " 12 ", are accepted.
                int i = Convert.ToInt32(text);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 填充前导0
        /// </summary>
        /// <param name="v">要处理的字符</param>
        /// <param name="iCount">向前填充的个数</param>
        /// <returns></returns>
        public static string AddZero(object v, int iCount)
        {
            string ret = v.ToString().Trim();
            // The bound uses the trimmed length of v, so the loop adds iCount minus that length
            // zeros: AddZero(7, 3) gives "007". Text already iCount long or longer comes back
            // trimmed but unpadded. A null v throws.
            for (int i = 1; i <= iCount - v.ToString().Trim().Length; i++)
            {
                ret = "0" + ret;
            }
            return ret;
        }
        /// <summary>
        /// 获取字符串的实际长度, 中文字符长度为2.
        /// </summary>
        /// <param name="text">字符串</param>
        /// <returns>字符串的实际长度.</returns>
        public static int GetTextLength(string text)
        {
            int result = text.Length;
            int temp = result;
            // Each character above code 255 adds one more, so "中A" gives 2 + 1 = 3. Null text
            // throws NullReferenceException.
            for (int i = 0; i < temp; i++)
            {
                //汉字的Unicode编码 > 255
                if (text[i] > 255) result++; //汉字为双字节，则长度加1
            }
            return result;
        }

        /// <summary>
        /// 将字符串从Base64转码
        /// </summary>
        /// <param name="strBase64"></param>
        /// <returns></returns>
        public static string Base64Decode(string strBase64)
        {
            // Invalid Base64 throws FormatException. The decoded bytes are always read as UTF-8.
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(strBase64));
        }
        /// <summary>
        /// 此函数用于发送阅读任务邮件,检查 Expression 字符串中是否存在Find开始的串。
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="find"></param>
        /// <param name="Start"></param>
        /// <returns></returns>
        public static int InStrA(string expression, string find, int Start)
        {
            try
            {
                // Returns early when find appears nowhere in the string. The quote count below
                // starts at Start, so quotes before Start are not counted.
                if (expression.IndexOf(find) < 0)
                    return -1;

                int TemCount = 0;
                // For expression a"b"b, find b and Start 0: the b at 2 is skipped because one
                // quote has been seen, and the b at 4 is returned after the second quote. A find
                // that begins with a double quote is never compared, since quote characters only
                // raise the count.
                for (int i = Start; i < expression.Length; i++)
                {
                    if (expression.Substring(i, 1) == "\"")
                    {
                        TemCount++;
                    }
                    else
                    {
                        // Once fewer characters remain than find needs, no later match is
                        // possible, so -1 is returned at once.
                        if (i + find.Length > expression.Length) return -1;

                        if (expression.Substring(i, find.Length) == find)
                        {
                            if (TemCount % 2 == 0)
                            {
                                return i;
                            }

                        }
                    }
                }
                return -1;
            }
            catch(Exception e)
            {
                // Any exception, such as a null argument or a negative Start reaching Substring,
                // is reported as not found.
                return -1;
            }

        }
        /// <summary>
        /// 此函数用于发送阅读任务邮件,如果Expression字符串中包含Find字符串，就是Replace替换。
        /// </summary>
        /// <returns></returns>
        public static string ReplaceA(string expression, string find, string replace, bool IsParm)
        {
            // An empty find returns the input unchanged. A null find or a null expression throws
            // NullReferenceException.
            if (find.ToString() == "") return expression;
            int TemCount = 0;
            if (expression.IndexOf(find) < 0) return expression;
            int i;
            System.Text.StringBuilder temp = new StringBuilder();
            // Quote characters are copied as they are and only raise the count. Every other
            // position either starts an accepted match, which appends replace, or copies one
            // character.
            for (i = 0; i <= expression.Length - 1; i++)
            {
                if (expression.Substring(i, 1) == "\"")
                {
                    TemCount++;
                    temp.Append(expression.Substring(i, 1));
                }
                else
                {
                    if (expression.Length - i >= find.Length)
                    {
                        if (expression.Substring(i, find.Length) == find)
                        {
                            bool IsFind = false;
                            // With IsParm true, a match counts only if it begins the string or
                            // follows '(', a space or ',', and also ends the string or is followed
                            // by ')', a space or ','. In SUM(A,AB) with find A and replace X, the
                            // A at 4 becomes X, but the A at 6 is kept because B follows it,
                            // giving SUM(X,AB). With IsParm false both are replaced, giving
                            // SUM(X,XB).
                            if (IsParm == false)
                            {
                                IsFind = true;
                            }
                            else
                            {
                                if (i > 0)
                                {
                                    if (expression.Substring(i - 1, 1) != "(" && expression.Substring(i - 1, 1) != " " && expression.Substring(i - 1, 1) != ",")
                                    {
                                        IsFind = false;
                                    }
                                   
                                    else
                                    {
                                        IsFind = true;
                                    }

                                    
                                }
                                else
                                {
                                    IsFind = true;
                                }
                                 //A(lengths)不能错误替换出AccumActualAmount(31159)
                                if (IsFind)
                                {
                                    if (i + find.Length < expression.Length)
                                    {
                                        if (expression.Substring(i + find.Length, 1) != ")" && expression.Substring(i + find.Length, 1) != " " && expression.Substring(i + find.Length, 1) != ",")
                                        {
                                            IsFind = false;
                                        }
                                        else
                                        {
                                            IsFind = true;
                                        }
                                    }
                                 
                                }
                                else
                                {
                                    IsFind = false;
                                }
                            }
                            // Whatever the boundary checks decided, a match that follows an odd
                            // number of quotes, and so lies inside quoted text, is copied
                            // unchanged.
                            if (IsFind && TemCount % 2 == 0)
                            {
                                IsFind = true;
                            }
                            else
                            {
                                IsFind = false;
                            }
                            if (IsFind)
                            {
                                temp.Append(replace);
                                // Jumping to the last character of the match lets the loop
                                // increment land just past it, so replaced text is never rescanned
                                // and an overlapping occurrence is not replaced a second time.
                                i = i + find.Length - 1;
                            }
                            else
                            {
                                temp.Append(expression.Substring(i, 1));
                            }
                        }
                        else
                        {
                            temp.Append(expression.Substring(i, 1));
                        }
                    }
                    else
                    {
                        temp.Append(expression.Substring(i, 1));
                    }
                }
            }
            return temp.ToString();

        }
        /// <summary>
        /// 检查是否是正确的表单元格位置。举例:A1
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public static bool CheckIsValidCellLocation(string location)
        {
            // Accepts one or two ASCII letters followed by either a single underscore or a number
            // without a leading zero. "A1", "AB10" and "A_" pass; "A0", "A01" and "ABC1" fail. A
            // null location throws ArgumentNullException.
            string reg = "^([a-zA-Z]{1,2})((_)|([1-9]{1}[0-9]{0,}))$";
            Regex match = new Regex(reg);
            bool b = match.IsMatch(location, 0);

            return b;
        }
    }
}
