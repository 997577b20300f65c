// Stand-in for the MultiLangPkg COM interface _IResourceHelper: resource strings by id.
namespace Interop.MultiLangPkg
{
    public partial interface _IResourceHelper
    {
        string GetString(ref string resID);
    }
}
