// Stand-in for the ADODB COM library: connection open options.
namespace ADODB
{
    public enum ConnectOptionEnum { adConnectUnspecified = -1, adAsyncConnect = 16 }
}
