/*
 * Holds one customer-value row as a serializable set of properties on top of DataObject, which
 * supplies the OID key, the ufts timestamp and the IsNew test. Nothing here computes a value; the
 * code that loads and stores the row sets and reads the values.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.CusValue
{
    /// <summary>The persisted form of the CRM's CusValue (the fields of its view, CusValueViewData).</summary>
    [Serializable]
    public class CusValueData : DataObject
    {
        /// <summary>
        /// AutoID is an ordinary int with no part in IsNew or the primary key, which both read only
        /// the inherited OID string.
        /// </summary>
        public int AutoID { get; set; }
        public string cCusValModelOID { get; set; }
        public int iYear { get; set; }
        public int iMonth { get; set; }
        public int iRankLayer { get; set; }
        public string cCusCode { get; set; }
        public string cCusName { get; set; }
        public string cCusValType { get; set; }
        public double fKeyValue { get; set; }
        public double fKeyValuename { get; set; }
        public int iRank { get; set; }
        public System.DateTime dSystemDate { get; set; }
        public decimal income { get; set; }
        public decimal cost { get; set; }
        public decimal fee { get; set; }
        public bool isCount { get; set; }
        public string incomename { get; set; }
        public string costname { get; set; }
        public string feename { get; set; }
    }
}
