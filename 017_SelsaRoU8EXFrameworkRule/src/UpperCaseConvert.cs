/*
 * Turns a decimal amount given as text into words for documents. ConvertToChinese builds the
 * capital-numeral form with 元, 角, 分, 万 and 亿, and ConvertToEnglish builds an upper-case "SAY
 * <currency> … ONLY" phrase. Both strip a leading minus and call GetSplitNum to split off a
 * fraction rounded to two digits. Both reject integer parts too large for Num16 and return a zero
 * phrase below 0.005. The Chinese path separates the 亿 count with GetSplitYI and spells each part
 * of up to eight digits with ChineseConverter. The English path recurses through EnglishConverter
 * by scale word.
 */
using System;

namespace SelsaRo.U8.EX.Framework.Rule
{
    public class UpperCaseConvert
    {
        /// <summary>
        /// Each NumN equals 10 to the power N. Num16's text is 17 characters long, which caps the
        /// Chinese integer part at 16 digits, and Num8 is one 亿.
        /// </summary>
        public const long Num16 = 10000000000000000L;
        public const long Num12 = 1000000000000L;
        public const long Num9 = 1000000000L;
        public const long Num8 = 100000000L;
        public const long Num6 = 1000000L;
        public const long Num3 = 1000L;
        public const long Num2 = 100L;
        /// <summary>
        /// bAddZheng is decided from the parsed value before any rounding: 25 or 25.00 gets 整
        /// appended, while 25.5 does not.
        /// </summary>
        public static string ConvertToChinese(string NumStr)
        {
            decimal fMoney_start = 0;
            if (NumStr != string.Empty)
                fMoney_start = decimal.Parse(NumStr);
            bool bAddZheng = false;
            if (fMoney_start != 0 && decimal.Round(fMoney_start, 0, MidpointRounding.AwayFromZero) == fMoney_start)
                bAddZheng = true;
            string sTail, sMainBeforeYi, sMainInYi, sChineseBeforeYi, sChineseInYi, sChineseAfterYi, sResult;
            bool bNegative = false;
            sTail = ""; sMainBeforeYi = ""; sMainInYi = ""; sChineseBeforeYi = ""; sChineseInYi = "";
            if (NumStr.Trim() == "")
                return "";
            // The sign is removed before splitting and put back as 负 at the end. A value small
            // enough to give 零元 below returns without it.
            if (NumStr != TrimNegative(NumStr))
            {
                bNegative = true;
                NumStr = TrimNegative(NumStr);
            }
            GetSplitNum(NumStr, ref sMainBeforeYi, ref sTail);
            if (sMainBeforeYi == "")
                sMainBeforeYi = "0";
            // An integer part of 17 or more digits raises the ValueOverFlow business exception.
            if (sMainBeforeYi.Trim().Length >= Num16.ToString().Length || Convert.ToInt64(sMainBeforeYi) > Num16)
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SelsaRo.U8.EX.Common.ValueOverFlow");
            // Amounts below 0.005 round to zero cents, so they are written as 零元 with no 整.
            if (Convert.ToDouble(NumStr) < 0.005)
                return "零元";
            // sMainInYi receives the digits above the last eight (the 亿 count), and sChineseInYi
            // receives the last eight or fewer. The rounded two-digit fraction is then appended to
            // the lower part.
            GetSplitYI(sMainBeforeYi, ref sMainInYi, ref sChineseInYi);
            if (sTail.Trim() != "")
                sChineseInYi = sChineseInYi + "." + sTail.Trim();

            if (sMainInYi.Trim() != "")
            {
                // Spelling the 亿 count as a whole number ends in 元, and that character is cut
                // before 亿 is added.
                sChineseBeforeYi = ChineseConverter(sMainInYi);
                sChineseAfterYi = ChineseConverter(sChineseInYi);
                if (sChineseBeforeYi.Length > 0)
                    sChineseBeforeYi = sChineseBeforeYi.Substring(0, sChineseBeforeYi.Length - 1);
                // The joiner depends on the lower part. Below 1 it is 亿元 followed by any 角 or 分;
                // below 10,000,000 a 零 marks the gap; otherwise 亿 alone. For example, 105000000
                // gives 壹 + 亿零 + 伍佰万元, then 整, which makes 壹亿零伍佰万元整.
                if (Convert.ToDouble(sChineseInYi) < 1)
                    sResult = sChineseBeforeYi + "亿元" + sChineseAfterYi;
                else if (Convert.ToDouble(sChineseInYi) * 10 < Num8)
                    sResult = sChineseBeforeYi + "亿零" + sChineseAfterYi;
                else
                    sResult = sChineseBeforeYi + "亿" + sChineseAfterYi;
            }
            else
                sResult = ChineseConverter(sChineseInYi);

            if (bNegative)
                sResult = AddNegativeSing(sResult, true);
            if (bAddZheng)
                sResult += "整";
            return sResult;

        }
        /// <summary>
        /// Uses the same split and sign handling as ConvertToChinese. The integer part is checked
        /// only against Num16. The zero phrase is returned before upper-casing, so it keeps
        /// ExchStr's own case.
        /// </summary>
        public static string ConvertToEnglish(string NumStr,string ExchStr)
        {
            string sMainBeforePoint, sAfterPoint, sResult;
            bool bNegative = false;
            sMainBeforePoint = ""; sAfterPoint = ""; ;
            if (NumStr.Trim() == "")
                return "";
            if (NumStr != TrimNegative(NumStr))
            {
                bNegative = true;
                NumStr = TrimNegative(NumStr);
            }
            GetSplitNum(NumStr, ref sMainBeforePoint, ref sAfterPoint);
            if (sMainBeforePoint == "")
                sMainBeforePoint = "0";
            if (Convert.ToInt64(sMainBeforePoint) > Num16)
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SelsaRo.U8.EX.Common.ValueOverFlow");
            if (Convert.ToDouble(NumStr) < 0.005)
                return "Say " + ExchStr.Trim()+ " Zero Only";
            // With no integer part only cents are written. Otherwise " and … Cents" is added when
            // a fraction exists. For example, 1234.5 with ExchStr USD gives SAY USD ONE THOUSAND,
            // TWO HUNDRED AND THIRTY FOUR AND FIFTY CENTS ONLY.
            if (Convert.ToInt64(sMainBeforePoint) == 0)
                sResult = EnglishConverter(sAfterPoint).Trim() + " Cents";
            else if (sAfterPoint.Trim() != "")
                sResult = EnglishConverter(sMainBeforePoint).Trim() + " and " + EnglishConverter(sAfterPoint).Trim() + " Cents";
            else
                sResult = EnglishConverter(sMainBeforePoint);
            if (bNegative)
                sResult = AddNegativeSing(sResult, false);
            sResult=("Say " + ExchStr.Trim() + " " + sResult.Trim() + " Only").ToUpper();
            
            return sResult;
        }
        /// <summary>
        /// Spells a non-negative whole number by peeling off scale groups from the largest down and
        /// recursing on each group's quotient. Every word ends in a space, and a comma follows a
        /// scale word when a remainder is left. The word zero appears only when the whole input is
        /// 0.
        /// </summary>
        private static string EnglishConverter(string CNumStr)
        {
            string sResult = ""; string sTemp;
            long fCNumVal = Convert.ToInt64(CNumStr);
            if (fCNumVal == 0)
                return "zero";
            // The scale words are tied to 10^12, 10^6, 10^3 and 10^2, so 5,000,000,000 is spelled
            // five thousand million.
            if (fCNumVal >= Num12)
            {
                long iQuotient = GetQuotient(fCNumVal, Num12);
                sTemp = EnglishConverter(iQuotient.ToString());
                fCNumVal = GetResidual(fCNumVal, Num12);
                if (fCNumVal == 0)
                    sResult = sResult + sTemp + "billion ";
                else
                    sResult = sResult + sTemp + "billion, ";
            }
            if (fCNumVal >= Num6)
            {
                long iQuotient = GetQuotient(fCNumVal, Num6);
                sTemp = EnglishConverter(iQuotient.ToString());
                fCNumVal = GetResidual(fCNumVal, Num6);
                if (fCNumVal == 0)
                    sResult = sResult + sTemp + "million ";
                else
                    sResult = sResult + sTemp + "million, ";
            }
            if (fCNumVal >= Num3)
            {
                long iQuotient = GetQuotient(fCNumVal, Num3);
                sTemp = EnglishConverter(iQuotient.ToString());
                fCNumVal = GetResidual(fCNumVal, Num3);
                if (fCNumVal == 0)
                    sResult = sResult + sTemp + "thousand ";
                else
                    sResult = sResult + sTemp + "thousand, ";
            }
            // "hundred and" is used when a remainder under 100 follows: 305 gives three hundred
            // and five.
            if (fCNumVal >= Num2)
            {
                sTemp = EnglishConverter(GetQuotient(fCNumVal, Num2).ToString());
                fCNumVal = GetResidual(fCNumVal, Num2);
                if (fCNumVal == 0)
                    sResult = sResult + sTemp + "hundred ";
                else
                    sResult = sResult + sTemp + "hundred and ";
            }
            // Tens from twenty upward take one word, and the unit digit, or the whole of 1 to 19,
            // is added by the next block.
            if (fCNumVal >= 20)
            {
                long iQuotient = GetQuotient(fCNumVal, 10);
                if (iQuotient <= 9 && iQuotient >= 2)
                    switch (iQuotient - 2)
                    {
                        case 0: { sResult = sResult + "twenty "; break; }
                        case 1: { sResult = sResult + "thirty "; break; }
                        case 2: { sResult = sResult + "forty "; break; }
                        case 3: { sResult = sResult + "fifty "; break; }
                        case 4: { sResult = sResult + "sixty "; break; }
                        case 5: { sResult = sResult + "seventy "; break; }
                        case 6: { sResult = sResult + "eighty "; break; }
                        case 7: { sResult = sResult + "ninety "; break; }
                    }
                fCNumVal = GetResidual(fCNumVal, 10);
            }
            if (fCNumVal > 0)
            {
                long iNumRequired = fCNumVal;
                if (iNumRequired <= 19 && iNumRequired >= 1)
                    switch (iNumRequired - 1)
                    {
                        case 0: { sResult = sResult + "one "; break; }
                        case 1: { sResult = sResult + "two "; break; }
                        case 2: { sResult = sResult + "three "; break; }
                        case 3: { sResult = sResult + "four "; break; }
                        case 4: { sResult = sResult + "five "; break; }
                        case 5: { sResult = sResult + "six "; break; }
                        case 6: { sResult = sResult + "seven "; break; }
                        case 7: { sResult = sResult + "eight "; break; }
                        case 8: { sResult = sResult + "nine "; break; }
                        case 9: { sResult = sResult + "ten "; break; }
                        case 10: { sResult = sResult + "eleven "; break; }
                        case 11: { sResult = sResult + "twelve "; break; }
                        case 12: { sResult = sResult + "thirteen "; break; }
                        case 13: { sResult = sResult + "fourteen "; break; }
                        case 14: { sResult = sResult + "fifteen "; break; }
                        case 15: { sResult = sResult + "sixteen "; break; }
                        case 16: { sResult = sResult + "seventeen "; break; }
                        case 17: { sResult = sResult + "eighteen "; break; }
                        case 18: { sResult = sResult + "nineteen "; break; }
                    }
                fCNumVal = GetResidual(fCNumVal, 10);
            }
            return sResult;

        }
        /// <summary>
        /// Spells up to eight integer digits: four for the units group (str2) and four for the 万
        /// group (str3), plus the nonzero 角 and 分 digits. Digits past the eighth are not read. A
        /// run of zeros inside a group adds a single 零, a trailing 零 is dropped from each group,
        /// and a leading 零 is cut from the result. Zero returns an empty string. For example, 1005
        /// gives 壹仟零伍元.
        /// </summary>
        private static string ChineseConverter(string CNumStr)
        {
            string str1, str2, str3, str4, str5;
            string tempFen = "";
            string str8;
            double fCNumVal = Convert.ToDouble(CNumStr);
            if (fCNumVal == 0)
                return "";
            if (fCNumVal < 0)
                return "负" + ChineseConverter(Convert.ToString(-fCNumVal));
            str4 = ""; str5 = "";
            GetSplitNum(CNumStr, ref str4, ref str5);
            str4 = str4.Trim(); str5 = str5.Trim();
            str1 = "";
            // Only nonzero 角 and 分 digits are written, so .05 gives 伍分 and .50 gives 伍角.
            if (str5.Trim().Length > 0)
            {
                tempFen = str5.Substring(0, 1);
                if (tempFen != "0")
                    str1 = str1 + GetChineseNum(tempFen) + "角";
                if (str5.Trim().Length > 1)
                {
                    tempFen = str5.Substring(1, 1);
                    if (tempFen != "0")
                        str1 = str1 + GetChineseNum(tempFen) + "分";
                }
            }
            str2 = "";

            // Digits are popped from the right. A zero is added as 零 only when the text built so
            // far does not already start with 零, so 1005 becomes 壹仟零伍 rather than 壹仟零零伍.
            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                str2 = GetChineseNum(tempFen) + str2;
            }

            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                if (tempFen != "0")
                    str2 = GetChineseNum(tempFen) + "拾" + str2;
                else
                    if (str2.Substring(0, 1) != "零")
                        str2 = "零" + str2;
            }

            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                if (tempFen != "0")
                    str2 = GetChineseNum(tempFen) + "佰" + str2;
                else
                    if (str2.Substring(0, 1) != "零")
                        str2 = "零" + str2;
            }

            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                if (tempFen != "0")
                    str2 = GetChineseNum(tempFen) + "仟" + str2;
                else
                    if (str2.Substring(0, 1) != "零")
                        str2 = "零" + str2;
            }

            str3 = "";
            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                str3 = GetChineseNum(tempFen) + str3;
            }

            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                if (tempFen != "0")
                    str3 = GetChineseNum(tempFen) + "拾" + str3;
                else
                    if (str3.Substring(0, 1) != "零")
                        str3 = "零" + str3;
            }

            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                if (tempFen != "0")
                    str3 = GetChineseNum(tempFen) + "佰" + str3;
                else
                    if (str3.Substring(0, 1) != "零")
                        str3 = "零" + str3;
            }

            if (str4 != "")
            {
                GetSplit1(ref str4, ref tempFen);
                if (tempFen != "0")
                    str3 = GetChineseNum(tempFen) + "仟" + str3;
                else
                    if (str3.Substring(0, 1) != "零")
                        str3 = "零" + str3;
            }
            if (str2.Substring(str2.Length - 1, 1) == "零")
                str2 = str2.Substring(0, str2.Length - 1);

            // A 万 group made only of zeros shrinks to an empty string and gets no 万, as when the
            // lower eight digits of 100000005 are spelled.
            if (str3.Length > 0)
            {
                if (str3.Substring(str3.Length - 1, 1) == "零")
                    str3 = str3.Substring(0, str3.Length - 1);
                if (str3.Length > 0)
                    str3 = str3 + "万";
            }
            string str6;
            // With no integer words only the 角 and 分 text is returned, without 元.
            if (str3 + str2 == "")
                str6 = str1;
            else
                str6 = str3 + str2 + "元" + str1;
            if (str6.Substring(0, 1) == "零")
                str6 = str6.Substring(1, str6.Length - 1);
            str8 = str6;

            return str8;
        }
        /// <summary>
        /// Maps one digit character to its capital numeral. Any other number gives the text Error.
        /// </summary>
        private static string GetChineseNum(string Num)
        {
            switch (Convert.ToUInt16(Num.Trim()))
            {
                case 0: { return "零"; }
                case 1: { return "壹"; }
                case 2: { return "贰"; }
                case 3: { return "叁"; }
                case 4: { return "肆"; }
                case 5: { return "伍"; }
                case 6: { return "陆"; }
                case 7: { return "柒"; }
                case 8: { return "捌"; }
                case 9: { return "玖"; }
                default: { return "Error"; }

            }
        }
        /// <summary>
        /// Pops the last character of the trimmed MainStr into SubStr. An empty MainStr sets both
        /// to empty.
        /// </summary>
        private static void GetSplit1(ref string MainStr, ref string SubStr)
        {
            MainStr = MainStr.Trim();
            if (MainStr.Length > 0)
            {
                SubStr = MainStr.Substring(MainStr.Length - 1, 1);

                MainStr = MainStr.Substring(0, MainStr.Length - 1).Trim();
            }
            else
            {
                MainStr = "";
                SubStr = "";
            }
        }
        private static long GetResidual(long Dividend, long Divisor)
        {
            return Dividend % Divisor;
        }
        /// <summary>
        /// Equals integer division for the non-negative values used here: 1234 divided by 1000
        /// gives 1.
        /// </summary>
        private static long GetQuotient(long Dividend, long Divisor)
        {
            return (Dividend - Dividend % Divisor) / Divisor;
        }
        /// <summary>
        /// Splits at the first point and rounds the fraction to two digits by the third digit
        /// alone, half up. For example, 2.345 gives 2 and 35, 2.3 gives 2 and 30, and 3.996 carries
        /// to 4 with an empty fraction. Without a point the fraction is empty.
        /// </summary>
        private static void GetSplitNum(string InputStr, ref string StrBeforePoint, ref string StrAfterPoint)
        {
            InputStr = InputStr.Trim();
            int iIndex;
            iIndex = InputStr.IndexOf(".");
            if (iIndex > -1)
            {
                StrBeforePoint = InputStr.Substring(0, iIndex);
                StrAfterPoint = InputStr.Substring(iIndex + 1, InputStr.Length - iIndex - 1);
                if (StrAfterPoint.Trim().Length > 2)
                {
                    int iRoundNum = Convert.ToInt16(StrAfterPoint.Substring(2, 1));
                    StrAfterPoint = StrAfterPoint.Substring(0, 2);
                    if (iRoundNum > 4)
                        StrAfterPoint = Convert.ToString(Convert.ToInt16(StrAfterPoint) + 1);
                    // Rounding .005 yields 1, which is padded back to 01 so the tens place stays
                    // first.
                    if (StrAfterPoint.Length == 1)
                        StrAfterPoint = "0" + StrAfterPoint;
                    if (Convert.ToInt16(StrAfterPoint) == 100)
                    {
                        StrAfterPoint = "";
                        StrBeforePoint = Convert.ToString(Convert.ToInt64(StrBeforePoint) + 1);
                    }
                }
                else if (StrAfterPoint.Trim().Length == 1)
                    StrAfterPoint = StrAfterPoint.Trim() + "0";
            }
            else
            {
                StrBeforePoint = InputStr;
                StrAfterPoint = "";
            }
        }
        private static void GetSplitYI(string InputStr, ref string StrBeforeYI, ref string StrAfterYI)
        {
            // Values of Num8 and above are split before their last eight digits; the limit check above
            // keeps the front part to at most eight digits.
            if (Convert.ToInt64(InputStr) >= Num8)
            {
                StrBeforeYI = InputStr.Substring(0, InputStr.Length - Num8.ToString().Length + 1);
                StrAfterYI = InputStr.Substring(InputStr.Length - Num8.ToString().Length + 1, Num8.ToString().Length - 1);
            }
            else
            {
                StrBeforeYI = "";
                StrAfterYI = InputStr;
            }
        }
        private static string TrimNegative(string Str)
        {
            // Both the check and the cut work on the trimmed string, so leading spaces before the
            // minus sign are dropped with it.
            if (Str.Trim().StartsWith("-"))
                return Str.Trim().Substring(1, Str.Trim().Length - 1);
            else
                return Str;
        }
        /// <summary>
        /// Prefixes 负 for Chinese text or "Negative " for English.
        /// </summary>
        private static string AddNegativeSing(string Str, bool bChinaese)
        {
            if (bChinaese)
                Str = "负" + Str;
            else
                Str = "Negative " + Str;
            return Str;
        }
    }
}
