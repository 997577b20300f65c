/*
 * Checks that budget classes give back what they write: DataTable XML through both DataTypeConvert
 * classes, table XML taken from a lone table or from one inside a DataSet, single objects and
 * keyed collections through GetXml and ReadXml, and a server name parsed from a connection string.
 * Two tests also pin collection rules: assigning by id replaces or adds an entry, and an archive
 * column whose name repeats is refused. Table and AssertReadBack build and check one row, so both
 * converters face the same text, false and empty-number values.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using Xunit;
using CommonConvert = SELSARO.U8.Budget.Common.DataTypeConvert;
using FrameworkConvert = SELSARO.U8.Budget.SystemFramework.Utility.DataTypeConvert;

namespace Budget.Tests
{
    // What the budget classes write out (XML, settings, connection strings) comes back as it was.
    public class BudgetRoundTripTests
    {
        private static DataTable Table(string name)
        {
            // The table is always named "item", the element name passed to the converters; the
            // parameter only fills the Name cell.
            var table = new DataTable("item");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Flag", typeof(bool));
            table.Columns.Add("Amount", typeof(double));
            // The row holds a string, a false bool and DBNull in the double column.
            table.Rows.Add(name, false, DBNull.Value);
            return table;
        }

        /// <summary>
        /// Checks the three cells the XML must bring back: the text unchanged, false as false, and
        /// DBNull for the number that had no value.
        /// </summary>
        private static void AssertReadBack(DataTable read, string name)
        {
            Assert.Equal(name, read.Rows[0]["Name"]);
            Assert.False((bool)read.Rows[0]["Flag"]);
            Assert.Equal(DBNull.Value, read.Rows[0]["Amount"]);
        }

        [Fact]
        public void TableXmlReadsBackTextFalseAndEmptyNumbers()
        {
            // The ampersand in "R&D" has to be escaped in the XML and come back as written.
            string xml = CommonConvert.ConvertDataTableToXml(Table("R&D"), "root", "item");
            // Read once with an empty schema string and once with the three column names separated
            // by semicolons.
            foreach (string schema in new[] { "", "Name;Flag;Amount" })
            {
                // Clone copies the columns but no rows, so each read starts from an empty table of
                // the same shape.
                DataTable read = Table("R&D").Clone();
                Assert.True(CommonConvert.ConvertXmlToDataTable(read, xml, schema));
                AssertReadBack(read, "R&D");
            }

            // The same checks run against the framework copy of DataTypeConvert.
            xml = FrameworkConvert.ConvertDataTableToXml(Table("Sales"), "root", "item");
            foreach (string schema in new[] { "", "Name;Flag;Amount" })
            {
                DataTable read = Table("Sales").Clone();
                Assert.True(FrameworkConvert.ConvertXmlToDataTable(read, xml, schema));
                AssertReadBack(read, "Sales");
            }
        }

        [Fact]
        public void TableXmlCanBeTakenAgainAndFromItsDataSet()
        {
            var project = new ProjectData();
            project.Columns.Add("cItemCode");
            project.Rows.Add("6601");
            var head = new BgFormHeadData();
            head.Columns.Add("cFormCode");
            var body = new BgFormBodyData();
            new DataSet().Tables.Add(head);
            // head and body are each added to a separate new DataSet, so their XML is taken from a
            // table that belongs to one.
            new DataSet().Tables.Add(body);

            // Taking the XML twice must give the same text, so getXml does not change what it
            // reads.
            Assert.Equal(project.getXml(), project.getXml());
            Assert.Contains("6601", project.getXml());
            Assert.Equal(head.getXml(), head.getXml());
            Assert.Equal(body.getXml(), body.getXml());
        }

        [Fact]
        public void WebResponseSubValueSurvivesXml()
        {
            var sent = new WebResponse(true, "ok");
            // SubValue is set apart from the constructor values and is the field the test checks.
            sent.SubValue = "preview";
            var read = new WebResponse();
            read.ReadXml(sent.GetXml());
            Assert.Equal("preview", read.SubValue);
        }

        [Fact]
        public void MailSettingReplacedByIdIsWrittenOut()
        {
            var mails = new DataDeliverMailCollection();
            mails.Add(new DataDeliverMail { ID = "1", MailServer = "old", UserName = "u", PassWord = "p", Stamp = "s" });
            // Assigning to id "1" replaces the entry added above, and assigning to "2" adds a new
            // one, so the XML holds "new" and "second" and no "old".
            mails["1"] = new DataDeliverMail { ID = "1", MailServer = "new", UserName = "u", PassWord = "p", Stamp = "s" };
            mails["2"] = new DataDeliverMail { ID = "2", MailServer = "second", UserName = "u", PassWord = "p", Stamp = "s" };

            string xml = mails.GetXml();
            Assert.DoesNotContain("old", xml);
            Assert.Contains("<MailServer>new</MailServer>", xml);
            Assert.Contains("<MailServer>second</MailServer>", xml);
        }

        [Fact]
        public void ArchiveColumnWithARepeatedNameIsNotKept()
        {
            var columns = new ArchiveColumnCollection();
            columns.Add(new SELSARO.U8.Budget.BO.ArchiveColumn { ColumnCode = "C1", ColumnName = "Amount" });
            // The second column has a new code but the same ColumnName, so Add throws AppException
            // and leaves one entry with no "C2" key.
            Assert.Throws<AppException>(() => columns.Add(new SELSARO.U8.Budget.BO.ArchiveColumn { ColumnCode = "C2", ColumnName = "Amount" }));
            Assert.Equal(1, columns.Count);
            Assert.False(columns.Contains("C2"));
        }

        [Fact]
        public void ControlFactDetailKeepsPeriodDirectionAndNames()
        {
            var sent = new CtrlFactDatasCellDetailCollection();
            sent.Add(new CtrlFactDatasCellDetail { RowID = "1", ItemCode = "6601", CaliberCode1 = "D1", CaliberCode1Name = "Sales", Period = 4, Direction = 1 });
            var read = new CtrlFactDatasCellDetailCollection();
            read.ReadXml(sent.GetXml());
            Assert.Equal(4, read["1"].Period);
            Assert.Equal(1, read["1"].Direction);
            Assert.Equal("Sales", read["1"].CaliberCode1Name);
            // Only Period was set, yet the XML of the read collection still holds a Period7
            // element.
            Assert.Contains("<Period7>", read.GetXml());
        }

        [Fact]
        public void CaliberGroupKeepsDimensionNamesWhenReadBack()
        {
            var sent = new CtrlRulesCaliberGroup_MasterCollection();
            sent.Add(new CtrlRulesCaliberGroup_Master { Code = "01", Name = "Group", CaliberKey1 = "dept", CaliberName1 = "Department", Stamp = "" });
            var read = new CtrlRulesCaliberGroup_MasterCollection();
            read.ReadXml(sent.GetXml());
            // The read collection is indexed by Code.
            Assert.Equal("Department", read["01"].CaliberName1);
        }

        [Fact]
        public void SubjectMappingKeepsSubjectNameWhenReadBack()
        {
            var sent = new SubjectContradistinguishCollection();
            sent.Add(new SubjectContradistinguish { AccountID = "001", ItemCode = "6601", ID = "1", SubjectCode = "6601", SubjectName = "Travel",
                CaliberType1 = "", CaliberCode1 = "", CaliberType2 = "", CaliberCode2 = "", CaliberType3 = "", CaliberCode3 = "",
                CtrlDirection = "0", Explain = "", CalcOperator = "+", CtrlDataType = "0", Stamp = "" });
            var read = new SubjectContradistinguishCollection();
            read.ReadXml(sent.GetXml());
            Assert.Equal("Travel", read["1"].SubjectName);
        }

        [Fact]
        public void ServerNameComesFromGivenAccountConnectionString()
        {
            var login = new LoginData();
            login.AccountDatabaseConnectionString = "Persist Security Info=true;server=srv; User ID=sa; Password=x; database=UFDATA_001_2020";
            // DbServer is taken from the server= part, here "srv", with other keys on both sides
            // and spaces after the semicolons.
            Assert.Equal("srv", login.DbServer);
        }
    }
}
