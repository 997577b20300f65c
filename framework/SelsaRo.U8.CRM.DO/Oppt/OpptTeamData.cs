/*
 * Holds one member of an opportunity's team as a serializable set of properties. The key and
 * timestamp come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's OpptTeam (the fields of its view, OpptTeamViewData).</summary>
    [Serializable]
    public class OpptTeamData : DataObject
    {
        public string cPersonCode { get; set; }
        public string cPersonName { get; set; }
        public string cDepName { get; set; }
        public int AutoID { get; set; }
        public string OppID { get; set; }
        public string cDepCode { get; set; }
        public string cTeamMember { get; set; }
        /// <summary>
        /// bPrincipal defaults to false and iFlag to 0, and nothing here gives either one a
        /// meaning.
        /// </summary>
        public bool bPrincipal { get; set; }
        public string cCreator { get; set; }
        public string cRevisor { get; set; }
        public DateTime dModifyDate { get; set; }
        public string cMainFunc { get; set; }
        public int iFlag { get; set; }
    }
}
