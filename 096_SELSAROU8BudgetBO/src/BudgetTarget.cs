/*
 * Reads single characters of a target code at fixed positions and maps them to meanings. The
 * instance properties inspect Code. The static helpers work on a passed string, either extracting
 * one position or rebuilding the code with position two replaced. GetDimensionalityName turns the
 * first three positions into fixed Chinese labels and takes a fourth label from the tail of Name,
 * sized by the first three.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// Summary description for BudgetTarget.
    /// </summary>
    public class BudgetTarget
    {
        private string mCode;
        /// <summary>
        /// 指标编码
        /// </summary>
        public string Code
        {
            set { mCode = value; }
            get { return mCode; }
        }
        private string mName = "";
        /// <summary>
        /// 指标名称
        /// </summary>
        public string Name
        {
            set { mName = value; }
            get { return mName; }
        }
        
        /// <summary>
        /// 当前时段
        /// </summary>

        public bool IsCurPeriod
        {
            // A leading '1' or '3' counts as current; Code must be non-null and non-empty or the
            // indexing throws.
            get { if (this.Code[0] == '1' || this.Code[0] == '3') return true; else return false; }
            
        }
        /// <summary>
        /// 前期
        /// </summary>

        public bool IsForepartPeriod
        {
            // Only a leading '2' qualifies, so a code starting with '3' is current here yet gets
            // no label from GetDimensionalityName(1).
            get { if (this.Code[0] == '2') return true; else return false; }
        }
        /// <summary>
        /// 预算
        /// </summary>
        public bool IsBudget
        {
            // Code needs at least two characters for this test.
            get { return (this.Code[1] == '1'); }
        }
        private string mAlias = "";
        /// <summary>
        /// 用于维度设计的别名
        /// </summary>
        public string Alias
        {
            set { mAlias = value; }
            get { return mAlias; }
        }

        /// <summary>
        /// 指标维度名称
        /// </summary>
        /// <param name="index">维度序号，1为第一维，以此类推</param>
        public string GetDimensionalityName(int index)
        {
            // Index values outside 1 to 4, and digits with no matching case, fall through to the
            // empty string.
            switch (index)
            {
                case 1:
                    switch (mCode.Substring(0, 1))
                    {
                        case "1":
                            return "本期";
                        case "2":
                            return "前期";                       
                    }
                    break;
                case 2:
                    switch (mCode.Substring(1, 1))
                    {
                        case "1":
                            return "预算";
                        case "2":
                            return "实际";
                    }
                    break;
                    case 3:
                    switch (mCode.Substring(2, 1))
                    {
                        case "1":
                            return "期初";
                        case "2":
                            return "发生";
                        case "3":
                            return "累计发生";
                        case "4":
                            return "期末";
                    }
                    break;
                case 4:
                    // Returns the last N characters of Name, where N is the combined length of
                    // labels 1 to 3; e.g. code 112 gives 本期, 预算, 发生, so N = 6 and the final six
                    // characters of Name come back; a shorter Name throws.
                    return mName.Substring(mName.Length - Convert.ToString(GetDimensionalityName(1) + GetDimensionalityName(2) + GetDimensionalityName(3)).Length);
            }
            return "";
        }
        
        /// <summary>
        /// 指标组合的编码编码
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static string GetTargetGroupCode(string targetCode)
        {
            // Only an eight-character code is accepted; the group code is its last three
            // characters, e.g. 11110123 gives 123.
            if (targetCode.Length != 8)
            {
                throw(new Exception("指标编码不正确，请检查！"));
            }
            return targetCode.Substring(5,3);
        }

        /// <summary>
        /// 获取指标编码第三位
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static String GetTarget3(string targetCode)
        {
            return targetCode.Substring(2,1);
        }
        /// <summary>
        /// 获取指标编码第一位，时态类型
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static String GetTarget1(string targetCode)
        {
            return targetCode.Substring(0,1);
        }
        /// <summary>
        /// 获取指标编码第二位，预算实际类型
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static String GetTarget2(string targetCode)
        {
            return targetCode.Substring(1,1);
        }
        /// <summary>
        /// 获取指标编码第4位，指标类型
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static BGEnum.TargetType GetTargetType(string targetCode)
        {
            // The fourth character is converted by BGEnum.ToTargetType, so its accepted values are
            // decided there.
            return BGEnum.ToTargetType(targetCode.Substring(3, 1));
        }
        /// <summary>
        /// 判断指标编码是否是合计指标
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static bool IsTotal(string targetCode)
        {
            // A fifth character of "1" marks a total; codes shorter than five characters throw.
            if (targetCode.Substring(4, 1) == "1")
                return true;
            else
                return false;
        }
        /// <summary>
        /// 将指标编码转成非预算类型，如1110000转成1210000
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static string ConvertToFact(string targetCode)
        {
            // Keeps every character except position two, which becomes "2", e.g. 11100000 becomes
            // 12100000; the input needs at least two characters.
            return GetTarget1(targetCode) + "2" + targetCode.Substring(2);
        }
        /// <summary>
        /// 将指标编码转成预算类型，如1210000转成1110000
        /// </summary>
        /// <param name="targetCode"></param>
        /// <returns></returns>
        public static string ConvertToBudget(string targetCode)
        {
            // Same rebuild as ConvertToFact but forces position two to "1", e.g. 12100000 becomes
            // 11100000.
            return GetTarget1(targetCode) + "1" + targetCode.Substring(2);
        }


    }
}
