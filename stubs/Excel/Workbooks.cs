// Stand-in for the Excel COM library: the open workbooks of the application.
namespace Excel
{
    using System.Collections.Generic;

    public partial class Workbooks
    {
        private readonly List<Workbook> list = new List<Workbook>();

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>A new workbook with one empty sheet (the template is not read).</summary>
        public Workbook Add(object template)
        {
            Workbook book = new Workbook();
            list.Add(book);
            return book;
        }
    }
}
