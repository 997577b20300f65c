/*
 * Exposes one hr_tm_DutyBasic record as EntityItem properties, each fetched from the inherited
 * Items collection by a fixed string key identical to its name. The class performs no validation,
 * conversion or arithmetic. Any relationships among its time items, flag items and minute-limit
 * items are not enforced here. Code that changes one item gets no help from this class in keeping
 * others consistent with it.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Entity hr_tm_DutyBasic 的摘要说明。
    /// </summary>
    [Serializable]
    public class hr_tm_DutyBasic : EntityManaged
    {
        /// <summary>
        /// cDutyCode and cCode are read by separate keys, and this class does not tie one value to
        /// the other.
        /// </summary>
        public EntityItem cDutyCode
        {
            get { return Items["cDutyCode"]; }
        }
        public EntityItem cCode
        {
            get { return Items["cCode"]; }
        }
        public EntityItem ManHours
        {
            get { return Items["ManHours"]; }
        }
        public EntityItem vDutyName
        {
            get { return Items["vDutyName"]; }
        }
        public EntityItem bOverDate
        {
            get { return Items["bOverDate"]; }
        }
        public EntityItem bBaseBegin
        {
            get { return Items["bBaseBegin"]; }
        }
        public EntityItem bOverTime
        {
            get { return Items["bOverTime"]; }
        }
        public EntityItem cOverTimeCode
        {
            get { return Items["cOverTimeCode"]; }
        }
        public EntityItem dBeginOverTime
        {
            get { return Items["dBeginOverTime"]; }
        }
        public EntityItem bReCount
        {
            get { return Items["bReCount"]; }
        }
        
        /// <summary>
        /// dStartCTime, bStartOver, dEndCTime and bEndOver are four independent lookups. Nothing
        /// here requires a start item and its end counterpart to be read or set together, or checks
        /// their order.
        /// </summary>
        public EntityItem dStartCTime
        {
            get { return Items["dStartCTime"]; }
        }
        public EntityItem bStartOver
        {
            get { return Items["bStartOver"]; }
        }
        public EntityItem dEndCTime
        {
            get { return Items["dEndCTime"]; }
        }
        public EntityItem bEndOver
        {
            get { return Items["bEndOver"]; }
        }
        public EntityItem bTimeType
        {
            get { return Items["bTimeType"]; }
        }
        public EntityItem bDisplayFlag
        {
            get { return Items["bDisplayFlag"]; }
        }
        public EntityItem dEndOverTime
        {
            get { return Items["dEndOverTime"]; }
        }

        /// <summary>
        /// The order in which the properties are declared has no effect on lookup, since each
        /// getter goes straight to its own key in Items.
        /// </summary>
        public EntityItem cDepCode
        {
            get { return Items["cDepCode"]; }
        }
        public EntityItem bUsed
        {
            get { return Items["bUsed"]; }
        }
        public EntityItem iWorkMinute
        {
            get { return Items["iWorkMinute"]; }
        }
        public EntityItem nWorkDays
        {
            get { return Items["nWorkDays"]; }
        }
        public EntityItem iAllowLateTime
        {
            get { return Items["iAllowLateTime"]; }
        }
        public EntityItem iAllowLeaveTime
        {
            get { return Items["iAllowLeaveTime"]; }
        }
        public EntityItem iMaxLateTime
        {
            get { return Items["iMaxLateTime"]; }
        }
        public EntityItem iMaxLeaveTime
        {
            get { return Items["iMaxLeaveTime"]; }
        }
        public EntityItem dDutyStart
        {
            get { return Items["dDutyStart"]; }
        }
        public EntityItem dDutyOff
        {
            get { return Items["dDutyOff"]; }
        }
        public EntityItem iDutyOver
        {
            get { return Items["iDutyOver"]; }
        }
        public EntityItem iOffOver
        {
            get { return Items["iOffOver"]; }
        }
    }
}
