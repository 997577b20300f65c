/*
 * Tests the appraisal business layer. Tests that first call Screen.Appraisal go to the account
 * database and expect SqlException or a failed result. The rest check the Check rules of schema,
 * template, scoring-mode and percentage items, the view-policy store, and how
 * TableRolePopedomMatrix turns read-power bits into RoleType flags.
 */
using System.Collections;
using System.Data.SqlClient;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Performance.BL;
using SelsaRo.U8.HR.Performance.BL.Popedom;
using Xunit;

namespace HRPerformance.Tests
{
    public class AppraisalTests
    {
        [Fact]
        public void NewPlanTakesItsFieldsFromTheDictionaryOfTheAccountDatabase()
        {
            Screen.Appraisal();
            // the plan's fields and defaults are read from the HR data dictionary through the connection handed in
            Assert.Throws<SqlException>(() => new PerformancePlanManager().GetDefaultItem());
        }

        [Fact]
        public void AppraisersGetTheirRightsInTheAccountAndYearHandedIn()
        {
            Screen.Appraisal();
            var plans = new PerformancePlanManager();
            string error = "";
            // nobody to grant: nothing is read
            Assert.True(plans.AllocateAuth("001", "2024", Screen.Connection(), "", true, ref error).ISSuccess);
            // the persons' operators are read through the connection, which does not answer
            var info = plans.AllocateAuth("001", "2024", Screen.Connection(), "0001", true, ref error);
            // The failure comes back in the returned info with its own message, while the ref
            // error string stays empty.
            Assert.False(info.ISSuccess);
            Assert.NotEqual("", info.ErrorMessage);
            Assert.Equal("", error);
        }

        [Fact]
        public void PermissionTokenIsOnlyForAPersonOfTheAccount()
        {
            Screen.Appraisal();
            // GetToken for a person and plan goes to the account database, so it raises
            // SqlException here.
            Assert.Throws<SqlException>(() => new PopedomManager().GetToken("0001", new GuidEX("{A1}")));
        }

        [Fact]
        public void CalculationSchemaItemKeepsMoreComparedScoresThanItDrops()
        {
            // An unset LongEx is the empty case. With both drop counts at 1, a compare count of 2
            // fails because it must exceed 1 + 1, and 3 passes. A negative low-drop count gets its
            // own message.
            var item = new CalculateSchemaItem();
            item.iCompareItemNum = new LongEx();
            item.iCancelMostPointNum = new LongEx(1);
            item.iCancelLowestPointNum = new LongEx(1);
            Assert.Equal("比较项不能为空!", item.Check().ErrorMessage);
            item.iCompareItemNum = new LongEx(2);
            Assert.Equal("比较项个数必须大于去掉最高分和去掉最低分个数之和!", item.Check().ErrorMessage);
            item.iCancelLowestPointNum = new LongEx(-1);
            Assert.Equal("去掉最低分不能为负值!", item.Check().ErrorMessage);
            item.iCompareItemNum = new LongEx(3);
            item.iCancelLowestPointNum = new LongEx(1);
            Assert.True(item.Check().ISSuccess);
        }

        [Fact]
        public void TemplateNeedsCodeAndName()
        {
            var template = new PlanTemplateItem();
            // An empty code fails first. A name made of one space is also reported as empty.
            template.vTempletCode = new StringEX("");
            template.vTempletName = new StringEX("季度考核");
            Assert.Equal("模版编码不能为空", template.Check().ErrorMessage);
            template.vTempletCode = new StringEX("T01");
            template.vTempletName = new StringEX(" ");
            Assert.Equal("模版名称不能为空", template.Check().ErrorMessage);
            // CheckCell takes a table-column key: an empty template code is rejected, while an
            // empty remark is accepted.
            Assert.False(template.CheckCell("hr_pf_PfTemplet-vTempletCode", "").ISSuccess);
            Assert.True(template.CheckCell("hr_pf_PfTemplet-vRemark", "").ISSuccess);
        }

        [Fact]
        public void NumberScoringModeNeedsCodeNameAndBothBounds()
        {
            var mode = new NumberScoreGroupItem();
            mode.vGradeModeCode = new StringEX("N1");
            mode.vGradeModeName = new StringEX("百分制");
            // With only the maximum set, the minimum is reported missing. With both bounds set the
            // check passes, and an unset name is reported after that.
            mode.nMaxValue = new DoubleEx(100);
            Assert.Equal("最小值不能为空", mode.Check().ErrorMessage);
            mode.nMinValue = new DoubleEx(0);
            Assert.True(mode.Check().ISSuccess);
            mode.vGradeModeName = new StringEX();
            Assert.Equal("评分方式名称不能为空", mode.Check().ErrorMessage);
        }

        [Fact]
        public void PercentageRowNeedsItsIndicatorAndClass()
        {
            var row = new KPIScorePercentItem();
            // Indicator and class are each required, and each has its own message when empty.
            row.KPIGUID = new StringEX("");
            row.TOPKPIGUID = new StringEX("C1");
            Assert.Equal("每行必须输入指标信息!", row.Check().ErrorMessage);
            row.KPIGUID = new StringEX("K1");
            row.TOPKPIGUID = new StringEX("");
            Assert.Equal("每行必须输入指标类信息!", row.Check().ErrorMessage);
        }

        [Fact]
        public void ViewPolicyIsKeptByAttendeeAndReadPower()
        {
            var policy = new ViewPolicyControler();
            // A stored policy reads back its value as a string. A pair that was never added reads
            // "0".
            policy.AddCanViewPolicy(AttendeeType.Underling, ReadPowerType.Self, 2);
            Assert.Equal("2", policy.GetExistsViewPolicy(AttendeeType.Underling, ReadPowerType.Self).Value);
            Assert.Equal("0", policy.GetExistsViewPolicy(AttendeeType.Self, ReadPowerType.Underling).Value);
        }

        [Fact]
        public void ReadPowersOfAPlanMapToTheAppraiserRolesOfTheMatrix()
        {
            Screen.Appraisal();
            // the plan's read powers are not there (nothing answers): every relation reads none
            var matrix = new TableRolePopedomMatrix(new GuidEX("{A1}"));
            Assert.Equal(0, matrix.Self);
            // The bits are mapped as these asserts show. 1|16 gives IndirectSuperior and
            // DirectJunior, and 2|4|8 gives DirectSuperior, Homopolarity and Self. The roles for
            // each set bit are combined with OR.
            int roles = matrix.GetRoleList(1 | 16);
            Assert.Equal((int)RoleType.IndirectSuperior | (int)RoleType.DirectJunior, roles);
            Assert.Equal((int)RoleType.DirectSuperior | (int)RoleType.Homopolarity | (int)RoleType.Self, matrix.GetRoleList(2 | 4 | 8));
        }
    }
}
