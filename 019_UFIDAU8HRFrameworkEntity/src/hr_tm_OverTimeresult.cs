/*
 * Presents the entries of the inherited Items collection as read-only EntityItem properties, kept
 * in one region, with each getter repeating its literal-key lookup on every call. The class
 * carries the Serializable attribute but declares no instance fields of its own, so any state that
 * runtime serialization captures is inherited.
 */
using System;
namespace UFIDA.U8.HR.Framework.Entity
{
	using System;
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_tm_OverTimeresult
	/// </summary>
    [Serializable]
	public class hr_tm_OverTimeresult : EntityManaged
	{
        #region	Items

        /// <summary>
        /// uRecordId and iRecordId further down are different key strings. Each property reads only
        /// the entry under its own key, even though both names end in RecordId.
        /// </summary>
        public EntityItem uRecordId
        {
            get { return Items["uRecordId"]; }
        }
		public EntityItem uOverTimeCode
		{
			get { return Items["uOverTimeCode"]; }
		}
		/// <summary>
		/// cPsn_Num is spelled here with capitals and an underscore, while hr_wa_adjustman_temp,
		/// hr_wm_docu_wm11 and hr_wm_pay_wm55 use cpsn_num. Whether the two spellings match depends
		/// on the key comparison inside Items.
		/// </summary>
		public EntityItem cPsn_Num
		{
			get { return Items["cPsn_Num"]; }
		}
		public EntityItem nOvertimeHours
		{
			get { return Items["nOvertimeHours"]; }
		}
		public EntityItem nSubOVTime
		{
			get { return Items["nSubOVTime"]; }
		}
		public EntityItem vCardTime
		{
			get { return Items["vCardTime"]; }
		}
		public EntityItem nManHours
		{
			get { return Items["nManHours"]; }
		}
		public EntityItem dJbDate
		{
			get { return Items["dJbDate"]; }
		}
		public EntityItem vJbCode
		{
			get { return Items["vJbCode"]; }
		}
		public EntityItem vReason
		{
			get { return Items["vReason"]; }
		}
		public EntityItem vApprover
		{
			get { return Items["vApprover"]; }
		}
		public EntityItem vRemark
		{
			get { return Items["vRemark"]; }
		}
		public EntityItem dBeginTime
		{
			get { return Items["dBeginTime"]; }
		}
		public EntityItem dEndTime
		{
			get { return Items["dEndTime"]; }
		}
		public EntityItem nMaxDelay
		{
			get { return Items["nMaxDelay"]; }
		}
		public EntityItem nMaxLeave
		{
			get { return Items["nMaxLeave"]; }
		}
		/// <summary>
		/// nAbsent0 and nAbsent1, like bOverDate and bOverDate2, are independent keys with no
		/// shared logic. Adding another variant means adding a new property with its own literal
		/// key.
		/// </summary>
		public EntityItem nAbsent0
		{
			get { return Items["nAbsent0"]; }
		}
		public EntityItem nAbsent1
		{
			get { return Items["nAbsent1"]; }
		}
		public EntityItem nRestTime
		{
			get { return Items["nRestTime"]; }
		}
		public EntityItem dDutyTime
		{
			get { return Items["dDutyTime"]; }
		}
		public EntityItem dOffTime
		{
			get { return Items["dOffTime"]; }
		}
		public EntityItem bOverDate
		{
			get { return Items["bOverDate"]; }
		}
		public EntityItem bOverDate2
		{
			get { return Items["bOverDate2"]; }
		}
		public EntityItem bPeriod
		{
			get { return Items["bPeriod"]; }
		}
		public EntityItem bCompute
		{
			get { return Items["bCompute"]; }
		}
		public EntityItem iComputeType
		{
			get { return Items["iComputeType"]; }
		}
		public EntityItem dOVStartCard
		{
			get { return Items["dOVStartCard"]; }
		}
		public EntityItem dOVEndCard
		{
			get { return Items["dOVEndCard"]; }
		}
		public EntityItem iRecordId
		{
			get { return Items["iRecordId"]; }
		}
		/// <summary>
		/// bLastFlag uses a capital L, unlike the blastflag key read by the other entities in this
		/// namespace that have such a key.
		/// </summary>
		public EntityItem bLastFlag
		{
			get { return Items["bLastFlag"]; }
		}
		public EntityItem vStatus1
		{
			get { return Items["vStatus1"]; }
		}
		public EntityItem nStatus2
		{
			get { return Items["nStatus2"]; }
		}
		public EntityItem iActualOverMinute
		{
			get { return Items["iActualOverMinute"]; }
		}
		/// <summary>
		/// The closing keys form three groups of the same shape (a ...Num key, a bare name key and
		/// a d...Time key), with bAuditFlag added to the first group. No getter links the members
		/// of a group.
		/// </summary>
		public EntityItem cAuditorNum
		{
			get { return Items["cAuditorNum"]; }
		}
		public EntityItem cAuditor
		{
			get { return Items["cAuditor"]; }
		}
		public EntityItem dAuditTime
		{
			get { return Items["dAuditTime"]; }
		}
		public EntityItem bAuditFlag
		{
			get { return Items["bAuditFlag"]; }
		}
		public EntityItem cCreatorNum
		{
			get { return Items["cCreatorNum"]; }
		}
		public EntityItem cCreator
		{
			get { return Items["cCreator"]; }
		}
		public EntityItem dCreatTime
		{
			get { return Items["dCreatTime"]; }
		}
		public EntityItem cOperatorNum
		{
			get { return Items["cOperatorNum"]; }
		}
		public EntityItem cOperator
		{
			get { return Items["cOperator"]; }
		}
		public EntityItem dOperatTime
		{
			get { return Items["dOperatTime"]; }
		}
		#endregion
    }
}
