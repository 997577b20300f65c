/*
 * Checks the BOM rules and error paths that need only the sign-in, not a running database: the
 * screen checks that refuse a mass change before any server call, the batch delete that keeps one
 * failure per BOM, the parent and component checks of a BOM entity, and the facade routes that all
 * end at the account database. Each test instance calls JobTests.SignIn first, which returns at
 * once once login info is set, so the shared sign-in exists whichever test class runs first. Tests
 * that seed the part and inventory reference caches write into shared singletons through
 * reflection, and nothing here removes those entries.
 */
using System;
using System.Collections;
using SelsaRo.U8.BO.UIP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using Xunit;

namespace BOM.Tests
{
    /// <summary>The rules and error paths the BOM jobs rest on: the checks before a mass change, the batch's per-BOM outcome, the facades' routes.</summary>
    public class RuleTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test; only the
        /// first SignIn call in the process actually signs in.
        /// </summary>
        public RuleTests()
        {
            JobTests.SignIn();
        }

        /// <summary>
        /// Each screen is created bare, with nothing chosen, so the call fails on its own check
        /// with a U8MUIPException; the test pins the ErrorNo of each check, so a changed number or
        /// a check moved after the server call shows up here.
        /// </summary>
        [Fact]
        public void ChangeScreensAskForWhatTheyWorkOnBeforeTheServerIsCalled()
        {
            // replace a part in all BOMs: the old part first; retire a part: the part
            Assert.Equal(-1011201, Assert.Throws<U8MUIPException>(() => new BO01002().Process()).ErrorNo);
            Assert.Equal(-1011222, Assert.Throws<U8MUIPException>(() => new BO01003().Process()).ErrorNo);
            // batch maintenance opens its component screens only for the BOMs chosen in its list
            Assert.Equal(-1019600, Assert.Throws<U8MUIPException>(() => new BO03001().GetEntryData("ComponentAdd", 0)).ErrorNo);
        }

        [Fact]
        public void ABatchRecordsTheFailureOfEachBomAndGoesOn()
        {
            // Two BOM ids go in; each fails on its own and the batch carries on, so both end up in
            // ErrorResult keyed by id.
            BatchProcessResult result = BOMExecutor.BFBomBatch_BatchBomDelete(new int[] { 7, 9 }, new BO01001_Query());
            Assert.Equal(2, result.ErrorResult.Count);
            // Assert.Equal compares the keys element by element, so they must come out as 7 then
            // 9.
            Assert.Equal(new object[] { 7, 9 }, result.ErrorResult.Keys);
            // SuccessResult stays empty because every BOM in the batch failed.
            Assert.Equal(0, result.SuccessResult.Count);
            // each BOM is first checked against the user's data permissions, which the account database holds
            Assert.Contains("could not open the account database of user demo", ((Exception)((DictionaryEntry)result.ErrorResult.Values[1]).Value).Message);
        }

        /// <summary>
        /// A subclass that reaches the check methods of BaseBom, wrapping a substitute or a
        /// component in the ItemChangeEventArgs those checks read, under the keys set below.
        /// </summary>
        private sealed class NewBom : SelsaRo.U8.BO.BE.BaseBom
        {
            public NewBom(SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs.BomParentRow row) : base(row) { }

            /// <summary>
            /// Puts the substitute under "ComponentSubstituteObject" and returns what the check
            /// returns; the test below expects null when no parent part is chosen.
            /// </summary>
            public SelsaRo.U8.Framework.BE.ItemChangeEventArgs AddSubstitute(SelsaRo.U8.BO.BE.ComponentSubstitute substitute)
            {
                SelsaRo.U8.Framework.BE.ItemChangeEventArgs args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("ComponentSubstitute");
                args.NewData["ComponentSubstituteObject"] = substitute;
                return __CheckChildFactorSubstitutePart(args);
            }

            /// <summary>
            /// Puts the component under "ComponentObject"; the check's result is dropped, so only
            /// an exception from it can be seen by a test.
            /// </summary>
            public void AddComponent(SelsaRo.U8.BO.BE.Component component)
            {
                SelsaRo.U8.Framework.BE.ItemChangeEventArgs args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("ComponentPart");
                args.NewData["ComponentObject"] = component;
                __CheckChildFactorComponentPart(args);
            }
        }

        /// <summary>
        /// Only AutoId is set on the parent row, so no parent part is chosen; the one substitute
        /// row names part 5, and a null result from the check is read as the substitute being
        /// taken.
        /// </summary>
        [Fact]
        public void ASubstituteIsTakenOnABomWhoseParentIsNotChosenYet()
        {
            SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs ds = new SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs();
            SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs.BomParentRow parent = ds.BomParent.NewBomParentRow();
            parent.AutoId = "1";
            ds.BomParent.Rows.Add(parent);
            System.Data.DataRow line = ds.ComponentSubstitutes.NewRow();
            line["ComponentSubId"] = 1;
            line["PartId"] = 5;
            ds.ComponentSubstitutes.Rows.Add(line);
            Assert.Null(new NewBom(parent).AddSubstitute(new SelsaRo.U8.BO.BE.ComponentSubstitute(line)));
        }

