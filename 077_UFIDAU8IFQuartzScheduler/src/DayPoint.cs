/*
 * Holds one monthly day entry parsed from XML, keeping occur-at as a raw string. It reads its own
 * daily-frequency only when no non-negative ref points at another entry.
 */
using System.Xml;
namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 月天
    /// </summary>
    public class DayPoint
    {
        public DayPoint(XmlElement dayPointEle)
        {
            this.Id = int.Parse(dayPointEle.Attributes["id"].Value);
            this.OccurAt = dayPointEle.Attributes["occur-at"].Value;
            XmlAttribute refAtt = dayPointEle.Attributes["ref"];
            if (refAtt != null)
            {
                RefId = int.Parse(refAtt.Value);
            }
            if (RefId < 0)
            {
                XmlNode dailyFrequencyNode = dayPointEle.SelectSingleNode("daily-frequency");
                if (dailyFrequencyNode != null)
                    this.DailyFrequency = new DailyFrequency(dailyFrequencyNode);
            }
        }
        /// <summary>
        /// 从xml中读入的ID
        /// </summary>
        public int Id;
        /// <summary>
        /// 发生的时点
        /// </summary>
        public string OccurAt = "";
        /// <summary>
        /// -1 means no reference. Any parsed ref of 0 or more skips reading daily-frequency and
        /// leaves DailyFrequency null.
        /// </summary>
        public int RefId = -1;
        /// <summary>
        /// 执行计划
        /// </summary>
        public DailyFrequency DailyFrequency;
    }
}
