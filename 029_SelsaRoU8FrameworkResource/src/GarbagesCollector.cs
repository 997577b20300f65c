/*
 * Periodically unloads resource packages that have gone unused for too long, at wake-up times of
 * day read from the shared XML configuration. The constructor reads the over-hours limit and the
 * wake list once, and hooks the timer. Run arms a one-shot timer for the next wake time. When the
 * timer fires, the elapsed handler disables the timer, runs Collect, and calls Run again, so each
 * wake-up schedules the following one. Collect walks the cache list it shares with ResourcePackage
 * under the list's SyncRoot. Stop sets a flag that every entry point checks and tears the timer
 * down.
 */
using System;
using System.Collections;
using System.Timers;
using System.Runtime.InteropServices;
using System.Xml;

namespace SelsaRo.U8.Framework.Resource {
    [ComVisible(false)]
    public class WakeupInfo {
        public int Hour = 0;
        public int Minute = 0;
    }

    /// <summary>
    /// 资源缓冲垃圾回收机制
    /// </summary>
    [ComVisible(false)]
    public class GarbagesCollector {
        private IList _resCache;
        private bool _stoped;
        private ArrayList _wakeCollsForDay = new ArrayList();
        private System.Timers.Timer _garbagesCollectTimer = new System.Timers.Timer();
        // 改为通过配置文件读取垃圾包失效参数
        private int _overHours = 5;

        private GarbagesCollector() {
            // do nothing!
        }

        /// <summary>
        /// The cache list is shared with the packages themselves, and it is held by reference
        /// rather than copied. Collect and Run therefore see packages added after construction. The
        /// timer stays disabled until Run finds a wake time.
        /// </summary>
        public GarbagesCollector(IList resCache) {
            _resCache = resCache;
            InitGarbagesCollectStrategy();
            _garbagesCollectTimer.Enabled = false;
            _garbagesCollectTimer.Elapsed += new ElapsedEventHandler(GarbagesCollect_Elapsed);
        }

