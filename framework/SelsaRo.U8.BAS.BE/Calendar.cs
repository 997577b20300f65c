/*
 * A calendar header entity bound to the first Calendar row of a CalendarDs. It exposes a code and
 * a description that are read and written through the base property accessors.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>A work calendar header: code and description (a Calendar row of a CalendarDs).</summary>
    [Serializable]
    public class Calendar : BusinessEntity
    {
        public Calendar(CalendarDs ds)
            : base("Calendar", ds)
        {
            // An empty table gets a new row here, so _Init always has a row 0 to bind.
            if (ds.Calendar.Rows.Count == 0) ds.Calendar.Rows.Add(ds.Calendar.NewRow());
            // Only the first row is bound. Any other rows in the table are ignored.
            _Init(ds.Calendar.Rows[0]);
        }

        public string CalendarCode
        {
            get { return (string)_GetPropertyValue("CalendarCode"); }
            set { _SetProperty("CalendarCode", value); }
        }

        public string Description
        {
            get { return (string)_GetPropertyValue("Description"); }
            set { _SetProperty("Description", value); }
        }
    }
}
