/*
 * Backs the entry form that creates or rewrites a work calendar over a date range. InitEntryData
 * receives a Hashtable and takes the Calendar entity stored under "MP01001Entity"; code and
 * description are read from and written to that entity. Dates, per-weekday hours and the replace
 * flag are write-only string properties, converted and held in private fields. Save sends those
 * fields to BASExecutor in a single call. The form has no head or detail schema and no detail
 * rows, and most IBillCommand members do nothing.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.BAS.UIP
{
    public class MP01001_Entry : DPBill, IBillCommand
    {
        public MP01001_Entry()
            : base(ConstDef.ModuleName)
        {
        }

        #region 属性
        /// <summary>
        /// Set only by InitEntryData; the code and description accessors dereference it, so
        /// InitEntryData must run first.
        /// </summary>
        Calendar __calendar;
        /// <summary>
        /// An empty string sets the entity property to null rather than storing "", and a null
        /// property reads back as "".
        /// </summary>
        string __calendarCode
        {
            get
            {
                string _vaue = string.Empty;
                if (!__calendar.IsPropertyNull("CalendarCode"))
                {
                    _vaue = __calendar.CalendarCode;
                }
                return _vaue;
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __calendar.SetPropertyNull("CalendarCode");
                }
                else
                {
                    __calendar.CalendarCode = value;
                }
            }
        }

        string __calendarDDescription
        {
            get
            {
                string _vaue = string.Empty;
                if (!__calendar.IsPropertyNull("Description"))
                {
                    _vaue = __calendar.Description;
                }
                return _vaue;
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __calendar.SetPropertyNull("Description");
                }
                else
                {
                    __calendar.Description = value;
                }
            }
        }

        /// <summary>
        /// Remains DateTime.MinValue until __calendarDSDate is set; an empty string passed to that
        /// setter throws FormatException.
        /// </summary>
        DateTime __sDate;
        string __calendarDSDate
        {
            set
            {
                __sDate = Convert.ToDateTime(value);
            }
        }

        DateTime __eDate;
        string __calendarDEDate
        {
            set
            {
                __eDate = Convert.ToDateTime(value);
            }
        }

        decimal __workHour;
        /// <summary>
        /// A shared hour value for all seven days: the setter stores it and then copies the same
        /// text into each per-day setter. Setting it after a per-day value overwrites that value,
        /// and Save does not read __workHour itself, only the seven per-day fields.
        /// </summary>
        string __calendarWorkHour
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour = Convert.ToDecimal(value);
                __SetWorkHour(value);
            }
        }

        /// <summary>
        /// Hours for one day slot; an empty string counts as 0, and non-numeric text throws
        /// FormatException from Convert.ToDecimal.
        /// </summary>
        decimal __workHour1;
        string __calendarWorkHour1
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour1 = Convert.ToDecimal(value);
            }
        }

        decimal __workHour2;
        string __calendarWorkHour2
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour2 = Convert.ToDecimal(value);
            }
        }

        decimal __workHour3;
        string __calendarWorkHour3
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour3 = Convert.ToDecimal(value);
            }
        }

        decimal __workHour4;
        string __calendarWorkHour4
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour4 = Convert.ToDecimal(value);
            }
        }

        decimal __workHour5;
        string __calendarWorkHour5
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour5 = Convert.ToDecimal(value);
            }
        }

        decimal __workHour6;
        string __calendarWorkHour6
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour6 = Convert.ToDecimal(value);
            }
        }

        decimal __workHour7;
        string __calendarWorkHour7
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "0";
                }
                __workHour7 = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// Empty text defaults to 1, while a flag that is never set stays at byte 0; values outside
        /// 0 to 255 throw OverflowException.
        /// </summary>
        byte __replaceFlag;
        string __calendarReplaceFlag
        {
            set
            {
                if (value == string.Empty)
                {
                    value = "1";
                }
                __replaceFlag = Convert.ToByte(value);
            }
        }


        #endregion

        #region  基类方法
        /// <summary>
        /// No head schema or data is supplied, yet the method returns true.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = string.Empty;
            dataXml = string.Empty;
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = string.Empty;
            dataXml = string.Empty;
            return true;
        }

        /// <summary>
        /// Throws InvalidCastException if data is not a Hashtable or if the entry is not a
        /// Calendar; a missing key leaves __calendar null.
        /// </summary>
        public override void InitEntryData(object data)
        {
            Hashtable hData = (Hashtable)data;
            __calendar = (Calendar)hData["MP01001Entity"];
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get { return EnumRequirmentOfEntryData.Required; }
        }

        #endregion
        #region  IBill命令

        public void Undo()
        {
        }

        public void New()
        {
        }

        /// <summary>
        /// Only switches the bill to Modify mode; New leaves the mode as it is.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = SelsaRo.U8.WELNOREN.DP.EnumBillEditingMode.Modify;
        }

        public void DeleteDetail(int row)
        {
        }

        public void Delete()
        {
        }

        public IDataLoad DataLoader
        {
            get { return null; }
        }

        /// <summary>
        /// Returns 1 once the call finishes without an exception; any field not set goes in at its
        /// default value.
        /// </summary>
        public int Save()
        {
            //保存日历
                    BASExecutor.BFBasProcess_SetCalendar(
                __calendarCode, __calendarDDescription, __sDate, __eDate, __workHour1, __workHour2, __workHour3, __workHour4, __workHour5, __workHour6, __workHour7, __replaceFlag, this);
            
            return 1;
        }

        /// <summary>
        /// Sends the text through each per-day setter, so each setter applies its own empty-to-zero
        /// rule and conversion.
        /// </summary>
        private void __SetWorkHour(string hour)
        {
            this.__calendarWorkHour1 = hour;
            this.__calendarWorkHour2 = hour;
            this.__calendarWorkHour3 = hour;
            this.__calendarWorkHour4 = hour;
            this.__calendarWorkHour5 = hour;
            this.__calendarWorkHour6 = hour;
            this.__calendarWorkHour7 = hour;
        }

        #endregion

        /// <summary>
        /// No detail rows exist on this form.
        /// </summary>
        protected override int _DetailCount
        {
            get { return 0; }
        }
    }

}
