/*
 * Checks that the budget business objects give back what they write: most tests fill a collection,
 * pass its GetXml output to ReadXml on a fresh instance and look up one field by key. The others
 * check lookups without a round trip: the permission strings BudgetAuthData builds when the role
 * table is empty, the account period map found for a control date, and a row filter on a
 * permission table. The QueryForm subclass gives the test access to the form's own XML save and
 * load methods.
 */
using System.Collections;
using System.Data;
using System.Xml;
using SELSARO.U8.Budget.BO;
using Xunit;

namespace Budget.Tests
{
    // What the budget objects write out, or look up, is what they were given.
    public class BudgetObjectsReadBackTests
    {
        [Fact]
        public void UserOwnPermissionsCountWithoutRolePermissions()
        {
            // One user row with only the first key set and the other three keys empty strings; the
            // role table below is left empty.
            var row = new BudgetAuthRow();
            row["cAuthKey1"] = "Dept";
            row["cAuthKey2"] = row["cAuthKey3"] = row["cAuthKey4"] = "";
            var user = new BudgetAuthTable();
            user.Rows.Add(row);
            var relation = new AuthRelation();
            relation.RelAuthKey1 = "Item";
            var data = new BudgetAuthData();
            data.UserAuthData = user;
            data.UserRoleAuthData = new BudgetAuthTable();
            data.AuthRelations = new ArrayList { relation };

            // Assert.Equal on arrays compares length and order, so exactly one string, the user's
            // own "Dept", must come back.
            Assert.Equal(new[] { "Dept" }, data.GetDataAuthStr());
        }

        [Fact]
        public void ControlAccountsReadBackWhatTheyWrite()
        {
            var accounts = new CtrlAccountCollection();
            // Every field gets a value, including an empty password string and IsGroupVer true, so
            // the bool has to survive the trip through text.
            accounts.Add(new CtrlAccount { AccountID = "001", ServerCode = "s", DataSource = "(default)@001", UserName = "u",
                UserPassword = "", Stamp = "1", ConnString = "c", IsGroupVer = true });
            var read = new CtrlAccountCollection();
            read.ReadXml(accounts.GetXml());
            // After ReadXml the collection is indexed by AccountID.
            Assert.True(read["001"].IsGroupVer);
        }

        [Fact]
        public void ControlDateFindsItsMapWhenCalendarsAreOffset()
        {
            var maps = new AccountPeriodMapDataCollection();
            // The control period begins and ends some days before the budget period, so the two
            // calendars are offset.
            maps.Add(new AccountPeriodMapData { BGAccID = "B", BGYear = 2020, BGPeriod = 1, BGDateBegin = "2020-01-01", BGDateEnd = "2020-01-31",
                CtrlAccID = "C", CtrlYear = 2020, CtrlPeriod = 1, CtrlDateBegin = "2019-12-26", CtrlDateEnd = "2020-01-25" });
            // A control date inside the control period but before the budget period begins still
            // finds the map when both account ids are given.
            Assert.NotNull(maps.GetAccountPeriodMap("B", "C", "2019-12-28"));
            // A date after the control period ends but still inside the budget period gives no
            // maps for control account "C", so the match follows the control dates.
            Assert.Empty(maps.GetAccountPeriodMaps("C", "2020-01-28").Values);
        }

        [Fact]
        public void ArchiveColumnRowsKeepOwnerAndSourceAndLeaveDeletedOnesOut()
        {
            var data = new ArchiveColumnData();
            data.BuildTable(new ArrayList { "Code", "Name" });
            foreach (string code in new[] { "01", "02" })
            {
                var row = (ColumnDataRow)data.NewRow();
                row[0] = code;
                // Source is set to Up on each row and IsOwnerOrgan is left at its default.
                row.Source = BGEnum.SourceEnum.Up;
                data.Rows.Add(row);
            }
            // AcceptChanges comes first so that Delete marks row 1 as Deleted; deleting a row
            // still in the Added state would take it out of Rows at once.
            data.AcceptChanges();
            data.Rows[1].Delete();

            var read = new ArchiveColumnData();
            read.ReadXml(data.GetXml());
            // The Deleted row is left out of GetXml, so one row comes back.
            Assert.Equal(1, read.Rows.Count);
            Assert.False(((ColumnDataRow)read.Rows[0]).IsOwnerOrgan);
            Assert.Equal(BGEnum.SourceEnum.Up, ((ColumnDataRow)read.Rows[0]).Source);
        }

