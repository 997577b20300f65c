using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;

namespace SelsaRo.U8.WELNOREN.FilterStructs.ECN
{
    /// <summary>
    /// The BOMs an engineering change batch (EC03003) works on: the BOMs that the lines of the
    /// released applications from StartEcn to EndEcn (code, line, dates, grade, reason,
    /// department) change, as the BOM selection of the batch further narrows them.
    /// </summary>
    [Serializable]
    public class BatchEcnBomFilter : BatchBomFilter
    {
        public EcnRangeItem StartEcn = new EcnRangeItem();
        public EcnRangeItem EndEcn = new EcnRangeItem();
        public EnumEcnStatus EcnStatus = EnumEcnStatus.Released;
    }

    /// <summary>One end of a range of engineering change application lines (empty and no date: open).</summary>
    [Serializable]
    public class EcnRangeItem
    {
        public string DocCode = string.Empty;
        public int Seq;
        public DateTime DocDate = DateTime.MinValue;
        public DateTime AuditDate = DateTime.MinValue;
        public DateTime ReleaseDate = DateTime.MinValue;
        public string GradeCode = string.Empty;
        public string ReasonCode = string.Empty;
        public string DepCode = string.Empty;
    }
}
