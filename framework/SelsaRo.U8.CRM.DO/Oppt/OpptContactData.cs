/*
 * Holds one contact's place on an opportunity as a serializable set of properties: phones, role,
 * concern and the previous and next actions. The key and timestamp come from DataObject, and there
 * is no behaviour here.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's OpptContact (the fields of its view, OpptContactViewData).</summary>
    [Serializable]
    public class OpptContactData : DataObject
    {
        public string cSexName { get; set; }
        public string cOfficePhone { get; set; }
        public string cMobilePhone { get; set; }
        public string cHomePhone { get; set; }
        public string cSuperContactName { get; set; }
        public string cContactCode { get; set; }
        public string cContactName { get; set; }
        public string cRoleName { get; set; }
        public string cNextActSubject { get; set; }
        public string cPrevActSubject { get; set; }
        public string cDutyName { get; set; }
        /// <summary>
        /// bDisplay and bPrincipal default to false when not set.
        /// </summary>
        public bool bDisplay { get; set; }
        public int AutoID { get; set; }
        public string OppID { get; set; }
        public string ContactID { get; set; }
        public bool bPrincipal { get; set; }
        public string PrevActID { get; set; }
        public string NextActID { get; set; }
        /// <summary>
        /// bcRole is an int held beside the string cRoleName; the two are set independently.
        /// </summary>
        public int bcRole { get; set; }
        public string cConcern { get; set; }
        public string cMemo { get; set; }
        public string cCreator { get; set; }
        public string cRevisor { get; set; }
        public System.DateTime dModifyDate { get; set; }
        /// <summary>
        /// iFlag is a plain int that starts at 0, and no meaning is given to its values here.
        /// </summary>
        public int iFlag { get; set; }
    }
}
