// Stand-in for the ADODB COM library: cursor locations.
namespace ADODB
{
    public enum CursorLocationEnum { adUseNone = 1, adUseServer = 2, adUseClient = 3 }
}
