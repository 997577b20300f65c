/*
 * Holds a sales mode's header fields as plain settable properties on a serializable DataObject, so
 * they can be stored and passed as one object; SalesModeData carries this header together with its
 * Details and RemovedList lists.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.SalesMode
{
    /// <summary>The persisted form of the CRM's SalesModeHeader (the fields of its view, SalesModeHeaderViewData).</summary>
    [Serializable]
    public class SalesModeHeaderData : DataObject
    {
        public int AutoID { get; set; }
        public string cSalModeCode { get; set; }
        public string cSalModeName { get; set; }
        public bool bDefaultMode { get; set; }
        public decimal mSaleroomPerBill { get; set; }
        public string cRevisor { get; set; }
        public string cCreator { get; set; }
        public DateTime dCreatDate { get; set; }
        public string cSalModeDesc { get; set; }
        public string Ctag { get; set; }
    }
}
