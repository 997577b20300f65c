/*
 * A serializable entity that exposes a large set of entries for one hr_tm_DayResult as named
 * properties over the inherited Items collection. Every getter passes its own name as a literal
 * key to the Items indexer and returns the EntityItem it gets. There are no fields, setters or
 * computed values here, so any reading, converting or summing of these entries happens in callers
 * or in EntityItem. Keys are grouped by prefix and numbered suffix, and the numbered sets are not
 * all the same size.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
    using System;
    using UFIDA.U8.HR.Framework.EM;

    /// <summary>
    /// Marks the type for .NET serializers that honour the attribute. Since the class adds no
    /// fields, what gets serialized is whatever the base type holds, and only if that type is
    /// serializable as well.
    /// </summary>
    [System.Serializable()]
    public class hr_tm_DayResult : UFIDA.U8.HR.Framework.EM.EntityManaged
    {

        /// <summary>
        /// iRecordId here ends in a lower-case d, while hr_om_succession and hr_pf_CheckObject use
        /// iRecordID. Keys are literal strings, so each class must keep its own spelling.
        /// </summary>
        public EntityItem iRecordId
        {
            get { return this.Items["iRecordId"]; }
        }
        public EntityItem cPsn_Num
        {
            get { return this.Items["cPsn_Num"]; }
        }
        public EntityItem dDutyDate
        {
            get { return this.Items["dDutyDate"]; }
        }
        public EntityItem cDutyCode
        {
            get { return this.Items["cDutyCode"]; }
        }
        /// <summary>
        /// nWorkHours and nWorkHours1 are two distinct keys, and the trailing 1 is part of the key,
        /// not an index into a list.
        /// </summary>
        public EntityItem nWorkHours
        {
            get { return this.Items["nWorkHours"]; }
        }
        public EntityItem nWorkHours1
        {
            get { return this.Items["nWorkHours1"]; }
        }
        public EntityItem nAbsentHour
        {
            get { return this.Items["nAbsentHour"]; }
        }
        public EntityItem iAbsentTimes
        {
            get { return this.Items["iAbsentTimes"]; }
        }
        public EntityItem nEAbsentMinute
        {
            get { return this.Items["nEAbsentMinute"]; }
        }
        public EntityItem iEAbsentTimes
        {
            get { return this.Items["iEAbsentTimes"]; }
        }
        public EntityItem nLAbsentMinute
        {
            get { return this.Items["nLAbsentMinute"]; }
        }
        public EntityItem iLAbsentTimes
        {
            get { return this.Items["iLAbsentTimes"]; }
        }
        public EntityItem iNoCheckTimes
        {
            get { return this.Items["iNoCheckTimes"]; }
        }
        public EntityItem iOneCheckTimes
        {
            get { return this.Items["iOneCheckTimes"]; }
        }
        public EntityItem bManual
        {
            get { return this.Items["bManual"]; }
        }
        public EntityItem dOldDutyDate
        {
            get { return this.Items["dOldDutyDate"]; }
        }
        /// <summary>
        /// dOldDutyDate, cOldBcCode and vChangeResonse are looked up under exactly these spellings,
        /// so any code matching these keys must use them as written.
        /// </summary>
        public EntityItem cOldBcCode
        {
            get { return this.Items["cOldBcCode"]; }
        }
        public EntityItem vChangeResonse
        {
            get { return this.Items["vChangeResonse"]; }
        }
        public EntityItem vRemark
        {
            get { return this.Items["vRemark"]; }
        }
        public EntityItem bLastFlag
        {
            get { return this.Items["bLastFlag"]; }
        }
        public EntityItem vStatus1
        {
            get { return this.Items["vStatus1"]; }
        }
        public EntityItem nStatus2
        {
            get { return this.Items["nStatus2"]; }
        }
        public EntityItem cDepCode
        {
            get { return this.Items["cDepCode"]; }
        }
        /// <summary>
        /// The key named after the class comes among the later properties here, whereas hr_rt_plan,
        /// hr_om_succession, hr_pf_CheckObject and hr_rt_abilitypsn declare it first. Declaration
        /// order has no effect, since lookups go by key alone.
        /// </summary>
        public EntityItem pk_hr_tm_DayResult
        {
            get { return this.Items["pk_hr_tm_DayResult"]; }
        }
        public EntityItem cpsn_name
        {
            get { return this.Items["cpsn_name"]; }
        }
        /// <summary>
        /// p1 to p3 are declared as Start/StartCard pairs followed by End/EndCard pairs, while p4
        /// and p5 appear further down in Start, End, StartCard, EndCard order. Code that walks
        /// these by number should build each key from the number and suffix rather than rely on
        /// declaration order.
        /// </summary>
        public EntityItem p1Start
        {
            get { return this.Items["p1Start"]; }
        }
        public EntityItem p1StartCard
        {
            get { return this.Items["p1StartCard"]; }
        }
        public EntityItem p2Start
        {
            get { return this.Items["p2Start"]; }
        }
        public EntityItem p2StartCard
        {
            get { return this.Items["p2StartCard"]; }
        }
        public EntityItem p3Start
        {
            get { return this.Items["p3Start"]; }
        }
        public EntityItem p3StartCard
        {
            get { return this.Items["p3StartCard"]; }
        }
        public EntityItem p1End
        {
            get { return this.Items["p1End"]; }
        }
        public EntityItem p1EndCard
        {
            get { return this.Items["p1EndCard"]; }
        }
        public EntityItem p2End
        {
            get { return this.Items["p2End"]; }
        }
        public EntityItem p2EndCard
        {
            get { return this.Items["p2EndCard"]; }
        }
        public EntityItem p3End
        {
            get { return this.Items["p3End"]; }
        }
        public EntityItem p3EndCard
        {
            get { return this.Items["p3EndCard"]; }
        }
        /// <summary>
        /// The OptSum keys come in two-digit numbered sets of different sizes: AFTime 00 to 01,
        /// HolidayTime 00 to 05, OuterTime only 00, and ErrandTime 00 to 02. A loop over them
        /// therefore needs its own upper bound per set, for example 6 keys for HolidayTime but 1
        /// for OuterTime.
        /// </summary>
        public EntityItem OptSumAFTime00
        {
            get { return this.Items["OptSumAFTime00"]; }
        }
        public EntityItem OptSumAFTime01
        {
            get { return this.Items["OptSumAFTime01"]; }
        }
        public EntityItem OptSumHolidayTime00
        {
            get { return this.Items["OptSumHolidayTime00"]; }
        }
        public EntityItem OptSumHolidayTime01
        {
            get { return this.Items["OptSumHolidayTime01"]; }
        }
        public EntityItem OptSumHolidayTime02
        {
            get { return this.Items["OptSumHolidayTime02"]; }
        }
        public EntityItem OptSumHolidayTime03
        {
            get { return this.Items["OptSumHolidayTime03"]; }
        }
        public EntityItem OptSumHolidayTime04
        {
            get { return this.Items["OptSumHolidayTime04"]; }
        }
        public EntityItem OptSumHolidayTime05
        {
            get { return this.Items["OptSumHolidayTime05"]; }
        }
        public EntityItem OptSumOuterTime00
        {
            get { return this.Items["OptSumOuterTime00"]; }
        }
        public EntityItem OptSumErrandTime00
        {
            get { return this.Items["OptSumErrandTime00"]; }
        }
        public EntityItem OptSumErrandTime01
        {
            get { return this.Items["OptSumErrandTime01"]; }
        }
        public EntityItem OptSumErrandTime02
        {
            get { return this.Items["OptSumErrandTime02"]; }
        }
        /// <summary>
        /// nLeaveTime, nHolidayTime, nErrandTime, nOvertimeToRestTime and nOvertime carry no
        /// suffix. This class makes no link between them and the numbered OptSum or slot keys.
        /// </summary>
        public EntityItem nLeaveTime
        {
            get { return this.Items["nLeaveTime"]; }
        }
        public EntityItem nHolidayTime
        {
            get { return this.Items["nHolidayTime"]; }
        }
        public EntityItem nErrandTime
        {
            get { return this.Items["nErrandTime"]; }
        }
        public EntityItem nOvertimeToRestTime
        {
            get { return this.Items["nOvertimeToRestTime"]; }
        }
        public EntityItem nOvertime
        {
            get { return this.Items["nOvertime"]; }
        }
        public EntityItem rDutyType
        {
            get { return this.Items["rDutyType"]; }
        }
        public EntityItem rDateProperty
        {
            get { return this.Items["rDateProperty"]; }
        }
        /// <summary>
        /// Minute and day counts are separate keys, such as iWorkMinute beside nWorkDays and
        /// iActualWorkMinute beside nActualWorkDays. Nothing here derives one from the other.
        /// </summary>
        public EntityItem iWorkMinute
        {
            get { return this.Items["iWorkMinute"]; }
        }
        public EntityItem nWorkDays
        {
            get { return this.Items["nWorkDays"]; }
        }
        public EntityItem iActualWorkMinute
        {
            get { return this.Items["iActualWorkMinute"]; }
        }
        public EntityItem nActualWorkDays
        {
            get { return this.Items["nActualWorkDays"]; }
        }
        public EntityItem iAbsentMinute
        {
            get { return this.Items["iAbsentMinute"]; }
        }
        /// <summary>
        /// iLateOverTimes and iLateOverTime, like iLeaveOverTimes and iLeaveOverTime, are different
        /// keys that differ only by a final s, so a one-letter slip selects a different entry.
        /// </summary>
        public EntityItem iLateOverTimes
        {
            get { return this.Items["iLateOverTimes"]; }
        }
        public EntityItem iLeaveOverTimes
        {
            get { return this.Items["iLeaveOverTimes"]; }
        }
        public EntityItem iAbsentOverTimes
        {
            get { return this.Items["iAbsentOverTimes"]; }
        }
        public EntityItem iLateOverTime
        {
            get { return this.Items["iLateOverTime"]; }
        }
        public EntityItem iLeaveOverTime
        {
            get { return this.Items["iLeaveOverTime"]; }
        }
        public EntityItem iAbsentOverMinute
        {
            get { return this.Items["iAbsentOverMinute"]; }
        }
        public EntityItem nAbsentOverHours
        {
            get { return this.Items["nAbsentOverHours"]; }
        }
        /// <summary>
        /// iSignCardTimesForOver and iLackCardTimesForOver are distinct keys from iSignCardTimes
        /// and iLackCardTimes, so reading one never returns the other.
        /// </summary>
        public EntityItem iSignCardTimes
        {
            get { return this.Items["iSignCardTimes"]; }
        }
        public EntityItem iLackCardTimes
        {
            get { return this.Items["iLackCardTimes"]; }
        }
        public EntityItem iSignCardTimesForOver
        {
            get { return this.Items["iSignCardTimesForOver"]; }
        }
        public EntityItem iLackCardTimesForOver
        {
            get { return this.Items["iLackCardTimesForOver"]; }
        }
        /// <summary>
        /// Leave slots 1 and 2 each have four keys (rLeaveType, iLeaveMinute, nLeaveHours and
        /// nLeaveDays) with the slot number appended. A third slot would need new properties, since
        /// nothing here builds keys at run time.
        /// </summary>
        public EntityItem rLeaveType1
        {
            get { return this.Items["rLeaveType1"]; }
        }
        public EntityItem iLeaveMinute1
        {
            get { return this.Items["iLeaveMinute1"]; }
        }
        public EntityItem nLeaveHours1
        {
            get { return this.Items["nLeaveHours1"]; }
        }
        public EntityItem nLeaveDays1
        {
            get { return this.Items["nLeaveDays1"]; }
        }
        public EntityItem rLeaveType2
        {
            get { return this.Items["rLeaveType2"]; }
        }
        public EntityItem iLeaveMinute2
        {
            get { return this.Items["iLeaveMinute2"]; }
        }
        public EntityItem nLeaveHours2
        {
            get { return this.Items["nLeaveHours2"]; }
        }
        public EntityItem nLeaveDays2
        {
            get { return this.Items["nLeaveDays2"]; }
        }
        /// <summary>
        /// iErrandMinute and nErrandHours carry no slot number. Errand slots 1 and 2 have type,
        /// hours and days keys but no minute key, so the errand set is shaped differently from the
        /// leave set above.
        /// </summary>
        public EntityItem iErrandMinute
        {
            get { return this.Items["iErrandMinute"]; }
        }
        public EntityItem nErrandHours
        {
            get { return this.Items["nErrandHours"]; }
        }
        public EntityItem rErrandType1
        {
            get { return this.Items["rErrandType1"]; }
        }
        public EntityItem nErrandHours1
        {
            get { return this.Items["nErrandHours1"]; }
        }
        public EntityItem nErrandDays1
        {
            get { return this.Items["nErrandDays1"]; }
        }
        public EntityItem rErrandType2
        {
            get { return this.Items["rErrandType2"]; }
        }
        public EntityItem nErrandHours2
        {
            get { return this.Items["nErrandHours2"]; }
        }
        public EntityItem nErrandDays2
        {
            get { return this.Items["nErrandDays2"]; }
        }
        /// <summary>
        /// Overtime has four slots, each a triple of type, minute and hours keys with no days key.
        /// For slot 3, for example, the keys are rOverTimeType3, iOverTimeMinute3 and
        /// nOverTimeHours3.
        /// </summary>
        public EntityItem rOverTimeType1
        {
            get { return this.Items["rOverTimeType1"]; }
        }
        public EntityItem iOverTimeMinute1
        {
            get { return this.Items["iOverTimeMinute1"]; }
        }
        public EntityItem nOverTimeHours1
        {
            get { return this.Items["nOverTimeHours1"]; }
        }
        public EntityItem rOverTimeType2
        {
            get { return this.Items["rOverTimeType2"]; }
        }
        public EntityItem iOverTimeMinute2
        {
            get { return this.Items["iOverTimeMinute2"]; }
        }
        public EntityItem nOverTimeHours2
        {
            get { return this.Items["nOverTimeHours2"]; }
        }
        public EntityItem rOverTimeType3
        {
            get { return this.Items["rOverTimeType3"]; }
        }
        public EntityItem iOverTimeMinute3
        {
            get { return this.Items["iOverTimeMinute3"]; }
        }
        public EntityItem nOverTimeHours3
        {
            get { return this.Items["nOverTimeHours3"]; }
        }
        public EntityItem rOverTimeType4
        {
            get { return this.Items["rOverTimeType4"]; }
        }
        public EntityItem iOverTimeMinute4
        {
            get { return this.Items["iOverTimeMinute4"]; }
        }
        public EntityItem nOverTimeHours4
        {
            get { return this.Items["nOverTimeHours4"]; }
        }
        public EntityItem p4Start
        {
            get { return this.Items["p4Start"]; }
        }
        public EntityItem p4End
        {
            get { return this.Items["p4End"]; }
        }
        public EntityItem p4StartCard
        {
            get { return this.Items["p4StartCard"]; }
        }
        public EntityItem p4EndCard
        {
            get { return this.Items["p4EndCard"]; }
        }
        public EntityItem p5Start
        {
            get { return this.Items["p5Start"]; }
        }
        public EntityItem p5End
        {
            get { return this.Items["p5End"]; }
        }
        public EntityItem p5StartCard
        {
            get { return this.Items["p5StartCard"]; }
        }
        public EntityItem p5EndCard
        {
            get { return this.Items["p5EndCard"]; }
        }
        /// <summary>
        /// dDutyCardStart, dDutyCardEnd, dDutyStart and dDutyOff are separate from the numbered p
        /// keys, and the last one uses Off rather than End.
        /// </summary>
        public EntityItem dDutyCardStart
        {
            get { return this.Items["dDutyCardStart"]; }
        }
        public EntityItem dDutyCardEnd
        {
            get { return this.Items["dDutyCardEnd"]; }
        }
        public EntityItem dDutyStart
        {
            get { return this.Items["dDutyStart"]; }
        }
        public EntityItem dDutyOff
        {
            get { return this.Items["dDutyOff"]; }
        }
        public EntityItem vVacPeriod
        {
            get { return this.Items["vVacPeriod"]; }
        }
        public EntityItem bNormal
        {
            get { return this.Items["bNormal"]; }
        }
        /// <summary>
        /// Auditor, creator and operator each come as a Num key, a name key and a time key. The
        /// time keys are spelled dAuditTime, dCreatTime and dOperatTime, and those exact strings
        /// are what the indexer receives.
        /// </summary>
        public EntityItem cAuditorNum
        {
            get { return this.Items["cAuditorNum"]; }
        }
        public EntityItem cAuditor
        {
            get { return this.Items["cAuditor"]; }
        }
        public EntityItem dAuditTime
        {
            get { return this.Items["dAuditTime"]; }
        }
        /// <summary>
        /// bAuditFlag is read like every other entry, and nothing in this class ties it to cAuditor
        /// or dAuditTime being set.
        /// </summary>
        public EntityItem bAuditFlag
        {
            get { return this.Items["bAuditFlag"]; }
        }
        public EntityItem cCreatorNum
        {
            get { return this.Items["cCreatorNum"]; }
        }
        public EntityItem cCreator
        {
            get { return this.Items["cCreator"]; }
        }
        public EntityItem dCreatTime
        {
            get { return this.Items["dCreatTime"]; }
        }
        public EntityItem cOperatorNum
        {
            get { return this.Items["cOperatorNum"]; }
        }
        public EntityItem cOperator
        {
            get { return this.Items["cOperator"]; }
        }
        public EntityItem dOperatTime
        {
            get { return this.Items["dOperatTime"]; }
        }
    }
}
