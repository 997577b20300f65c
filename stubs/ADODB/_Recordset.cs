// Stand-in for the ADODB COM library: the recordset dispatch interface (members read through it).
namespace ADODB
{
    public partial interface _Recordset
    {
        int RecordCount { get; }
        Fields Fields { get; }
        bool EOF { get; }
        void MoveNext();
    }
}
