/*
 * Calendar services. The BFCalendar methods map named parameter values onto BOCalendar queries and
 * removal, each on a new business object from _NewBO, with the answer handed to _Return.
 * BFCalendarProcess builds a calendar from seven weekday hour values. In every method _NewBO runs,
 * and so unwraps the parameter, before any key is read.
 */
using System;
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>
    /// The working days of the calendars ("nDate" moved by "Offset" or back by "LeadTime", the
    /// days from "SDate" to "EDate") and the calendars by id ("CalendarId").
    /// </summary>
    public partial class BFCalendar
    {
        public IServiceReturn GetWorkDateByOffset(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).GetWorkDateByOffset((DateTime)param["nDate"], (int)param["Offset"]));
        }

        public IServiceReturn GetCalWorkDateByOffset(IQueryParameterBase param)
        {
            // Adds CalendarId to the nDate and Offset of GetWorkDateByOffset and calls
            // GetCalWorkDate, whose name lacks the ByOffset of this method.
            return _Return(param, _NewBO<BOCalendar>(param).GetCalWorkDate((int)param["CalendarId"], (DateTime)param["nDate"], (int)param["Offset"]));
        }

        public IServiceReturn GetWorkDateByLeadtime(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).GetWorkDateByLeadtime((DateTime)param["nDate"], (int)param["LeadTime"]));
        }

        public IServiceReturn GetDaysByDate(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).GetDaysByDate((DateTime)param["SDate"], (DateTime)param["EDate"]));
        }

        public IServiceReturn GetCalDaysByDate(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).GetCalDaysByDate((int)param["CalendarId"], (DateTime)param["SDate"], (DateTime)param["EDate"]));
        }

        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            // GetDaysByDate and GetCalDaysByDate read SDate and EDate, but this method reads sDate
            // and eDate in lower case.
            return _Return(param, _NewBO<BOCalendar>(param).LoadById((int)param["CalendarId"], (DateTime)param["sDate"], (DateTime)param["eDate"]));
        }

        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).LoadData((int)param["CalendarId"]));
        }

        public IServiceReturn LoadCodeDesc(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).LoadCodeDesc((int)param["CalendarId"]));
        }

        public IServiceReturn DeleteCalendar(IQueryParameterBase param)
        {
            // Reads only CalendarId; what the removal returns is handed to _Return as it is.
            return _Return(param, _NewBO<BOCalendar>(param).DeleteCalendar((int)param["CalendarId"]));
        }

        public IServiceReturn GetMinDate(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).GetMinDate((int)param["CalendarId"]));
        }

        public IServiceReturn GetMaxDate(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).GetMaxDate((int)param["CalendarId"]));
        }

        public IServiceReturn GetNoWorkDays(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOCalendar>(param).GetNoWorkDays((int)param["CalendarId"]));
        }
    }

    /// <summary>
    /// Makes the days of a calendar from the hours of each weekday ("calCode", "calDesc", "sDate",
    /// "eDate", "wkHour1" (Sunday) to "wkHour7", "replaceFlag").
    /// </summary>
    public class BFCalendarProcess : BFBasObject
    {
        public IServiceReturn SetCalendar(IQueryParameterBase param)
        {
            // Created first so that the parameter is unwrapped before the hour values and the
            // other keys are read.
            BOCalendar bo = _NewBO<BOCalendar>(param);
            decimal[] wkHours = new decimal[7];
            // Key wkHour(i + 1) fills index i: for i = 0 the value of wkHour1 lands in wkHours[0],
            // and for i = 6 wkHour7 lands in wkHours[6]. Each value must be a boxed decimal. A
            // boxed int or double makes the unboxing throw, and so does a null.
            for (int i = 0; i < 7; i++) wkHours[i] = (decimal)param["wkHour" + (i + 1)];
            // replaceFlag must be a boxed byte, and the two dates boxed DateTime values, for the
            // same unboxing reason.
            return _Return(param, bo.SetCalendar((string)param["calCode"], (string)param["calDesc"], (DateTime)param["sDate"], (DateTime)param["eDate"], wkHours, (byte)param["replaceFlag"]));
        }
    }
}
