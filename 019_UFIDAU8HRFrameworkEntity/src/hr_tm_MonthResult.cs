/*
 * Exposes one hr_tm_MonthResult record as a long list of EntityItem properties, each reading the
 * inherited Items collection by a string key spelled exactly like the property. The class stores
 * and computes nothing: every get repeats the lookup. There is no override of ID, so the
 * identifier comes from EntityManaged. Items whose names suggest totals, deductions and balances
 * are plain independent lookups here, so changing one item does not recalculate any other.
 * Exposing another item means adding a getter with its own key literal, following the same
 * pattern.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Entity hr_tm_MonthResult 的摘要说明。
    /// </summary>
    [Serializable]
    public class hr_tm_MonthResult : EntityManaged
    {
        /// <summary>
        /// The key is spelled "iRecordId", while the other entities use "iRecordID". Whether both
        /// spellings reach the same item depends on how the base Items collection compares keys, so
        /// the exact casing of this literal should be kept.
        /// </summary>
        public EntityItem iRecordId
        {
            get { return Items["iRecordId"]; }
        }
        public EntityItem cYear
        {
            get { return Items["cYear"]; }
        }
        public EntityItem cMonth
        {
            get { return Items["cMonth"]; }
        }
        /// <summary>
        /// cPsn_Num and cpsn_name are read by unrelated keys. This class does not keep them in step
        /// with each other.
        /// </summary>
        public EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"]; }
        }
        public EntityItem vDepCode
        {
            get { return Items["vDepCode"]; }
        }
        /// <summary>
        /// From here on, items named with Hours, Minute, Times and Days suffixes are all read the
        /// same way, with no unit conversion. An item ending in Hours and one ending in Days are
        /// two stored values, not one value derived from the other.
        /// </summary>
        public EntityItem nWorkHours
        {
            get { return Items["nWorkHours"]; }
        }
        public EntityItem nRealHours
        {
            get { return Items["nRealHours"]; }
        }
        public EntityItem nAbsentHour
        {
            get { return Items["nAbsentHour"]; }
        }
        public EntityItem iAbsentTimes
        {
            get { return Items["iAbsentTimes"]; }
        }
        public EntityItem nEAbsentMinute
        {
            get { return Items["nEAbsentMinute"]; }
        }
        public EntityItem iEAbsentTimes
        {
            get { return Items["iEAbsentTimes"]; }
        }
        public EntityItem nLAbsentMinute
        {
            get { return Items["nLAbsentMinute"]; }
        }
        public EntityItem iLAbsentTimes
        {
            get { return Items["iLAbsentTimes"]; }
        }
        public EntityItem iLeaveTimes
        {
            get { return Items["iLeaveTimes"]; }
        }
        public EntityItem nLeaveHours
        {
            get { return Items["nLeaveHours"]; }
        }
        public EntityItem iOvertimeTimes
        {
            get { return Items["iOvertimeTimes"]; }
        }
        public EntityItem nOvertimeHours
        {
            get { return Items["nOvertimeHours"]; }
        }
        public EntityItem iErrandTimes
        {
            get { return Items["iErrandTimes"]; }
        }
        public EntityItem nErrandDays
        {
            get { return Items["nErrandDays"]; }
        }
        public EntityItem iVacTimes
        {
            get { return Items["iVacTimes"]; }
        }
        public EntityItem nVacDays
        {
            get { return Items["nVacDays"]; }
        }
        public EntityItem vRemark
        {
            get { return Items["vRemark"]; }
        }
        /// <summary>
        /// "bLastFlag" differs in casing from the "blastflag" key used by the hr_pf entities. As
        /// with iRecordId, whether those spellings match depends on the Items key comparison.
        /// </summary>
        public EntityItem bLastFlag
        {
            get { return Items["bLastFlag"]; }
        }
        public EntityItem vStatus1
        {
            get { return Items["vStatus1"]; }
        }
        public EntityItem nStatus2
        {
            get { return Items["nStatus2"]; }
        }
        /// <summary>
        /// This primary-key literal starts with lowercase "pk_", unlike the "PK_" prefix in the
        /// hr_pf entities. The string must stay as written, because renaming the property does not
        /// change the key.
        /// </summary>
        public EntityItem pk_hr_tm_MonthResult
        {
            get { return Items["pk_hr_tm_MonthResult"]; }
        }
        public EntityItem cpsn_name
        {
            get { return Items["cpsn_name"]; }
        }
        public EntityItem bCheck
        {
            get { return Items["bCheck"]; }
        }
        /// <summary>
        /// The four OverTimeTo items are separate lookups. Reading nOverTimeToSalary does not
        /// involve nOverTimeToRestHours or nOverTimeDel.
        /// </summary>
        public EntityItem iOverTimeToRestTimes
        {
            get { return Items["iOverTimeToRestTimes"]; }
        }
        public EntityItem nOverTimeToRestHours
        {
            get { return Items["nOverTimeToRestHours"]; }
        }
        public EntityItem nOverTimeToSalary
        {
            get { return Items["nOverTimeToSalary"]; }
        }
        public EntityItem nOverTimeDel
        {
            get { return Items["nOverTimeDel"]; }
        }
        /// <summary>
        /// The OptSum items are distinguished only by their two-digit suffixes, 00 and 01 for AF,
        /// 00 to 05 for Holiday, 00 for Outer and 00 to 02 for Errand. Each suffix is a distinct
        /// key, so another numbered item needs its own new property and literal.
        /// </summary>
        public EntityItem OptSumAFTime00
        {
            get { return Items["OptSumAFTime00"]; }
        }
        public EntityItem OptSumAFTime01
        {
            get { return Items["OptSumAFTime01"]; }
        }
        public EntityItem OptSumHolidayTime00
        {
            get { return Items["OptSumHolidayTime00"]; }
        }
        public EntityItem OptSumHolidayTime01
        {
            get { return Items["OptSumHolidayTime01"]; }
        }
        public EntityItem OptSumHolidayTime02
        {
            get { return Items["OptSumHolidayTime02"]; }
        }
        public EntityItem OptSumHolidayTime03
        {
            get { return Items["OptSumHolidayTime03"]; }
        }
        public EntityItem OptSumHolidayTime04
        {
            get { return Items["OptSumHolidayTime04"]; }
        }
        public EntityItem OptSumHolidayTime05
        {
            get { return Items["OptSumHolidayTime05"]; }
        }
        public EntityItem OptSumOuterTime00
        {
            get { return Items["OptSumOuterTime00"]; }
        }
        public EntityItem OptSumErrandTime00
        {
            get { return Items["OptSumErrandTime00"]; }
        }
        public EntityItem OptSumErrandTime01
        {
            get { return Items["OptSumErrandTime01"]; }
        }
        public EntityItem OptSumErrandTime02
        {
            get { return Items["OptSumErrandTime02"]; }
        }
        /// <summary>
        /// nStandardManHour, nStandardDays, nWorkDays and nRealDays are independent values. The
        /// class does not compare or derive one from another.
        /// </summary>
        public EntityItem nStandardManHour
        {
            get { return Items["nStandardManHour"]; }
        }
        public EntityItem nStandardDays
        {
            get { return Items["nStandardDays"]; }
        }
        public EntityItem nWorkDays
        {
            get { return Items["nWorkDays"]; }
        }
        public EntityItem nRealDays
        {
            get { return Items["nRealDays"]; }
        }
        /// <summary>
        /// iLateOverTimes and iLateOverTime differ only by the trailing "s", and the same holds for
        /// iLeaveOverTimes and iLeaveOverTime. They are different keys, so choosing the wrong
        /// property silently reads the other item.
        /// </summary>
        public EntityItem iLateOverTimes
        {
            get { return Items["iLateOverTimes"]; }
        }
        public EntityItem iLeaveOverTimes
        {
            get { return Items["iLeaveOverTimes"]; }
        }
        public EntityItem iAbsentOverTimes
        {
            get { return Items["iAbsentOverTimes"]; }
        }
        public EntityItem iLateOverTime
        {
            get { return Items["iLateOverTime"]; }
        }
        public EntityItem iLeaveOverTime
        {
            get { return Items["iLeaveOverTime"]; }
        }
        public EntityItem nAbsentOverTime
        {
            get { return Items["nAbsentOverTime"]; }
        }
        /// <summary>
        /// Each salary-rest pair keeps hours and days under separate keys, and nothing here
        /// converts between them.
        /// </summary>
        public EntityItem nSalaryRestHours
        {
            get { return Items["nSalaryRestHours"]; }
        }
        public EntityItem nSalaryRestDays
        {
            get { return Items["nSalaryRestDays"]; }
        }
        public EntityItem nNoSalaryRestHours
        {
            get { return Items["nNoSalaryRestHours"]; }
        }
        public EntityItem nNoSalaryRestDays
        {
            get { return Items["nNoSalaryRestDays"]; }
        }
        public EntityItem nCompTimeOffHours
        {
            get { return Items["nCompTimeOffHours"]; }
        }
        /// <summary>
        /// The Pre, CurDeduct, CurTotal and CurBalance items are four independent lookups. Any
        /// arithmetic link between them is not maintained by this class. Writing one leaves the
        /// others exactly as they were in Items.
        /// </summary>
        public EntityItem nPreTotalCompLeaveHours
        {
            get { return Items["nPreTotalCompLeaveHours"]; }
        }
        public EntityItem nCurDeductCompLeaveHours
        {
            get { return Items["nCurDeductCompLeaveHours"]; }
        }
        public EntityItem nCurTotalCompLeaveHours
        {
            get { return Items["nCurTotalCompLeaveHours"]; }
        }
        public EntityItem nCurBalanceCompLeaveHours
        {
            get { return Items["nCurBalanceCompLeaveHours"]; }
        }
        /// <summary>
        /// The LackWork group follows the same Pre, CurDeduct, CurTotal and CurBalance layout as
        /// the CompLeave group above. It is equally unlinked, with each value read on its own.
        /// </summary>
        public EntityItem nLackWorkHours
        {
            get { return Items["nLackWorkHours"]; }
        }
        public EntityItem nPreTotalLackWorkHours
        {
            get { return Items["nPreTotalLackWorkHours"]; }
        }
        public EntityItem nCurDeductLackWorkHours
        {
            get { return Items["nCurDeductLackWorkHours"]; }
        }
        public EntityItem nCurTotalLackWorkHours
        {
            get { return Items["nCurTotalLackWorkHours"]; }
        }
        public EntityItem nCurBalanceLackWorkHours
        {
            get { return Items["nCurBalanceLackWorkHours"]; }
        }
        public EntityItem nCommOverHours
        {
            get { return Items["nCommOverHours"]; }
        }
        public EntityItem nBalancedVac
        {
            get { return Items["nBalancedVac"]; }
        }
        /// <summary>
        /// The local and remote errand items come as hours and days pairs. The key
        /// "nRemoteErradHours" is spelled exactly as its property, and only the literal decides
        /// which item is read.
        /// </summary>
        public EntityItem nLocalErrandHours
        {
            get { return Items["nLocalErrandHours"]; }
        }
        public EntityItem nRemoteErradHours
        {
            get { return Items["nRemoteErradHours"]; }
        }
        public EntityItem nLocalErrandDays
        {
            get { return Items["nLocalErrandDays"]; }
        }
        public EntityItem nRemoteErrandDays
        {
            get { return Items["nRemoteErrandDays"]; }
        }
        /// <summary>
        /// The leave items ending in Hours, declared from here down to nTendHours, have
        /// counterparts ending in Days below. Each counterpart is a separate key, so updating the
        /// hours item never changes the matching days item.
        /// </summary>
        public EntityItem nPrivateLeaveHours
        {
            get { return Items["nPrivateLeaveHours"]; }
        }
        public EntityItem nSickLeaveHours
        {
            get { return Items["nSickLeaveHours"]; }
        }
        public EntityItem nVacHours
        {
            get { return Items["nVacHours"]; }
        }
        public EntityItem nMateHours
        {
            get { return Items["nMateHours"]; }
        }
        public EntityItem nWedHours
        {
            get { return Items["nWedHours"]; }
        }
        public EntityItem nHuntHours
        {
            get { return Items["nHuntHours"]; }
        }
        public EntityItem nLoseHours
        {
            get { return Items["nLoseHours"]; }
        }
        public EntityItem nComSickHours
        {
            get { return Items["nComSickHours"]; }
        }
        public EntityItem nLactationHours
        {
            get { return Items["nLactationHours"]; }
        }
        public EntityItem nComHours
        {
            get { return Items["nComHours"]; }
        }
        public EntityItem nTendHours
        {
            get { return Items["nTendHours"]; }
        }
        /// <summary>
        /// The Days items mirror the Hours items declared above, but nVacHours has no Days partner
        /// in this run. The only vacation day count is nVacDays, declared earlier in the class.
        /// </summary>
        public EntityItem nPrivateLeaveDays
        {
            get { return Items["nPrivateLeaveDays"]; }
        }
        public EntityItem nSickLeaveDays
        {
            get { return Items["nSickLeaveDays"]; }
        }
        public EntityItem nMateDays
        {
            get { return Items["nMateDays"]; }
        }
        public EntityItem nWedDays
        {
            get { return Items["nWedDays"]; }
        }
        public EntityItem nHuntDays
        {
            get { return Items["nHuntDays"]; }
        }
        public EntityItem nLoseDays
        {
            get { return Items["nLoseDays"]; }
        }
        public EntityItem nComSickDays
        {
            get { return Items["nComSickDays"]; }
        }
        public EntityItem nLactationDays
        {
            get { return Items["nLactationDays"]; }
        }
        public EntityItem nComDays
        {
            get { return Items["nComDays"]; }
        }
        public EntityItem nTendDays
        {
            get { return Items["nTendDays"]; }
        }
        /// <summary>
        /// Work, rest and holiday overtime each appear under several keys: Hours, PreSumTime,
        /// DedTime, SumTime and BalTime. All are plain reads with no summing or balancing done
        /// here.
        /// </summary>
        public EntityItem nWorkOverHours
        {
            get { return Items["nWorkOverHours"]; }
        }
        public EntityItem nRestOverHours
        {
            get { return Items["nRestOverHours"]; }
        }
        public EntityItem nHolidayOverHours
        {
            get { return Items["nHolidayOverHours"]; }
        }
        public EntityItem nPreWorkOverSumTime
        {
            get { return Items["nPreWorkOverSumTime"]; }
        }
        public EntityItem nPreRestOverSumTime
        {
            get { return Items["nPreRestOverSumTime"]; }
        }
        public EntityItem nPreHolidayOverSumTime
        {
            get { return Items["nPreHolidayOverSumTime"]; }
        }
        public EntityItem nWorkOverDedTime
        {
            get { return Items["nWorkOverDedTime"]; }
        }
        public EntityItem nRestOverDedTime
        {
            get { return Items["nRestOverDedTime"]; }
        }
        public EntityItem nHolidayOverDedTime
        {
            get { return Items["nHolidayOverDedTime"]; }
        }
        public EntityItem nWorkOverSumTime
        {
            get { return Items["nWorkOverSumTime"]; }
        }
        public EntityItem nRestOverSumTime
        {
            get { return Items["nRestOverSumTime"]; }
        }
        public EntityItem nHolidayOverSumTime
        {
            get { return Items["nHolidayOverSumTime"]; }
        }
        public EntityItem nWorkOverBalTime
        {
            get { return Items["nWorkOverBalTime"]; }
        }
        public EntityItem nRestOverBalTime
        {
            get { return Items["nRestOverBalTime"]; }
        }
        public EntityItem nHolidayOverBalTime
        {
            get { return Items["nHolidayOverBalTime"]; }
        }
        /// <summary>
        /// The nAllSub items are read directly from Items rather than summed from the per-type
        /// items above. They can therefore differ from those items if the values stored in Items
        /// disagree.
        /// </summary>
        public EntityItem nAllSubVacTypeHours
        {
            get { return Items["nAllSubVacTypeHours"]; }
        }
        public EntityItem nAllSubVacTypeDays
        {
            get { return Items["nAllSubVacTypeDays"]; }
        }
        public EntityItem nAllSubErrandTypeHours
        {
            get { return Items["nAllSubErrandTypeHours"]; }
        }
        public EntityItem nAllSubErrandTypeDays
        {
            get { return Items["nAllSubErrandTypeDays"]; }
        }
        public EntityItem nAllSubLeaveTypeHours
        {
            get { return Items["nAllSubLeaveTypeHours"]; }
        }
        public EntityItem nAllSubLeaveTypeDays
        {
            get { return Items["nAllSubLeaveTypeDays"]; }
        }
        public EntityItem nAllSubOverTypeHours
        {
            get { return Items["nAllSubOverTypeHours"]; }
        }
        /// <summary>
        /// The four AllOverType items repeat the Pre, Deduct, Total and Balance layout across all
        /// overtime types. They too are independent lookups.
        /// </summary>
        public EntityItem nPreAllOverTypeTotal
        {
            get { return Items["nPreAllOverTypeTotal"]; }
        }
        public EntityItem nCurAllOverTypeDeduct
        {
            get { return Items["nCurAllOverTypeDeduct"]; }
        }
        public EntityItem nCurAllOverTypeTotal
        {
            get { return Items["nCurAllOverTypeTotal"]; }
        }
        public EntityItem nCurAllOverTypeBalance
        {
            get { return Items["nCurAllOverTypeBalance"]; }
        }
        /// <summary>
        /// nCompLeaveDays and nLackWorkDays sit apart from their Hours groups above but are read
        /// the same way, by their own keys.
        /// </summary>
        public EntityItem nCompLeaveDays
        {
            get { return Items["nCompLeaveDays"]; }
        }
        public EntityItem nLackWorkDays
        {
            get { return Items["nLackWorkDays"]; }
        }
        /// <summary>
        /// dPeriodStart and dPeriodEnd are separate items, and nothing here checks that the start
        /// comes before the end.
        /// </summary>
        public EntityItem dPeriodStart
        {
            get { return Items["dPeriodStart"]; }
        }
        public EntityItem dPeriodEnd
        {
            get { return Items["dPeriodEnd"]; }
        }
        /// <summary>
        /// rManHourSystem is returned as an EntityItem like every other property. Any
        /// interpretation of its value happens outside this class.
        /// </summary>
        public EntityItem rManHourSystem
        {
            get { return Items["rManHourSystem"]; }
        }
        /// <summary>
        /// nAllowDeductTimes is the last item exposed. Its value is not checked against the late,
        /// leave or absent counts above.
        /// </summary>
        public EntityItem nAllowDeductTimes
        {
            get { return Items["nAllowDeductTimes"]; }
        }
    }
}
