/*
 * Maps the upper-case report period codes Y, H, S and M to the year, half-year, quarter and month
 * report names. Any other string gives the day report name, and a null code throws.
 */
namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary> 提供一些常用公共数据的取值 </summary>
    public class TotalFunction
    {
        public TotalFunction()
        {
        }

         /// <summary> 从报表类型英文中提取中文含义 </summary>
        public static string GetSampleType_Chinese(string sampleType)
        {
            if (sampleType.Equals("Y")) return "年报";
            else if (sampleType.Equals("H")) return "半年报";
            else if (sampleType.Equals("S")) return "季报";
            else if (sampleType.Equals("M")) return "月报";
            else return "日报";
        }

    }
}
