/*
 * A serializable entity that gives named access to three entries of the inherited Items
 * collection, each getter indexing Items with a literal key equal to its own name. Because the
 * class stores nothing itself, serializing it carries only what the base type holds, and only if
 * that type is serializable too.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
    using System;
    using UFIDA.U8.HR.Framework.EM;
    using UFIDA.U8.HR.Framework;

    /// <summary>
    /// HR_TM_App_Items 表内容解释
    /// </summary>
    [System.Serializable()]
    public class HR_TM_App_Items : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 对应信息录入单及信息处理单主表ID
        /// </summary>
        public EntityItem VoucherId
        {
            get { return this.Items["VoucherId"]; }
        }

        /// <summary>
        /// 凭证类型：1=信息录入单,2=信息处理单,3=出勤处理单
        /// 参见DEContext.TmAppType TmAppType类型
        /// </summary>
        public EntityItem VoucherType
        {
            get { return this.Items["VoucherType"]; }
        }

        /// <summary>
        /// 员工编号
        /// </summary>
        public EntityItem PsnCode
        {
            get { return this.Items["PsnCode"]; }
        }
    }
}
