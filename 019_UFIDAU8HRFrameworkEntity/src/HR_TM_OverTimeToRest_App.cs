/*
 * Holds one overtime-to-time-off application as read-only accessors. Each accessor returns the
 * EntityItem that the inherited Items collection keeps under a key equal to the property name. The
 * class adds no fields or behaviour. It only names the application's identity, person, time span
 * and hours, and its creation, submission, approval, status and role details.
 */
using System;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 加班调休申请 表Entity
	/// </summary> 
	[Serializable]
    public class HR_TM_OverTimeToRest_App : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		/// <summary>
		/// ID
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem VoucherId
        {
            // VoucherId and VoucherCode are distinct keys, so the identifier and the code are
            // stored and read as separate items.
            get { return this.Items["VoucherId"]; }
        }

		/// <summary>
		/// 编码
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem VoucherCode
        {
            get { return this.Items["VoucherCode"]; }
        }

		/// <summary>
		/// 类型
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem VoucherType
        {
            get { return this.Items["VoucherType"]; }
        }

		/// <summary>
		/// 人员编码
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PsnCode
        {
            get { return this.Items["PsnCode"]; }
        }

		/// <summary>
		/// 备注
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Remark
        {
            get { return this.Items["Remark"]; }
        }

		/// <summary>
		/// 开始时间
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem BeginTime
        {
            // BeginTime, EndTime and Hours are independent items. Nothing here derives Hours from
            // the span or checks that EndTime follows BeginTime.
            get { return this.Items["BeginTime"]; }
        }

		/// <summary>
		/// 结束时间
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem EndTime
        {
            get { return this.Items["EndTime"]; }
        }

		/// <summary>
		/// 时数
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Hours
        {
            get { return this.Items["Hours"]; }
        }

		/// <summary>
		/// 创建时间
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem CreateOn
        {
            get { return this.Items["CreateOn"]; }
        }

		/// <summary>
		/// 创建人
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Creater
        {
            // The key is spelled Creater, matching the property, and lookups must use this exact
            // string.
            get { return this.Items["Creater"]; }
        }

		/// <summary>
		/// 提交时间
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem SubmitOn
        {
            get { return this.Items["SubmitOn"]; }
        }

		/// <summary>
		/// 审批时间
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem AuditOn
        {
            get { return this.Items["AuditOn"]; }
        }

		/// <summary>
		/// 审批人
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Auditor
        {
            get { return this.Items["Auditor"]; }
        }

		/// <summary>
		/// 状态
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Status
        {
            get { return this.Items["Status"]; }
        }

		/// <summary>
		/// 角色
		/// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem Role
        {
            get { return this.Items["Role"]; }
        }

		/// <summary>
		/// Any initialisation is left to the base parameterless constructor, which runs implicitly
		/// before this empty body.
		/// </summary>
		public HR_TM_OverTimeToRest_App()
		{
		}
	}
}
