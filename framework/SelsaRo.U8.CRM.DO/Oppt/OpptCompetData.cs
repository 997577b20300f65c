/*
 * Holds one competitor entry for an opportunity as a serializable set of properties. The key,
 * timestamp and new-row test come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's OpptCompet (the fields of its view, OpptCompetViewData).</summary>
    [Serializable]
    public class OpptCompetData : DataObject
    {
        public string cCompetitorCode { get; set; }
        public string cCompetitorName { get; set; }
        public string cSense { get; set; }
        public int AutoID { get; set; }
        /// <summary>
        /// OppID and CompID are strings, the same type as the inherited OID, while AutoID is an
        /// int.
        /// </summary>
        public string OppID { get; set; }
        public string CompID { get; set; }
        public string cSWOT { get; set; }
        public string cCreator { get; set; }
        public string cRevisor { get; set; }
        public System.DateTime dModifyDate { get; set; }
        public string cPolicy { get; set; }
        public string cMemo { get; set; }
    }
}
