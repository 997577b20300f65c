/*
 * Runs an item group's private cell-range setup against a fake sheet and checks how the setup
 * grows the sheet and sets decimal places. The fake is made without running any constructor,
 * because the real sheet control cannot be built here. The group's private title list and setup
 * method are reached by reflection. The row and column titles report fixed sizes, and those sizes
 * decide how many rows the layout needs.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using CELL50LibU;
using SELSARO.U8.Budget.Rules.FormStyle;
using SELSARO.U8.Budget.SystemFramework;
using Xunit;

namespace Budget.Tests
{
    // The item group that lays a budget form style out on the sheet.
    public class ItemGroupTests
    {
        // The sheet control cannot be created here; this one keeps its size and the cells given
        // a decimal count.
        private class Sheet : CellClass
        {
            /// <summary>
            /// These are the size fields the overrides read and change. An insert only adds its
            /// count and ignores the position.
            /// </summary>
            public int Rows;
            public int Cols;
            public Hashtable Digits;
            public override int GetRows(int sheetindex) { return Rows; }
            public override int GetCols(int sheetindex) { return Cols; }
            public override void InsertRow(int startrow, int count, int sheetindex) { Rows += count; }
            public override void InsertCol(int startcol, int count, int sheetindex) { Cols += count; }
            /// <summary>
            /// Stores each decimal count under a "col,row" key so the test can look up a single
            /// cell. Input settings are dropped.
            /// </summary>
            public override void SetCellDigital(int col, int row, int sheet, int para) { Digits[col + "," + row] = para; }
            public override void SetCellInput(int col, int row, int sheet, int para) { }
        }

        private class SizedRowTitle : RowTitle
        {
            private int rows, cols;
            public SizedRowTitle(ItemGroup group, int rows, int cols) : base(group, new LoginData(), null) { this.rows = rows; this.cols = cols; }
            /// <summary>
            /// These overrides replace the base's title size with the fixed numbers passed to the
            /// constructor.
            /// </summary>
            protected override int GetTitleRowCount() { return rows; }
            protected override int GetTitleColCount() { return cols; }
        }

        private class SizedColTitle : ColTitle
        {
            private int rows, cols;
            public SizedColTitle(ItemGroup group, int rows, int cols) : base(group, new LoginData(), null) { this.rows = rows; this.cols = cols; }
            protected override int GetTitleRowCount() { return rows; }
            protected override int GetTitleColCount() { return cols; }
        }

        [Fact]
        public void RowsAddedBelowAShortSheetGetTwoDecimals()
        {
            // GetUninitializedObject skips every constructor, including the sheet control's, so
            // each field must be set by hand before use.
            Sheet sheet = (Sheet)FormatterServices.GetUninitializedObject(typeof(Sheet));
            sheet.Rows = 4;
            sheet.Cols = 3;
            sheet.Digits = new Hashtable();
            ItemGroup group = new ItemGroup();
            group.CellObject = sheet;
            group.Option = new StyleOption();
            group.Option.StartY = 2;
            // one header row over three item rows: four rows are needed below row 2, two are there
            typeof(ItemGroup).GetField("formTitles", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(group,
                new FormTitle[] { new SizedRowTitle(group, 3, 1), new SizedColTitle(group, 1, 2) });

            // The method is private, so it is invoked by reflection with no arguments. Afterwards
            // the sheet must have grown from 4 to 6 rows, and cell (5,5) must carry 2 decimals.
            typeof(ItemGroup).GetMethod("SetGroupCellRange", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(group, null);

            Assert.Equal(6, sheet.Rows);
            Assert.Equal(2, sheet.Digits["5,5"]);
        }
    }
}