        [Fact]
        public void AParentIsTakenOnABomThatHoldsAnEmptyComponentRow()
        {
            // the parent part as the part and inventory archives hand it out
            System.Data.DataTable part = new System.Data.DataTable();
            part.Columns.Add("PartId", typeof(int));
            part.Columns.Add("InvCode", typeof(string));
            part.Columns.Add("BeBomParent", typeof(bool));
            // BeBomParent is set true for this part; the component part in the next test has no
            // such column.
            part.Rows.Add(9001, "P9001", true);
            // __items is a non-public field of BASReferenceObject, read by reflection so the one
            // row can be put straight into the PartRef cache under id 9001 and the InventoryRef
            // cache under code "P9001".
            System.Reflection.FieldInfo items = typeof(SelsaRo.U8.BAS.BE.BASReferenceObject).GetField("__items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ((Hashtable)items.GetValue(SelsaRo.U8.BAS.BE.PartRef.Instance))[9001] = new SelsaRo.U8.BAS.BE.PartRefItem(part.Rows[0]);
            ((Hashtable)items.GetValue(SelsaRo.U8.BAS.BE.InventoryRef.Instance))["P9001"] = new SelsaRo.U8.BAS.BE.InventoryRefItem(part.Rows[0]);

            SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs ds = new SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs();
            SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs.BomParentRow parent = ds.BomParent.NewBomParentRow();
            parent.AutoId = "1";
            parent.BomId = 1;
            ds.BomParent.Rows.Add(parent);
            // a component row with no component chosen yet
            System.Data.DataRow line = ds.BomComponents.NewRow();
            line["BomId"] = 1;
            line["SortSeq"] = 10;
            // The component row has BomId and SortSeq but no ComponentId, which makes it the empty
            // row the test is about.
            ds.BomComponents.Rows.Add(line);

            NewBom bom = new NewBom(parent);
            // Setting ParentId must go through with the empty component row present, and the value
            // must read back unchanged.
            bom.ParentId = 9001;
            Assert.Equal(9001, bom.ParentId);
        }

        [Fact]
        public void AComponentOnABomWithoutAParentIsRefusedByTheParentCheck()
        {
            System.Data.DataTable part = new System.Data.DataTable();
            part.Columns.Add("PartId", typeof(int));
            part.Columns.Add("InvCode", typeof(string));
            // Part 9002 is seeded as above but without the BeBomParent column.
            part.Rows.Add(9002, "C9002");
            System.Reflection.FieldInfo items = typeof(SelsaRo.U8.BAS.BE.BASReferenceObject).GetField("__items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ((Hashtable)items.GetValue(SelsaRo.U8.BAS.BE.PartRef.Instance))[9002] = new SelsaRo.U8.BAS.BE.PartRefItem(part.Rows[0]);
            ((Hashtable)items.GetValue(SelsaRo.U8.BAS.BE.InventoryRef.Instance))["C9002"] = new SelsaRo.U8.BAS.BE.InventoryRefItem(part.Rows[0]);

            SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs ds = new SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs();
            SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs.BomParentRow parent = ds.BomParent.NewBomParentRow();
            parent.AutoId = "1";
            parent.BomId = 1;
            // The parent row has a BomId but no parent part set.
            ds.BomParent.Rows.Add(parent);
            System.Data.DataRow line = ds.BomComponents.NewRow();
            line["BomId"] = 1;
            line["SortSeq"] = 10;
            // Unlike the previous test, this component row names part 9002.
            line["ComponentId"] = 9002;
            ds.BomComponents.Rows.Add(line);

            SelsaRo.U8.Framework.BE.Exceptions.CheckException e = Assert.Throws<SelsaRo.U8.Framework.BE.Exceptions.CheckException>(
                () => new NewBom(parent).AddComponent(new SelsaRo.U8.BO.BE.Component((SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs.BomComponentsRow)line)));
            // The test matches only the number 1011080 inside the CheckException message, not its
            // wording.
            Assert.Contains("1011080", e.Message);
        }

        [Fact]
        public void EachBomFacadeIsReachedUnderItsTransactionOption()
        {
            BO01001_Query caller = new BO01001_Query();
            // Seven facade calls, all given the same caller object, each expected to fail at the
            // account database.
            Action[] calls =
            {
                () => BOMExecutor.BFBomStateProcess_ChangeState(1, EnumStateProcessType.SpBOMAuditing, caller),
                () => BOMExecutor.BFBomProcess_BomComponentReplace(1, 2, 1, 0, new DateTime(2024, 2, 1), "", "", caller),
                () => BOMExecutor.BFBomProcess_LoadCommonBom(1, caller),
                () => BOMExecutor.BFBomProcess_LogClear(new Hashtable(), caller),
                () => BOMExecutor.BFBomBatch_RetrieveBomList(new BatchBomFilter(), caller),
                () => BOMExecutor.BFSubstituteBom_GetIdByParentIdent(1, "S01", caller),
                () => BOMExecutor.BFCBom_IsCodeExist("C01", caller),
            };
            foreach (Action call in calls)
            {
                // the facade, its business object and DAC open the account database (or the data permissions of the user, which it holds)
                Exception e = Assert.ThrowsAny<Exception>(call);
                // Either failure counts: a U8MDACConnectionException, or the message of the
                // permission lookup that could not open the account database; e.ToString() is the
                // assertion message, so the real exception shows when the check fails.
                Assert.True(e is U8MDACConnectionException || e.Message.Contains("could not open the account database of user demo"), e.ToString());
            }
        }
    }
}
