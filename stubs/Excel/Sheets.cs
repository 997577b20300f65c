// Stand-in for the Excel COM library: the sheets of a workbook, numbered from 1 or found by name.
namespace Excel
{
    using System;
    using System.Collections.Generic;

    public partial class Sheets
    {
        private readonly List<Worksheet> list = new List<Worksheet>();

        public int Count
        {
            get { return list.Count; }
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object index]
        {
            get { return get_Item(index); }
        }

        public object get_Item(object index)
        {
            if (index is string)
                return list.Find(s => string.Equals(s.Name, (string)index, StringComparison.OrdinalIgnoreCase));
            return list[Convert.ToInt32(index) - 1];
        }

        /// <summary>Adds an empty sheet at the end.</summary>
        public object Add()
        {
            Worksheet sheet = new Worksheet("Sheet" + (list.Count + 1));
            list.Add(sheet);
            return sheet;
        }
    }
}
