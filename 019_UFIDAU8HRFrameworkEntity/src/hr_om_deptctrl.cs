using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_om_deptctrl ManagedClass
    /// </summary>
    public class hr_om_deptctrl : EntityManaged
    {
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_om_deptctrl
        {
            get
            {
                // The primary key is separate from the department code, so one department can have
                // several control rows.
                return Items["pk_hr_om_deptctrl"];
            }
        }
        /// <summary>
        /// 单位编码 for cDepCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cDepCode
        {
            get
            {
                // This is the unit code under which the headcount limit is kept.
                return Items["cDepCode"];
            }
        }
        /// <summary>
        /// 序号 for iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get
            {
                // The sequence number separates the control rows for one department.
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
        /// ??? for dyear
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dyear
        {
            get
            {
                // The year column is read from "dyear" and pairs with the limit below.
                return Items["dyear"];
            }
        }
        /// <summary>
        /// ??? for bsrestrict
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bsrestrict
        {
            get
            {
                // This flag is read from "bsrestrict". Its meaning is not defined in this class.
                return Items["bsrestrict"];
            }
        }
        /// <summary>
        /// ??? for ictrlNumber
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ictrlNumber
        {
            get
            {
                // This is the numeric limit column "ictrlNumber".
                return Items["ictrlNumber"];
            }
        }
        /// <summary>
        /// ??? for dapprovelDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dapprovelDate
        {
            get
            {
                // The approval date, file and unit keys keep the column spelling "approvel", and
                // this spelling must not be changed.
                return Items["dapprovelDate"];
            }
        }
        /// <summary>
        /// ??? for vapprovelFile
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vapprovelFile
        {
            get
            {
                return Items["vapprovelFile"];
            }
        }
        /// <summary>
        /// ??? for vapprovelUnit
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vapprovelUnit
        {
            get
            {
                return Items["vapprovelUnit"];
            }
        }
        /// <summary>
        /// ??? for hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get
            {
                // This is the shared timestamp column.
                return Items["hrts"];
            }
        }

    }
}
