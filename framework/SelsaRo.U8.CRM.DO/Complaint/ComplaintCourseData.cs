/*
 * Holds one handling step of a complaint as settable properties without logic, carrying
 * CusComplaintID as a string. Choices are int IDs beside their Name texts, times are DateTime and
 * the options are bools. Every type is serializable, so the object can cross the wire whole.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Complaint
{
    /// <summary>The persisted form of the CRM's ComplaintCourse (the fields of its view, ComplaintCourseViewData).</summary>
    [Serializable]
    public class ComplaintCourseData : DataObject
    {
        public string cPersonEmail { get; set; }
        public string cPersonPhone { get; set; }
        public string cOperator { get; set; }
        public bool bEdit { get; set; }
        public string cComplaintPrincipalName { get; set; }
        public string cComplaintCourseModeName { get; set; }
        public string cDepName { get; set; }
        public string cComplaintDistrModeName { get; set; }
        public string cComplaintDealModeName { get; set; }
        public string cSatisfyGradeName { get; set; }
        public string cCusComplaintVerifName { get; set; }
        public string cComplaintDealResultName { get; set; }
        public string cCourseStateName { get; set; }
        public string CusComplaintID { get; set; }
        public int bcCourseStateID { get; set; }
        /// <summary>
        /// dbCourseTime and dbRequiredDealTime stay DateTime.MinValue until set, which
        /// Communal.IsNull reads as empty.
        /// </summary>
        public DateTime dbCourseTime { get; set; }
        public string cCourseOpinion { get; set; }
        public int bcComplaintDistrModeID { get; set; }
        public string cDepCode { get; set; }
        public string cComplaintPrincipal { get; set; }
        public DateTime dbRequiredDealTime { get; set; }
        /// <summary>
        /// bMailAwoke, bMsgAwoke and bPortalAwoke are independent bools, so any mix may be true,
        /// and each reads false until set.
        /// </summary>
        public bool bMailAwoke { get; set; }
        public bool bMsgAwoke { get; set; }
        public bool bPortalAwoke { get; set; }
        public int bcComplaintDealModeID { get; set; }
        public int bcComplaintDealResultID { get; set; }
        public int bcCusComplaintVerifID { get; set; }
        public bool bCourseClosed { get; set; }
        public int bcSatisfyGradeID { get; set; }
        public string cCourseAttach { get; set; }
        public string cCourseMemo { get; set; }
    }
}
