// Stand-in for the ADODB COM library: the recordset dispatch interface, its start-of-rows test.
namespace ADODB
{
    public partial interface _Recordset
    {
        bool BOF { get; }
    }
}
