// Stand-in for Excel's automation interface Sheets (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Sheets
    {
        object this[object index] { get; }
    }
}
