namespace SelsaRo.U8.DBArchiver.WELNOREN.MO
{
    /// <summary>The production order lines shown for confirmation: order, line, item, quantity, kind, status and dates.</summary>
    public class DispOrderDetailView : SelsaRo.U8.DBArchiver.Core.ViewBase.ViewBase
    {
        private static readonly string[] __columns = { "MoCode", "SortSeq", "InvCode", "Qty", "MoClass", "Status", "StartDate", "DueDate", "FUSD", "LUCD" };

        public override string[] Columns
        {
            get { return __columns; }
        }
    }
}
