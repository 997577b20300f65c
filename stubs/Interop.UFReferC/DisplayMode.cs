// Stand-in for the UFReferC COM reference component: how the pick list shows its rows.
namespace Interop.UFReferC
{
    public enum DisplayMode { eDisplayGrid = 0, eDisplayTree = 1, eDisplayTreeGrid = 2 }
}
