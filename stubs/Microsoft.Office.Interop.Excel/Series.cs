// Stand-in for Excel's automation interface Series (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Series
    {
        object XValues { get; set; }
    }
}
