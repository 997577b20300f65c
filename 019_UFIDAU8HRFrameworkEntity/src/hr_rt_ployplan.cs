/*
 * Maps the items of an EntityManaged record onto eleven read-only properties. Each getter indexes
 * the inherited Items collection with a literal key identical to the property name and returns the
 * stored EntityItem, so the class adds naming only, with no state or checks.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 基础数据类，一个表对应一个基础数据类对象
	/// </summary>
	#region hr_rt_ployplan
    public class hr_rt_ployplan :  EntityManaged
	{ 
        /// <summary>
        /// 主键
        /// </summary>
        public  EntityItem pk_hr_rt_ployplan
        {
            get { return this.Items["pk_hr_rt_ployplan"]; }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public  EntityItem cBillNo
        {
            get { return this.Items["cBillNo"]; }
        }

        /// <summary>
        /// 业务ID
        /// </summary>
        public  EntityItem cBusinessId
        {
            get { return this.Items["cBusinessId"]; }
        }

        /// <summary>
        /// 战略子目标
        /// </summary>
        public  EntityItem vJobStep
        {
            get { return this.Items["vJobStep"]; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        public  EntityItem dStartDate
        {
            // dStartDate and dEndDate are independent items; nothing here checks that the start
            // falls on or before the end.
            get { return this.Items["dStartDate"]; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        public  EntityItem dEndDate
        {
            get { return this.Items["dEndDate"]; }
        }

        public  EntityItem vPrincipal
        {
            get { return this.Items["vPrincipal"]; }
        }

        /// <summary>
        /// 记录号
        /// </summary>
        public  EntityItem iRecordID
        {
            get { return this.Items["iRecordID"]; }
        }

        /// <summary>
        /// 末级标志
        /// </summary>
        public  EntityItem bLastFlag
        {
            // The key here is "bLastFlag" with a capital L, while the hr_om classes and
            // hr_wm_docu_wm16 read "blastflag".
            get { return this.Items["bLastFlag"]; }
        }

        /// <summary>
        /// 状态1
        /// </summary>
        public  EntityItem vStatus1
        {
            // vStatus1 and nStatus2 use the same capitalised keys as hr_pf_PfTemplet.
            get { return this.Items["vStatus1"]; }
        }

        /// <summary>
        /// 状态2
        /// </summary>
        public  EntityItem nStatus2
        {
            get { return this.Items["nStatus2"]; }
        }

    }
	#endregion
}
