/*
 * Declares a contract for routing data: a read-only routing object and its id, settable routing
 * fields such as type, unit code, ChangeRate and state, and read-only metric-unit and
 * user-defined-item accessors.
 */
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.SF.BE
{
    public interface IPRouting
    {
        PRouting PRouting { get; }
        int PRoutingId { get; }
        byte RountingType { get; set; }

        int VTid { get; set; }

        int ApplyDId { get; set; }
        string OpUnitCode { get; set; }
        SelsaRo.U8.BAS.BE.MetricUnitRefItem ComMetricUnit { get; }
        decimal ChangeRate { get; set; }
        EnumRoutingState Status { get; set; }
        UserDefinedItems UserDefinedItem { get; }
    }


}
