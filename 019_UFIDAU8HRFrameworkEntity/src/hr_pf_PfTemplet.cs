/*
 * Exposes seven read-only properties over an EntityManaged record, each returning the EntityItem
 * stored under a key equal to the property name. Every access is a new lookup on the inherited
 * Items collection.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 基础数据类，一个表对应一个基础数据类对象
	/// </summary>
	#region hr_pf_PfTemplet
    public class hr_pf_PfTemplet :  EntityManaged
	{ 
        /// <summary>
        /// 主键
        /// </summary>
        public  EntityItem PK_hr_pf_PfTemplet
        {
            get { return this.Items["PK_hr_pf_PfTemplet"]; }
        }

        /// <summary>
        /// 模板编码
        /// </summary>
        public  EntityItem vTempletCode
        {
            get { return this.Items["vTempletCode"]; }
        }

        /// <summary>
        /// vTempletName
        /// </summary>
        public  EntityItem vTempletName
        {
            get { return this.Items["vTempletName"]; }
        }

        /// <summary>
        /// vRemark
        /// </summary>
        public  EntityItem vRemark
        {
            get { return this.Items["vRemark"]; }
        }

        /// <summary>
        /// nStatus2
        /// </summary>
        public  EntityItem nStatus2
        {
            // Here the keys are "nStatus2" and "vStatus1" with a capital S, as in hr_rt_ployplan,
            // while hr_hi_person and the hr_om classes pass "nstatus2" and "vstatus1".
            get { return this.Items["nStatus2"]; }
        }

        /// <summary>
        /// vStatus1
        /// </summary>
        public  EntityItem vStatus1
        {
            get { return this.Items["vStatus1"]; }
        }

        /// <summary>
        /// hrts
        /// </summary>
        public  EntityItem hrts
        {
            get { return this.Items["hrts"]; }
        }

    }
	#endregion
}
