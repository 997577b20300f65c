// Stand-in for the MultiLangPkg COM interface _ILocalID: the locale of the process.
namespace Interop.MultiLangPkg
{
    public partial interface _ILocalID
    {
        void SetProcessLocalID(ref string localID);
    }
}
