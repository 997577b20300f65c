/*
 * Checks small pieces of the budget framework through what they return. It covers exceptions that
 * take their text from resources or carry a cause and a number, string and byte compression that
 * must round-trip, the zip wrapper on stored form styles, and the in-memory select and distinct on
 * authorization tables. Each test builds its own inputs, so none depends on another's state.
 */
using System.Text;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using Xunit;

namespace Budget.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void ExceptionTextComesFromTheBudgetResources()
        {
            // The first exception is given a resource key, not text, so its Message must be the
            // looked-up string. CalcException reports its numeric code back as a string.
            Assert.Equal("没有登录信息，请重新登录", new NoCaliberTypeException("System.NoLogin").Message);
            Assert.Equal("档案名称重复", new AppException("档案名称重复").ErrorCause);
            Assert.Equal("1001", new CalcException("单元格不是数值", 1001).ErrorNumber);
        }

        [Fact]
        public void CompressedStylesComeBackWhole()
        {
            // A 2000-character run of one letter makes the text very compressible, so the packed
            // form must be shorter. The trailing non-ASCII characters check that the round trip
            // keeps multi-byte text intact.
            string style = "<Cell>" + new string('x', 2000) + "预算</Cell>";
            string packed = Compress.CompString(style);
            Assert.True(packed.Length < style.Length);
            Assert.Equal(style, Compress.UnCompString(packed));
            byte[] data = Encoding.UTF8.GetBytes(style);
            Assert.Equal(data, Compress.UnCompByte(Compress.CompByte(data)));
        }

        [Fact]
        public void StoredStyleThatIsNotZippedIsReadAsItIs()
        {
            // Text that was never zipped must come back from DoUnZip unchanged, and zipped text
            // must unzip to the same value.
            Assert.Equal("<Cell/>", BgFormHeadData.DoUnZip("<Cell/>"));
            Assert.Equal("<Cell/>", BgFormHeadData.DoUnZip(BgFormHeadData.DoZip("<Cell/>")));
        }

        /// <summary>
        /// Builds an authorization row with only the account and first key columns set, the two
        /// columns the select and distinct tests read.
        /// </summary>
        private static BudgetAuthRow Row(string acc, string key)
        {
            var row = new BudgetAuthRow();
            row["cAcc"] = acc;
            row["cAuthKey1"] = key;
            return row;
        }

        [Fact]
        public void AuthDataSelectFiltersByColumnValues()
        {
            var table = new BudgetAuthTable();
            table.Rows.Add(Row("01", "A"));
            table.Rows.Add(Row("02", "B"));
            var found = table.Select("1=1 and cAcc=01");
            Assert.Single(found.Rows);
            Assert.Equal("A", found.Rows[0]["cAuthKey1"]);
            // A filter that matches no row yields null rather than an empty table, so callers must
            // check for null.
            Assert.Null(table.Select("cAcc=03"));
        }

        [Fact]
        public void AuthDataDistinctKeepsFirstRowPerKey()
        {
            var table = new BudgetAuthTable();
            table.Rows.Add(Row("01", "A"));
            table.Rows.Add(Row("02", "A"));
            table.Rows.Add(Row("03", "B"));
            // Accounts 01 and 02 share key A, so two rows remain, and the first one seen, account
            // 01, is the one kept.
            var distinct = table.Distinct("cAuthKey1");
            Assert.Equal(2, distinct.Rows.Count);
            Assert.Equal("01", distinct.Rows[0]["cAcc"]);
        }

        [Fact]
        public void AuthDataDistinctLeavesItsSourceTableWhole()
        {
            var table = new BudgetAuthTable();
            table.Rows.Add(Row("01", "A"));
            table.Rows.Add(Row("02", "A"));
            // Distinct builds a new table, so the source must still hold both rows afterwards.
            table.Distinct("cAuthKey1");
            Assert.Equal(2, table.Rows.Count);
        }
    }
}
