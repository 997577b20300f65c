/*
 * Holds one weekday entry of a plan read from XML: the integer id, sequence and occur-at
 * attributes, plus an optional ref naming another entry by id. Only an entry without a
 * non-negative ref reads its own daily-frequency element; otherwise DailyFrequency stays null at
 * construction. Inside this namespace the class name hides System.DayOfWeek, so code here that
 * means the enum writes it in full.
 */
using System;
using System.Xml;
namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 工作日对象
    /// </summary>
    public class DayOfWeek
    {
        public DayOfWeek(XmlElement weekDayEle)
        {
            // A missing id, sequence or occur-at attribute throws NullReferenceException, and a
            // non-numeric value throws FormatException.
            this.Id = int.Parse(weekDayEle.Attributes["id"].Value);
            this.SequenceForMonth = int.Parse(weekDayEle.Attributes["sequence"].Value);
            OccurAt = int.Parse(weekDayEle.Attributes["occur-at"].Value);
            XmlAttribute refAtt = weekDayEle.Attributes["ref"];
            if (refAtt != null)
            {
                RefId = int.Parse(refAtt.Value);
            }
            if (RefId < 0)
            {
                XmlNode dailyFrequencyNode = weekDayEle.SelectSingleNode("daily-frequency");
                if (dailyFrequencyNode != null)
                    this.DailyFrequency = new DailyFrequency(dailyFrequencyNode);
            }
        }
        /// <summary>
        /// 从xml中读出的ID
        /// </summary>
        public int Id;
        /// <summary>
        /// 第几个
        /// </summary>        
        public int SequenceForMonth = 1;
        public int OccurAt;
        /// <summary>
        /// 引用的对象
        /// </summary>
        public int RefId = -1;
        /// <summary>
        /// 执行计划
        /// </summary>
        public DailyFrequency DailyFrequency;
    }
}
