using System.Security.Cryptography;
using System.Data.SqlClient;


namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// SystemFunction 的摘要说明。
	/// </summary>
	public class SystemFunction
	{
        /// <summary>
        /// The first period of a query from beginMonth to endMonth in periods of periodType
        /// (0 month, 1 quarter, else the year); 0 when the range runs past the year's end.
        /// </summary>
        public static int GetStartPeriodSecond(int periodType, int beginMonth, int endMonth)
        {
            if (endMonth < beginMonth) return 0;
            switch (periodType)
            {
                case 0: return beginMonth;
                case 1: return (beginMonth + 2) / 3;
                default: return 1;
            }
        }

        /// <summary>
        /// The last period of the same query; 0 when the range runs past the year's end.
        /// </summary>
        public static int GetEndPeriod(int periodType, int beginMonth, int endMonth)
        {
            if (endMonth < beginMonth) return 0;
            switch (periodType)
            {
                case 0: return endMonth;
                case 1: return (endMonth + 2) / 3;
                default: return 1;
            }
        }

    /// <summary>
    /// 计算预算期间数
    /// </summary>
    /// <param name="periodType"></param>
    /// <returns></returns>
    public static int GetPeriodCount(int periodType)
    {
      //计划期间数
      int count = 0;
      // Maps the period type to the number of periods per year: 0 gives 12, 1 gives 4, 2 and 3
      // give 1, and any other value gives 0.
      switch (periodType)
      {
        case 2:
        case 3:
          count = 1;
          break;
        case 1:
          count = 4;
          break;
        case 0:
          count = 12;
          break;
      }
      return count;
    }

    /// <summary>
    /// 把实际中的单元编码转变成预算中的单元编码(将实际中的表示组代码的第2位变成 "1",其余不变)
    /// </summary>
    /// <param name="cTargetCode">实际中的TargetCode</param>
    /// <returns></returns>
    public static string ConvertTargetFromFactToBG(string cTargetCode)
    {
      // The code must have at least four characters, and only the first four are kept; e.g.
      // "A2BC9" becomes "A1BC".
      return cTargetCode.Substring(0, 1) + "1" + cTargetCode.Substring(2, 2);
    }
	}
}
