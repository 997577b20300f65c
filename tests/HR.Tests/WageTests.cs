/*
 * Tests the wage module under the COM sign-in. SalaryDoc calls fail at the row-permission read or
 * at the account database, and the sign-in's connection string is rebuilt for SqlClient.
 * EntityManaged.Check validates values by item type, length and decimals, and DataChecker formats
 * values for display. Wage items come from the Item helpers, and the static Wage session is shared
 * by every test of the class.
 */
using System;
using System.Data.SqlClient;
using EVVOLIN.HR.PR.MultiLan;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.WA.Biz;
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using UFIDA.U8.HR.WA.SalaryBiz;
using UFIDA.U8.HR.WA.SalaryBiz.SalarySystem;
using Xunit;
using BizType = UFIDA.U8.HR.WA.SalaryBiz.BizType;
using DataChecker = UFIDA.U8.HR.WA.Biz.DataChecker;

namespace HR.Tests
{
    public class WageTests
    {
        // one wage session per process: the first sign-in handed in is the one kept
        static readonly Session Wage = Session.GetSession(SignIn.U8());

        // A wage item as the program makes one: Field creates its data-dictionary object by ProgID.
        static Field Item(string code, FieldDataType type, int len, int dec)
        {
            // Only code, type, length and decimals vary. The name is a fixed prefix followed by
            // the code, which is why the expected messages below contain the prefix followed by
            // nPay or dDate.
            var f = new Field();
            f.ItemCode = code;
            f.ItemName = "项目" + code;
            f.Description = "";
            f.ReferenceObj = "";
            f.ItemLen = len;
            f.ItemDec = dec;
            f.Display = 1;
            f.TableCode = "hr_hi_paychange";
            f.DataType = type;
            return f;
        }

        [Fact]
        public void SalaryDocumentsCountedThroughTheDepartmentPermissionOfTheSignIn()
        {
            // GetBizInstance returns an object chosen by BizType, and the cast fails with
            // InvalidCastException if it is not a SalaryDoc.
            var doc = (SalaryDoc)new WABizMgr().GetBizInstance(SignIn.U8(), BizType.SalaryDoc);
            doc.Tablecode = "hr_hi_paychange";
            // the documents of the departments the operator may see: the row permission is read from the account database
            var e = Assert.Throws<Exception>(() => doc.GetDatasCount(""));
            // The expected plain Exception carries the permission-read message, not a database
            // error.
            Assert.Equal("获取记录权限时出错!", e.Message);
        }

        [Fact]
        public void SalaryDocumentsAreReadThroughTheDataDictionaryOfTheAccount()
        {
            var doc = (SalaryDoc)new WABizMgr().GetBizInstance(SignIn.U8(), BizType.SalaryDoc);
            doc.Tablecode = "hr_hi_paychange";
            // the document's view comes from the data dictionary (UfHrXTGL, made by ProgID), handed the account's ADO connection
            var e = Assert.Throws<SqlException>(() => doc.GetDatas("", "cpsn_num", 20, 1));
            // SqlClient reports error 40 when it cannot open a connection to the server.
            Assert.Contains("error: 40", e.Message);
        }

        [Fact]
        public void SignInConnectionIsRewrittenForSqlClient()
        {
            // Cast to SqlDbSession to read its ConnectionString. The asserts check the key order
            // of the rebuilt string and its closing Connection Reset=FALSE.
            var db = (SqlDbSession)Wage.GetDbSession();
            // the catalog is taken to the end of the sign-in's connection string
            Assert.StartsWith("Persist Security Info=true;server=127.0.0.1,1; User ID=demo; Password=; database=UFDATA_001_2024;", db.ConnectionString);
            Assert.EndsWith(";Connection Reset=FALSE", db.ConnectionString);
            Assert.Equal("demo", Wage.GetLoginUserId());
            Assert.Equal(3, Wage.GetLoginMonth());
            // a separator inside double quotes is skipped
            Assert.Equal(14, Wage.InStrA("PASSWORD=\"a;b\";X=1", ";", 9));
        }

        [Fact]
        public void ValuesAreCheckedAgainstTheItemTypeAndSize()
        {
            var em = new EntityManaged(Wage);
            object o, display;
            // For length 8 with 2 decimals, five integer digits pass and six fail. A third decimal
            // fails with the decimals message, which is filled with the item name and 2. Letters
            // fail as well.
            Assert.True(em.Check(Item("nPay", FieldDataType.Numeric, 8, 2), "-12345.67"));
            Assert.False(em.Check(Item("nPay", FieldDataType.Numeric, 8, 2), "12345.678"));
            Assert.Equal(MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprbaseclass.00028", "项目nPay", "2"), em.ErrMsg);
            Assert.False(em.Check(Item("nPay", FieldDataType.Numeric, 8, 2), "123456"));
            Assert.False(em.Check(Item("nPay", FieldDataType.Numeric, 8, 2), "12a"));
            // A Char item of length 3 takes exactly three characters.
            Assert.False(em.Check(Item("cMemo", FieldDataType.Char, 3), "abcd"));
            Assert.True(em.Check(Item("cMemo", FieldDataType.Char, 3), "abc"));
            // An Int item rejects ten digits and accepts nine with a sign, so the bound does not
            // come from the item length, which is 0 here.
            Assert.False(em.Check(Item("iDays", FieldDataType.Int, 0, 0), "1234567890"));
            Assert.True(em.Check(Item("iDays", FieldDataType.Int, 0, 0), "-123456789"));
            // Month 13 is not a date, and the message is built from the item name.
            Assert.False(em.Check(Item("dDate", FieldDataType.UFDate, 0, 0), "2024-13-01"));
            Assert.Equal("项目dDate必须是日期型", em.ErrMsg);
            Assert.False(em.Check(Item("bFlag", FieldDataType.Bit, 0, 0), "maybe"));
            o = "O'Neil";
            // The ref/out overload rejects a single quote in a Varchar value, and the message ends
            // by quoting the single quote and the ampersand.
            Assert.False(em.Check(Item("cMemo", FieldDataType.Varchar, 20, 0), ref o, out display, ""));
            Assert.EndsWith(" “'” “&”", em.ErrMsg);
        }

        static Field Item(string code, FieldDataType type, int len)
        {
            return Item(code, type, len, 0);
        }

        [Fact]
        public void ValuesAreShownAsTheirItemFormats()
        {
            var checker = new DataChecker();
            // Numbers are rounded to the item's decimals: 3.456 shows as 3.46 with 2 decimals and
            // as 3 with 0.
            Assert.Equal("3.46", checker.FormatValue(Item("nPay", FieldDataType.Numeric, 8, 2), 3.456));
            Assert.Equal("3", checker.FormatValue(Item("nPay", FieldDataType.Numeric, 8, 0), 3.456));
            Assert.Equal("12", checker.FormatValue(Item("iDays", FieldDataType.Int, 0, 0), "12"));
            // The static overload shows a reference item by the display name of its EntityElement,
            // not by its code.
            Assert.Equal("销售部", DataChecker.FormatValue(Item("cDept", FieldDataType.UFreference, 20, 0), new EntityElement("cDept", "01", "销售部")));
            // A true bit is shown as the text of a multilingual id, and a timestamp is shown as
            // empty.
            Assert.Equal(MngMultiLan.LoadID("U8.HR.HT.HTSQL.frmdispuedit.00265"), checker.FormatValue(Item("bFlag", FieldDataType.Bit, 0, 0), true));
            Assert.Equal("", checker.FormatValue(Item("ts", FieldDataType.Timestamp, 0, 0), new byte[] { 1 }));
        }
    }
}
