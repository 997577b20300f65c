/*
 * Reads a daily schedule from an XML node and answers when a task should next run within a day and
 * whether that day's window has passed. The node's type attribute picks the mode: exe-sequence
 * keeps a sorted set of fixed times, and every other value is read as exe-cycle, a repeat interval
 * in hours, minutes or seconds with an optional duration-time window. The constructor parses
 * everything once. The properties, GetNextTime and IsOvertime then branch on the stored mode
 * string. In cycle mode IsOvertime calls GetNextTime and compares the result with the current day
 * and the end time.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public class DailyFrequency
    {
        /// <summary>
        /// Daily window for cycle mode, read from duration-time. When that element is absent both
        /// values stay at their default of zero.
        /// </summary>
        TimeSpan _startAt;
        TimeSpan _endAt;
        /// <summary>
        /// Sequence-mode time points, keyed by parsed time and sorted ascending, each holding its
        /// original text. SortedList.Add throws ArgumentException when two occur-at values parse to
        /// the same time, such as 8:00 and 08:00.
        /// </summary>
        SortedList<TimeSpan,string> _timePoints = new SortedList<TimeSpan, string>();
        /// <summary>
        /// Original text of the latest and earliest time points, parsed again by EndAt and StartAt
        /// in sequence mode.
        /// </summary>
        string _maxTimePoint="";
        string _minTimePoint = "";
        string _sType = "";
        /// <summary>
        /// Compared case-sensitively with hour, minute and second. In GetNextTime any other value
        /// adds no interval.
        /// </summary>
        string _intervalType = "hour";
        int _intervalValue = 1;
        bool _durationLimit = true;

        public DailyFrequency(XmlNode dailyFrequencyNode)
        {
            _Init(dailyFrequencyNode);
        }

        void _Init(XmlNode dailyFrequencyNode)
        {
            //初始化DailyFrequency
            _sType = dailyFrequencyNode.Attributes["type"].Value.ToLower();

            XmlElement exeEle;
            if (_sType == "exe-sequence")
            {
                exeEle = dailyFrequencyNode.SelectSingleNode("exe-sequence") as XmlElement;
                _InitSeveralPolicy(exeEle);
                return;
            }

            //按循环间隔执行模式 exe-cycle
            exeEle = dailyFrequencyNode.SelectSingleNode("exe-cycle") as XmlElement;

            XmlAttribute srcAtrrEle = exeEle.Attributes["time-unit"];
            _intervalType = srcAtrrEle.Value;

            XmlAttribute srcAtrrValue = exeEle.Attributes["repeat-interval"];
            _intervalValue = int.Parse(srcAtrrValue.Value);

            //非「基于全天模式」也非「不设置任何时间限制模式」才设置起止时间
            XmlNode durationTimeEle = exeEle.SelectSingleNode("duration-time");
            // Without duration-time the window is unlimited and _startAt and _endAt keep their
            // zero value.
            if (durationTimeEle == null)
            {
                _durationLimit = false;
                return;
            }
            else
                _durationLimit = true;

            //按循环间隔执行模式下设置每天的开始和结束时间，缺省为00:00至23:59
            XmlNode srcdurationTimeEle = durationTimeEle.SelectSingleNode("start-at");
            // A missing or empty start-at or end-at falls back to a full day, 00:00:00 to
            // 23:59:59.
            if (srcdurationTimeEle == null || string.IsNullOrEmpty(srcdurationTimeEle.InnerXml))
                _startAt = new TimeSpan(0, 0, 0);
            else
                _startAt = TimeSpan.Parse(srcdurationTimeEle.InnerXml);


            srcdurationTimeEle = durationTimeEle.SelectSingleNode("end-at");
            if (srcdurationTimeEle == null || string.IsNullOrEmpty(srcdurationTimeEle.InnerXml))
                _endAt = new TimeSpan(23, 59, 59);
            else
                _endAt = TimeSpan.Parse(srcdurationTimeEle.InnerXml);
            
        }

        void _InitSeveralPolicy(XmlElement exeSeveralEle)
        {
            _timePoints.Clear();
            //按时间点， exe-sequence
            XmlNodeList timePointEles = exeSeveralEle.SelectNodes("time-point");
            if (timePointEles.Count > 0)
            {
                string stemp;
                foreach (XmlNode timepoint in timePointEles)
                {
                    stemp = timepoint.Attributes["occur-at"].Value;
                    _timePoints.Add(TimeSpan.Parse(stemp), stemp);
                }

                if (_timePoints.Count > 0)
                {
                    // Values[0] and the last value belong to the smallest and largest keys. For
                    // example, 12:00, 08:00, 18:00 in the file give 08:00 and 18:00.
                    _minTimePoint = _timePoints.Values[0];
                    _maxTimePoint = _timePoints.Values[_timePoints.Count - 1];
                }
            }
        }

        #region Public Property
        /// <summary>
        /// True for every type other than exe-sequence, because _Init treats all such values as
        /// cycle mode.
        /// </summary>
        public bool IsCycleExe
        {
            get
            {
                if (_sType == "exe-sequence")
                    return false;
                return true;
            }
        }

        public string IntervalType
        {
            get
            {   
                return _intervalType;
            }
        }
        public int IntervalValue
        {
            get
            {
                return _intervalValue;
            }
        
        }
        public bool DurationLimit
        {
            get
            {
                return _durationLimit;
            }
        
        }
        /// <summary>
        /// IsCycleExe.ture时可用
        /// </summary>
        public TimeSpan StartAt
        {
            get
            {
                if (_sType == "exe-sequence")
                    return TimeSpan.Parse(_minTimePoint);
                return _startAt;
            }
        }

        /// <summary>
        /// IsCycleExe.ture时可用
        /// </summary>
        public TimeSpan EndAt
        {
            get
            {
                if (_sType == "exe-sequence")
                    return TimeSpan.Parse(_maxTimePoint);
                return _endAt;
            }
        }
        #endregion

        public bool IsOvertime(DateTime currentTime)
        {
            if (_sType == "exe-sequence")
            {
                // The sequence is over only once the time of day passes the last point. At exactly
                // the last point it is not yet over.
                if (currentTime.TimeOfDay > EndAt)
                    return true;

                return false;
            }

            // In cycle mode, a next run on a later day means the day is over, and a next run on an
            // earlier day means it is not.
            DateTime tempCurrentTime = currentTime.Date;
            DateTime tempNextActionTime = GetNextTime(currentTime);
            if (tempNextActionTime.Date > tempCurrentTime)
                return true;
            if (tempNextActionTime.Date < tempCurrentTime)
                return false;

            if (_intervalType == "hour")
            {
                // Only hours are compared, so with an end of 17:30 a next run at 17:45 still
                // counts as in time.
                if (tempNextActionTime.Hour <= _endAt.Hours)
                    return false;
                else
                    return true;
            }
            else if (_intervalType == "minute")
            {
                // Hour and then minute are compared and seconds are ignored, so an end of 17:30:00
                // with a next run at 17:30:50 is in time.
                if (tempNextActionTime.Hour > _endAt.Hours)
                    return true;
                if (tempNextActionTime.Hour < _endAt.Hours)
                    return false;
                if (tempNextActionTime.Minute <= _endAt.Minutes)
                    return false;
                else
                    return true;
            }
            else if (_intervalType == "second")
            {
                // Hour, minute and second are compared in turn.
                if (tempNextActionTime.Hour > _endAt.Hours)
                    return true;
                if (tempNextActionTime.Hour < _endAt.Hours)
                    return false;

                if (tempNextActionTime.Minute > _endAt.Minutes)
                    return true;
                if (tempNextActionTime.Minute < _endAt.Minutes)
                    return false;

                if (tempNextActionTime.Second <= _endAt.Seconds)
                    return false;
                else
                    return true;

            }
            else
            {
                // Unrecognised units compare the whole time of day.
                if (tempNextActionTime.TimeOfDay <= _endAt)
                    return false;
                else
                    return true;
            }

        }

        public DateTime GetNextTime(DateTime currentTime)
        {
            if (_sType == "exe-sequence")
            {

                //SortedList没有高效的inex搜索算法
                foreach (TimeSpan ts in _timePoints.Keys)
                {
                    // The point must be strictly later. With points 08:00 and 12:00, at 11:59 the
                    // result is today at 12:00, while at 12:00 no point qualifies and the
                    // exception is thrown.
                    if (ts > currentTime.TimeOfDay)
                    {
                        return currentTime.Date.Add(ts);
                    }

                }

                throw new OvertimeException("the day's task is over!");

            }
            else
            {
                DateTime tempCurrentTime = currentTime;
                // Before the window opens, the next run is today's start time rather than now plus
                // an interval. The end of the window is not checked here, since IsOvertime does
                // that.
                if (tempCurrentTime.TimeOfDay < _startAt)
                    return tempCurrentTime.Date.Add(_startAt);

                if (_intervalType == "hour")
                    tempCurrentTime = tempCurrentTime.AddHours((double)(_intervalValue));
                else if (_intervalType == "minute")
                    tempCurrentTime = tempCurrentTime.AddMinutes((double)(_intervalValue));
                else if (_intervalType == "second")
                    //因为在十秒内执行没有意义，所以定期任务至少,5秒后执行
                    tempCurrentTime = tempCurrentTime.AddSeconds((double)(_intervalValue + 5));

                // With an unrecognised unit currentTime comes back unchanged. Additions can roll
                // past midnight, which IsOvertime reads as the day being over.
                return tempCurrentTime;
            }

        }

    }



}
