using System;

namespace SelsaRo.U8.CRM.DO.CusValue
{
    /// <summary>A layer of a customer value model (its share fQRate, in percent) and, when counted, the customers (amount) and value (keyValue) it holds.</summary>
    [Serializable]
    public class CusModelSubData
    {
        public string OID { get; set; }
        public string cCusValModelOID { get; set; }
        public string cCusValType { get; set; }
        public decimal fQRate { get; set; }
        public int amount { get; set; }
        public decimal keyValue { get; set; }
    }
}
