using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.SalesMode
{
    /// <summary>The persisted form of the CRM's SalesPhase (the fields of its view, SalesPhaseViewData).</summary>
    [Serializable]
    public class SalesPhaseData : DataObject
    {
        public int AutoID { get; set; }
        public string SalesModeID { get; set; }
        public int iSalPhaseSeq { get; set; }
        public string cSalPhaseName { get; set; }
        public double fSalesDays { get; set; }
        public double fSucceedRate { get; set; }
        public string cSalPhaseDesc { get; set; }
    }
}
