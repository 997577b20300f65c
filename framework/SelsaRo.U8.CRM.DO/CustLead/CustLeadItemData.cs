using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.CustLead
{
    /// <summary>The persisted form of the CRM's CustLeadItem (the fields of its view, CustLeadItemViewData).</summary>
    [Serializable]
    public class CustLeadItemData : DataObject
    {
        public String LeadID { get; set; }
        public String cInvCode { get; set; }
        public String cInvName { get; set; }
    }
}
