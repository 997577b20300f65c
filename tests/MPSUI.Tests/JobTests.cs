using SelsaRo.U8.Framework.UIProcess;
using Xunit;

namespace MPSUI.Tests
{
    /// <summary>
    /// Each planning job as the UI engine runs it, through the screens of 001/020, the MPS/MRP executors, facades,
    /// business objects and DACs: each goes as far as the account database the sign-in names, where SQL Server does not run.
    /// </summary>
    public class JobTests
    {
        private static void AssertReachedTheAccountDatabase(TaskResult result)
        {
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Contains("U8MDACConnectionException", Screen.Errors(result));
            Assert.Contains(Screen.AccountDatabase, Screen.Errors(result));
        }

        /// <summary>The screen fails to open: its constructor's first read goes to the account database.</summary>
        private static void AssertOpeningReadsTheAccountDatabase(string program, string firstRead)
        {
            Screen screen = null;
            string trace = Screen.Traced(delegate { screen = new Screen(program); });
            Assert.Equal(TaskResultCode.Error, screen.Opened.State);
            Assert.Contains(program + "..ctor", trace);
            Assert.Contains(firstRead, trace);
            Assert.Contains("U8MDACConnectionException: The account database " + Screen.AccountDatabase, trace);
        }

        [Fact]
        public void PlanningSetupScreensShowANewRecordAndCheckItAgainstTheAccount()
        {
            // time fences: a new fence is a blank head; its code is checked against the stored fences
            Screen fences = new Screen("MP01002");
            TaskResult created = fences.Run("New");
            Assert.Equal(TaskResultCode.OK, created.State);
            Assert.Contains("<z:row TfId=\"-1\" TfCode=\"\"", (string)created["HeadXml"]);
            AssertReachedTheAccountDatabase(fences.Run("SetHeadProperty", "TfCode", "TF1"));
            // time buckets and the forecast versions and ATP rules archives
            Assert.Contains("could not open the account database of user demo", Screen.Errors(new Screen("MP01003").Run("LoadFirst")));
            AssertReachedTheAccountDatabase(new Screen("MP01004").Run("GridLoadData"));
            AssertReachedTheAccountDatabase(new Screen("MP01006").Run("GridLoadData"));
            // the plan parameters, which MRP opens as MQ01005, read the system date first
            AssertOpeningReadsTheAccountDatabase("MQ01005", "BFSystem_GetSystemDate");
        }

        [Fact]
        public void ForecastsTakeTheDefaultVersionOfThePlanTypeAndDemandReleaseReadsTheAccount()
        {
            // a new forecast is given the default forecast version of its plan type
            Screen forecasts = new Screen("MP02001");
            TaskResult created = null;
            string trace = Screen.Traced(delegate { created = forecasts.Run("New"); });
            AssertReachedTheAccountDatabase(created);
            Assert.Contains("BFForecastVersion_R.GetDefaultIdByMpsFlag", trace);
            // demand release summary
            AssertReachedTheAccountDatabase(new Screen("MP03003").Run("GridLoadData"));
        }

        [Fact]
        public void PlanRunsGoThroughTheirFacadesToTheAccountDatabase()
        {
            // clear plan (MPS) and clear MRP run their process on the account database
            AssertReachedTheAccountDatabase(new Screen("MP04004").Run("Process"));
            AssertReachedTheAccountDatabase(new Screen("MQ04004").Run("Process"));
            // the MPS run opens on the default plan project, the MRP calculation on the first date of the system
            AssertOpeningReadsTheAccountDatabase("MP04001", "BFPlanProject_GetDefaultPlanProject");
            AssertOpeningReadsTheAccountDatabase("MQ04010", "BFSystem_GetMinSystemDate");
        }

        [Fact]
        public void PlanBillsAndPeggingOpenOnTheActivePlanProject()
        {
            AssertOpeningReadsTheAccountDatabase("MQ04007", "BFPlanProject_GetIdByActiveFlag");
            AssertOpeningReadsTheAccountDatabase("MP04008", "BFPlanProject_GetIdByActiveFlag");
            // the plan project screen shows the project of the screen that opens it, and has none on its own
            Screen projects = new Screen("MP04006");
            Assert.Equal(TaskResultCode.Error, projects.Opened.State);
            Assert.Contains("There is not any data in EntryDPObjectDataStorage", Screen.Errors(projects.Opened));
        }

        [Fact]
        public void PlanQueriesAskTheAccountDatabase()
        {
            AssertReachedTheAccountDatabase(new Screen("MP03002").Run("Query"));
            AssertReachedTheAccountDatabase(new Screen("MP03005").Run("Query"));
            AssertReachedTheAccountDatabase(new Screen("MP04003").Run("Query"));
            AssertReachedTheAccountDatabase(new Screen("MP04011_OnHand").Run("Query"));
            AssertReachedTheAccountDatabase(new Screen("MP05004").Run("Query"));
            AssertOpeningReadsTheAccountDatabase("MP04002", "BFPlanCode_GetDefaultIdByPlanType");
        }
    }
}
