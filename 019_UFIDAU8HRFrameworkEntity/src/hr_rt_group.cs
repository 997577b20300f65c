/*
 * Exposes one personnel-duty row as read-only EntityItem accessors, each fetching from the
 * inherited Items collection by a key identical to the property name. The class keeps no state of
 * its own. It names the row's number, bill number and business type, role, person, duty text,
 * serial number, last flag and two spare fields.
 */
using System.Data.SqlClient;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 人员职责
    /// </summary>
    public class hr_rt_group : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 自动编号
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_rt_group
        {
            // Each getter performs a fresh lookup on Items per call, so it returns whatever entry
            // currently sits under the key.
            get { return this.Items["pk_hr_rt_group"]; }
        }
        /// <summary>
        /// 单据编号
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cBillNo
        {
            get { return this.Items["cBillNo"]; }
        }
        /// <summary>
        /// 单据类型编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cBusinessId
        {
            get { return this.Items["cBusinessId"]; }
        }
        /// <summary>
        /// 职责类型
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vRole
        {
            get { return this.Items["vRole"]; }
        }
        /// <summary>
        /// 人员编号姓名
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vName
        {
            get { return this.Items["vName"]; }
        }
        /// <summary>
        /// 具体职责
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vDutySumm
        {
            get { return this.Items["vDutySumm"]; }
        }
        /// <summary>
        /// 流水号
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get { return this.Items["iRecordID"]; }
        }
        /// <summary>
        /// 最后标志
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bLastFlag
        {
            // bLastFlag and iRecordID are independent items, and nothing in this class keeps them
            // consistent with each other.
            get { return this.Items["bLastFlag"]; }
        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStatus1
        {
            get { return this.Items["vStatus1"]; }
        }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nStatus2
        {
            get { return this.Items["nStatus2"]; }
        }

        /// <summary>
        /// The empty constructor relies on the implicit base constructor call.
        /// </summary>
        public hr_rt_group()
        {
        }
    }
}
