using System;
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>A work calendar: looked up by its code, its days loaded for a date range.</summary>
    public partial class BOCalendar : BusinessObject
    {
        private DACCalendar __NewDAC()
        {
            return _DAC<DACCalendar>();
        }

        /// <summary>The id of the calendar of the code; below 1 when there is none.</summary>
        public int GetCalendarIdByCode(string code)
        {
            return __NewDAC().GetCalendarIdByCode(code);
        }

        public string GetCalendarDescription(string code)
        {
            return __NewDAC().GetDescription(code);
        }

        /// <summary>The calendar of the code with its days from sDate to eDate; null when there is no such calendar.</summary>
        public CalendarDs LoadByCode(string code, DateTime sDate, DateTime eDate)
        {
            DACCalendar dac = __NewDAC();
            int calendarId = dac.GetCalendarIdByCode(code);
            if (calendarId < 1)
            {
                return null;
            }
            CalendarDs ds = new CalendarDs();
            dac.RetrieveById(ds, calendarId, sDate, eDate);
            return ds;
        }
    }
}
