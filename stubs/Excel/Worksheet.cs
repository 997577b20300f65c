// Stand-in for the Excel COM library: a sheet, its cells kept by row and column.
namespace Excel
{
    using System.Collections.Generic;

    public partial class Worksheet
    {
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();
        internal readonly Dictionary<int, object> Widths = new Dictionary<int, object>();

        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell (column by number or letters).</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1); }
        }
    }
}
