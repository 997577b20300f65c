/*
 * Exposes twenty-six columns of one record as EntityItem properties and is marked Serializable,
 * the only class in this set with that attribute. Each getter indexes the inherited Items
 * collection with a key equal to its name. No state lives in this class beyond what EntityManaged
 * holds.
 */
using System;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	 /// <summary>
	 /// Binary serialization of an instance also needs the EntityManaged base and the objects its
	 /// fields reach to be serializable, not just this type.
	 /// </summary>
	 [Serializable]
	public class hr_tm_Leave : EntityManaged
	{
		/// <summary>
		/// iRecordId ends in a lower-case d, unlike iRecordID on the other entities here, and the
		/// key string follows that spelling.
		/// </summary>
		public EntityItem iRecordId{ get{ return this.Items["iRecordId"];}}
		public EntityItem cPsn_Num{ get{ return this.Items["cPsn_Num"];}}
		public EntityItem cDepCode{ get{ return this.Items["cDepCode"];}}
		public EntityItem cLeaveType{ get{ return this.Items["cLeaveType"];}}
		public EntityItem dBeginDate{ get{ return this.Items["dBeginDate"];}}
		public EntityItem dEndDate{ get{ return this.Items["dEndDate"];}}
		public EntityItem vLeaveReason{ get{ return this.Items["vLeaveReason"];}}
		public EntityItem nLeaveHours{ get{ return this.Items["nLeaveHours"];}}
		public EntityItem vApprover{ get{ return this.Items["vApprover"];}}
		public EntityItem vRemark{ get{ return this.Items["vRemark"];}}
		/// <summary>
		/// bLastFlag, vStatus1 and nStatus2 are camel-cased, whereas hr_dm_DormFees, hr_hi_retire
		/// and hr_om_corpctrl use blastflag, vstatus1 and nstatus2.
		/// </summary>
		public EntityItem bLastFlag{ get{ return this.Items["bLastFlag"];}}
		public EntityItem vStatus1{ get{ return this.Items["vStatus1"];}}
		public EntityItem nStatus2{ get{ return this.Items["nStatus2"];}}
		public EntityItem pk_hr_tm_Leave{ get{ return this.Items["pk_hr_tm_Leave"];}}
		public EntityItem iHourUsed{ get{ return this.Items["iHourUsed"];}}
		public EntityItem vRestPeriod{ get{ return this.Items["vRestPeriod"];}}
		/// <summary>
		/// The auditor, creator and operator keys each follow the pattern c...Num, then c..., then
		/// a d-prefixed key, and the audit group adds bAuditFlag.
		/// </summary>
		public EntityItem cAuditorNum{ get{ return this.Items["cAuditorNum"];}}
		public EntityItem cAuditor{ get{ return this.Items["cAuditor"];}}
		public EntityItem dAuditTime{ get{ return this.Items["dAuditTime"];}}
		public EntityItem bAuditFlag{ get{ return this.Items["bAuditFlag"];}}
		public EntityItem cCreatorNum{ get{ return this.Items["cCreatorNum"];}}
		public EntityItem cCreator{ get{ return this.Items["cCreator"];}}
		public EntityItem dCreatTime{ get{ return this.Items["dCreatTime"];}}
		public EntityItem cOperatorNum{ get{ return this.Items["cOperatorNum"];}}
		public EntityItem cOperator{ get{ return this.Items["cOperator"];}}
		public EntityItem dOperatTime{ get{ return this.Items["dOperatTime"];}}

		public hr_tm_Leave()
		{

		}
	}

}
