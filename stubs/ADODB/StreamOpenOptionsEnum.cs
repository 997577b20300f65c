// Stand-in for the ADODB COM library: stream open options.
namespace ADODB
{
    public enum StreamOpenOptionsEnum { adOpenStreamUnspecified = -1, adOpenStreamAsync = 1, adOpenStreamFromRecord = 4 }
}
