using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_om_equipment ManagedClass
    /// </summary>
    public class hr_om_equipment : EntityManaged
    {
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_om_equipment
        {
            get
            {
                // The key must equal the column name, since the value is looked up in Items by
                // this string.
                return Items["pk_hr_om_equipment"];
            }
        }

        /// <summary>
        /// 岗位编码 for cJobcode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cJobcode
        {
            get
            {
                // The job code links each equipment row to a job, and one job may list several
                // devices.
                return Items["cJobcode"];
            }
        }

        /// <summary>
        /// 序号 for iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get
            {
                // The sequence number orders or separates equipment rows under the same job code.
                return Items["iRecordID"];
            }
        }

        /// <summary>
        /// 更新标志 for blastflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blastflag
        {
            get
            {
                // These status columns follow the same pattern as the other job record classes.
                return Items["blastflag"];
            }
        }

        /// <summary>
        /// 字符状态1 for vstatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1
        {
            get
            {
                return Items["vstatus1"];
            }
        }

        /// <summary>
        /// 数字状态2 for nstatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2
        {
            get
            {
                return Items["nstatus2"];
            }
        }

        /// <summary>
        /// 设备编码 for vequipmentcode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vequipmentcode
        {
            get
            {
                // The equipment code is kept apart from the equipment name, which is read from
                // "vequipment".
                return Items["vequipmentcode"];
            }
        }

        /// <summary>
        /// 设备名称 for vequipment
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vequipment
        {
            get
            {
                return Items["vequipment"];
            }
        }

        /// <summary>
        /// 设备用途 for vpurpose
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vpurpose
        {
            get
            {
                return Items["vpurpose"];
            }
        }

    }
}
