// Stand-in for Excel's automation interface Workbook (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbook
    {
        string Name { get; }
        Names Names { get; }
        Sheets Worksheets { get; }
        void SaveAs(object filename);
    }
}
