/*
 * Gives typed, read-only access to the entries of an overtime result record held in the inherited
 * Items collection. Each property forwards to base.Items with a key identical to its own name, so
 * this class stores nothing and every read repeats the lookup. The class is marked serializable,
 * and since that attribute is not inherited, the mark must stay on this type for runtime
 * serialization to accept it.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// The base type needs its own serializable mark as well, because this attribute does not flow
    /// down or up the hierarchy.
    /// </summary>
    [Serializable()]
    public class HR_TM_OverTimeResult_App : EntityManaged
    {
        /// <summary>
        /// Each string literal must match its entry name in Items exactly as written, so a property
        /// may be renamed only if its key string is kept.
        /// </summary>
        public EntityItem VoucherId { get { return base.Items["VoucherId"]; } }		
        public EntityItem VoucherCode { get { return base.Items["VoucherCode"]; } }		
        public EntityItem VoucherType { get { return base.Items["VoucherType"]; } }		
        public EntityItem PsnCode { get { return base.Items["PsnCode"]; } }		
        public EntityItem DptCode { get { return base.Items["DptCode"]; } }		
        public EntityItem Type { get { return base.Items["Type"]; } }		
        public EntityItem Reason { get { return base.Items["Reason"]; } }		
        public EntityItem Remark { get { return base.Items["Remark"]; } }		
        public EntityItem dJbDate { get { return base.Items["dJbDate"]; } }		
        public EntityItem Hours { get { return base.Items["Hours"]; } }		
        public EntityItem nOvertimeHours { get { return base.Items["nOvertimeHours"]; } }		
        public EntityItem nSubOVTime { get { return base.Items["nSubOVTime"]; } }		
        public EntityItem nMaxDelay { get { return base.Items["nMaxDelay"]; } }		
        public EntityItem nMaxLeave { get { return base.Items["nMaxLeave"]; } }		
        public EntityItem nRestTime { get { return base.Items["nRestTime"]; } }		
        public EntityItem dBeginTime { get { return base.Items["dBeginTime"]; } }		
        public EntityItem dEndTime { get { return base.Items["dEndTime"]; } }		
        public EntityItem dDutyTime { get { return base.Items["dDutyTime"]; } }		
        public EntityItem dOffTime { get { return base.Items["dOffTime"]; } }		
        public EntityItem bOverDate { get { return base.Items["bOverDate"]; } }		
        /// <summary>
        /// bOverDate and bOverDate2 are separate keys, and each getter reads only its own entry.
        /// </summary>
        public EntityItem bOverDate2 { get { return base.Items["bOverDate2"]; } }		
        public EntityItem bPeriod { get { return base.Items["bPeriod"]; } }		
        public EntityItem nAbsent0 { get { return base.Items["nAbsent0"]; } }		
        public EntityItem nAbsent1 { get { return base.Items["nAbsent1"]; } }		
        public EntityItem CreateOn { get { return base.Items["CreateOn"]; } }		
        public EntityItem Creater { get { return base.Items["Creater"]; } }		
        public EntityItem SubmitOn { get { return base.Items["SubmitOn"]; } }		
        public EntityItem AuditOn { get { return base.Items["AuditOn"]; } }		
        public EntityItem Auditor { get { return base.Items["Auditor"]; } }		
        public EntityItem Status { get { return base.Items["Status"]; } }		
        public EntityItem Role { get { return base.Items["Role"]; } }		
        /// <summary>
        /// This key is passed exactly as written with its lowercase start, unlike most keys in this
        /// class, so keep that spelling when editing.
        /// </summary>
        public EntityItem icomputetype { get { return base.Items["icomputetype"]; } }
    }
}
