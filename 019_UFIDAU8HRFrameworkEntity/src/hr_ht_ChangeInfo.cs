/*
 * Wraps a contract change record as get-only accessors, each reading the entry named after the
 * property from the inherited Items collection.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_ht_ChangeInfo实体类
    /// </summary>
    public class hr_ht_ChangeInfo
        : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 合同变更ID
        /// </summary>
        public EntityItem PK_Hr_HT_ChangeInfo
        {
            get { return Items["PK_Hr_HT_ChangeInfo"]; }
        }

        /// <summary>
        /// 合同变更单据
        /// </summary>
        public EntityItem vHTChangeNo
        {
            // vHTChangeNo and vHTNo are separate keys; this class does not link a change to its
            // contract beyond exposing both.
            get { return Items["vHTChangeNo"]; }
        }

        /// <summary>
        /// 合同类型
        /// </summary>
        public EntityItem vHtType
        {
            get { return Items["vHtType"]; }
        }

        /// <summary>
        /// 合同号
        /// </summary>
        public EntityItem vHTNo
        {
            get { return Items["vHTNo"]; }
        }

        /// <summary>
        /// 变更原因
        /// </summary>
        public EntityItem vHTChangeReason
        {
            get { return Items["vHTChangeReason"]; }
        }

        /// <summary>
        /// 变更日期
        /// </summary>
        public EntityItem vHTChangeDate
        {
            // vHTChangeDate is returned as the raw entry, with no date parsing or range check in
            // this class.
            get { return Items["vHTChangeDate"]; }
        }

        /// <summary>
        /// 变更条款内容
        /// </summary>
        public EntityItem vHTChangeContent
        {
            get { return Items["vHTChangeContent"]; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public EntityItem vHTChangeRemark
        {
            // Each access repeats the Items lookup, so a caller always gets the entry current at
            // the time of the call.
            get { return Items["vHTChangeRemark"]; }
        }
      
    }
}
