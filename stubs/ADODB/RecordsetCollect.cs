// Stand-in for the ADODB COM library: the indexed Collect property of a recordset (rs.Collect["field"]).
namespace ADODB
{
    public partial class RecordsetCollect
    {
        private readonly Recordset owner;

        internal RecordsetCollect(Recordset owner)
        {
            this.owner = owner;
        }

        public object this[object index]
        {
            get { return owner.get_Collect(index); }
        }
    }
}
