/*
 * Holds one course step of an opportunity as a serializable set of properties: phase and mode,
 * expected and actual days, intended sales, success rate and outcome reasons.
 * OpptCourseAggregateData pairs two of these as the previous and current steps. The key and
 * timestamp come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's OpptCourse (the fields of its view, OpptCourseDetailViewData).</summary>
    [Serializable]
    public class OpptCourseData : DataObject
    {
        public string cCourseFlag { get; set; }
        public string cSucceedReason { get; set; }
        public string cAbortedReason { get; set; }
        public string cCompetitorName { get; set; }
        /// <summary>
        /// Money values here are decimal, while rates and day counts are double. Mixing the two in
        /// C# needs an explicit cast.
        /// </summary>
        public decimal mCourseExpense { get; set; }
        public int iCourseActCount { get; set; }
        public string CurSalModeID { get; set; }
        public string cCurSalModeName { get; set; }
        public string CurSalPhaseID { get; set; }
        public string cCurSalPhaseName { get; set; }
        /// <summary>
        /// Success rates are double, so their stored values can carry small floating-point
        /// rounding.
        /// </summary>
        public double fCurSucceedRate { get; set; }
        public string cOppName { get; set; }
        public string cCusAbbName { get; set; }
        public string cOppCode { get; set; }
        public double fDays { get; set; }
        public string cSalPhaseName { get; set; }
        /// <summary>
        /// iSalPhaseSeq is a string, unlike the int iCourseSeq. Ordering by it compares text, so
        /// "10" sorts before "9".
        /// </summary>
        public string iSalPhaseSeq { get; set; }
        public string cSalModeName { get; set; }
        public string cSalModeCode { get; set; }
        public string cSalesState { get; set; }
        public string cReasonCode { get; set; }
        public string cAReasonCode { get; set; }
        public string cReasonSummary { get; set; }
        public int iCourseSeq { get; set; }
        public string SalesModeID { get; set; }
        public string SalesPhaseID { get; set; }
        public decimal mIntendSaleroom { get; set; }
        public decimal mIntendNatSaleroom { get; set; }
        public double fSucceedRate { get; set; }
        public string OppID { get; set; }
        public double fIntendDays { get; set; }
        /// <summary>
        /// Start, end and final dates are non-nullable and read as DateTime.MinValue when unset.
        /// </summary>
        public DateTime dStartDate { get; set; }
        public DateTime dEndDate { get; set; }
        public double fFactDays { get; set; }
        public string cCourseSummary { get; set; }
        public string cRevisor { get; set; }
        public DateTime dModifyDate { get; set; }
        public string cReporter { get; set; }
        public int bcSalesStateID { get; set; }
        public DateTime dFinalDate { get; set; }
        public string OppCompID { get; set; }
        /// <summary>
        /// iOppCourseID is an int, while OppID and OppCompID are strings.
        /// </summary>
        public int iOppCourseID { get; set; }
    }
}
