// Stand-in for the MultiLangPkg COM resource service, over SelsaRo.U8.Framework.Resource.ResourceHelper
// (the string of the process locale; an id with no string gives the id).
using SelsaRo.U8.Framework.Resource;

namespace Interop.MultiLangPkg
{
    public partial class ResourceHelperClass : _IResourceHelper
    {
        public string GetString(ref string resID)
        {
            return ResourceHelper.GetString(resID);
        }
    }
}
