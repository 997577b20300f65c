// Stand-in for Excel's automation interface SeriesCollection (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface SeriesCollection
    {
        Series Item(object index);
    }
}
