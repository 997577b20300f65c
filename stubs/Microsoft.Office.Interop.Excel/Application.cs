// Stand-in for Excel's automation interface Application (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Application
    {
        object Selection { get; }
    }
}
