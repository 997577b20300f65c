// Stand-in for Excel's automation interface Workbooks (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbooks
    {
        Workbook Open(string filename);
    }
}
