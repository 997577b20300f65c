/*
 * Wraps one record as an entity: voucher and workflow keys come first, then paired Pre and Changed
 * keys for person type, department, job and duty. Every property is get-only and forwards a
 * literal key to the inherited Items indexer, so the class holds no state and each read is a fresh
 * lookup. One property reads a key that differs from its own name.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    /// <summary>
    /// SerializableAttribute is not inherited, so this marking covers only hr_hi_busData itself,
    /// and a subclass would need its own attribute.
    /// </summary>
    [Serializable()]
    public class hr_hi_busData : EntityManaged {
        /// <summary>
        /// VoucherId through Status read keys spelled exactly like their property names. Because
        /// the lookup is by the string literal, a rename refactor leaves the key unchanged.
        /// </summary>
        public EntityItem VoucherId 
        { 
            get { return this.Items["VoucherId"]; } 
        }

        public EntityItem VoucherCode 
        { 
            get { return this.Items["VoucherCode"]; } 
        }

        public EntityItem VoucherType 
        { 
            get { return this.Items["VoucherType"]; } 
        }

        public EntityItem SubmitBy 
        { 
            get { return this.Items["SubmitBy"]; } 
        }

        public EntityItem SubmitOn 
        { 
            get { return this.Items["SubmitOn"]; } 
        }

        public EntityItem AuditOn 
        { 
            get { return this.Items["AuditOn"]; } 
        }

        public EntityItem AuditBy
        { 
            get { return this.Items["AuditBy"]; } 
        }

        public EntityItem Status
        {
            get { return this.Items["Status"]; }
        }
        /// <summary>
        /// Role is the only property here whose name differs from its key: it reads
        /// cExamineApproveType. For example, busData.Role and busData.Items["cExamineApproveType"]
        /// yield the same item, and no property named cExamineApproveType exists. Renaming Role
        /// therefore leaves the key untouched, while editing the string changes which item is read.
        /// </summary>
        public EntityItem Role
        {
            get { return this.Items["cExamineApproveType"]; }
        }
        /// <summary>
        /// 主键
        /// </summary>
        public EntityItem pk_hr_hi_busData
        {
            get { return this.Items["pk_hr_hi_busData"]; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public EntityItem cBusinessID
        {
            get { return this.Items["cBusinessID"]; }
        }
        /// <summary>
        /// 人员
        /// </summary>
        public EntityItem cPsn_Num
        {
            get { return this.Items["cPsn_Num"]; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public EntityItem cpsn_name
        {
            get { return this.Items["cpsn_name"]; }
        }
        /// <summary>
        /// 异动原因
        /// </summary>
        public EntityItem cChangeCause
        {
            get { return this.Items["cChangeCause"]; }
        }
        /// <summary>
        /// 异动日期
        /// </summary>
        public EntityItem dChangeDate
        {
            get { return this.Items["dChangeDate"]; }
        }
        /// <summary>
        /// 异动前人员类别
        /// </summary>
        public EntityItem cPrePersonType
        {
            get { return this.Items["cPrePersonType"]; }
        }
        /// <summary>
        /// 异动后人员类别
        /// </summary>
        public EntityItem cChangedPersonType
        {
            get { return this.Items["cChangedPersonType"]; }
        }
        /// <summary>
        /// 异动前部门
        /// </summary>
        public EntityItem cPreDepCode
        {
            // cPreDepCode and cChangedDepCode form a Pre/Changed pair, like the person-type, job
            // and duty pairs. The class neither compares nor links the two values; it only exposes
            // each key.
            get { return this.Items["cPreDepCode"]; }
        }
        /// <summary>
        /// 异动后部门
        /// </summary>
        public EntityItem cChangedDepCode
        {
            get { return this.Items["cChangedDepCode"]; }
        }
        /// <summary>
        /// 异动前职务ID
        /// </summary>
        public EntityItem cPreJobCode
        {
            get { return this.Items["cPreJobCode"]; }
        }
        /// <summary>
        /// 异动后职务
        /// </summary>
        public EntityItem cChangedJobCode
        {
            get { return this.Items["cChangedJobCode"]; }
        }
        /// <summary>
        /// 异动前职位
        /// </summary>
        public EntityItem cPreDutyCode
        {
            get { return this.Items["cPreDutyCode"]; }
        }
        /// <summary>
        /// 异动后职位
        /// </summary>
        public EntityItem cChangedDutyCode
        {
            get { return this.Items["cChangedDutyCode"]; }
        }
        /// <summary>
        /// 审核标示
        /// </summary>
        public EntityItem bAudit
        {
            get { return this.Items["bAudit"]; }
        }
        /// <summary>
        /// iRecordID
        /// </summary>
        public EntityItem iRecordID
        {
            // The last four keys, iRecordID, blastflag, vstatus1 and nstatus2, use the same
            // spellings as in hr_hi_training, whereas hr_pf_WordScore writes vStatus1 and nStatus2
            // with a capital S. Keep each literal as it stands.
            get { return this.Items["iRecordID"]; }
        }
        /// <summary>
        /// blastflag
        /// </summary>
        public EntityItem blastflag
        {
            get { return this.Items["blastflag"]; }
        }
        /// <summary>
        /// vstatus1
        /// </summary>
        public EntityItem vstatus1
        {
            get { return this.Items["vstatus1"]; }
        }
        /// <summary>
        /// nstatus2
        /// </summary>
        public EntityItem nstatus2
        {
            get { return this.Items["nstatus2"]; }
        }
    }
}
