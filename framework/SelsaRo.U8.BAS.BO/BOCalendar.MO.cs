using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The working days of the calendars, as the production orders count them.</summary>
    public partial class BOCalendar
    {
        /// <summary>The code of the system calendar.</summary>
        public const string SystemCalendarCode = "SYSTEM";

        public int GetCalDaysByDate(int calendarId, DateTime sDate, DateTime eDate)
        {
            return __NewDAC().GetCalDaysByDate(calendarId, sDate, eDate);
        }

        public int GetDaysByDate(DateTime sDate, DateTime eDate)
        {
            return __NewDAC().GetDaysByDate(sDate, eDate);
        }

        /// <summary>The working day offset working days from the date in the calendar (see WorkDate).</summary>
        public DateTime GetCalWorkDate(int calendarId, DateTime date, int offset)
        {
            return WorkDate(LoadData(calendarId).CalendarDetail, date, offset);
        }

        /// <summary>The working day offset working days from the date in the system calendar; the date itself when there is none.</summary>
        public DateTime GetWorkDateByOffset(DateTime date, int offset)
        {
            int calendarId = GetCalendarIdByCode(SystemCalendarCode);
            return calendarId < 1 ? date : GetCalWorkDate(calendarId, date, offset);
        }

        /// <summary>The working day a lead time of working days ends on, counted back to the date in the system calendar.</summary>
        public DateTime GetWorkDateByLeadtime(DateTime date, int leadTime)
        {
            return GetWorkDateByOffset(date, -leadTime);
        }

        /// <summary>
        /// The working day (hours above 0) offset working days from the date in the days of a
        /// calendar, back for a negative offset; the date counts as the first day, so 0, 1 and -1
        /// give the date itself, 3 the second working day after it and -3 the second before it. A date
        /// that is no working day counts from the next working day. The date itself when the days do
        /// not reach so far.
        /// </summary>
        public static DateTime WorkDate(CalendarDs.CalendarDetailDataTable days, DateTime date, int offset)
        {
            DataRow[] workDays = days.Select("WkHours > 0", "CalDate");
            int first = Array.FindIndex(workDays, delegate(DataRow day) { return (DateTime)day["CalDate"] >= date.Date; });
            int at = first + offset - Math.Sign(offset);
            return first < 0 || at < 0 || at >= workDays.Length ? date : (DateTime)workDays[at]["CalDate"];
        }
    }
}
