/*
 * Exposes thirteen columns as EntityItem properties, each indexing the inherited Items collection
 * by a key spelled like the property.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_om_corpctrl : EntityManaged
	{
		public EntityItem pk_hr_om_corpctrl{ get{ return this.Items["pk_hr_om_corpctrl"];}}
		public EntityItem dyear{ get{ return this.Items["dyear"];}}
		public EntityItem itotalctrl{ get{ return this.Items["itotalctrl"];}}
		public EntityItem dauthDate{ get{ return this.Items["dauthDate"];}}
		public EntityItem vauthDoc{ get{ return this.Items["vauthDoc"];}}
		public EntityItem vauthUnit{ get{ return this.Items["vauthUnit"];}}
		public EntityItem bLocked{ get{ return this.Items["bLocked"];}}
		public EntityItem hrts{ get{ return this.Items["hrts"];}}
		public EntityItem cUnitCode{ get{ return this.Items["cUnitCode"];}}
		/// <summary>
		/// iRecordID, blastflag, vstatus1 and nstatus2 are spelled as on hr_dm_DormFees and
		/// hr_hi_retire, and hrts above is spelled as on hr_dm_DormFees.
		/// </summary>
		public EntityItem iRecordID{ get{ return this.Items["iRecordID"];}}
		public EntityItem blastflag{ get{ return this.Items["blastflag"];}}
		public EntityItem vstatus1{ get{ return this.Items["vstatus1"];}}
		public EntityItem nstatus2{ get{ return this.Items["nstatus2"];}}

		public hr_om_corpctrl()
		{

		}
	}

}
