/*
 * Presents one row as getters over the inherited Items collection. Each returns the EntityItem for
 * its literal key, with no calculation and no shared state. The fk_PK_hr_pf_Plan value is returned
 * as stored, and no linked record is read.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_pf_ReadPower:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem PK_hr_pf_ReadPower
		{
			get{return this.Items["PK_hr_pf_ReadPower"];}
		}
		
		public	  EntityItem fk_PK_hr_pf_Plan
		{
			get{return this.Items["fk_PK_hr_pf_Plan"];}
		}
		
		/// <summary>
		/// The power values and iGatherGrade are independent lookups; nothing in this class sums
		/// them, compares them or checks their range.
		/// </summary>
		public	  EntityItem iIndirectSuperiorPwoer
		{
			get{return this.Items["iIndirectSuperiorPwoer"];}
		}
		
		public	  EntityItem iSuperiorPower
		{
			get{return this.Items["iSuperiorPower"];}
		}
		
		public	  EntityItem iHomopolarityPower
		{
			get{return this.Items["iHomopolarityPower"];}
		}
		
		public	  EntityItem iSelfPower
		{
			get{return this.Items["iSelfPower"];}
		}
		
		public	  EntityItem iJuniorPower
		{
			get{return this.Items["iJuniorPower"];}
		}
		
		public	  EntityItem iGatherGrade
		{
			get{return this.Items["iGatherGrade"];}
		}
		
		public	  EntityItem hrts
		{
			get{return this.Items["hrts"];}
		}
		
		public	  EntityItem nStatus2
		{
			get{return this.Items["nStatus2"];}
		}
		
		public	  EntityItem vStatus1
		{
			get{return this.Items["vStatus1"];}
		}
		
		public	  EntityItem iRecordID
		{
			get{return this.Items["iRecordID"];}
		}
		
		public	  EntityItem blastflag
		{
			get{return this.Items["blastflag"];}
		}
		#endregion
	}
}
