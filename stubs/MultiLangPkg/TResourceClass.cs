// Stand-in for the MultiLangPkg COM class TResourceClass; its callers only create it.
namespace Interop.MultiLangPkg
{
    public partial class TResourceClass : TResource
    {
    }
}
