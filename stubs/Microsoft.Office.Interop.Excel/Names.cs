// Stand-in for Excel's automation interface Names (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Names
    {
        Name Item(object index, object indexLocal, object refersTo);
    }
}
