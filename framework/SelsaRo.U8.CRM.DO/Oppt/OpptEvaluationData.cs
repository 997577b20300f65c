using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's OpptEvaluation (the fields of its view, OpptEvaluationCompetViewData).</summary>
    [Serializable]
    public class OpptEvaluationData : DataObject
    {
        public string cCompetitorCode { get; set; }
        public string cCompetitorName { get; set; }
        public string cMark { get; set; }
        public string OppContactID { get; set; }
        public string OppCompID { get; set; }
        public int bcMarkID { get; set; }
        public string OppID { get; set; }
    }
}
