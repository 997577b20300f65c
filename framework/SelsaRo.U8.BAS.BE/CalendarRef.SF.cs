using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The work calendars by id, or by code (FoundInBuffer).</summary>
    public partial class CalendarRef
    {
        public CalendarRefItem this[int calendarId]
        {
            get { return (CalendarRefItem)_GetItem(calendarId); }
        }

        public bool IsValidRefItem(CalendarRefItem item)
        {
            return item != null;
        }

        /// <summary>The calendar of the code, from the cache when it was read before; null when there is none.</summary>
        public CalendarRefItem FoundInBuffer(string calendarCode)
        {
            return (CalendarRefItem)_GetItem(calendarCode);
        }

        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            if (key is int)
                row = RefRows.First(BASExecutor.BFCalendar_LoadCodeDesc((int)key, this));
            else if (key is string)
            {
                int id = BASExecutor.BFCalendar_GetCalendarIdByCode((string)key, this);
                row = id > 0 ? RefRows.First(BASExecutor.BFCalendar_LoadCodeDesc(id, this)) : null;
            }
            return row == null ? null : new CalendarRefItem(row);
        }
    }

    /// <summary>A work calendar: id, code and description.</summary>
    public partial class CalendarRefItem
    {
        public int CalendarId
        {
            get { return RefRows.Int(DataRow, "CalendarId"); }
        }

        public string CalendarCode
        {
            get { return RefRows.Text(DataRow, "CalendarCode"); }
        }

        public string Description
        {
            get { return RefRows.Text(DataRow, "Description"); }
        }
    }
}
