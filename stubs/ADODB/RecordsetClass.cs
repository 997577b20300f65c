// Stand-in for the ADODB COM library: the recordset COM class.
namespace ADODB
{
    public partial class RecordsetClass : Recordset
    {
    }
}
