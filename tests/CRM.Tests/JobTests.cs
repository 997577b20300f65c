using System;
using System.Collections;
using SelsaRo.U8.CRM.Adapter;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.BF.CusValue;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.PlatformAdapter;
using SelsaRo.U8.CRM.UIP.Controller;
using SelsaRo.U8.CRM.UIP.Flow;
using SelsaRo.U8.Framework.Login.BO;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.UIProcess;
using Xunit;

namespace CRM.Tests
{
    /// <summary>
    /// The CRM jobs as the program joins them: a screen's controller started by its flow and run task
    /// by task (as the UI engine does), its facade, business objects and persistence, up to the
    /// sign-in service, whose licence check refuses every session here.
    /// </summary>
    public class JobTests
    {
        private static ProductContext Session()
        {
            ProductContext context = SignIn.Context();
            try
            {
                LoginAdapter.ProductContext = context;
            }
            catch (CustomError)
            {
                // the context is kept; only the user's settings could not be had
            }
            return context;
        }

        private static string Errors(TaskResult result)
        {
            ArrayList text = new ArrayList();
            foreach (Error e in result.Errors) text.Add(e.ToString());
            return string.Join(" | ", (string[])text.ToArray(typeof(string)));
        }

        [Fact]
        public void OpeningTheOpportunityScreenStopsAtTheLicence()
        {
            Task task = new Task("Load");
            task["ProductContext"] = SignIn.Context();
            task["ID"] = "oppt-1";

            CustomError e = Assert.Throws<CustomError>(() => new OppController().Start(new StartFlow(), task));

            Assert.Contains("Other", e.Message);
        }

        [Fact]
        public void AnOpportunityTaskReportsTheRefusedSessionAsItsError()
        {
            Session();
            Task task = new Task("Load");
            task["ID"] = "oppt-1";

            TaskResult result = new OppController().Execute(task, "Load");

            Assert.Contains("Other", Errors(result));
            Assert.False(result.Contains("DataView"));
        }

        [Fact]
        public void TheActivityScreenFindsNoActivityWithoutASession()
        {
            Session();
            Task task = new Task("Load");
            task["ID"] = "act-1";
            task["cSource"] = "CS02";

            TaskResult result = new ActVoucherController().Execute(task, "Load");

            // no activity came back: the screen's state is the ACTISNULL text (its resource key here)
            Assert.Equal("ACTISNULL", result.State);
            Assert.False(result.Contains("DataView"));
        }

        [Fact]
        public void TheComplaintRightsScreenReadsItsComplaintThroughTheSession()
        {
            Session();
            Task task = new Task("Load");
            task["ID"] = "compl-1";

            TaskResult result = new ComplaintAuthReportController().Execute(task, "Load");

            // the complaint and its supervisor's rights are read with the session, which the licence check refuses here
            Assert.Contains("Other", Errors(result));
            Assert.False(result.Contains("DataView"));
        }

        /// <summary>What the scheduler's pyramid calculation logs (through the program's U8Log) for a user token.</summary>
        private static string[] PyramidCalculationLog(string token)
        {
            log4net.Appender.MemoryAppender log = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(SelsaRo.U8.Framework.Log.U8Log).Assembly), log);
            Assert.False(new CustValueAlertAdapter().BeginPyramidCalcu(token));
            ArrayList messages = new ArrayList();
            foreach (log4net.Core.LoggingEvent e in log.GetEvents()) messages.Add(e.RenderedMessage);
            return (string[])messages.ToArray(typeof(string));
        }

        [Fact]
        public void TheSchedulersPyramidCalculationReachesTheDatabaseWithTheSessionsToken()
        {
            SelsaRo.U8.Framework.Login.UI.clsLogin login = new SelsaRo.U8.Framework.Login.UI.clsLogin();
            Assert.True(login.login("CS", "demo", "", "localhost;Connect Timeout=1", "2024-03-15", "001", ""));

            string[] log = PyramidCalculationLog(login.userToken);

            // reading the value models: the DAC engine took the session's SQL framework database and connected to this machine
            Assert.Contains(log, m => m.StartsWith("计算方法中错误") && m.Contains("error: 40"));
        }

        [Fact]
        public void TheSchedulersPyramidCalculationRefusesATokenNeverSignedIn()
        {
            string[] log = PyramidCalculationLog(Guid.NewGuid().ToString());

            Assert.Contains("计算方法中错误The token is not signed in.", log);
        }

        [Fact]
        public void APrintedQuestionnaireNeedsWord()
        {
            Exception e = Assert.Throws<Exception>(() => new SelsaRo.U8.CRM.UIP.SurveyQuestionary.Render().OutputFile(
                "template.doc", new SelsaRo.U8.CRM.ViewData.SurveyQuestionary.QuestionnaireViewData(),
                SelsaRo.U8.CRM.UIP.SurveyQuestionary.Const.PAPER_STATE_PRINT, "out.doc"));

            Assert.Equal(SelsaRo.U8.CRM.UIP.SurveyQuestionary.Const.WORD_NO_INSTALL_ERROR, e.Message);
        }
    }
}
