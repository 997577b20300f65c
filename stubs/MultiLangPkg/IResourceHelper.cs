// Stand-in for the MultiLangPkg COM interface IResourceHelper: resource strings by id, in a given locale.
namespace Interop.MultiLangPkg
{
    public partial interface IResourceHelper
    {
        string GetStringByLocalID(ref string resID, ref string localID);
    }
}
