// Stand-in for the ADODB COM library: connection modes.
namespace ADODB
{
    public enum ConnectModeEnum { adModeUnknown = 0, adModeRead = 1, adModeWrite = 2, adModeReadWrite = 3 }
}
