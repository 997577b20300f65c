using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Actives
{
    /// <summary>The persisted form of the CRM's ActiveType (the fields of its view, ActiveTypeViewData).</summary>
    [Serializable]
    public class ActiveTypeData : DataObject
    {
        public int Autoid { get; set; }
        public string cActTypeCode { get; set; }
        public string cActTypeName { get; set; }
        public string cActMemo { get; set; }
    }
}
