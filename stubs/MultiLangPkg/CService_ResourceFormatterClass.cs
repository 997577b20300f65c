// Stand-in for the MultiLangPkg COM class CService_ResourceFormatterClass; its callers only create it.
namespace Interop.MultiLangPkg
{
    public partial class CService_ResourceFormatterClass : CService_ResourceFormatter
    {
    }
}
