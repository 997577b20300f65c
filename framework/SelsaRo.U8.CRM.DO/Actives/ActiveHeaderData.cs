/*
 * Holds one activity header as plain settable properties with no logic. Every property is a
 * string, number, bool or DateTime, so SoapFormatter can serialize the object whole. An unset
 * DateTime stays DateTime.MinValue, which Communal.IsNull counts as empty, while unset numbers
 * read 0 and bools false, the same as values set that way. Renaming or retyping a property changes
 * the serialized field set, so data written before the change may no longer deserialize.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Actives
{
    /// <summary>The persisted form of the CRM's ActiveHeader (the fields of its view, ActiveHeaderViewData).</summary>
    [Serializable]
    public class ActiveHeaderData : DataObject
    {
        public int VT_ID { get; set; }
        public int ID { get; set; }
        public string cActCode { get; set; }
        public string cActSubject { get; set; }
        public string cActContent { get; set; }
        /// <summary>
        /// A string here, though the bc-prefixed fields of the complaint and contact data objects
        /// are ints, so moving a value between them needs a conversion such as Communal.ToInt.
        /// </summary>
        public string bcActPriority { get; set; }
        public string cActAddress { get; set; }
        public string cActMaker { get; set; }
        public string cActPerformer { get; set; }
        /// <summary>
        /// Plan and fact start and end each have separate Date and Time properties, all full
        /// DateTime values. Communal.ToDate formats only the date, and Communal.ToDateTime formats
        /// to the second.
        /// </summary>
        public DateTime dPlanBeginDate { get; set; }
        public DateTime dPlanBeginTime { get; set; }
        public DateTime dPlanEndDate { get; set; }
        public DateTime dPlanEndTime { get; set; }
        public DateTime dFactBeginDate { get; set; }
        public DateTime dFactBeginTime { get; set; }
        public DateTime dFactEndDate { get; set; }
        public DateTime dFactEndTime { get; set; }
        public string bcActStatus { get; set; }
        public bool bIsAllday { get; set; }
        public bool bCalendarShow { get; set; }
        public bool bAlert { get; set; }
        public string cAlertOffset { get; set; }
        public string cAlertOffsetCode { get; set; }
        public string cAlertOffsetName { get; set; }
        public string cDefine1 { get; set; }
        public string cDefine2 { get; set; }
        public string cDefine3 { get; set; }
        public string cDefine4 { get; set; }
        /// <summary>
        /// cDefine5 and cDefine15 are int and cDefine7 and cDefine16 are decimal, while the rest
        /// are strings, so a blank custom value reads 0 for those four rather than null.
        /// </summary>
        public int cDefine5 { get; set; }
        public string cDefine6 { get; set; }
        public decimal cDefine7 { get; set; }
        public string cDefine8 { get; set; }
        public string cDefine9 { get; set; }
        public string cDefine10 { get; set; }
        public string cDefine11 { get; set; }
        public string cDefine12 { get; set; }
        public string cDefine13 { get; set; }
        public string cDefine14 { get; set; }
        public int cDefine15 { get; set; }
        public decimal cDefine16 { get; set; }
        public string cCreator { get; set; }
        public DateTime dCreatDate { get; set; }
        public string cRevisor { get; set; }
        public DateTime dModifyDate { get; set; }
        public string cActType { get; set; }
        public string cActTypeCode { get; set; }
        public string cActTypeName { get; set; }
        public string cCustOID { get; set; }
        public string cCustCode { get; set; }
        public string cCustName { get; set; }
        public string cCusAbbName { get; set; }
        public string cOpptOID { get; set; }
        public string cOpptCode { get; set; }
        public string cOpptName { get; set; }
        public string cOpptSeqOID { get; set; }
        /// <summary>
        /// An int, unlike the other Code properties here, which are strings.
        /// </summary>
        public int cOpptSeqCode { get; set; }
        public string cOpptSeqName { get; set; }
        public string cContactOID { get; set; }
        public string cContactCode { get; set; }
        public string cContactName { get; set; }
        public string cActMakerCode { get; set; }
        public string cActMakerName { get; set; }
        public string cActPerformerCode { get; set; }
        public string cActPerformerName { get; set; }
        public string cDepname { get; set; }
        public string cCreatorCode { get; set; }
        public string cCreatorName { get; set; }
        public string cRevisorCode { get; set; }
        public string cRevisorName { get; set; }
        public string cActStatusCode { get; set; }
        public string cActStatusName { get; set; }
        public string cActPriorityCode { get; set; }
        public string cActPriorityName { get; set; }
        public bool boverdueAlert { get; set; }
        /// <summary>
        /// Text rather than a bool, so a test on it compares strings.
        /// </summary>
        public string isReference { get; set; }
        public string cSalPhaseName { get; set; }
        public string cSource { get; set; }
        public string cApprover { get; set; }
        public string cApprovetext { get; set; }
        /// <summary>
        /// The approval and verification times stay DateTime.MinValue until set.
        /// </summary>
        public DateTime dApprovetime { get; set; }
        public string cVerifier { get; set; }
        public DateTime dVerifytime { get; set; }
    }
}
