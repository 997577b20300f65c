// Stand-in for the ADODB COM library: the connection class answers through its dispatch interface.
namespace ADODB
{
    public partial class Connection : _Connection
    {
    }
}
