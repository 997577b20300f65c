using System;

namespace SelsaRo.U8.CRM.DO.CusValue
{
    /// <summary>A customer value model: what the value is counted from (sales flag, formula, key value, opportunity state) and how many layers its pyramid has.</summary>
    [Serializable]
    public class CusModelMainData
    {
        public string OID { get; set; }
        public int bcSaleFlagID { get; set; }
        public int bcFormulaID { get; set; }
        public int bcKeyValueID { get; set; }
        public int iOppState { get; set; }
        public int iRankPlot { get; set; }
    }
}
