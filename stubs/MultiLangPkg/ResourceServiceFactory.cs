// Stand-in for the MultiLangPkg COM interface ResourceServiceFactory: hands out the locale and resource services.
namespace Interop.MultiLangPkg
{
    public partial interface ResourceServiceFactory
    {
        void SetResourceType(ref int resourceType);
        _ILocalID GetLocalService();
        _IResourceHelper GetResourceService();
    }
}
