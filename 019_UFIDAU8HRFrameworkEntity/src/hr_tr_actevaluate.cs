/*
 * Presents one row as getters over the inherited Items collection. The fk_PK_hr_tr_activity and
 * vactcode values are returned as stored, without resolving any linked activity.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_tr_actevaluate:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem PK_hr_tr_actevaluate
		{
			get{return this.Items["PK_hr_tr_actevaluate"];}
		}
		
		public	  EntityItem vactcode
		{
			get{return this.Items["vactcode"];}
		}
		
		public	  EntityItem fk_PK_hr_tr_activity
		{
			get{return this.Items["fk_PK_hr_tr_activity"];}
		}
		
		public	  EntityItem revaluateitem
		{
			get{return this.Items["revaluateitem"];}
		}
		
		public	  EntityItem hrts
		{
			get{return this.Items["hrts"];}
		}
		
		/// <summary>
		/// This key is written all lowercase as "irecordid", while other entities here use
		/// "iRecordID". It is passed to Items exactly as written.
		/// </summary>
		public	  EntityItem irecordid
		{
			get{return this.Items["irecordid"];}
		}
		
		public	  EntityItem blastflag
		{
			get{return this.Items["blastflag"];}
		}
		
		public	  EntityItem revaluateresult
		{
			get{return this.Items["revaluateresult"];}
		}
		
		public	  EntityItem nstatus2
		{
			get{return this.Items["nstatus2"];}
		}
		
		public	  EntityItem vstatus1
		{
			get{return this.Items["vstatus1"];}
		}
		#endregion
	}
}
