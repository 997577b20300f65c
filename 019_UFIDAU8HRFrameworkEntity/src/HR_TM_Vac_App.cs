/*
 * Wraps an EntityManaged record in seventeen read-only properties, each returning the EntityItem
 * stored under a key equal to its own name in the inherited Items collection. The class declares
 * no fields, so all state stays in Items. Each getter performs a fresh lookup on every call.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// [Serializable] applies to this class, but the class declares no fields, so anything captured
    /// by runtime serialization comes from the members it inherits.
    /// </summary>
    [Serializable]
    public class HR_TM_Vac_App : EntityManaged
    {
        public EntityItem VoucherId
        {
            get { return Items["VoucherId"];}
        }
        public EntityItem VoucherCode
        {
            get { return Items["VoucherCode"];}
        }
        public EntityItem VoucherType
        {
            get { return Items["VoucherType"];}
        }
        public EntityItem PsnCode
        {
            get { return Items["PsnCode"];}
        }
        public EntityItem DptCode
        {
            get { return Items["DptCode"];}
        }
        public EntityItem Type
        {
            get { return Items["Type"];}
        }
        public EntityItem Remark
        {
            get { return Items["Remark"];}
        }
        /// <summary>
        /// BeginTime, EndTime and Hours are three separate lookups; nothing here checks their order
        /// or that Hours agrees with the span between them.
        /// </summary>
        public EntityItem BeginTime
        {
            get { return Items["BeginTime"];}
        }
        public EntityItem EndTime
        {
            get { return Items["EndTime"];}
        }
        public EntityItem Hours
        {
            get { return Items["Hours"];}
        }
        public EntityItem CreateOn
        {
            get { return Items["CreateOn"];}
        }
        public EntityItem Creater
        {
            get { return Items["Creater"];}
        }
        public EntityItem SubmitOn
        {
            get { return Items["SubmitOn"];}
        }
        public EntityItem AuditOn
        {
            get { return Items["AuditOn"];}
        }
        public EntityItem Auditor
        {
            get { return Items["Auditor"];}
        }
        public EntityItem Status
        {
            get { return Items["Status"];}
        }
        public EntityItem Role
        {
            get { return Items["Role"];}
        }
       
    }
}
