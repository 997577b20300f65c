/*
 * Wraps twelve columns as EntityItem properties; each getter passes its own name as the key to the
 * inherited Items indexer and keeps no value.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_pf_GatherGrade : EntityManaged
	{
		public EntityItem PK_hr_pf_GatherGrade{ get{ return this.Items["PK_hr_pf_GatherGrade"];}}
		/// <summary>
		/// fk_PK_hr_pf_Plan and fk_PK_hr_pf_PfTable carry PK_ inside the key, so both the fk_
		/// prefix and the rest must be kept when indexing Items directly.
		/// </summary>
		public EntityItem fk_PK_hr_pf_Plan{ get{ return this.Items["fk_PK_hr_pf_Plan"];}}
		public EntityItem fk_PK_hr_pf_PfTable{ get{ return this.Items["fk_PK_hr_pf_PfTable"];}}
		public EntityItem cPsn_Num{ get{ return this.Items["cPsn_Num"];}}
		public EntityItem cDepCode{ get{ return this.Items["cDepCode"];}}
		public EntityItem nGatherGrade{ get{ return this.Items["nGatherGrade"];}}
		public EntityItem vGatherGrade{ get{ return this.Items["vGatherGrade"];}}
		public EntityItem hrts{ get{ return this.Items["hrts"];}}
		/// <summary>
		/// nStatus2 and vStatus1 use a capital S, while hr_hi_retire and hr_om_corpctrl spell these
		/// keys nstatus2 and vstatus1.
		/// </summary>
		public EntityItem nStatus2{ get{ return this.Items["nStatus2"];}}
		public EntityItem vStatus1{ get{ return this.Items["vStatus1"];}}
		public EntityItem iRecordID{ get{ return this.Items["iRecordID"];}}
		public EntityItem blastflag{ get{ return this.Items["blastflag"];}}

		public hr_pf_GatherGrade()
		{

		}
	}

}
