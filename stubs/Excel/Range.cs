// Stand-in for the Excel COM library: a cell range; here a single cell, its value, its text and its column's width.
namespace Excel
{
    using System;
    using System.Globalization;

    public partial class Range
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        /// <summary>The cell at a row and column of this range, both counted from 1; the column by number or letters ("A", "AB").</summary>
        public object this[object rowIndex, object columnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(rowIndex) - 1, column + ColumnNumber(columnIndex) - 1); }
        }

        public object Value2
        {
            get
            {
                object value;
                return sheet.Values.TryGetValue(Key, out value) ? value : null;
            }
            set
            {
                if (value == null)
                    sheet.Values.Remove(Key);
                else
                    sheet.Values[Key] = value;
            }
        }

        /// <summary>The value as shown: "" for an empty cell.</summary>
        public object Text
        {
            get { return Convert.ToString(Value2, CultureInfo.CurrentCulture); }
        }

        public object ColumnWidth
        {
            get
            {
                object width;
                return sheet.Widths.TryGetValue(column, out width) ? width : 8.43;
            }
            set { sheet.Widths[column] = value; }
        }

        private long Key
        {
            get { return ((long)row << 16) + column; }
        }

        private static int ColumnNumber(object index)
        {
            string letters = index as string;
            if (letters == null)
                return Convert.ToInt32(index);
            int number = 0;
            foreach (char c in letters.Trim().ToUpperInvariant())
            {
                if (c < 'A' || c > 'Z')
                    throw new ArgumentException("Invalid column: " + letters);
                number = number * 26 + (c - 'A' + 1);
            }
            return number;
        }
    }
}
