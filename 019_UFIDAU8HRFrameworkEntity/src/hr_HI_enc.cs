/*
 * Presents one row as getters over the inherited Items collection, one literal key per property,
 * with no logic of its own. Each access runs the Items lookup again, so a caller using one value
 * many times can keep the returned EntityItem.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// Defines no constructor, so setup comes entirely from EntityManaged's parameterless
	/// constructor.
	/// </summary>
	public class hr_hi_enc:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem PK_hr_hi_enc
		{
			get{return this.Items["PK_hr_hi_enc"];}
		}
		
		public	  EntityItem cPsn_Num
		{
			get{return this.Items["cPsn_Num"];}
		}
		
		/// <summary>
		/// The keys iRecordID, blastflag, vstatus1 and nstatus2 are spelled the same way in
		/// hr_HRSM_jobApply and hr_hi_jobInfo, but each instance reads them from its own Items, so
		/// entities share no values.
		/// </summary>
		public	  EntityItem iRecordID
		{
			get{return this.Items["iRecordID"];}
		}
		
		public	  EntityItem blastflag
		{
			get{return this.Items["blastflag"];}
		}
		
		public	  EntityItem vstatus1
		{
			get{return this.Items["vstatus1"];}
		}
		
		public	  EntityItem nstatus2
		{
			get{return this.Items["nstatus2"];}
		}
		
		public	  EntityItem rencourtype
		{
			get{return this.Items["rencourtype"];}
		}
		
		public	  EntityItem vencourorg
		{
			get{return this.Items["vencourorg"];}
		}
		
		public	  EntityItem vencourmeas
		{
			get{return this.Items["vencourmeas"];}
		}
		
		public	  EntityItem dencourdate
		{
			get{return this.Items["dencourdate"];}
		}
		
		public	  EntityItem rencourmatter
		{
			get{return this.Items["rencourmatter"];}
		}
		
		public	  EntityItem vencourname
		{
			get{return this.Items["vencourname"];}
		}
		
		public	  EntityItem vAuthorOrg
		{
			get{return this.Items["vAuthorOrg"];}
		}
		
		public	  EntityItem rAuthorOrgLev
		{
			get{return this.Items["rAuthorOrgLev"];}
		}
		
		public	  EntityItem vCancleInfo
		{
			get{return this.Items["vCancleInfo"];}
		}
		#endregion
	}
}
