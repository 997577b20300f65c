// Stand-in for the ADODB COM library: stream write options.
namespace ADODB
{
    public enum StreamWriteEnum { adWriteChar = 0, adWriteLine = 1 }
}
