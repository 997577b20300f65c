// Stand-in for the ADODB COM library: the stream COM class.
namespace ADODB
{
    public partial class StreamClass : Stream
    {
    }
}
