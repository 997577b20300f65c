// Stand-in for the MultiLangPkg COM interface CService_ResourceFormatter; its callers only create it.
namespace Interop.MultiLangPkg
{
    public partial interface CService_ResourceFormatter
    {
    }
}
