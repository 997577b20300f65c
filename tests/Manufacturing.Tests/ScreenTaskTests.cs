/*
 * Runs the calendar program MP01001 the way the UI engine does. The static constructor signs in
 * once. Open puts module and program names on a task and starts it on a new UIPController with
 * DPFlowObject, and the tests then check the result's state, values and errors. One test asks the
 * flow object alone where the program goes, and one uses the MP01001 screen object directly.
 */
using System;
using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using Xunit;

namespace Manufacturing.Tests
{
    /// <summary>Screens run as the UI engine runs them: signed in, opened through UIPController and DPFlowObject.</summary>
    public class ScreenTaskTests
    {
        static ScreenTaskTests()
        {
            clsLogin login = new clsLogin();
            login.login("MP", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
        }

        /// <summary>
        /// The module is the program's first two characters, so "MP01001" gives "MP"; a name
        /// shorter than two characters makes Substring throw.
        /// </summary>
        private static TaskResult Open(string program, Task task)
        {
            task["ModuleName"] = program.Substring(0, 2);
            task["ProgramName"] = program;
            return new UIPController().Start(new DPFlowObject(), task);
        }

        [Fact]
        public void CalendarScreenListsTheDisplayTextsOfAnEnum()
        {
            Task task = new Task("GetDisplayDataList");
            task["DisplayDataType"] = "EnumSoType";
            TaskResult result = Open("MP01001", task);
            Assert.Equal(TaskResultCode.OK, result.State);
            // Keys and values come back as parallel arrays: "EnumNormal" goes with 1 and
            // "EnumForeign" with 2.
            Assert.Equal(new[] { "EnumNormal", "EnumForeign" }, (string[])result["KeyDataList"]);
            Assert.Equal(new[] { 1, 2 }, (int[])result["ValueDataList"]);
        }

        [Fact]
        public void FlowRoutesTheCalendarProgramToTheBasScreens()
        {
            Task task = new Task("ShowQuery");
            task["ModuleName"] = "MP";
            task["ProgramName"] = "MP01001";
            // Without a controller, the flow object sends the MP program to the BAS module with
            // state "Query", and GUIModuleName keeps "MP".
            TaskResult result = new DPFlowObject().Start(task);
            Assert.Equal("BAS", result["ModuleName"]);
            Assert.Equal("Query", result.State);
            Assert.Equal("MP", result["GUIModuleName"]);
        }

        [Fact]
        public void ATaskTheScreenDoesNotOfferComesBackAsAnError()
        {
            // the calendar is a query screen: it has no record navigation
            TaskResult result = Open("MP01001", new Task("LoadFirst"));
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Equal("Message", result["ErrorType"]);
        }

        [Fact]
        public void UnknownEnumTextIsAnErrorOfTheTask()
        {
            Task task = new Task("EnumDisplayValueToDataValue");
            task["DisplayDataType"] = "EnumSoType";
            task["DisplayData"] = "no such text";
            Assert.Equal(TaskResultCode.Error, Open("MP01001", task).State);
        }

        [Fact]
        public void BlankCalendarCodeClearsTheSelectionWithoutALookup()
        {
            MP01001 screen = new MP01001();
            // A code that is only blanks reads back as empty, while a Year that is not a number is
            // refused with FormatException.
            screen.CalendarCode = "  ";
            Assert.Equal(string.Empty, screen.CalendarCode);
            Assert.Throws<FormatException>(() => screen.Year = "20x4");
        }

        [Fact]
        public void CalendarQueryRunsThroughTheBasFacadeToTheAccountDatabaseOfTheSignIn()
        {
            // no SQL Server runs here: the calendar lookup gets as far as opening the signed-in account database
            Task task = new Task("SetQueryData");
            task["CalendarCode"] = "01";
            TaskResult result = Open("MP01001", task);
            Assert.Equal(TaskResultCode.Error, result.State);
            // The errors are joined with spaces so that one Contains check covers every message.
            string error = string.Join(" ", result.Errors.ToArray());
            Assert.Contains("U8MDACConnectionException", error);
            Assert.Contains("UFDATA_001_2024 on localhost", error);
        }
    }
}
