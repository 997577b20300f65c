using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_om_duty ManagedClass
    /// </summary>
    public class hr_om_duty : EntityManaged
    {
        /// <summary>
        /// 职务编码 for cDutycode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cDutycode
        {
            get
            {
                // The duty code is read under the mixed-case key "cDutycode". The key is the
                // column name and must match it.
                return Items["cDutycode"];
            }
        }
        /// <summary>
        /// 职务名称 for vdutyname
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vdutyname
        {
            get
            {
                return Items["vdutyname"];
            }
        }
        /// <summary>
        /// 职务系列 for rseries
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rseries
        {
            get
            {
                return Items["rseries"];
            }
        }
        /// <summary>
        /// 职务概述 for vdutysumm
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vdutysumm
        {
            get
            {
                return Items["vdutysumm"];
            }
        }
        /// <summary>
        /// 职务层级 for vdutyLev
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vdutyLev
        {
            get
            {
                return Items["vdutyLev"];
            }
        }
        /// <summary>
        /// 时间戳 for hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get
            {
                // This is the timestamp column "hrts", which is shared by several record classes
                // here.
                return Items["hrts"];
            }
        }
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_om_duty
        {
            get
            {
                // The primary key for the duty is a separate column from cDutycode.
                return Items["pk_hr_om_duty"];
            }
        }
        /// <summary>
        /// 职务起效日期 for dBeginDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dBeginDate
        {
            get
            {
                // The start and end dates bound the period in which this duty applies.
                return Items["dBeginDate"];
            }
        }
        /// <summary>
        /// 职务失效日期 for dEndDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dEndDate
        {
            get
            {
                // The end date is read from "dEndDate". Its casing differs from "denddate" in the
                // pay record class, and each key must match its own table.
                return Items["dEndDate"];
            }
        }

    }
}
