// Stand-in for Excel's automation interface ChartObject (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ChartObject
    {
        Chart Chart { get; }
    }
}
