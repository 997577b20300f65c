/*
 * Computes the next run of a task that repeats every N days inside a daily time window. Init must
 * run first: it reads the exe-cycle child's repeat-interval and its daily-frequency element. That
 * DailyFrequency supplies the window start and the next slot within a day. The result depends on
 * whether the task state context already holds a next action time, and on whether DailyFrequency
 * reports the current time as past the day's window.
 */
using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{

    public class DailyStrategyForCycle : BaseDailyStrategy
    {
        private int _repeatInterval = 1;
        DailyFrequency _dailyFrequency;

        public override void Init(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
        {
            base.Init(planStrategyNode, taskStateContext);
            _InternalInit();
        }

        private void _InternalInit()
        {
            // A missing exe-cycle element or repeat-interval attribute throws
            // NullReferenceException, and a non-numeric interval throws FormatException.
            XmlElement exeCyclEle = (XmlElement)_planStrategyNode.SelectSingleNode("exe-cycle");

            this._repeatInterval = int.Parse(exeCyclEle.Attributes["repeat-interval"].Value);
            XmlNode dailyFrequencyNode = exeCyclEle.SelectSingleNode("daily-frequency");
            _dailyFrequency = new DailyFrequency(dailyFrequencyNode);
        }

        public override DateTime ComputedNextActionDateTime()
        {
            // On the first computation, a time before the window start runs today at StartAt:
            // StartAt 08:00 at 07:30 gives today at 08:00. Past the window, the run skips
            // repeat-interval days.
            if (_taskStateContext.IsNullForNextActionDateTime)
            {
                if (_taskStateContext.CurrentDateTime.TimeOfDay <= _dailyFrequency.StartAt)
                {
                    return _taskStateContext.CurrentDateTime.Date.Add(_dailyFrequency.StartAt);
                }
                else if (_dailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                {
                    DateTime tempDateTime = _taskStateContext.CurrentDateTime.Date.AddDays(_repeatInterval);
                    return tempDateTime.Add(_dailyFrequency.StartAt);
                }
                else
                {
                    return _dailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                }
            }
            else
            {
                // Later computations step from the previously planned date, not from today. With
                // interval 3, an overtime run planned for day D moves to day D+3 at StartAt.
                DateTime tempDateTime = _taskStateContext.NextActionDateTime.Date;
                if (_dailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                {
                    tempDateTime = tempDateTime.AddDays(_repeatInterval);
                    return tempDateTime.Add(_dailyFrequency.StartAt);
                }
                else
                {
                    return _dailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                }
            }
        }
    }
}
