/*
 * Exposes forty-one keyed items of one entity as get-only properties. Each getter passes its
 * literal name to the inherited Items indexer and returns the resulting EntityItem unchanged. The
 * class does no arithmetic, so the minute counts and the paired leave and overtime slots are never
 * derived from one another here, and it enforces no relation among them.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    /// <summary>
    /// The type is named HR_TM_DutyPeriodResult in upper case, and code must refer to it by that
    /// spelling. SerializableAttribute applies to this class only and is not inherited.
    /// </summary>
    [Serializable()]
    public class HR_TM_DutyPeriodResult : EntityManaged {
        public EntityItem pk_hr_tm_DutyPeriodResult { 
            get { return this.Items["pk_hr_tm_DutyPeriodResult"]; } 
        } 
        public EntityItem fk_pk_hr_tm_DayResult { 
            get { return this.Items["fk_pk_hr_tm_DayResult"]; } 
        } 
        /// <summary>
        /// The key here is iRecordId with a lower-case d, whereas hr_hi_busData, hr_hi_training,
        /// hr_pf_WordScore and hr_rt_abilfami all read iRecordID. Keep the spelling per class.
        /// </summary>
        public EntityItem iRecordId { 
            get { return this.Items["iRecordId"]; } 
        } 
        public EntityItem bLastFlag { 
            get { return this.Items["bLastFlag"]; } 
        } 
        public EntityItem vStatus1 { 
            get { return this.Items["vStatus1"]; } 
        } 
        public EntityItem nStatus2 { 
            get { return this.Items["nStatus2"]; } 
        } 
        /// <summary>
        /// nWorkMinute and the three absent-minute items are independent lookups. For example,
        /// reading iAbsentMinute does not add iLAbsentMinute and iEAbsentMinute; it just returns
        /// the stored item.
        /// </summary>
        public EntityItem nWorkMinute { 
            get { return this.Items["nWorkMinute"]; } 
        } 
        public EntityItem iLAbsentMinute { 
            get { return this.Items["iLAbsentMinute"]; } 
        } 
        public EntityItem iEAbsentMinute { 
            get { return this.Items["iEAbsentMinute"]; } 
        } 
        public EntityItem iAbsentMinute { 
            get { return this.Items["iAbsentMinute"]; } 
        } 
        public EntityItem dDutyTime { 
            get { return this.Items["dDutyTime"]; } 
        } 
        public EntityItem dOffTime { 
            get { return this.Items["dOffTime"]; } 
        } 
        public EntityItem dBeginTime { 
            get { return this.Items["dBeginTime"]; } 
        } 
        public EntityItem dEndTime { 
            get { return this.Items["dEndTime"]; } 
        } 
        public EntityItem dActualDutyTime { 
            get { return this.Items["dActualDutyTime"]; } 
        } 
        /// <summary>
        /// Declaration order has no effect on lookup, since each getter uses only its own key. That
        /// holds even where rSignCardReason1 and rSignCardReason2 sit between the actual-time
        /// items.
        /// </summary>
        public EntityItem rSignCardReason1 { 
            get { return this.Items["rSignCardReason1"]; } 
        } 
        public EntityItem dActualOffTime { 
            get { return this.Items["dActualOffTime"]; } 
        } 
        public EntityItem rSignCardReason2 { 
            get { return this.Items["rSignCardReason2"]; } 
        } 
        /// <summary>
        /// Leave and overtime each come in two numbered slots, 1 and 2, each with its own set of
        /// keys. A third slot would need new properties and matching keys, because nothing here
        /// indexes the slots by number.
        /// </summary>
        public EntityItem rLeaveType1 { 
            get { return this.Items["rLeaveType1"]; } 
        } 
        public EntityItem dLeaveStart1 { 
            get { return this.Items["dLeaveStart1"]; } 
        } 
        public EntityItem dLeaveEnd1 { 
            get { return this.Items["dLeaveEnd1"]; } 
        } 
        public EntityItem iLeaveMinute1 { 
            get { return this.Items["iLeaveMinute1"]; } 
        } 
        public EntityItem rLeaveType2 { 
            get { return this.Items["rLeaveType2"]; } 
        } 
        public EntityItem dLeaveStart2 { 
            get { return this.Items["dLeaveStart2"]; } 
        } 
        public EntityItem dLeaveEnd2 { 
            get { return this.Items["dLeaveEnd2"]; } 
        } 
        public EntityItem iLeaveMinute2 { 
            get { return this.Items["iLeaveMinute2"]; } 
        } 
        public EntityItem rOverTimeType1 { 
            get { return this.Items["rOverTimeType1"]; } 
        } 
        public EntityItem iOverTimeMinute1 { 
            get { return this.Items["iOverTimeMinute1"]; } 
        } 
        public EntityItem rOverTimeType2 { 
            get { return this.Items["rOverTimeType2"]; } 
        } 
        public EntityItem iOverTimeMinute2 { 
            get { return this.Items["iOverTimeMinute2"]; } 
        } 
        public EntityItem iDutyPeriodType { 
            get { return this.Items["iDutyPeriodType"]; } 
        } 
        public EntityItem cPsn_Num { 
            get { return this.Items["cPsn_Num"]; } 
        } 
        /// <summary>
        /// The four neighbouring-period items, dPrePeriodSignEnd through dNextPeriodDuty, are plain
        /// reads. This class does not fetch any previous or next period record itself.
        /// </summary>
        public EntityItem dPrePeriodSignEnd { 
            get { return this.Items["dPrePeriodSignEnd"]; } 
        } 
        public EntityItem dPrePeriodOff { 
            get { return this.Items["dPrePeriodOff"]; } 
        } 
        public EntityItem dNextPeriodSignStart { 
            get { return this.Items["dNextPeriodSignStart"]; } 
        } 
        public EntityItem dNextPeriodDuty { 
            get { return this.Items["dNextPeriodDuty"]; } 
        } 
        public EntityItem vVacPeriod1 { 
            get { return this.Items["vVacPeriod1"]; } 
        } 
        public EntityItem vVacPeriod2 { 
            get { return this.Items["vVacPeriod2"]; } 
        } 
        public EntityItem cDutyCode { 
            get { return this.Items["cDutyCode"]; } 
        } 
        /// <summary>
        /// iOrder is exposed as is, and no sorting of these entities happens in this class.
        /// </summary>
        public EntityItem iOrder { 
            get { return this.Items["iOrder"]; } 
        } 
        public EntityItem bOverTimePeriod { 
            get { return this.Items["bOverTimePeriod"]; } 
        } 
    }
}
