// Stand-in for the MultiLangPkg COM interface TResource (the plain resource reader); its callers only create it.
namespace Interop.MultiLangPkg
{
    public partial interface TResource
    {
    }
}
