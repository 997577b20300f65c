/*
 * Holds the header of one customer lead as a serializable set of properties: the customer and
 * contact, the lead source, the confirmation, and the opportunity it led to. The key, timestamp
 * and new-row test come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.CustLead
{
    /// <summary>The persisted form of the CRM's CustLeadHead (the fields of its view, CustLeadHeadViewData).</summary>
    [Serializable]
    public class CustLeadHeadData : DataObject
    {
        /// <summary>
        /// AutoID is separate from the inherited OID; only OID is the primary key and drives IsNew.
        /// </summary>
        public Int32 AutoID { get; set; }
        public String cLeadCode { get; set; }
        public String cCusPhone { get; set; }
        public String cCusAddress { get; set; }
        public String ctag { get; set; }
        public String cCusCode { get; set; }
        public String cCusName { get; set; }
        public String cCusAbbName { get; set; }
        public String LeadCusContactID { get; set; }
        public String cContactCode { get; set; }
        public String cContactName { get; set; }
        public String cLeadSubject { get; set; }
        public String cLeadContent { get; set; }
        /// <summary>
        /// The source is held three ways, as an Int32 ID and as a string code and name. Nothing
        /// here keeps them consistent.
        /// </summary>
        public Int32 bcLeadSourceID { get; set; }
        public String bcLeadSourceCode { get; set; }
        public String bcLeadSourceName { get; set; }
        public String SalesPromotionID { get; set; }
        /// <summary>
        /// bLeadAffirm defaults to false; the affirmant fields below are separate strings that stay
        /// null until something sets them.
        /// </summary>
        public Boolean bLeadAffirm { get; set; }
        public String cLeadAffirmant { get; set; }
        public String cLeadAffirmantName { get; set; }
        public String cLeadResult { get; set; }
        /// <summary>
        /// iOppID is typed String despite its prefix, so it holds text and not a number.
        /// </summary>
        public String iOppID { get; set; }
        public String cOppCode { get; set; }
        public String cOppName { get; set; }
        public String cLeadMemo { get; set; }
        public String cCreator { get; set; }
        public String cCreatorName { get; set; }
        public String cCharger { get; set; }
        public String cChargerName { get; set; }
        /// <summary>
        /// An unset creation or modify date reads as DateTime.MinValue because DateTime is not
        /// nullable.
        /// </summary>
        public DateTime dCreatDate { get; set; }
        public String cRevisor { get; set; }
        public String cRevisorName { get; set; }
        public DateTime dModifyDate { get; set; }
    }
}
