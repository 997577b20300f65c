// Stand-in for the ADODB COM library: the connection COM class.
namespace ADODB
{
    public partial class ConnectionClass : Connection
    {
    }
}
