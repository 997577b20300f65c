using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Actives
{
    /// <summary>The persisted form of the CRM's ActiveItem (the fields of its view, ActiveItemViewData).</summary>
    [Serializable]
    public class ActiveItemData : DataObject
    {
        public int Autoid { get; set; }
        public string caom_ActiveOID { get; set; }
        public string caom_ObjectType { get; set; }
        public string caom_ObjectOID { get; set; }
    }
}
