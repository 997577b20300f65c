using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Actives
{
    /// <summary>The persisted form of the CRM's ActiveAlert (the fields of its view, ActiveAlertViewData).</summary>
    [Serializable]
    public class ActiveAlertData : DataObject
    {
        public int Autoid { get; set; }
        public string ActID { get; set; }
        public System.DateTime dAlterTime { get; set; }
        public bool bAlert { get; set; }
    }
}
