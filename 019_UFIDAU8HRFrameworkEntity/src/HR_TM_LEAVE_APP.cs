/*
 * Gives typed access to a leave application voucher held in the inherited Items collection, one
 * get-only property per column. Every getter reads Items with a key equal to its property name,
 * except RestPeriod, whose key carries a "v" prefix. The class is marked Serializable and adds no
 * fields, so its data lives only in the base collection.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// HR_TM_Leave_App实体类
    /// </summary>
        [Serializable]
        public class HR_TM_Leave_App : UFIDA.U8.HR.Framework.EM.EntityManaged
        {

            /// <summary>
            /// 单据Id
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem VoucherId
            {
                // Like every getter here, this does a fresh lookup on each call and keeps no
                // cached copy, so callers see the entry as it is in the base collection at that
                // moment.
                get { return Items["VoucherId"]; }
            }

            /// <summary>
            /// 单据号
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem VoucherCode
            {
                get { return Items["VoucherCode"]; }
            }

            /// <summary>
            /// 单据类型
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem VoucherType
            {
                get { return Items["VoucherType"]; }
            }

            /// <summary>
            /// 人员编码
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem PsnCode
            {
                // PsnCode and DptCode are stored as codes, not as names or object references, so
                // resolving them is left to callers.
                get { return Items["PsnCode"]; }
            }

            /// <summary>
            /// 部门编码
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem DptCode
            {
                get { return Items["DptCode"]; }
            }

            /// <summary>
            ///  我的事由
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Reason
            {
                get { return Items["Reason"]; }
            }

            /// <summary>
            /// /类型
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Type
            {
                get { return Items["Type"]; }
            }

            /// <summary>
            /// 备注
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Remark
            {
                get { return Items["Remark"]; }
            }

            /// <summary>
            /// 开始时间
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem BeginTime
            {
                // BeginTime, EndTime and Hours are three separate entries; nothing in this class
                // derives Hours from the two times or checks their order.
                get { return Items["BeginTime"]; }
            }

            /// <summary>
            /// /结束时间
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem EndTime
            {
                get { return Items["EndTime"]; }
            }

            /// <summary>
            /// /小时数
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Hours
            {
                get { return Items["Hours"]; }
            }

            /// <summary>
            /// 创建日期
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem CreateOn
            {
                // The created, submitted and audited entries are plain entries too; this class
                // fills in none of them.
                get { return Items["CreateOn"]; }
            }

            /// <summary>
            /// 创建人
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Creater
            {
                get { return Items["Creater"]; }
            }

            /// <summary>
            /// 提交日期
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem SubmitOn
            {
                get { return Items["SubmitOn"]; }
            }

            /// <summary>
            /// /审核日期
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem AuditOn
            {
                get { return Items["AuditOn"]; }
            }

            /// <summary>
            /// 审核人
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Auditor
            {
                get { return Items["Auditor"]; }
            }

            /// <summary>
            /// /状态
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Status
            {
                // Status is exposed as a raw entry; the values it may take are not defined in this
                // class.
                get { return Items["Status"]; }
            }

             /// <summary>
            /// 角色类型
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem Role
            {
                get { return Items["Role"]; }
            }
            
            /// <summary>
            /// This property's key differs from its name: RestPeriod reads the entry stored under
            /// "vRestPeriod".
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem RestPeriod
            {
                // Code that fills or reads this entity by column name must use "vRestPeriod";
                // looking up "RestPeriod" in Items would address a different key.
                get { return Items["vRestPeriod"]; }
            }
        }
}
