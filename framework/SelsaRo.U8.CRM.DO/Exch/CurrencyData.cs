using System;

namespace SelsaRo.U8.CRM.DO.Exch
{
    /// <summary>A currency of the account (table foreigncurrency).</summary>
    [Serializable]
    public class CurrencyData
    {
        public string cexch_name { get; set; }
        public string cexch_code { get; set; }
        public bool bcal { get; set; }
        public int idec { get; set; }
    }
}
