using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Customer
{
    /// <summary>The persisted form of the CRM's LeadCustomer (the fields of its view, LeadCustomerViewData).</summary>
    [Serializable]
    public class LeadCustomerData : DataObject
    {
        public LeadCustomerHeaderData Header { get; set; }
        public ArrayList Contacts { get; set; } = new ArrayList();
        public ArrayList RemovedList { get; set; } = new ArrayList();
    }
}
