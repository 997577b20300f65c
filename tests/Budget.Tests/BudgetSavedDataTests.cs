/*
 * Checks that saved budget data and favourites come back under the keys they went in with. Two
 * period nodes for one new line must become one line row and two period rows that share its
 * cFBDId, in both the amount list and the text list; AssertOneLine holds that check. Favourites
 * and organs must read back their escaped or empty fields.
 */
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using Xunit;

namespace Budget.Tests
{
    // Budget data and favourites as they are saved: what goes in comes out under the same keys.
    public class BudgetSavedDataTests
    {
        private static void AssertOneLine(DataTable lines, DataTable periods)
        {
            // One line row and two period rows, and each period row carries the line row's cFBDId.
            Assert.Equal(1, lines.Rows.Count);
            Assert.Equal(2, periods.Rows.Count);
            foreach (DataRow period in periods.Rows)
                Assert.Equal(lines.Rows[0]["cFBDId"].ToString(), period["cFBDId"].ToString());
        }

        [Fact]
        public void NewLineEnteredForTwoPeriodsIsSavedAsOneLine()
        {
            // {0} fills both the period number and the period field name, so period 1 gives
            // iPeriod="1" fPeriod1="100"; both nodes have an empty cFBDId.
            string node = "<d cFBDId=\"\" cItemCode=\"6601\" cTargetCode=\"01\" iPeriodType=\"1\" iPeriod=\"{0}\" fPeriod{0}=\"{0}00\" />";
            string xml = "<Datas>" + string.Format(node, 1) + string.Format(node, 2) + "</Datas>";
            var amounts = new BudgetDataList();
            amounts.ReadXml(xml);
            AssertOneLine(amounts.BG_FormBGDatas, amounts.DSBudgetDataLists);
            var texts = new BudgetDataListText();
            texts.ReadXml(xml);
            AssertOneLine(texts.BG_FormBGDatas, texts.DSBudgetDataLists);
        }

        [Fact]
        public void FavouriteInfoComesBackAsSaved()
        {
            var saved = new UserFavouriteCollection();
            // The info holds an ampersand and angle brackets that must survive escaping; the
            // second favourite sets no info and reads back as an empty string.
            saved.Add(new UserFavourite { UserID = "demo", FavouriteURI = "BG_Query", FavouriteInfo = "R&D <2024>" });
            saved.Add(new UserFavourite { UserID = "demo", FavouriteURI = "BG_Empty" });

            var read = new UserFavouriteCollection();
            read.ReadXml(saved.GetXml());
            // Favourites are looked up by user id and URI together.
            Assert.Equal("R&D <2024>", read["demo", "BG_Query"].FavouriteInfo);
            Assert.Equal("", read["demo", "BG_Empty"].FavouriteInfo);
        }

        [Fact]
        public void OrganWithoutStampOrContactsIsWrittenOutAndReadBack()
        {
            var sent = new OrganCollection();
            sent.Add(new Organ { OrganCode = "01", OrganName = "总部" });
            var read = new OrganCollection();
            read.ReadXml(sent.GetXml());
            // No Stamp was given, and it reads back as an empty string.
            Assert.Equal("", read["01"].Stamp);
        }
    }
}
