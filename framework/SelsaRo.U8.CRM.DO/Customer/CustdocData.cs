using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Customer
{
    /// <summary>The persisted form of the CRM's Custdoc (the fields of its view, CustdocViewData).</summary>
    [Serializable]
    public class CustdocData : DataObject
    {
        public CustomerData Header { get; set; }
        public ArrayList Contacts { get; set; } = new ArrayList();
        public ArrayList RemovedList { get; set; } = new ArrayList();
    }
}
