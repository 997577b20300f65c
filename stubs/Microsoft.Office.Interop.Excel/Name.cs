// Stand-in for Excel's automation interface Name (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Name
    {
        Range RefersToRange { get; }
    }
}
