/*
 * Backs the monthly work-calendar query screen. It keeps a calendar code plus a year and month,
 * loads that month's calendar rows through BASExecutor into a CalendarDs, and writes them back on
 * save. Year, Month and CalendarCode must be set before _LoadData or _Save, because both build the
 * month's first and last day from __year and __month. Init fixes the edit mode, and SetCalendar
 * reads that mode to decide whether to check the code for uniqueness.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.BAS.UIP
{
    public class MP01001 : DPQuery
    {
        /// <summary>
        /// Dataset filled by _LoadData and sent back whole by _Save; the detail accessor reads it,
        /// so it is null until a load has run.
        /// </summary>
        CalendarDs __ds;
        int __year;
        int __month;
        string __calendarCode;
        string __desc;

        /// <summary>
        /// Set only by Init; SetCalendar treats the value 1 as the add-new case.
        /// </summary>
        int __editMode;

        public MP01001()
            : base(ConstDef.ModuleName)
        {
        }

        /// <summary>
        /// Converted with Convert.ToInt32, so an empty or non-numeric string throws
        /// FormatException, and a null string stores 0, which later makes the DateTime constructor
        /// throw.
        /// </summary>
        public string Year
        {
            get
            {
                return __year.ToString();
            }
            set
            {
                __year = Convert.ToInt32(value);
            }
        }

        public string Month
        {
            get
            {
                return __month.ToString();
            }
            set
            {
                __month = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// A blank or whitespace-only code clears the code without any lookup; a null value throws
        /// when Trim is called.
        /// </summary>
        public string CalendarCode
        {
            get
            {
                return __calendarCode;
            }
            set
            {
                if (value.Trim() == string.Empty)
                {
                    __calendarCode = string.Empty;
                }
                else
                {
                    int calendarId = BASExecutor.BFCalendar_GetCalendarIdByCode(value, this);
                    // An id below 1 means the code was not found: the description is cleared and
                    // the exception thrown, while __calendarCode keeps its previous value.
                    if (calendarId < 1)
                    {
                        __desc = string.Empty;
                        throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019934"));
                    }

                    __calendarCode = value;
                    __desc = BASExecutor.BFCalendar_GetCalendarDescription(value, this);
                }

            }
        }

        public string CalendarDesc
        {
            get
            {
                return __desc;
            }
        }

        /// <summary>
        /// Working hours of the detail row at _CurrentDetailPropertyRow, shown as text; a null hour
        /// reads as an empty string.
        /// </summary>
        string __detailDWkHours
        {
            get
            {
                CalendarDs.CalendarDetailRow row = __ds.CalendarDetail[this._CurrentDetailPropertyRow];
                string wkHour = string.Empty;
                if (!row.IsWkHoursNull())
                {
                    wkHour = row.WkHours.ToString();
                }
                return wkHour;
            }
            set
            {
                // An empty entry is stored as zero hours rather than left null, so the row never
                // keeps a blank that came from the form.
                if (value.Equals(string.Empty))
                {
                    value = "0";
                }
                __ds.CalendarDetail[this._CurrentDetailPropertyRow].WkHours = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// Supplies no query schema or data and returns false.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataxml)
        {
            schemaName = null;
            dataxml = string.Empty;
            return false;
        }

        /// <summary>
        /// The row index is not used; the calendar to delete is resolved from the current
        /// CalendarCode.
        /// </summary>
        protected override void _Delete(int row)
        {
            int calendarId = BASExecutor.BFCalendar_GetCalendarIdByCode(this.CalendarCode, this);
            if (calendarId == 1)//系统缺省工作日历，不允许删除
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019933"));
            }
            BASExecutor.BFCalendar_DeleteCalendar(calendarId, this);
        }

        protected override int _Save()
        {
			// The dataset is saved first, and the id is looked up afterwards, so the lookup sees
			// the calendar as stored.
			BASExecutor.BFBasProcess_SaveCalendar(__ds, this);
            int calendarId = BASExecutor.BFCalendar_GetCalendarIdByCode(this.CalendarCode, this);

            // The range covers the whole chosen month, since DaysInMonth gives its last day; for
            // month 2 of a leap year, eDate falls on day 29.
            DateTime sDate = new DateTime(__year, __month, 1);
            DateTime eDate = new DateTime(__year, __month, DateTime.DaysInMonth(__year, __month));

            BASExecutor.BFBasProcess_SetCalendarSeq(calendarId, sDate, eDate, this);

            // Returns 1 whenever no exception has been thrown.
            return 1;
        }

        protected override DataSet _LoadData()
        {
            // Same whole-month range as _Save, so loading and saving cover the same days.
            DateTime sDate = new DateTime(__year, __month, 1);
            DateTime eDate = new DateTime(__year, __month, DateTime.DaysInMonth(__year, __month));

            this.__ds = BASExecutor.BFCalendar_LoadByCode(__calendarCode, sDate, eDate, this);
            return __ds;
        }

        protected override void _UnDo()
        {
        }

        public void Init(int mode)
        {
            __editMode = mode;
        }

        /// <summary>
        /// Checks the code for uniqueness only in add mode, then forwards the request with the
        /// seven daily hours cast to decimal; Convert.ToByte throws OverflowException when
        /// replaceFlag is outside 0 to 255.
        /// </summary>
        public bool SetCalendar(string calendarCode, string desc, DateTime sDate, DateTime eDate, double hour1, double hour2, double hour3, double hour4, double hour5, double hour6, double hour7, int replaceFlag)
        {
            //日历编码应用唯一性
            if (__editMode == 1)//只有当做新增时才需要检查唯一性
            {
                int calendarId = BASExecutor.BFCalendar_GetCalendarIdByCode(calendarCode, this);
                if (calendarId > 0)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019901"));
                }
            }

            return BASExecutor.BFCalendarProcess_SetCalendar(calendarCode, desc, sDate, eDate, (decimal)hour1, (decimal)hour2, (decimal)hour3, (decimal)hour4, (decimal)hour5, (decimal)hour6, (decimal)hour7, Convert.ToByte(replaceFlag), this);
        }
    }
}
