// Stand-in for Excel's automation interface Worksheet (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Worksheet
    {
        void Activate();
        Range Cells { get; }
        string Name { get; }
        object ChartObjects(object index);
        Range get_Range(object cell1, object cell2);
    }
}
