// Stand-in for the ADODB COM library: Fields.Update, which commits the field values of the current row.
namespace ADODB
{
    public partial class Fields
    {
        public void Update()
        {
            owner.Table.AcceptChanges();
        }
    }
}
