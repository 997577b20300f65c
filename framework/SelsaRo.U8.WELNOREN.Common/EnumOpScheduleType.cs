namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>How the operations of an order line are scheduled (column OpScheduleType); 0 none, 1 by the order's dates.</summary>
    public enum EnumOpScheduleType
    {
        None = 0,
        VT_NoneOpSchedule = None,
        DateConstraint = 1,
    }
}
