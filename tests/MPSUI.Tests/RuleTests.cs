/*
 * Checks the rules planning screens apply before opening another screen. It calls the
 * CheckerHelper checks directly by reflection and expects refusals as UFBusinessException messages
 * carrying a U8.MPS code. It also opens MP04003's entry form without a plan, saves blank new
 * fences and buckets, and pages DetailQueryParaSchema. Finally it pushes an ATP rule into
 * EntryDPObjectDataStorage so that MP01006_Entry can load it.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.MPS.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;
using Xunit;

namespace MPSUI.Tests
{
    /// <summary>The rules and error paths the planning screens rest on: the entry-parameter checks, saving, paging the rows above.</summary>
    public class RuleTests
    {
        /// <summary>A plan project as the reference lists hold it.</summary>
        private static MpsPlanProjectRefItem Project(int id)
        {
            // The table has a single ProjectId column; Rows.Add returns the new row, which the
            // reference item wraps.
            DataTable t = new DataTable();
            t.Columns.Add("ProjectId", typeof(int));
            return new MpsPlanProjectRefItem(t.Rows.Add(id));
        }

        /// <summary>The rows of a supply and demand screen, as a detail query is opened on one of them.</summary>
        private static DataView Lines(params object[][] rows)
        {
            // Each row array is read in column order: part, demand type, policy.
            DataTable t = new DataTable();
            t.Columns.Add("PartId", typeof(int));
            t.Columns.Add("SoType", typeof(int));
            t.Columns.Add("Police", typeof(int));
            foreach (object[] row in rows) t.Rows.Add(row);
            return t.DefaultView;
        }

        /// <summary>The check the screens run on what they hand to a screen they open (CheckerHelper).</summary>
        private static void Check(string check, Hashtable paras)
        {
            // GetMethod by name finds only public methods, and Invoke is called with a null
            // target, so each check is a public static method taking the parameter hashtable.
            MethodInfo method = typeof(MP04003).Assembly.GetType("SelsaRo.U8.MPS.UIP.CheckerHelper").GetMethod(check);
            try
            {
                method.Invoke(null, new object[] { paras });
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping the TargetInvocationException lets Assert.Throws see the
                // UFBusinessException itself.
                throw e.InnerException;
            }
        }

        private static string Refused(string check, Hashtable paras)
        {
            return Assert.Throws<UFBusinessException>(() => Check(check, paras)).Message;
        }

        [Fact]
        public void APlanProjectScreenIsNotOpenedBeforeAPlanIsChosen()
        {
            Screen supplyAndDemand = new Screen("MP04003");
            // Asking for the plan project entry on row 0 with no plan chosen comes back as an
            // Error result carrying code 1015103.
            TaskResult result = supplyAndDemand.Run("OpenEntryForm", "EntryType", "PlanProject", "Row", 0);
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Contains("UFBusinessException", Screen.Errors(result));
            Assert.Contains("U8.MPS.1015103", Screen.Errors(result));
        }

        [Fact]
        public void EntryParametersNeedAStoredProjectAndACompleteCurrentRow()
        {
            Hashtable paras = new Hashtable();
            // An empty hashtable is refused.
            Assert.Contains("U8.MPS.1015103", Refused("CheckEntryProjectParas", paras));
            paras["ProjectItem"] = Project(0);
            // A project with id 0 is refused the same way, while id 7 passes, so 0 counts as no
            // stored project.
            Assert.Contains("U8.MPS.1015103", Refused("CheckEntryProjectParas", paras));
            paras["ProjectItem"] = Project(7);
            Check("CheckEntryProjectParas", paras);

            DetailQueryParaSchema schema = new DetailQueryParaSchema();
            // The detail query check refuses an empty hashtable with 1015066.
            Assert.Contains("U8.MPS.1015066", Refused("CheckEntrySchPartQuery", new Hashtable()));
            schema.ProjectItem = Project(0);
            schema.AboveDetailData = Lines(new object[] { 1, 1, 1 });
            schema.AboveDetailCurrentRowIndex = 0;
            // A complete current row does not help while the project id is 0.
            Assert.Contains("U8.MPS.1015066", Refused("CheckEntrySchPartQuery", schema.GetHashPara()));
            schema.ProjectItem = Project(7);
            Check("CheckEntrySchPartQuery", schema.GetHashPara());
            // the current row must be one of the rows above, with its part, demand type and policy
            schema.AboveDetailCurrentRowIndex = 1;
            // Index 1 is past the only row, so the check refuses it.
            Assert.Contains("U8.MPS.1015066", Refused("CheckEntrySchPartQuery", schema.GetHashPara()));
            schema.AboveDetailData = Lines(new object[] { 1, 1, 1 }, new object[] { 2, DBNull.Value, 1 });
            // Row 1 now exists, but its null demand type makes it incomplete, and it is refused
            // too.
            Assert.Contains("U8.MPS.1015066", Refused("CheckEntrySchPartQuery", schema.GetHashPara()));
        }

        [Fact]
        public void ANewFenceOrBucketLeftBlankIsNotSaved()
        {
            // nothing entered: the save goes no further than the screen
            foreach (string program in new[] { "MP01002", "MP01003" })
            {
                Screen screen = new Screen(program);
                Assert.Equal(TaskResultCode.OK, screen.Run("New").State);
                TaskResult saved = screen.Run("Save");
                Assert.Equal(TaskResultCode.OK, saved.State);
                // Saving a blank new record succeeds but stores nothing: CurrentId stays -1.
                Assert.Equal(-1, saved["CurrentId"]);
            }
        }

        [Fact]
        public void ADetailScreenPagesThroughTheRowsAboveAndStopsAtEitherEnd()
        {
            DetailQueryParaSchema schema = new DetailQueryParaSchema();
            schema.AboveDetailData = Lines(new object[] { 1, 1, 1 }, new object[] { 2, 1, 1 }, new object[] { 3, 1, 1 });
            // MoveLast goes to index 2 of three rows, and MoveNext there stays at 2.
            schema.MoveLast();
            Assert.Equal(2, schema.AboveDetailCurrentRowIndex);
            schema.MoveNext();
            Assert.Equal(2, schema.AboveDetailCurrentRowIndex);
            schema.MovePrev();
            Assert.Equal(1, schema.AboveDetailCurrentRowIndex);
            schema.MoveFirst();
            schema.MovePrev();
            // MoveFirst then MovePrev stays at 0, so paging stops at both ends.
            Assert.Equal(0, schema.AboveDetailCurrentRowIndex);
        }

        [Fact]
        public void TheAtpRuleEntryShowsTheRuleItsArchiveHandsIt()
        {
            // what MP01006's OpenEntryForm leaves for the entry screen: the rule of the chosen row, then the task recorder's id
            ATPRule rules = new ATPRule(new ATPRuleDs());
            // Insert(0) adds the rule as the first row of an empty ATPRuleDs.
            ATPRuleItem rule = rules.ATPRuleItems.Insert(0);
            rule.ATPCode = "R1";
            Hashtable entry = new Hashtable();
            entry["ATPRuleItem"] = rule;
            Type store = typeof(DPObject).Assembly.GetType("SelsaRo.U8.WELNOREN.DP.EntryDPObjectDataStorage");
            // The store is reached through its static Instance property, so both pushes go into
            // the one object the entry screen reads when it opens.
            object instance = store.GetProperty("Instance").GetValue(null, null);
            store.GetMethod("Push").Invoke(instance, new object[] { entry });
            store.GetMethod("Push").Invoke(instance, new object[] { Guid.NewGuid() });

            Screen screen = new Screen("MP01006_Entry");
            Assert.Equal(TaskResultCode.OK, screen.Opened.State);
            TaskResult loaded = screen.Run("GridLoadData");
            Assert.Equal(TaskResultCode.OK, loaded.State);
            // The grid exposes the head code of row 0 as Head_ATPCode_0, and it holds R1, the code
            // of the pushed rule.
            Assert.Equal("R1", loaded["Head_ATPCode_0"]);
        }
    }
}
