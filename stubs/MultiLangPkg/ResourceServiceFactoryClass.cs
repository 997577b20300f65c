// Stand-in for the MultiLangPkg COM class ResourceServiceFactoryClass. There is one kind of
// resource here (the strings of SelsaRo.U8.Framework.Resource), so the resource type changes nothing.
namespace Interop.MultiLangPkg
{
    public partial class ResourceServiceFactoryClass : ResourceServiceFactory
    {
        public void SetResourceType(ref int resourceType)
        {
        }

        public _ILocalID GetLocalService()
        {
            return new LocalServiceClass();
        }

        public _IResourceHelper GetResourceService()
        {
            return new ResourceHelperClass();
        }
    }
}
