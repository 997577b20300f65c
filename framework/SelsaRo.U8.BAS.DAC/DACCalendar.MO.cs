using System;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The working days of the calendars, as the production orders count them.</summary>
    public partial class DACCalendar
    {
        /// <summary>The working days from sDate to eDate, both included, in the calendar.</summary>
        public int GetCalDaysByDate(int calendarId, DateTime sDate, DateTime eDate)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@SDate", sDate);
            parameters.Add("@EDate", eDate);
            parameters.Add("@CalendarId", calendarId);
            return Convert.ToInt32(_ExecuteScalar("BAS", "SQLCCalendar", "GetCalDaysByDate", EnumSqlFunctionType.Select, parameters));
        }

        /// <summary>The working days from sDate to eDate, both included, in the system calendar.</summary>
        public int GetDaysByDate(DateTime sDate, DateTime eDate)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@SDate", sDate);
            parameters.Add("@EDate", eDate);
            return Convert.ToInt32(_ExecuteScalar("BAS", "SQLCCalendar", "GetDaysByDate", EnumSqlFunctionType.Select, parameters));
        }

        /// <summary>The place (Seq) of the date in the calendar; -1 when the calendar has no such day.</summary>
        public int GetCalDateSeqByDate(int calendarId, DateTime date)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@id", calendarId);
            parameters.Add("@wkDate", date.Date);
            object seq = _ExecuteScalar("BAS", "SQLCCalendar", "GetCalDateSeqByDate", EnumSqlFunctionType.Select, parameters);
            return seq == null || seq == DBNull.Value ? -1 : Convert.ToInt32(seq);
        }

        /// <summary>The working day at the place (Seq) of the calendar; null when that day is not worked.</summary>
        public DateTime? GetCalWorkDate(int calendarId, int seq)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@id", calendarId);
            parameters.Add("@cnt", seq);
            object date = _ExecuteScalar("BAS", "SQLCCalendar", "GetCalWorkDate", EnumSqlFunctionType.Select, parameters);
            return date == null || date == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(date);
        }
    }
}
