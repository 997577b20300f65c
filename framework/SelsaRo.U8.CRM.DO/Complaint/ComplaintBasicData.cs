/*
 * Holds one customer complaint as settable properties with no logic. Codes and display names are
 * strings, choices are int IDs, dates are DateTime and flags are bool, all of serializable types,
 * so the object can cross the wire whole. Unset DateTimes stay DateTime.MinValue, which
 * Communal.IsNull treats as empty, and unset IDs read 0.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Complaint
{
    /// <summary>The persisted form of the CRM's ComplaintBasic (the fields of its view, ComplaintBasicViewData).</summary>
    [Serializable]
    public class ComplaintBasicData : DataObject
    {
        /// <summary>
        /// Nothing in this class keeps a Name property in step with a code or ID, such as
        /// cReasonName with cReasonCode.
        /// </summary>
        public string cDetailPersonName { get; set; }
        public string cDetailInvName { get; set; }
        public string cDetailDeptName { get; set; }
        public string cComplaintDetailName { get; set; }
        public string cComplaintStateName { get; set; }
        public string cComplaintImportName { get; set; }
        public string cComplaintModeName { get; set; }
        public string cComplaintObjectName { get; set; }
        public string cSupervisorName { get; set; }
        public string cComplaintObjectCode { get; set; }
        public string cReasonName { get; set; }
        public string cContactName { get; set; }
        public string cCusName { get; set; }
        public string cComplaintCode { get; set; }
        public DateTime dComplaintDate { get; set; }
        public string cCusCode { get; set; }
        public string cComplaintContent { get; set; }
        public int bcComplaintModeID { get; set; }
        /// <summary>
        /// A deadline left unset stays DateTime.MinValue, which is earlier than any set date, so
        /// check it with Communal.IsNull before comparing.
        /// </summary>
        public DateTime dComplaintDeadline { get; set; }
        public int bcComplaintImportID { get; set; }
        public string cCusAddress { get; set; }
        public string cCusPhone { get; set; }
        public string cCusEMail { get; set; }
        /// <summary>
        /// A string, while the other ID properties here are ints.
        /// </summary>
        public string ContactID { get; set; }
        public int bcComplaintStateID { get; set; }
        public string cSupervisor { get; set; }
        public string cCreator { get; set; }
        public DateTime dCreatDate { get; set; }
        public int bcComplaintObjectID { get; set; }
        public string cReasonCode { get; set; }
        public string cComplaintDetail { get; set; }
        public string cComplaintFactDesc { get; set; }
        public string cComplaintAttach { get; set; }
        public bool bIsValid { get; set; }
        public bool bClosed { get; set; }
        public string cRevisor { get; set; }
        public DateTime dModifyDate { get; set; }
    }
}
