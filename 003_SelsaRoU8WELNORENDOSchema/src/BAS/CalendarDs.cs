// Work calendar DataSet (missing from 003): the calendar header (bas_calendar) and its days
// (bas_calendardetail), with the columns the SQLCCalendar commands select.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.BAS
{
    [Serializable]
    public partial class CalendarDs : DataSet
    {
        /// <summary>
        /// Set together with __calendarDetail, either by __InitTables for a new set or read back
        /// from Tables after binary deserialization. The Calendar and CalendarDetail properties
        /// return these fields rather than looking the tables up again.
        /// </summary>
        private CalendarDataTable __calendar;
        private CalendarDetailDataTable __calendarDetail;

        /// <summary>
        /// Builds the two typed tables, empty; no rows are loaded here.
        /// </summary>
        public CalendarDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected CalendarDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // Tables being empty means no typed table came back. __InitTables has to run before
            // GetSerializationData so the incoming rows have typed tables, with their columns, to
            // land in; the other order would leave the data nowhere to go.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The casts need the tables that came back to be the typed classes under these
                // exact names. A missing name gives null, which the cast passes on, so the
                // property returns null; a table of that name but of another type throws
                // InvalidCastException.
                __calendar = (CalendarDataTable)Tables["Calendar"];
                __calendarDetail = (CalendarDetailDataTable)Tables["CalendarDetail"];
            }
        }

        private void __InitTables()
        {
            // DataSetName becomes the root element name when the set is written as XML.
            DataSetName = "CalendarDs";
            __calendar = new CalendarDataTable();
            __calendarDetail = new CalendarDetailDataTable();
            // Calendar is added before CalendarDetail, and no DataRelation joins them. A detail
            // row's CalendarId is tied to a header only by code that compares the values; nothing
            // here checks that such a header exists.
            Tables.Add(__calendar);
            Tables.Add(__calendarDetail);
        }

        public CalendarDataTable Calendar
        {
            get { return __calendar; }
        }

        public CalendarDetailDataTable CalendarDetail
        {
            get { return __calendarDetail; }
        }

        [Serializable]
        public class CalendarDataTable : DataTable
        {
            public CalendarDataTable()
                : base("Calendar")
            {
                Columns.Add("CalendarId", typeof(int));
                Columns.Add("CalendarCode", typeof(string));
                Columns.Add("Description", typeof(string));
                // Setting PrimaryKey makes CalendarId unique and non-null. A header with
                // CalendarId 5 can be stored once; adding a second row with 5, or one with no id,
                // throws.
                PrimaryKey = new DataColumn[] { Columns["CalendarId"] };
            }

            /// <summary>
            /// Lets binary deserialization rebuild the table as this typed class, which the DataSet
            /// constructor's cast in its else branch depends on.
            /// </summary>
            protected CalendarDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public CalendarRow this[int index]
            {
                // The cast holds because NewRowFromBuilder makes every row of this table a
                // CalendarRow. An index outside 0 to Rows.Count - 1 throws from Rows.
                get { return (CalendarRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(CalendarRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable calls this whenever it creates a row, through NewRow or while loading,
                // which is what makes every row typed.
                return new CalendarRow(builder);
            }
        }

        public class CalendarRow : DataRow
        {
            internal CalendarRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int CalendarId
            {
                // Getters cast the stored value directly, so a column holding DBNull throws
                // InvalidCastException. CalendarRow has no null checks, so read these only on rows
                // whose columns are filled.
                get { return (int)this["CalendarId"]; }
                set { this["CalendarId"] = value; }
            }

            public string CalendarCode
            {
                get { return (string)this["CalendarCode"]; }
                set { this["CalendarCode"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }
        }

        [Serializable]
        public class CalendarDetailDataTable : DataTable
        {
            public CalendarDetailDataTable()
                : base("CalendarDetail")
            {
                Columns.Add("CalendarDId", typeof(int));
                // CalendarDId is this table's key, while CalendarId repeats. A header with
                // CalendarId 5 can own many detail rows, each with its own CalDate, Seq and
                // WkHours.
                Columns.Add("CalendarId", typeof(int));
                Columns.Add("CalDate", typeof(DateTime));
                Columns.Add("Seq", typeof(int));
                Columns.Add("WkHours", typeof(decimal));
                PrimaryKey = new DataColumn[] { Columns["CalendarDId"] };
            }

            protected CalendarDetailDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public CalendarDetailRow this[int index]
            {
                get { return (CalendarDetailRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(CalendarDetailRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CalendarDetailRow(builder);
            }
        }

        public class CalendarDetailRow : DataRow
        {
            internal CalendarDetailRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int CalendarDId
            {
                get { return (int)this["CalendarDId"]; }
                set { this["CalendarDId"] = value; }
            }

            public int CalendarId
            {
                get { return (int)this["CalendarId"]; }
                set { this["CalendarId"] = value; }
            }

            public DateTime CalDate
            {
                get { return (DateTime)this["CalDate"]; }
                set { this["CalDate"] = value; }
            }

            public int Seq
            {
                get { return (int)this["Seq"]; }
                set { this["Seq"] = value; }
            }

            public decimal WkHours
            {
                // WkHours is the only column on either row type with a null check. Call
                // IsWkHoursNull first, because on DBNull this cast throws InvalidCastException.
                get { return (decimal)this["WkHours"]; }
                set { this["WkHours"] = value; }
            }

            public bool IsWkHoursNull()
            {
                return IsNull("WkHours");
            }
        }
    }
}
