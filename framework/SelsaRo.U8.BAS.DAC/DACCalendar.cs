using System;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The work calendars (bas_calendar) and their days (bas_calendardetail).</summary>
    public partial class DACCalendar : DACBasObject
    {
        public DACCalendar()
            : base("SQLCCalendar")
        {
        }

        /// <summary>The id of the calendar of the code; -1 when there is none.</summary>
        public int GetCalendarIdByCode(string code)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@code", code);
            object id = _ExecuteScalar("BAS", "SQLCCalendar", "GetCalendarIdByCode", EnumSqlFunctionType.Select, parameters);
            return id == null || id == DBNull.Value ? -1 : Convert.ToInt32(id);
        }

        /// <summary>The description of the calendar of the code; null when there is none.</summary>
        public string GetDescription(string code)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@CalendarCode", code);
            object description = _ExecuteScalar("BAS", "SQLCCalendar", "GetDescription", EnumSqlFunctionType.Select, parameters);
            return description == null || description == DBNull.Value ? null : (string)description;
        }

        /// <summary>Fills the calendar and its days from sDate to eDate; the number of calendars found.</summary>
        public int RetrieveById(CalendarDs ds, int calendarId, DateTime sDate, DateTime eDate)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@CalendarId", calendarId);
            int count = _Fill(ds, "Calendar", "BAS", "SQLCCalendar", "Calendar", EnumSqlFunctionType.Select, parameters);
            parameters.Add("@sDate", sDate);
            parameters.Add("@eDate", eDate);
            _Fill(ds, "CalendarDetail", "BAS", "SQLCCalendar", "CalendarDetail", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>Fills the calendar and all its days; the number of calendars found.</summary>
        public int RetrieveAll(CalendarDs ds, int calendarId)
        {
            int count = Fill(ds, "Calendar", "Calendar", "@CalendarId", calendarId);
            Fill(ds, "CalendarDetail", "SelectCalendarDetail_ALL", "@CalendarId", calendarId);
            return count;
        }

        /// <summary>Writes the changed calendars and days: removed days and calendars first, then calendars and days.</summary>
        public void Save(CalendarDs ds)
        {
            _Persist(ds, "CalendarDetail", "BAS", "SQLCCalendar", "CalendarDetail", EnumSqlFunctionType.Delete);
            _Persist(ds, "Calendar", "BAS", "SQLCCalendar", "Calendar", EnumSqlFunctionType.Delete);
            _Persist(ds, "Calendar", "BAS", "SQLCCalendar", "Calendar", EnumSqlFunctionType.Insert);
            _Persist(ds, "CalendarDetail", "BAS", "SQLCCalendar", "CalendarDetail", EnumSqlFunctionType.Insert);
        }
    }
}
