using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.SalesMode
{
    /// <summary>The persisted form of the CRM's SalesMode (the fields of its view, SalesModeViewData).</summary>
    [Serializable]
    public class SalesModeData : DataObject
    {
        public SalesModeHeaderData Header { get; set; }
        public ArrayList Details { get; set; } = new ArrayList();
        public ArrayList RemovedList { get; set; } = new ArrayList();
    }
}
