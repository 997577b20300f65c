// Stand-in for the Excel COM library: a workbook and its sheets.
namespace Excel
{
    public partial class Workbook
    {
        private readonly Sheets sheets = new Sheets();

        public Workbook()
        {
            sheets.Add();
        }

        public Sheets Worksheets
        {
            get { return sheets; }
        }

        public Sheets Sheets
        {
            get { return sheets; }
        }
    }
}
