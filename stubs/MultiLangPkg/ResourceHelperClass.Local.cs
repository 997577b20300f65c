// Stand-in for the MultiLangPkg COM resource service: a string in a given locale (through
// SelsaRo.U8.Framework.Resource.ResourceHelper; an id with no string gives the id).
using SelsaRo.U8.Framework.Resource;

namespace Interop.MultiLangPkg
{
    public partial class ResourceHelperClass : IResourceHelper
    {
        public string GetStringByLocalID(ref string resID, ref string localID)
        {
            return ResourceHelper.GetString(resID, localID);
        }
    }
}
