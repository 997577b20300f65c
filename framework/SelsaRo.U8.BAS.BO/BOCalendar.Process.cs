using System;
using System.Data;
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>The calendars by id: loaded, saved, made from weekly hours, numbered and deleted.</summary>
    public partial class BOCalendar
    {
        /// <summary>The calendar with its days from sDate to eDate.</summary>
        public CalendarDs LoadById(int calendarId, DateTime sDate, DateTime eDate)
        {
            CalendarDs ds = new CalendarDs();
            __NewDAC().RetrieveById(ds, calendarId, sDate, eDate);
            return ds;
        }

        /// <summary>The calendar with all its days.</summary>
        public CalendarDs LoadData(int calendarId)
        {
            CalendarDs ds = new CalendarDs();
            __NewDAC().RetrieveAll(ds, calendarId);
            return ds;
        }

        /// <summary>The calendar's code and description, without its days.</summary>
        public CalendarDs LoadCodeDesc(int calendarId)
        {
            CalendarDs ds = new CalendarDs();
            __NewDAC().Fill(ds, "Calendar", "Calendar", "@CalendarId", calendarId);
            return ds;
        }

        /// <summary>The first day of the calendar; DateTime.MinValue when it has none.</summary>
        public DateTime GetMinDate(int calendarId)
        {
            return Convert.ToDateTime(__NewDAC().GetValue("GetMinDate", "@CalendarId", calendarId));
        }

        public DateTime GetMaxDate(int calendarId)
        {
            return Convert.ToDateTime(__NewDAC().GetValue("GetMaxDate", "@CalendarId", calendarId));
        }

        /// <summary>The days of the calendar without working hours (table CalendarDetail).</summary>
        public DataSet GetNoWorkDays(int calendarId)
        {
            return __NewDAC().Retrieve<DataSet>("CalendarDetail", "GetNoWorkDays", "@CalendarId", calendarId);
        }

        /// <summary>Deletes the calendar with its days.</summary>
        public bool DeleteCalendar(int calendarId)
        {
            __NewDAC().Execute("DeleteAll", "@CalendarId", calendarId);
            return true;
        }

        /// <summary>Writes the changes of the calendar and its days; none without a calendar.</summary>
        public CalendarDs SaveCalendar(CalendarDs ds)
        {
            if (ds != null)
            {
                __NewDAC().Save(ds);
            }
            return ds;
        }

        /// <summary>
        /// Makes (or, with the replace flag, remakes) the days of the calendar of the code from sDate
        /// to eDate with the hours of each weekday (Sunday first).
        /// </summary>
        public bool SetCalendar(string calCode, string calDesc, DateTime sDate, DateTime eDate, decimal[] wkHours, byte replaceFlag)
        {
            __NewProcessDAC().GenCalendar(calCode, calDesc, sDate, eDate, wkHours, replaceFlag != 0);
            return true;
        }

        /// <summary>Numbers the days of the calendar from sDate to eDate again.</summary>
        public bool SetCalendarSeq(int calendarId, DateTime sDate, DateTime eDate)
        {
            __NewProcessDAC().Execute("GenCalendarSeq", "@v_id", calendarId, "@v_sdate", sDate, "@v_edate", eDate);
            return true;
        }

        private DACBasProcess __NewProcessDAC()
        {
            return _DAC<DACBasProcess>();
        }
    }
}
