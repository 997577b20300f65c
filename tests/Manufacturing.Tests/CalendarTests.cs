/*
 * Tests the work calendar in two ways. The static constructor signs in once, and its values land
 * in static members of Cryptography. The first test opens the calendar program through
 * UIPController and DPFlowObject, runs GridSave and reads what was traced. The other two tests
 * build calendar detail rows in memory with Days and check how BOCalendar.WorkDate counts working
 * days, with no database involved.
 */
using System;
using System.Diagnostics;
using System.IO;
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.WELNOREN.DP;
using Xunit;

namespace Manufacturing.Tests
{
    /// <summary>The work calendar: saved through the BAS process facade, and its working days counted as the orders count them.</summary>
    public class CalendarTests
    {
        /// <summary>
        /// Runs once, before the class's first test; the sign-in values stay in Cryptography's
        /// static members for the rest of the process.
        /// </summary>
        static CalendarTests()
        {
            clsLogin login = new clsLogin();
            login.login("MP", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
        }

        [Fact]
        public void CalendarGridSaveSavesThroughTheBasProcessFacadeThenLooksTheCalendarUp()
        {
            // nothing was loaded, so there is nothing to save; the calendar's id is then read from the account database
            StringWriter log = new StringWriter();
            // The listener is added before Start so that the trace of both opening and saving is
            // captured.
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            TaskResult result;
            try
            {
                Task open = new Task("ShowProgram");
                open["ModuleName"] = "MP";
                open["ProgramName"] = "MP01001";
                UIPController controller = new UIPController();
                controller.Start(new DPFlowObject(), open);
                // GridSave runs on the same controller that Start opened the program on; Start's
                // own result is not checked.
                result = controller.Execute(new Task("GridSave"), "GridSave");
            }
            finally
            {
                // Removing the listener in finally keeps a throwing step from leaving it on the
                // process-wide Trace.Listeners for later tests.
                Trace.Listeners.Remove(listener);
            }
            // The save is expected to fail, yet the log must show that SaveCalendar ended and that
            // the later calendar lookup failed on the connection.
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Contains("END BFD SelsaRo.U8.BAS.BF.BFBasProcess.SaveCalendar", log.ToString());
            Assert.Contains("Failure[SelsaRo.U8.BAS.BF.BFCalendar.GetCalendarIdByCode: SelsaRo.U8.WELNOREN.Exceptions.DAC.U8MDACConnectionException: The account database UFDATA_001_2024 on localhost",
                log.ToString());
        }

        /// <summary>
        /// Builds one row per day from first onward: row i gets i+1, 1, first plus i days, i+1 and
        /// hours[i], in that order. The rows are added last day first, so WorkDate sees rows that
        /// are not in date order.
        /// </summary>
        private static CalendarDs.CalendarDetailDataTable Days(DateTime first, params decimal[] hours)
        {
            CalendarDs ds = new CalendarDs();
            for (int i = hours.Length - 1; i >= 0; i--)
            {
                // For example, with first on 5 February and i = 2, the row is (3, 1, 7 Feb, 3,
                // hours[2]).
                ds.CalendarDetail.Rows.Add(i + 1, 1, first.AddDays(i), i + 1, hours[i]);
            }
            return ds.CalendarDetail;
        }

        [Fact]
        public void WorkDateCountsTheDateAsTheFirstWorkingDayAndSkipsTheDaysOff()
        {
            // Monday 5 to Sunday 18 February 2024, weekends off
            CalendarDs.CalendarDetailDataTable days = Days(new DateTime(2024, 2, 5), 8, 8, 8, 8, 8, 0, 0, 8, 8, 8, 8, 8, 0, 0);
            DateTime monday = new DateTime(2024, 2, 5), friday = new DateTime(2024, 2, 9), saturday = new DateTime(2024, 2, 10);

            // Offsets 0 and 1 both give the start date, because it counts as working day 1; with
            // 3, the count is Mon 5 (1), Tue 6 (2), Wed 7 (3).
            Assert.Equal(monday, BOCalendar.WorkDate(days, monday, 0));
            Assert.Equal(monday, BOCalendar.WorkDate(days, monday, 1));
            Assert.Equal(new DateTime(2024, 2, 7), BOCalendar.WorkDate(days, monday, 3));
            // Friday 9 is day 1, the weekend of 10 and 11 is skipped, Monday 12 is day 2 and
            // Tuesday 13 is day 3.
            Assert.Equal(new DateTime(2024, 2, 13), BOCalendar.WorkDate(days, friday, 3));
            // Going back from Tuesday 13 by -5: 13 (1), 12 (2), 9 (3), 8 (4), 7 (5), which gives 7
            // February.
            Assert.Equal(new DateTime(2024, 2, 7), BOCalendar.WorkDate(days, new DateTime(2024, 2, 13), -5));
            // a day off counts from the next working day, both ways
            Assert.Equal(new DateTime(2024, 2, 12), BOCalendar.WorkDate(days, saturday, 1));
            // Going back by -2 from the day off lands on Friday 9, not on Thursday 8.
            Assert.Equal(friday, BOCalendar.WorkDate(days, saturday, -2));
        }

        [Fact]
        public void WorkDateBeyondTheCalendarsDaysIsTheDateItself()
        {
            // Three days only: 5 and 6 February are working days and 7 February is off.
            CalendarDs.CalendarDetailDataTable days = Days(new DateTime(2024, 2, 5), 8, 8, 0);
            // A third working day would lie past the table's last row, so the start date comes
            // back unchanged.
            Assert.Equal(new DateTime(2024, 2, 5), BOCalendar.WorkDate(days, new DateTime(2024, 2, 5), 3));
            // Counting back three days would need rows before 5 February, so 6 February comes back
            // as it is.
            Assert.Equal(new DateTime(2024, 2, 6), BOCalendar.WorkDate(days, new DateTime(2024, 2, 6), -3));
            // The day off on 7 February has no working day after it in the table, so even +1
            // returns the date itself.
            Assert.Equal(new DateTime(2024, 2, 7), BOCalendar.WorkDate(days, new DateTime(2024, 2, 7), 1));
        }
    }
}
