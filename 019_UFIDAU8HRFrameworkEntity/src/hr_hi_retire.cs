/*
 * Presents fifteen columns as EntityItem properties; every getter reads the inherited Items
 * collection with a key matching its own name, so this class only names entries and stores none.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_hi_retire : EntityManaged
	{
		public EntityItem PK_hr_hi_retire{ get{ return this.Items["PK_hr_hi_retire"];}}
		public EntityItem cPsn_Num{ get{ return this.Items["cPsn_Num"];}}
		/// <summary>
		/// iRecordID, blastflag, vstatus1 and nstatus2 use the same key strings as on
		/// hr_dm_DormFees and hr_om_corpctrl, so one name reads them across these entities.
		/// </summary>
		public EntityItem iRecordID{ get{ return this.Items["iRecordID"];}}
		public EntityItem blastflag{ get{ return this.Items["blastflag"];}}
		public EntityItem vstatus1{ get{ return this.Items["vstatus1"];}}
		public EntityItem nstatus2{ get{ return this.Items["nstatus2"];}}
		/// <summary>
		/// rretireType starts with a doubled r, and the key string must be copied as written.
		/// </summary>
		public EntityItem rretireType{ get{ return this.Items["rretireType"];}}
		public EntityItem dretireDate{ get{ return this.Items["dretireDate"];}}
		public EntityItem rtreatLev{ get{ return this.Items["rtreatLev"];}}
		public EntityItem vpayUnit{ get{ return this.Items["vpayUnit"];}}
		public EntityItem npension{ get{ return this.Items["npension"];}}
		public EntityItem nallowance{ get{ return this.Items["nallowance"];}}
		public EntityItem vmanageUnit{ get{ return this.Items["vmanageUnit"];}}
		public EntityItem vArrange{ get{ return this.Items["vArrange"];}}
		public EntityItem breengage{ get{ return this.Items["breengage"];}}

		public hr_hi_retire()
		{

		}
	}

}
