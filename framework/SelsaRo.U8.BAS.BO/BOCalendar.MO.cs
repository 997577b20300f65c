using System;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The working days of the calendars, as the production orders count them.</summary>
    public partial class BOCalendar
    {
        public int GetCalDaysByDate(int calendarId, DateTime sDate, DateTime eDate)
        {
            return __NewDAC().GetCalDaysByDate(calendarId, sDate, eDate);
        }

        public int GetDaysByDate(DateTime sDate, DateTime eDate)
        {
            return __NewDAC().GetDaysByDate(sDate, eDate);
        }

        /// <summary>
        /// The date offset working days from the date in the calendar (back for a negative offset);
        /// the date itself when the calendar does not hold it or has no working day there.
        /// </summary>
        public DateTime GetCalWorkDate(int calendarId, DateTime date, int offset)
        {
            int seq = __NewDAC().GetCalDateSeqByDate(calendarId, date);
            if (seq < 0) return date;
            DateTime? workDate = __NewDAC().GetCalWorkDate(calendarId, seq + offset);
            return workDate ?? date;
        }
    }
}
