// Stand-in for the ADODB COM library: the connection dispatch interface (members used through it).
namespace ADODB
{
    public partial interface _Connection
    {
        string ConnectionString { get; set; }
        Recordset Execute(string commandText, out object recordsAffected, int options = -1);
    }
}
