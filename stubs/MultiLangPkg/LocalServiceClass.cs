// Stand-in for the MultiLangPkg COM locale service, over SelsaRo.U8.Framework.Resource.LocalService.
using SelsaRo.U8.Framework.Resource;

namespace Interop.MultiLangPkg
{
    public partial class LocalServiceClass : _ILocalID
    {
        /// <summary>
        /// An empty locale keeps the current one and hands it back.
        /// </summary>
        public void SetProcessLocalID(ref string localID)
        {
            if (localID == null || localID.Trim().Length == 0)
                localID = LocalService.GetLocalID();
            else
                LocalService.SetProcessLocalID(localID);
        }
    }
}
