/*
 * Holds one customer-care base record as a serializable set of properties whose key, timestamp and
 * new-row test come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.CustCare
{
    /// <summary>The persisted form of the CRM's CustCareBasic (the fields of its view, CustCareBasicViewData).</summary>
    [Serializable]
    public class CustCareBasicData : DataObject
    {
        public String cCusCareTypeCode { get; set; }
        public String cCusCareTypeName { get; set; }
        public int AutoID { get; set; }
        public String cCusCareCode { get; set; }
        public String cCusCareTopic { get; set; }
        public String cCusCareDesc { get; set; }
        public int bcCusCareType { get; set; }
        public String cPersonCode { get; set; }
        /// <summary>
        /// DateTime is a value type, so a date that was never set reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        public DateTime dOperateDate { get; set; }
        public String cFilter { get; set; }
        public String cRevisor { get; set; }
    }
}
