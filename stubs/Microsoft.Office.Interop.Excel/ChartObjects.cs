// Stand-in for Excel's automation interface ChartObjects (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ChartObjects
    {
        ChartObject Add(double left, double top, double width, double height);
    }
}