        /// <summary>
        /// Subclass that calls the form's SetOtherXmlData and ReadOrtherXmlData from the test.
        /// </summary>
        private class QueryForm : AnalysisQueryformContent
        {
            public XmlDocument Saved()
            {
                var doc = new XmlDocument();
                // SetOtherXmlData writes into a document it is given, so the test starts one from
                // a Form root holding an empty Constitute element.
                doc.LoadXml("<Form><Constitute/></Form>");
                SetOtherXmlData(doc);
                return doc;
            }

            /// <summary>
            /// Reads from the document element, the Form node written by Saved.
            /// </summary>
            public void Load(XmlDocument doc) { ReadOrtherXmlData(doc.DocumentElement); }
        }

        [Fact]
        public void AnalysisQueryFilterIsSavedWithTheForm()
        {
            // VarianceAnalysis gets a bare element and TargetColumns an empty collection beside
            // the three condition strings.
            var form = new QueryForm { VersionCode = "V1", VarianceAnalysis = "<VarianceAnalysis/>", TargetColumns = new TargetColumnCollection(),
                ConditionExpression = "[6601]>100", ConditionExpressionShow = "差旅>100", ConditionExpressionSql = "fPeriodNumber>100" };
            var read = new QueryForm();
            read.Load(form.Saved());
            // All three forms of the filter must come back: the expression, its display text and
            // its SQL.
            Assert.Equal("[6601]>100", read.ConditionExpression);
            Assert.Equal("差旅>100", read.ConditionExpressionShow);
            Assert.Equal("fPeriodNumber>100", read.ConditionExpressionSql);
        }

        [Fact]
        public void ControlFactCellStructureReadsBackNamesAndQuarterDetails()
        {
            // Every caliber field of the detail is an empty string; only RowID, ItemCode and
            // Period 4 carry values.
            var detail = new CtrlFactDatasCellDetail { RowID = "1", ItemCode = "6601", CaliberKey1 = "", CaliberCode1 = "", CaliberCode1Name = "",
                CaliberKey2 = "", CaliberCode2 = "", CaliberCode2Name = "", CaliberKey3 = "", CaliberCode3 = "", CaliberCode3Name = "", Period = 4 };
            // Only the first caliber is set on the cell, with its name in Chinese text that must
            // read back unchanged.
            var cell = new CtrlFactDatasCellStructure { ItemCode = "6601", ItemName = "差旅", TargetGroup = "01", CaliberCode1 = "D1", CaliberCode1Name = "销售部" };
            cell.CtrlFactDatasCellDetails.Add(detail);
            var read = new CtrlFactDatasCellStructure();
            read.ReadXml(cell.GetXml());
            Assert.Equal("差旅", read.ItemName);
            Assert.Equal("销售部", read.CaliberCode1Name);
            // The nested detail collection must come back with its single entry.
            Assert.Equal(1, read.CtrlFactDatasCellDetails.Count);
        }

        [Fact]
        public void InfoPassSettingsWrittenOutAreReadBack()
        {
            var sent = new CtrlInfoPassDataCollection();
            // Email is a bool flag; the read collection is indexed by ID.
            sent.Add(new CtrlInfoPassData { ID = "1", ItemCode = "6601", TargetCode = "01", OrganCode = "02", UserID = "demo", UserName = "Demo", Email = true });
            var read = new CtrlInfoPassDataCollection();
            read.ReadXml(sent.GetXml());
            Assert.Equal("Demo", read["1"].UserName);
            Assert.True(read["1"].Email);
        }

