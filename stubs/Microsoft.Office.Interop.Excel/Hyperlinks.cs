// Stand-in for Excel's automation interface Hyperlinks (Excel is a COM program that cannot run here).
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Hyperlinks
    {
        object Add(object anchor, string address, object subAddress, object screenTip, object textToDisplay);
    }
}
