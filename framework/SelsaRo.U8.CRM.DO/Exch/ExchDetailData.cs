using System;

namespace SelsaRo.U8.CRM.DO.Exch
{
    /// <summary>An exchange rate of a currency (table exch): by day (itype 1, cdate) or by month (itype 2, iperiod).</summary>
    [Serializable]
    public class ExchDetailData
    {
        public string cexch_name { get; set; }
        public int itype { get; set; }
        public int iperiod { get; set; }
        public string cdate { get; set; }
        public double nflat { get; set; }
    }
}