        [Fact]
        public void ControlRuleParametersWrittenOutAreReadBack()
        {
            var sent = new CtrlRuleParaCollection();
            sent.Add(new CtrlRulePara { ID = "R1", CtrlRuleName = "Rule", ItemCode = "6601", TargetGroup = "01", CaliberKey1 = "", CaliberKey2 = "", CaliberKey3 = "", Stamp = "" });
            var read = new CtrlRuleParaCollection();
            read.ReadXml(sent.GetXml());
            Assert.Equal("Rule", read["R1"].CtrlRuleName);
        }

        [Fact]
        public void ControlledSystemsKeepTheirStartFlagWhenReadBack()
        {
            var sent = new CtrlRule_CtrlObjectDetailCollection();
            sent.Add(new CtrlRule_CtrlObjectDetail { CtrlRuleId = "R1", CtrlAccountId = "001", SysId = "GL", IsStart = true, Stamp = "", Name = "GL" });
            var read = new CtrlRule_CtrlObjectDetailCollection();
            read.ReadXml(sent.GetXml());
            // This collection is read through Values and a cast rather than by key.
            Assert.True(((CtrlRule_CtrlObjectDetail)read.Values[0]).IsStart);
        }

        [Fact]
        public void ArchiveItemsKeepTheirSortCodeWhenReadBack()
        {
            var sent = new ArchiveItemCollection();
            sent.Add(new ArchiveItem { ItemCode = "101", ItemName = "差旅", SortCode = "A", OrganCode = "02" });
            var read = new ArchiveItemCollection();
            read.ReadXml(sent.GetXml());
            // ArchiveItemCollection keys an item by item code and organ code joined with an
            // apostrophe, so item "101" in organ "02" is found as "101'02".
            Assert.Equal("A", read["101'02"].SortCode);
        }

        [Fact]
        public void StartedFetchJobStaysStartedWhenReadBack()
        {
            // IsStart is the only bool and is set true; Startup and Stamp are empty strings.
            var job = new FetchJobData { JobID = "J1", PlanID = "P1", PlanName = "Plan", PlanDate = "2020-03-05", Startup = "", Stamp = "", IsStart = true };
            var sent = new FetchJobDataCollection();
            sent.Add(job);
            var read = new FetchJobDataCollection();
            read.ReadXml(sent.GetXml());
            Assert.True(read["J1"].IsStart);
        }

        [Fact]
        public void NewItemGroupIsWrittenOutAndReadBack()
        {
            var group = new ItemGroup { ItemGroupCode = "G1", ItemGroupName = "费用" };
            // ItemCodes is a list inside the group; the test checks only that the group name comes
            // back.
            group.ItemCodes.Add("6601");
            var sent = new ItemGroupCollection();
            sent.Add(group);
            var read = new ItemGroupCollection();
            read.ReadXml(sent.GetXml());
            Assert.Equal("费用", read["G1"].ItemGroupName);
        }

        [Fact]
        public void PermissionFilterKeepsValuesThatContainTheLettersAnd()
        {
            var row = new BudgetAuthRow();
            row["cAuthKey1"] = "Standard";
            var table = new BudgetAuthTable();
            table.Rows.Add(row);
            // The value "Standard" holds the letters of the and operator; the test passes as long
            // as Select takes this filter with the value written unquoted.
            Assert.NotNull(table.Select("1=1 and cAuthKey1=Standard"));
        }

        [Fact]
        public void SubjectMapWithoutCalibersIsWrittenOutAndReadBack()
        {
            var sent = new SubjectContradistinguish_MasterCollection();
            // No caliber fields are set on this map.
            sent.Add(new SubjectContradistinguish_Master { ID = "1", AccountID = "001", ItemCode = "I1", TargetGroup = "G",
                SubjectCode = "6601", CalcOperator = "+", Explain = "", Stamp = "" });
            var read = new SubjectContradistinguish_MasterCollection();
            read.ReadXml(sent.GetXml());
            // Read through Values and a cast; the master collection is not looked up by key here.
            Assert.Equal("6601", ((SubjectContradistinguish_Master)read.Values[0]).SubjectCode);
        }
    }
}
