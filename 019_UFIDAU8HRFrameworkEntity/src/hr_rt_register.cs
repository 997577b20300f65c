/*
 * Models the header row of a claim record as a set of read-only properties. Each returns the
 * EntityItem held by the inherited Items collection under a key spelled like the property. No
 * fields, checks or computations are declared here, so values such as maker, verifier, dates and
 * status are whatever the base class's items contain. The items cover the bill's identity and
 * type, making and verifying details, void marker, memo, timestamp, training-plan link, source,
 * owning department and job, change type, status, report result, serial number and last flag.
 */
using System.Data.SqlClient;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 认领记录主表
    /// </summary>
    public class hr_rt_register : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// This is the one property in the class without a summary, and it reads the
        /// pk_hr_rt_register key.
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_rt_register
        {
            get { return this.Items["pk_hr_rt_register"]; }
        }
        /// <summary>
        /// 单据类型编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cBusinessId
        {
            get { return this.Items["cBusinessId"]; }
        }
        /// <summary>
        /// 单据编号
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cBillNo
        {
            get { return this.Items["cBillNo"]; }
        }
        /// <summary>
        /// 制单日期
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dMakeDate
        {
            get { return this.Items["dMakeDate"]; }
        }
        /// <summary>
        /// 制单人
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cMaker
        {
            get { return this.Items["cMaker"]; }
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cVerifier
        {
            get { return this.Items["cVerifier"]; }
        }
        /// <summary>
        /// 审核日期
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dVerifyDate
        {
            // cVerifier, dVerifyDate and vVerifyNote are read separately, and this class does not
            // enforce that they are set together.
            get { return this.Items["dVerifyDate"]; }
        }
        /// <summary>
        /// 审核批语
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vVerifyNote
        {
            get { return this.Items["vVerifyNote"]; }
        }
        /// <summary>
        /// 作废人
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cInvalider
        {
            get { return this.Items["cInvalider"]; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vMemo
        {
            get { return this.Items["vMemo"]; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get { return this.Items["hrts"]; }
        }
        /// <summary>
        /// 是否培训计划
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blinkplan
        {
            // blinkplan and cPlanCode are independent items. Nothing here clears cPlanCode when
            // blinkplan is off or requires it when blinkplan is on.
            get { return this.Items["blinkplan"]; }
        }
        /// <summary>
        /// 培训计划编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cPlanCode
        {
            get { return this.Items["cPlanCode"]; }
        }
        /// <summary>
        /// 来源方式
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vSourceType
        {
            // vSourceType and cAbBillNo are likewise separate, and no rule in this class ties a
            // source type to a source bill number.
            get { return this.Items["vSourceType"]; }
        }
        /// <summary>
        /// 来源单据编号
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cAbBillNo
        {
            get { return this.Items["cAbBillNo"]; }
        }
        /// <summary>
        /// 归属部门
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cDeptCode
        {
            // This class uses the key cDeptCode while hr_om_job uses cDepCode. These are distinct
            // key strings, so each lookup must use its own class's literal.
            get { return this.Items["cDeptCode"]; }
        }
        /// <summary>
        /// 归属岗位
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cJobCode
        {
            get { return this.Items["cJobCode"]; }
        }
        /// <summary>
        /// 变动类型
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rChanCode
        {
            get { return this.Items["rChanCode"]; }
        }
        /// <summary>
        /// 单据状态
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStatus
        {
            // vStatus is read as a plain item, and no status transitions are checked here.
            get { return this.Items["vStatus"]; }
        }
        /// <summary>
        /// 上报结果
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bIsReport
        {
            get { return this.Items["bIsReport"]; }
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
            get { return this.Items["bLastFlag"]; }
        }


        /// <summary>
        /// Setup is left to the base parameterless constructor, which is called implicitly.
        /// </summary>
        public hr_rt_register()
        {
        }
    }
}
