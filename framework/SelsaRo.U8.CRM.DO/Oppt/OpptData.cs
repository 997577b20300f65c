using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's Oppt (the fields of its view, OpptViewData).</summary>
    [Serializable]
    public class OpptData : DataObject
    {
        public OpptHeaderData Header { get; set; }
        public ArrayList Details { get; set; } = new ArrayList();
        public ArrayList RemovedList { get; set; } = new ArrayList();
    }
}
