using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.CustLead
{
    /// <summary>The persisted form of the CRM's CustLead (the fields of its view, CustLeadViewData).</summary>
    [Serializable]
    public class CustLeadData : DataObject
    {
        public CustLeadHeadData Header { get; set; }
        public ArrayList Items { get; set; } = new ArrayList();
        public ArrayList RemovedList { get; set; } = new ArrayList();
    }
}
