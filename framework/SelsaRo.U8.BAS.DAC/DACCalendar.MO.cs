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
    }
}
