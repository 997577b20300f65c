using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Actives
{
    /// <summary>The persisted form of the CRM's Active (the fields of its view, ActiveViewData).</summary>
    [Serializable]
    public class ActiveData : DataObject
    {
        public ActiveHeaderData Header { get; set; }
        public ArrayList Items { get; set; } = new ArrayList();
        public ArrayList Alerts { get; set; } = new ArrayList();
        public ArrayList RemovedItem { get; set; } = new ArrayList();
        public ArrayList RemovedAlert { get; set; } = new ArrayList();
    }
}