        /// <summary>
        /// Expects configuration/garbagesCollect/day elements, with an optional "over" attribute in
        /// hours and child wake elements whose "at" attribute is written as hour:minute. Any
        /// missing or unparsable value is skipped silently, and the defaults stay in place.
        /// </summary>
        private void InitGarbagesCollectStrategy() {            
            XmlNode garbageCollectNode = ResSrvCommon.GetGarbagesCollectNode();
            if (garbageCollectNode != null) {
                foreach (XmlNode subNode in garbageCollectNode.ChildNodes) {
                    if (subNode.NodeType == XmlNodeType.Element) {
                        switch (subNode.LocalName) {
                            // If several day elements are present, the last valid "over" value
                            // wins. Their wake times all accumulate in the same list.
                            case "day":
                                XmlAttribute attribV1 = subNode.Attributes["over"];
                                if (attribV1 != null)
                                {
                                    string v1 = attribV1.Value;
                                    if (v1 != null && v1.Length > 0)
                                    {                                        
                                        try
                                        {
                                            // A non-numeric value leaves _overHours at its default
                                            // of 5.
                                            _overHours = int.Parse(v1);
                                        }
                                        catch
                                        {                                         
                                            
                                        }
                                    }
                                }
                                foreach (XmlNode dayNode in subNode.ChildNodes) {
                                    if (dayNode.NodeType == XmlNodeType.Element && dayNode.LocalName == "wake") {
                                        XmlAttribute attribV2 = dayNode.Attributes["at"];
                                        if (attribV2 != null)
                                        {
                                            string v2 = attribV2.Value;
                                            if (v2 != null && v2.Length > 0)
                                            {
                                                // Splits the value on colons and uses the first two
                                                // parts. For example, "2:30" gives 02:30, and
                                                // "1:2:3" is read as 01:02. A value such as "3" has
                                                // only one part and is dropped.
                                                string[] wakeTime = v2.Split(':');
                                                if (wakeTime.Length >= 2)
                                                {
                                                    try
                                                    {
                                                        WakeupInfo info = new WakeupInfo();
                                                        info.Hour = int.Parse(wakeTime[0]);
                                                        info.Minute = int.Parse(wakeTime[1]);
                                                        // Times outside 0..23 hours or 0..59 minutes, such
                                                        // as "25:00", are discarded rather than clamped.
                                                        if (info.Hour >= 0 && info.Hour <= 23 && info.Minute >= 0 && info.Minute <= 59)
                                                        {
                                                            try
                                                            {
                                                                _wakeCollsForDay.Add(info);
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }                                               
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Does nothing if the cache is empty or no wake time was configured. In that case the
        /// timer stays off until something calls Run again.
        /// </summary>
        public void Run()
        {
            if (_stoped)
                return;

            if (_resCache != null && _resCache.Count > 0 && _wakeCollsForDay.Count > 0)
            {
                // The interval is counted in minutes. For any non-empty wake list it comes out at
                // one minute or more, which is why the positive check admits it.
                int minuteToWakeup = GetMinInterval();
                if (minuteToWakeup > 0)
                {
                    _garbagesCollectTimer.Enabled = true;
                    // Converts minutes to milliseconds. For example, 165 minutes becomes 9,900,000
                    // ms.
                    _garbagesCollectTimer.Interval = minuteToWakeup * 60 * 1000;
                }
            }
        }

        /// <summary>
        /// Returns the minutes until the next wake time. For a wake time later today, take the
        /// example of 10:15 now with a wake at 13:00, which gives 165. If no wake time is left
        /// today, it falls back to the earliest wake time tomorrow.
        /// </summary>
        private int GetMinInterval() {
            DateTime tmpCurDateTime = DateTime.Now;
            int interval = GetInterval(tmpCurDateTime);
            // A negative result means no wake time lies strictly after the current minute today.
            if (interval < 0) {
                int mns = -1;
                int itrvl = GetMinMinute();
                // Just after midnight, it tries wake times later in hour zero before rolling over.
                // When GetInterval has already found none, this branch ends in the same next-day
                // formula as the else branch.
                if (tmpCurDateTime.Hour == 0) {
                    mns = itrvl - tmpCurDateTime.Minute;
                    if (mns <= 0) {
                        mns = GetMinMinute(tmpCurDateTime.Minute);
                        if (mns <= 0) {
                            mns = (24 - tmpCurDateTime.Hour) * 60 + itrvl - tmpCurDateTime.Minute;
                        }
                    }
                } else {
                    // Minutes left in today plus the earliest wake offset. For example, at 22:30
                    // with an earliest wake of 02:00 (120 minutes): (24-22)*60 + 120 - 30 = 210
                    // minutes.
                    mns = (24 - tmpCurDateTime.Hour) * 60 + itrvl - tmpCurDateTime.Minute;
                }
                return mns;
            } else {
                return interval;
            }
        }

        //计算与当前时间相隔的最近的唤醒时间点(minute)
        private int GetInterval(DateTime currentDt) {
            // Both times are converted to minutes since midnight. Only wake times strictly later
            // count, so a wake time equal to the current minute is treated as tomorrow's.
            int minInterval = -1;
            foreach (object wi in _wakeCollsForDay) {
                WakeupInfo info = wi as WakeupInfo;
                int currentMns = currentDt.Hour * 60 + currentDt.Minute;
                int wakeupMns = info.Hour * 60 + info.Minute;

                int interval = wakeupMns - currentMns;
                if (interval > 0) {
                    if (minInterval < 0) {
                        minInterval = interval;
                    } else {
                        if (interval < minInterval) {
                            minInterval = interval;
                        }
                    }
                }
            }
            return minInterval;
        }

        /// <summary>
        /// Returns the earliest wake time as minutes since midnight. For example, wakes at 02:00
        /// and 13:00 give 120. An empty list gives -1.
        /// </summary>
        private int GetMinMinute() {
            int minMinute = -1;
            foreach (object wi in _wakeCollsForDay) {
                WakeupInfo info = wi as WakeupInfo;
                int wakeupMns = info.Hour * 60 + info.Minute;
                if (minMinute < 0) {
                    minMinute = wakeupMns;
                } else {
                    if (wakeupMns < minMinute) {
                        minMinute = wakeupMns;
                    }
                }
            }
            return minMinute;
        }

        /// <summary>
        /// Like GetInterval, but it compares against a bare minute count. At hour zero that count
        /// equals minutes since midnight.
        /// </summary>
        private int GetMinMinute(int minute) {
            int minMinute = -1;
            foreach (object wi in _wakeCollsForDay) {
                WakeupInfo info = wi as WakeupInfo;
                int wakeupMns = info.Hour * 60 + info.Minute;
                int interval = wakeupMns - minute;
                if (interval > 0) {
                    if (minMinute < 0) {
                        minMinute = interval;
                    } else {
                        if (interval < minMinute) {
                            minMinute = interval;
                        }
                    }
                }
            }
            return minMinute;
        }

        /// <summary>
        /// Disabling the timer first makes each wake fire one collection. Run then re-arms it for
        /// the next wake time, if the cache still has entries.
        /// </summary>
        private void GarbagesCollect_Elapsed(Object sender, ElapsedEventArgs e) {
            _garbagesCollectTimer.Enabled = false;
            if (_stoped)
                return;

            Collect();
            Run();
        }

        /// <summary>
        /// Packages are unloaded on background threads via AsyncUnLoad. A package can therefore
        /// still report IsLoaded for a short time after this pass.
        /// </summary>
        private void Collect() {
            if (_stoped)
                return;

            if (_resCache != null && _resCache.Count > 0) {
                ResSrvCommon.WriteResLog("需要回收的垃圾包" + _resCache.Count.ToString() + "条");
                try {
                    // Locks the shared list's SyncRoot, the same lock PushToCacheThread in
                    // ResourcePackage takes before adding. This keeps the enumeration from running
                    // while a package is being inserted.
                    lock (_resCache.SyncRoot) {
                        foreach (object obj in _resCache) {
                            ResourcePackage pkg = obj as ResourcePackage;
                            if (pkg != null && pkg.IsLoaded) {
                                TimeSpan ts = DateTime.Now - pkg.AccessTimeLamp;
                                // Compares the idle time in hours with the configured limit. For
                                // example, with _overHours of 5, a package last read 6 hours ago
                                // is unloaded, and one read 4 hours ago is kept.
                                if (ts.TotalHours >= _overHours) {
                                    pkg.AsyncUnLoad();
                                }
                            }
                        }
                    }
                } catch (System.Exception e) {
                    ResSrvCommon.WriteResLog(e.Message + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// The stop flag is set before the timer is closed. A tick already in progress returns
        /// early instead of collecting or re-arming.
        /// </summary>
        public void Stop() {
            try {
                _stoped = true;
                _garbagesCollectTimer.Enabled = false;
                _garbagesCollectTimer.Elapsed -= new ElapsedEventHandler(GarbagesCollect_Elapsed);
                _garbagesCollectTimer.Close();
                _wakeCollsForDay.Clear();
            } catch (System.Exception e) {
                string msg = "停止垃圾回收策略失败!" + e.Message + e.StackTrace;
                ResSrvCommon.WriteResLog(msg);
            }
        }
    }
}
