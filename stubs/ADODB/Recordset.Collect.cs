// Stand-in for the ADODB COM library: a recordset's Collect property, the value of a field of the current row.
namespace ADODB
{
    public partial class Recordset
    {
        public object get_Collect(object index)
        {
            return Fields[index].Value;
        }

        public RecordsetCollect Collect
        {
            get { return new RecordsetCollect(this); }
        }
    }
}
